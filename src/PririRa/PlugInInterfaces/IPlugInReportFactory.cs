/*
 * Report plug-in factory that builds a report string from optional run data and engine, writes a
 * PDF to a path, supplies a menu entry and path, and flags which formats and preview it supports.
 */
using System.Windows.Forms;
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces {

    public interface IPlugInReportFactory : IPlugInFactory {

        string GenerateReport(IRunData run = null, IPlugInReportEngine reportEngine = null);
        
        void GeneratePdfReport(IRunData run, IPlugInReportEngine reportEngine, string path);

        ToolStripMenuItem GetMainMenuEntry();

        string GetMenuPath();

        bool SupportCsv { get; }

        bool SupportTabDelimited { get; }

        bool SupportHtml { get; }

        bool SupportPdf { get; }

        bool SupportPreview { get; }
    }
}
