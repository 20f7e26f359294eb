/*
 * Metadata for run plug-ins: plug-in type, run type, system and instrument, besides the required
 * host version.
 */
using System.ComponentModel.Composition;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInRunFactoryMetaData : IPlugInMetaData {

        string PlugInType { get; }

        string PlugInRunType { get; }

        string System { get; }

        string Instrument { get; }

    }
}
