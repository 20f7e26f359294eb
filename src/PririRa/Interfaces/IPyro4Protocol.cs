/*
 * Declares a protocol's name, its reagent usage keyed by string, its injector contents, its primer
 * loading and gain settings, and its primer mappings, which are set and removed per assay name and
 * read back as a string dictionary.
 */
using System.Collections.Generic;

namespace PririRa.Interfaces
{
    public interface IPyro4Protocol
    {
        string Name { get; }
        IDictionary<string, IReagentUsage> ReagentUsageMap { get; }
        IList<IInjectorContents> InjectorContents { get; }
        int PrimerLoadShotCount { get; }
        PrimerLoadingMethod PrimerLoadingMethod { get; set; }
        bool AutoGain { get; set; }
        int AutoGainLevel { get; set; }
        bool ESBManual { get; set; }
        bool DoubleAShots { get; }

        string[] GetPrimerInjectors();
        void SetPrimerMapping(string assay, string injector);
        void RemovePrimerMapping(string assay);
        IDictionary<string, string> GetPrimerMappings();
    }
}
