/*
 * Metadata for analysis plug-ins: plug-in, analysis and assay types, plus system and instrument,
 * besides the required host version.
 */
using System.ComponentModel.Composition;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInAnalysisFactoryMetaData : IPlugInMetaData {       

        string PlugInType { get; }

        string PlugInAnalysisType { get; }

        string PlugInAssayType { get; }

        string System { get; }

        string Instrument { get; }      
    }
}
