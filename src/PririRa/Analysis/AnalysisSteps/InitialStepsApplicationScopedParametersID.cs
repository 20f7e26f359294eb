using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps
{
    /// <summary>
    /// The initial steps' settings of the ID system types: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("InitialStepsApplicationScopedParametersID")]
    public class InitialStepsApplicationScopedParametersID : InitialStepsApplicationScopedParametersPyro4
    {
        private static InitialStepsApplicationScopedParametersID instance;

        private static object syncRoot = new object();

        public static new InitialStepsApplicationScopedParametersID Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new InitialStepsApplicationScopedParametersID();
                    }
                }
                return instance;
            }
        }
    }
}
