/*
 * Instrument run parameters exposed as a PyroSmart document, so they also carry IPyroSmart's name,
 * creator, note and version fields. Lid temperature, cooling, fan speed and InstrumentType are
 * read-only through this interface, so code holding only an IInstrumentSetup cannot change them.
 */
using PririRa.Utils;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Exposes the instrumentsparameters that this object controls
    /// </summary>
    public interface IInstrumentSetup : IPyroSmart
    {
        decimal BlockTemperature { get; set; }
        /// <summary>
        /// Several settings pair a value with a Diff property like this one: block and lid
        /// temperature, mixer speed, cooling temperature, and the nucleotide and reagent run and
        /// priming pressures.
        /// </summary>
        decimal BlockTemperatureDiff { get; set; }

        int CycleTime { get; set; }

        int SyncronizedDispensing { get; set; }

        int PrePrimeDelay { get; set; }

        int MixerLateStart { get; set; }

        float EnzymemixPulseTime { get; set; }

        decimal MixerSpeed { get; set; }
        decimal MixerSpeedDiff { get; set; }

        int NucleotidePressure { get; set; }
        int NucleotidePressureDiff { get; set; }

        float NucleotidePrimingTime { get; set; }

        int NucleotidePrimingPressure { get; set; }
        int NucleotidePrimingPressureDiff { get; set; }

        float NucleotidePulseTime { get; set; }

        int ReagentPressure { get; set; }

        int ReagentPressureDiff { get; set; }

        float ReagentPrimingTime { get; set; }

        int ReagentPrimingPressure { get; set; }
        int ReagentPrimingPressureDiff { get; set; }

        float SubstratePulseTime { get; set; }

        decimal ProcessChamberLidTemperature { get; }
        decimal ProcessChamberLidTemperatureDiff { get; }

        decimal StopProcessChamberLidTemperature { get; }

        decimal StartCoolingTemperature { get; }

        decimal CoolingTemperature { get; }
        decimal CoolingTemperatureDiff { get; }

        int FanSpeed { get; }

        bool ESFlag { get; set; }

        PririRa.Utils.Instrument.SystemType InstrumentType { get; }
    }

}
