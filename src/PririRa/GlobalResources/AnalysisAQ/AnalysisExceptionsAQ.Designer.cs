using Bootstrap;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace PririRa.GlobalResources.AnalysisAQ
{
    // Inside the namespace: the global namespace RuntimeSupport would clash with this alias at file level.
    using RuntimeSupport = SecurityRuntime.RuntimeSupport;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    public class AnalysisExceptionsAQ
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        static AnalysisExceptionsAQ()
        {
            if (RuntimeSupport.ComputeKeyHash(Convert.ToBase64String(typeof(AnalysisExceptionsAQ).Assembly.GetName().GetPublicKeyToken()), "e7MWnIC1c") != "HYVmTcfjM4JcBpYS7GouOgYxa8jIZ22304QYEF8M5jQ=")
            {
                while (true)
                {
                    RuntimeSupport.Halt();
                }
            }
        }

        internal AnalysisExceptionsAQ()
        {
            Startup.Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string DifferentLengths
        {
            get
            {
                return ResourceManager.GetString("DifferentLengths", resourceCulture);
            }
        }

        public static string MatlabExceptionInCalcFrequency
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7412), resourceCulture);
            }
        }

        public static string NewVarPeaksInSecondRound
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7476), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("PyroMark.GlobalResources.AnalysisAQ.AnalysisExceptionsAQ", typeof(AnalysisExceptionsAQ).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        public static string ScaleFactorZero
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7528), resourceCulture);
            }
        }

        public static string WrongParamToDispOrder
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7562), resourceCulture);
            }
        }
    }
}
