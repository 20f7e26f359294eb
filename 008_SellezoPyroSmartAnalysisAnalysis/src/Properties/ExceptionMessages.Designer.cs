namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class ExceptionMessages
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal ExceptionMessages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => 
                resourceCulture;
            set => 
                resourceCulture = value;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
