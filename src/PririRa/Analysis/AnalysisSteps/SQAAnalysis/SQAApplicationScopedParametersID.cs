using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// The SQA settings of the ID system types: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("SQAApplicationScopedParametersID")]
    public class SQAApplicationScopedParametersID : SQAApplicationScopedParametersPyro4
    {
        private static SQAApplicationScopedParametersID instance;

        private static object syncRoot = new object();

        public static new SQAApplicationScopedParametersID Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new SQAApplicationScopedParametersID();
                    }
                }
                return instance;
            }
        }
    }
}
