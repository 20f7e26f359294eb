using System.Collections.Generic;
using PririRa.PlugInInterfaces;
using PririRa.Utils;

namespace PririRa.Gui.About
{
    /// <summary>
    /// What the about window shows: the program's name, version and build, and the loaded plug-ins.
    /// </summary>
    public class AboutFormController
    {
        private readonly IList<IPlugInFactory> _plugIns;

        public AboutFormController(IList<IPlugInFactory> plugIns)
        {
            _plugIns = plugIns ?? new List<IPlugInFactory>();
        }

        public string Title
        {
            get { return "About " + ApplicationInfo.ProductName; }
        }

        public string ProductVersionValueLabelText
        {
            get { return ApplicationInfo.ProductNameAndVersionString; }
        }

        public string BuildValueLabelText
        {
            get { return "Build " + ApplicationInfo.RevisionVersion; }
        }

        public string NameColumnHeaderText { get; set; }
        public string VersionColumnHeaderText { get; set; }
        public string AuthorColumnHeaderText { get; set; }
        public string PlugInTypeColumnHeaderText { get; set; }
        public string SystemColumnHeaderText { get; set; }
        public string InstrumentColumnHeaderText { get; set; }

        public bool PlugInsLoaded
        {
            get { return _plugIns.Count > 0; }
        }

        public bool IsDescriptionLabelVisible
        {
            get { return PlugInsLoaded; }
        }

        public bool IsLoadedPlugInsListViewVisible
        {
            get { return PlugInsLoaded; }
        }

        public LoadedPlugInModel SelectedPlugIn { get; set; }

        /// <summary>The column the plug-in list was last sorted by (-1 before any click).</summary>
        public int SelectedColumn { get; set; } = -1;

        /// <summary>
        /// A click on a new column sorts it ascending; a second click on the same column toggles.
        /// </summary>
        public bool ShouldLoadedPlugInsBeSortedAscending(int clickedColumn)
        {
            _ascending = clickedColumn != SelectedColumn || !_ascending;
            return _ascending;
        }

        private bool _ascending;

        /// <summary>
        /// The selected plug-in's description; without plug-ins, a note that none is loaded.
        /// </summary>
        public string Description
        {
            get
            {
                if (!PlugInsLoaded)
                    return "No plug-ins are loaded.";
                return SelectedPlugIn != null ? SelectedPlugIn.PlugIn.Description : string.Empty;
            }
        }

        /// <summary>
        /// One row per plug-in, in the order of the list view's columns (name, version, author,
        /// plug-in type, instrument, system).
        /// </summary>
        public IList<LoadedPlugInModel> GetLoadedPlugInModels(string[] columnHeaderTexts)
        {
            List<LoadedPlugInModel> models = new List<LoadedPlugInModel>();
            foreach (IPlugInFactory plugIn in _plugIns)
                models.Add(new LoadedPlugInModel(plugIn));
            return models;
        }
    }

    /// <summary>
    /// A loaded plug-in as one row of the about window's plug-in list.
    /// </summary>
    public class LoadedPlugInModel
    {
        public LoadedPlugInModel(IPlugInFactory plugIn)
        {
            PlugIn = plugIn;
            RowData = new[] { plugIn.Name, plugIn.Version, plugIn.Author, plugIn.PlugInType, plugIn.Instrument, plugIn.System };
        }

        public IPlugInFactory PlugIn { get; private set; }

        public string[] RowData { get; private set; }
    }
}
