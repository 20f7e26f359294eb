using Bootstrap;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace PririRa.GlobalResources.Analysis
{
    // Inside the namespace: the global namespace RuntimeSupport would clash with this alias at file level.
    using RuntimeSupport = SecurityRuntime.RuntimeSupport;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class AnalysisWarningSolutions
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        static AnalysisWarningSolutions()
        {
            if (RuntimeSupport.ComputeKeyHash(Convert.ToBase64String(typeof(AnalysisWarningSolutions).Assembly.GetName().GetPublicKeyToken()), "e5EVaaMSY") != "iqpzb1Yb+p2vjbhSTg19ywoh0K4QMgLT96/4pMu3b08=")
            {
                while (true)
                {
                    RuntimeSupport.Halt();
                }
            }
        }

        internal AnalysisWarningSolutions()
        {
            Startup.Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static string ID1000
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6820), resourceCulture);
            }
        }

        internal static string ID1001
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6836), resourceCulture);
            }
        }

        internal static string ID1002
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6852), resourceCulture);
            }
        }

        internal static string ID1003
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6868), resourceCulture);
            }
        }

        internal static string ID1004
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6884), resourceCulture);
            }
        }

        internal static string ID1005
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6900), resourceCulture);
            }
        }

        internal static string ID1006
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6916), resourceCulture);
            }
        }

        internal static string ID1007
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6932), resourceCulture);
            }
        }

        internal static string ID1008
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6948), resourceCulture);
            }
        }

        internal static string ID1009
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6964), resourceCulture);
            }
        }

        internal static string ID1010
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6980), resourceCulture);
            }
        }

        internal static string ID1014
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(6996), resourceCulture);
            }
        }

        internal static string ID1015
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7012), resourceCulture);
            }
        }

        internal static string ID1016
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7028), resourceCulture);
            }
        }

        internal static string ID1018
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7044), resourceCulture);
            }
        }

        internal static string ID1019
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7060), resourceCulture);
            }
        }

        internal static string ID1020
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7076), resourceCulture);
            }
        }

        internal static string ID1021
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7092), resourceCulture);
            }
        }

        internal static string ID1022
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7108), resourceCulture);
            }
        }

        internal static string ID1023
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7124), resourceCulture);
            }
        }

        internal static string ID1024
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7140), resourceCulture);
            }
        }

        internal static string ID1025
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7156), resourceCulture);
            }
        }

        internal static string ID1026
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7172), resourceCulture);
            }
        }

        internal static string ID1027
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7188), resourceCulture);
            }
        }

        internal static string ID1028
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7204), resourceCulture);
            }
        }

        internal static string ID1029
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7220), resourceCulture);
            }
        }

        internal static string ID1031
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7236), resourceCulture);
            }
        }

        internal static string ID1033
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7252), resourceCulture);
            }
        }

        internal static string ID1034
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7268), resourceCulture);
            }
        }

        internal static string ID1035
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7284), resourceCulture);
            }
        }

        internal static string ID1036
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7300), resourceCulture);
            }
        }

        internal static string ID1037
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7316), resourceCulture);
            }
        }

        internal static string ID1038
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7332), resourceCulture);
            }
        }

        internal static string ID1039
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7348), resourceCulture);
            }
        }

        internal static string ID1040
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7364), resourceCulture);
            }
        }

        internal static string ID1044
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7380), resourceCulture);
            }
        }

        internal static string ID1045
        {
            get
            {
                return ResourceManager.GetString(RuntimeSupport.DecodeString(7396), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("PyroMark.GlobalResources.Analysis.AnalysisWarningSolutions", typeof(AnalysisWarningSolutions).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }
    }
}
