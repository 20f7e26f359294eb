using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// The SQA user settings of the ID system types: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("SQAUserScopedAnalysisSpecificParametersID")]
    public class SQAUserScopedAnalysisSpecificParametersID : SQAUserScopedAnalysisSpecificParametersPyro4
    {
        private static SQAUserScopedAnalysisSpecificParametersID instance;

        private static object syncRoot = new object();

        public static new SQAUserScopedAnalysisSpecificParametersID Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new SQAUserScopedAnalysisSpecificParametersID();
                    }
                }
                return instance;
            }
        }
    }
}
