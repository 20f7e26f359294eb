using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// The SQA user settings of the Q24 system type: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("SQAUserScopedAnalysisSpecificParametersQ24")]
    public class SQAUserScopedAnalysisSpecificParametersQ24 : SQAUserScopedAnalysisSpecificParametersPyro4
    {
        private static SQAUserScopedAnalysisSpecificParametersQ24 instance;

        private static object syncRoot = new object();

        public static new SQAUserScopedAnalysisSpecificParametersQ24 Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new SQAUserScopedAnalysisSpecificParametersQ24();
                    }
                }
                return instance;
            }
        }
    }
}
