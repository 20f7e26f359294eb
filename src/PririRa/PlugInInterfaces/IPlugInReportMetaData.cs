/*
 * Metadata for report plug-ins: assay type and plug-in type, besides the required host version.
 */
using System.ComponentModel.Composition;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInReportMetaData : IPlugInMetaData {

        string PlugInAssayType { get; }

        string PlugInType { get; }

    }
}
