using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// The Meth settings of the ID system types: the settings and defaults of the Pyro4 set.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("MethApplicationScopedParametersID")]
    public class MethApplicationScopedParametersID : MethApplicationScopedParametersPyro4
    {
        private static MethApplicationScopedParametersID instance;

        private static object syncRoot = new object();

        public static new MethApplicationScopedParametersID Value
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new MethApplicationScopedParametersID();
                    }
                }
                return instance;
            }
        }
    }
}
