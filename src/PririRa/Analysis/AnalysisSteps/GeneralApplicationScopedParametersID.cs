using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps
{
    /// <summary>
    /// The general analysis settings of the ID system types: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("GeneralApplicationScopedParametersID")]
    public class GeneralApplicationScopedParametersID : GeneralApplicationScopedParametersPyro4
    {
        private static GeneralApplicationScopedParametersID instance;

        private static object syncRoot = new object();

        public static new GeneralApplicationScopedParametersID Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new GeneralApplicationScopedParametersID();
                    }
                }
                return instance;
            }
        }
    }
}
