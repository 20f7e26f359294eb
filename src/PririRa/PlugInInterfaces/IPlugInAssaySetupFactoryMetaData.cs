/*
 * Metadata for assay setup plug-ins: plug-in type, assay type, system and instrument, besides the
 * required host version.
 */
using System.ComponentModel.Composition;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInAssaySetupFactoryMetaData : IPlugInMetaData {

        string PlugInType { get; }

        string PlugInAssayType { get; }

        string System { get; }

        string Instrument { get; }

    }
}
