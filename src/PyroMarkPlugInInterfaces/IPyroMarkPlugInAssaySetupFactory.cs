/*
 * Declares what an assay-setup plug-in factory must supply on top of its base factory and
 * child-form contracts: entry controllers, views and child forms, plus a well's polymorphism
 * analysis parameters.
 */
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using System.Windows.Forms;

namespace PyroMarkPlugInInterfaces
{
    public interface IPyroMarkPlugInAssaySetupFactory :
        IChildFormProvider, IPlugInAssaySetupFactory
    {
        /// <summary>
        /// Create an IEntryController object that corresponds to the factories entry view
        /// </summary>
        IEntryController CreateEntryController(IWellSetup wellSetup);

        /// <summary>
        /// Overload for callers that have no well setup to pass.
        /// </summary>
        IEntryController CreateEntryController();

        /// <summary>
        /// Returns the entry view as a WinForms control.
        /// </summary>
        UserControl CreateEntryView();

        IChildForm CreateEntryChildForm(IWellSetup wellSetup);

        IPolymorphismWellAnalysisSetupParameters GetWellAnalysisSetup(IWellSetup wellSetup);

        bool HasSequenceToAnalyze { get; }
    }
}
