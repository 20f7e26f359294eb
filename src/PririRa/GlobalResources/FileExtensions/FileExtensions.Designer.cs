using Bootstrap;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace PririRa.GlobalResources.FileExtensions
{
    // Inside the namespace: the global namespace RuntimeSupport would clash with this alias at file level.
    using RuntimeSupport = SecurityRuntime.RuntimeSupport;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    public class FileExtensions
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        static FileExtensions()
        {
            if (RuntimeSupport.ComputeKeyHash(Convert.ToBase64String(typeof(FileExtensions).Assembly.GetName().GetPublicKeyToken()), "eT0X3mpKQ") != "qV4l1z3r9WqLahlODj1zIOYAu+VzS/4iwBz59ZTKBsg=")
            {
                while (true)
                {
                    RuntimeSupport.Halt();
                }
            }
        }

        internal FileExtensions()
        {
            Startup.Initialize();
        }

        public static string GeneExpAssayName
        {
            get
            {
                return ResourceManager.GetString("GeneExpAssayName", resourceCulture);
            }
        }

        public static string MainDotExtension
        {
            get
            {
                return ResourceManager.GetString("MainDotExtension", resourceCulture);
            }
        }

        public static string QCpGSeqAssayName
        {
            get
            {
                return ResourceManager.GetString("QCpGSeqAssayName", resourceCulture);
            }
        }

        public static string FileExtension_AllPyroFiles_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7608), resourceCulture);
            }
        }

        public static string FileExtension_AllPyroFiles_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7688), resourceCulture);
            }
        }

        public static string FileExtension_AllRuns_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7758), resourceCulture);
            }
        }

        public static string FileExtension_AllRuns_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7828), resourceCulture);
            }
        }

        public static string FileExtension_AllSetups_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7888), resourceCulture);
            }
        }

        public static string FileExtension_AllSetups_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7962), resourceCulture);
            }
        }

        public static string FileExtension_AQ_Setup_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8026), resourceCulture);
            }
        }

        public static string FileExtension_AQ_Setup_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8098), resourceCulture);
            }
        }

        public static string FileExtension_AQ_Setup_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8160), resourceCulture);
            }
        }

        public static string FileExtension_AssayDesignFile
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8222), resourceCulture);
            }
        }

        public static string FileExtension_CPG_Setup_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8284), resourceCulture);
            }
        }

        public static string FileExtension_CPG_Setup_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8358), resourceCulture);
            }
        }

        public static string FileExtension_CPG_Setup_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8422), resourceCulture);
            }
        }

        public static string FileExtension_DialogStringBlueprint
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8486), resourceCulture);
            }
        }

        public static string FileExtension_InstrumentParameters
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8560), resourceCulture);
            }
        }

        public static string FileExtension_InstrumentParametersSuffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8632), resourceCulture);
            }
        }

        public static string FileExtension_RunProcessed_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8716), resourceCulture);
            }
        }

        public static string FileExtension_RunProcessed_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8786), resourceCulture);
            }
        }

        public static string FileExtension_RunSetup_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8856), resourceCulture);
            }
        }

        public static string FileExtension_RunSetup_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8918), resourceCulture);
            }
        }

        public static string FileExtension_SNP_Setup_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(8980), resourceCulture);
            }
        }

        public static string FileExtension_SNP_Setup_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9054), resourceCulture);
            }
        }

        public static string FileExtension_SNP_Setup_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9118), resourceCulture);
            }
        }

        public static string FileExtension_SQA_Setup_Description
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9182), resourceCulture);
            }
        }

        public static string FileExtension_SQA_Setup_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9256), resourceCulture);
            }
        }

        public static string FileExtension_SQA_Setup_Suffix
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9320), resourceCulture);
            }
        }

        public static string FileExtension_TextFiles_Filter
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(9384), resourceCulture);
            }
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("PyroMark.GlobalResources.FileExtensions.FileExtensions", typeof(FileExtensions).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }
    }
}
