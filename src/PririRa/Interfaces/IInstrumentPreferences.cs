using System;
using PririRa.Utils;

namespace PririRa.Interfaces
{

    /// <summary>
    /// Exposes the necessary information from the InstrumentPreferenes 
    /// </summary>
    public interface IInstrumentPreferences
    {
        /// <summary>
        /// The name of the instrument as used in exposed programming interfaces
        /// </summary>
        string Name
        {
            // Instrument name used in the programming interfaces.
            get;set;
        }

        /// <summary>
        /// If it is a simulator this field will contain the serial number of the instrument that is
        /// being simmed.
        /// </summary>
        string SerialNumber
        {
            // For a simulator, the serial number of the instrument being simulated.
            get;set;
        } 

        /// <summary>
        /// May contain the ip number of the url of the server that / the instrument your 
        /// are concering is located at.
        /// </summary>
        string Url
        {
            // Address of the instrument server; may hold either an IP number or a URL.
            get;set;
        }

        /// <summary>
        /// The SystemType that this document is relevant for
        /// </summary>
        Utils.Instrument.SystemType Type
        {
            // Kind of system these preferences are for.
            get;
            set;
        }
    }
}
