namespace PririRa.Gui
{
    // Handlers of the shortcut browser's events (ShortcutBrowserControl.EventsAndFileNodes.cs).

    /// <summary>A file chosen to open (or to base a new assay setup on), with its assay type, description and component type.</summary>
    public delegate void fileOpenSelectedTypeHandler(string fileName, string assayType, string assayDescription, string type);

    /// <summary>A file chosen for copy and rerun or a conversion.</summary>
    public delegate void fileOpenSelectedHandler(string fileName);

    /// <summary>A new run setup of a plug-in run type.</summary>
    public delegate void plugInFileOpenSelectedHandler(string fileName, string type, string runType);
}
