using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    /// <summary>
    /// The SQA settings of the Q24 system type: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("SQAApplicationScopedParametersQ24")]
    public class SQAApplicationScopedParametersQ24 : SQAApplicationScopedParametersPyro4
    {
        private static SQAApplicationScopedParametersQ24 instance;

        private static object syncRoot = new object();

        public static new SQAApplicationScopedParametersQ24 Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new SQAApplicationScopedParametersQ24();
                    }
                }
                return instance;
            }
        }
    }
}
