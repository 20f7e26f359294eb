using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PririRa.PlugInInterfaces;
using PririRa.PlugIns.Exceptions;
using PririRa.PlugIns.Properties;
using PririRa.Utils;

namespace PririRa.PlugIns
{
    /// <summary>
    /// Manages all plug-ins which are selected for loading.
    /// </summary>
    public class PlugInManager : IPlugInManager
    {
        #region Fields

        // The version string of the hist application which we needed to create compatibility checks between only different versions of it
        private string hostVersion;

        // The imported collection of report plug-in
        [ImportMany]
        private IEnumerable<Lazy<IPlugInReportFactory, IPlugInReportMetaData>> reportFactoryPlugIns;

        // The imported collection of assay setup factory plug-ins
        [ImportMany(typeof(IPlugInAssaySetupFactory))]
        private IEnumerable<Lazy<IPlugInAssaySetupFactory, IPlugInAssaySetupFactoryMetaData>>
            assaySetupFactoryPlugIns;

        // The imported collection of run plug-ins
        [ImportMany]
        private IEnumerable<Lazy<IPlugInRunFactory, IPlugInRunFactoryMetaData>> runFactoryPlugIns;

        // The imported collection of analysis plug-ins
        [ImportMany]
        private IEnumerable<Lazy<IPlugInAnalysisFactory, IPlugInAnalysisFactoryMetaData>>
            analysisFactoryPlugIns;

        // The imported collection of application plug-ins
        [ImportMany]
        private IEnumerable<Lazy<IPlugInApplicationFactory, IPlugInApplicationFactoryMetaData>>
            applicationFactoryPlugIns;

        /// <summary>
        /// The static plug-in manager instance
        /// </summary>
        private static readonly PlugInManager instance = new PlugInManager();

        #endregion Fields

        #region Constructor

        private PlugInManager()
        {
            hostVersion = ApplicationInfo.VersionString;
            InitPlugionCollections();
        }

        /// <summary>
        /// Initializes the various plug-ins collections
        /// </summary>
        private void InitPlugionCollections()
        {
            reportFactoryPlugIns = new List<Lazy<IPlugInReportFactory, IPlugInReportMetaData>>();
            assaySetupFactoryPlugIns = new List<Lazy<IPlugInAssaySetupFactory, IPlugInAssaySetupFactoryMetaData>>();
            runFactoryPlugIns = new List<Lazy<IPlugInRunFactory, IPlugInRunFactoryMetaData>>();
            analysisFactoryPlugIns =
                new List<Lazy<IPlugInAnalysisFactory, IPlugInAnalysisFactoryMetaData>>();
            applicationFactoryPlugIns =
                new List<Lazy<IPlugInApplicationFactory, IPlugInApplicationFactoryMetaData>>();
        }

        #endregion Constructor

        #region Instance getter

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        public static PlugInManager Instance
        {
            // The single instance is created when the type is initialized, so all callers share
            // the same plug-in collections.
            get { return instance; }
        }

        #endregion Instance getter

        #region Loading

        /// <summary>
        /// Collects the plugin directories, compared to an earlier revision
        /// only return directorys to the first level, not recursively to the 
        /// last one.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <returns></returns>
        private IEnumerable<string> CollectPluginDirectories(string[] paths)
        {
            // Each existing root is returned along with its direct subfolders only. Deeper folders
            // are not searched, and paths that do not exist are skipped without an error.
            List<string> pluginDirectories = new List<string>();
            foreach (string path in paths)
            {
                if (Directory.Exists(path))
                {
                    pluginDirectories.Add(path);
                    pluginDirectories.AddRange(Directory.EnumerateDirectories(path));
                }
            }
            return pluginDirectories;
        }

        /// <summary>
        /// Checks for host-version compatibility.
        /// Every numeric part of the required host version must equal the matching
        /// part of the application version; non-numeric parts are not checked.
        /// </summary>
        /// <param name="requiredHostVersion">The plugins required host version.</param>
        /// <param name="applicationVersion">The application version.</param>
        /// <returns>true if the host versions are compatible, else false</returns>
        public bool AreVersionsCompatible(string requiredHostVersion, string applicationVersion)
        {
            // Parts are compared by position as text. "1.2.x" against "1.2.5" passes because "x"
            // does not parse and is skipped, while "1.3" against "1.2.5" fails at the second part.
            string[] hostVersionParts = requiredHostVersion.Split('.');
            string[] applicationVersionParts = applicationVersion.Split('.');

            int result = 0;

            // The loop runs over the required version's parts, so any extra trailing parts of the
            // application version are never looked at.
            for (int i = 0; i < hostVersionParts.Length; ++i)
            {
                var hostVersionString = hostVersionParts[i];
                // Only parts that parse as integers are compared, and they are compared as
                // strings, so "01" does not match "1" even though both parse to 1.
                if (int.TryParse(hostVersionString, out result)
                    && (i >= applicationVersionParts.Length
                        || hostVersionString != applicationVersionParts[i]))
                    return false;
            }

            // A required version made up only of non-numeric parts is accepted for any application
            // version.
            return true;
        }

        /// <summary>
        /// Filters the plugins by required host version.
        /// </summary>
        /// <typeparam name="TPlugin">The Plugin type.</typeparam>
        /// <typeparam name="TMetaData">The meta data type.</typeparam>
        /// <param name="sourceCollection">The source collection.</param>
        /// <param name="pluginLoadingErrors">The error list for adding error messages.</param>
        /// <returns></returns>
        public IEnumerable<Lazy<TPlugin, TMetaData>>
            FilterPluginsByRequiredHostVersion<TPlugin, TMetaData>(
                IEnumerable<Lazy<TPlugin, TMetaData>> sourceCollection,
                IList<string> pluginLoadingErrors)
            where TPlugin : IPlugIn
            where TMetaData : IPlugInMetaData
        {
            IList<Lazy<TPlugin, TMetaData>> validedCollection = new List<Lazy<TPlugin, TMetaData>>();

            // The host version is read once, so every plug-in in this pass is checked against the
            // same value.
            var currentHostVersion = hostVersion;
            foreach (var lazy in sourceCollection)
            {
                string requiredHostVersion = lazy.Metadata.RequiredHostVersion;
                // Plug-ins that pass keep their source order, and rejected ones are only reported,
                // never thrown.
                if (AreVersionsCompatible(requiredHostVersion, currentHostVersion))
                {
                    validedCollection.Add(lazy);
                }
                else
                {
                    var errMsg = string.Format(
                        ExceptionMessages.PlugInNotLoadedReason_WrongRequiredHostVersion,
                        requiredHostVersion, currentHostVersion);
                    pluginLoadingErrors.Add(string.Format(
                        ExceptionMessages.PlugInNotLoaded,
                        typeof(TPlugin).FullName,
                        errMsg));
                }
            }

            return validedCollection;
        }

        /// <summary>
        /// Checks the source collection for equal plugins. So we only load this plugin once
        /// and only write one error message.
        /// Also checks, that every plugin has exactly one installed.
        /// </summary>
        /// <typeparam name="TPlugin">The plugin type.</typeparam>
        /// <param name="sourceCollection">The source collection.</param>
        /// <param name="pluginLoadingErrors">The error list for adding error messages.</param>
        /// <returns></returns>
        public IEnumerable<Lazy<TPlugin, TMetaData>>
            FilterEqualPlugins<TPlugin, TMetaData>(IEnumerable<Lazy<TPlugin, TMetaData>> sourceCollection, IList<string> pluginLoadingErrors)
            where TPlugin : IPlugIn
        {
            // Evaluating Value here creates every imported plug-in, so any constructor failure
            // surfaces during this filtering.
            var pluginFullClassNames =
                sourceCollection.Select(lazy => lazy.Value.GetType().FullName).Distinct();

            IList<Lazy<TPlugin, TMetaData>> enumerable = new List<Lazy<TPlugin, TMetaData>>();
            // Distinct yields each class name once, so the result holds at most one entry per
            // name, in first-seen order.
            foreach (var pluginFullClassName in pluginFullClassNames)
            {
                try
                {
                    // Single throws when two or more entries share a class name. In that case
                    // every copy of that class is dropped, not just the extras, and one message is
                    // written per class name.
                    enumerable.Add(sourceCollection.Single(
                        lazy => lazy.Value.GetType().FullName == pluginFullClassName));
                }
                catch (InvalidOperationException)
                {
                    pluginLoadingErrors.Add(
                        string.Format(
                            ExceptionMessages.PlugInNotLoaded,
                            pluginFullClassName,
                            ExceptionMessages.PlugInNotLoadedReason_InstalledMoreTimes));
                }
            }

            return enumerable;
        }

        /// <summary>
        /// Loads plugins from a set of paths.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <exception cref="PyroMark.PlugIns.Exceptions.PlugInLoadingException">
        /// Thrown whenever a plug-in has thrown an exception during loading. 
        /// The InnerExceptions property holds all exceptions.
        /// </exception>
        public void LoadPlugins(params string[] paths)
        {
            var catalog = new AggregateCatalog();
            var pluginDirectories = CollectPluginDirectories(paths);
            var pluginLoadingErrors = new List<string>();

            foreach (string path in pluginDirectories)
            {
                // The list may have been built some time before, so each folder is checked again
                // before a catalog is made for it.
                if (Directory.Exists(path))
                {
                    var directoryCatalog = new DirectoryCatalog(path);
                    try
                    {
                        // Enumerating Parts forces the folder's assemblies to be loaded. A
                        // type-load failure therefore shows up here, and only that folder is left
                        // out while the others are still added.
                        if (directoryCatalog.Parts.Any())
                            catalog.Catalogs.Add(directoryCatalog);
                    }
                    catch (ReflectionTypeLoadException reflectionTypeLoadException)
                    {
                        HandleReflectionException(reflectionTypeLoadException, pluginLoadingErrors);
                    }
                }
            }

            try
            {
                // Composition fills the five ImportMany fields. If it throws, the filters below
                // are skipped and the fields keep whatever they held before.
                var container = new CompositionContainer(catalog);
                container.ComposeParts(this);

                // first filtering
                this.reportFactoryPlugIns =
                    FilterPluginsByRequiredHostVersion(this.reportFactoryPlugIns, pluginLoadingErrors);
                this.assaySetupFactoryPlugIns =
                    FilterPluginsByRequiredHostVersion(
                        this.assaySetupFactoryPlugIns, pluginLoadingErrors);
                this.runFactoryPlugIns =
                    FilterPluginsByRequiredHostVersion(this.runFactoryPlugIns,
                                                        pluginLoadingErrors);
                this.analysisFactoryPlugIns =
                    FilterPluginsByRequiredHostVersion(
                        this.analysisFactoryPlugIns, pluginLoadingErrors);
                this.applicationFactoryPlugIns =
                    FilterPluginsByRequiredHostVersion(
                        this.applicationFactoryPlugIns, pluginLoadingErrors);

                // second filtering is performed on the first filter results, 
                // so that plugins which don't fit are not checked further
                this.reportFactoryPlugIns =
                    FilterEqualPlugins(this.reportFactoryPlugIns, pluginLoadingErrors);

                this.assaySetupFactoryPlugIns =
                    FilterEqualPlugins(this.assaySetupFactoryPlugIns, pluginLoadingErrors);

                this.runFactoryPlugIns =
                    FilterEqualPlugins(this.runFactoryPlugIns, pluginLoadingErrors);

                this.analysisFactoryPlugIns =
                    FilterEqualPlugins(this.analysisFactoryPlugIns, pluginLoadingErrors);

                this.applicationFactoryPlugIns =
                    FilterEqualPlugins(this.applicationFactoryPlugIns, pluginLoadingErrors);
            }
            catch (CompositionException compositionException)
            {
                // Each composition error becomes one text entry made of its description, the inner
                // exception's message and its stack trace.
                pluginLoadingErrors.AddRange(
                    compositionException.Errors.Select(
                        error => error.Description + Environment.NewLine
                                 + error.Exception.Message + Environment.NewLine
                                 + error.Exception.StackTrace));
            }
            catch (ReflectionTypeLoadException typeLoadException)
            {
                HandleReflectionException(typeLoadException, pluginLoadingErrors);
            }
            finally
            {
                // The errors are thrown together only after every stage has run. Callers therefore
                // get one exception holding all messages, and the plug-ins that passed stay
                // loaded.
                if (pluginLoadingErrors.Count > 0)
                {
                    // The headline goes in at index 0 so it comes before every collected message.
                    pluginLoadingErrors.Insert(
                        0,
                            ExceptionMessages.PluginLoadErrorHeadline + Environment.NewLine);

                    throw new PlugInLoadingException(pluginLoadingErrors);
                }
            }
        }
        
        #endregion Loading

        #region Loading Factory PlugIns
        

        /// <summary>
        /// Adds a tool strip menu item to the target tool strip drop down item (top menu level) based on an interpreted menuPath
        /// </summary>
        /// <param name="targetToolStripMenu">The target tool strip menu.</param>
        /// <param name="menuPath">The menu path.</param>
        /// <param name="itemToAdd">The item to add.</param>
        private void AddToolStripMenuItem(ToolStripDropDownItem targetToolStripMenu, string menuPath,
                                          ToolStripMenuItem itemToAdd)
        {
            // Empty segments are removed, so "A//B/" walks A then B. A null or empty path adds the
            // item directly under the target.
            string[] menuParts =
                string.IsNullOrEmpty(menuPath)
                    ? new string[0]
                    : menuPath.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string part in menuParts)
            {
                ToolStripMenuItem dropDownItem;

                // Only the starting target can be a split button. After the first step the target
                // is always a ToolStripMenuItem created or found below.
                if (targetToolStripMenu is ToolStripSplitButton)
                {
                    dropDownItem =
                        ((ToolStripSplitButton)targetToolStripMenu).TryGetToolStripSplitButton(part);
                }
                else
                {
                    dropDownItem =
                        ((ToolStripMenuItem)targetToolStripMenu).TryGetToolStripMenuItem(part);
                }

                // An existing submenu with the same text is reused, so several plug-ins that share
                // a path end up under one node.
                if (dropDownItem == null)
                {
                    dropDownItem = new ToolStripMenuItem { Text = part };
                    targetToolStripMenu.DropDownItems.Add(dropDownItem);
                }

                targetToolStripMenu = dropDownItem;
            }
            // The item is added after all intermediate submenus exist.
            targetToolStripMenu.DropDownItems.Add(itemToAdd);
        }

        /// <summary>
        /// Adds menu strip entries to the assay tool strip main menu.
        /// </summary>
        /// <param name="mainForm">The main form where the plugin addedd event handlers to its own menu entries.</param>
        /// <param name="targetAssayToolStripMenu">The main form's assay tool strip menu.</param>
        public void AddAssayMainMenuEntries(IMainForm mainForm,
                                            ToolStripMenuItem targetAssayToolStripMenu)
        {
            if (assaySetupFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInAssaySetupFactory, IPlugInAssaySetupFactoryMetaData> plugIn in assaySetupFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var mainMenuEntry = plugIn.Value.GetMainMenuEntry();

                    // Plug-ins without a main menu entry are left out of this menu but stay
                    // loaded.
                    if (mainMenuEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetAssayToolStripMenu, menuPath, mainMenuEntry);

                        // make plugin perform its job with the assay (using the plugins own main menu entry)
                        mainForm.AddAssayMenuEventHandler(mainMenuEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Adds menu strip entries to the assay tool strip main menu.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="shortcutbrowser">The shortcut browser.</param>
        public void AddAssayShortcutBrowserMenuEntries(IMainForm mainForm, IShortcutBrowser shortcutbrowser)
        {
            if (assaySetupFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInAssaySetupFactory, IPlugInAssaySetupFactoryMetaData> plugIn in assaySetupFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var shortcutbrowserEntry = plugIn.Value.GetShortcutBrowserContextMenuEntry();

                    if (shortcutbrowserEntry != null) 
                    {
                        AddToolStripMenuItem(shortcutbrowser.AssaySetupMenu, menuPath, shortcutbrowserEntry);
                    }

                    // The icon is registered for every plug-in, even one that has no context-menu
                    // entry.
                    shortcutbrowser.AddAssayTreeNodeIconForPlugIn(plugIn.Value.PlugInAssayType, plugIn.Value.ShortcutBrowserImage);

                    // make plugin perform its job with the assay (using the plugins own main menu entry)
                    shortcutbrowser.AddAssayShortcutBrowserMenuEventHandler(shortcutbrowserEntry);
                }
            }
        }

        /// <summary>
        /// Adds tool strip entries to the assay tool strip tool strip button.
        /// </summary>
        /// <param name="mainForm">The main form where the plugin addedd event handlers to its own menu entries.</param>
        /// <param name="targetAssayToolStripSplitButton">The main form's assay tool strip split menu.</param>
        public void AddAssayToolStripMenuEntries(IMainForm mainForm,
                                            ToolStripSplitButton targetAssayToolStripSplitButton)
        {
            if (assaySetupFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInAssaySetupFactory, IPlugInAssaySetupFactoryMetaData> plugIn in assaySetupFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var toolStripEntry = plugIn.Value.GetToolStripEntry();

                    if (toolStripEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetAssayToolStripSplitButton, menuPath, toolStripEntry);

                        // make plugin perform its job with the assay (using the plugins own tool strip entry)
                        mainForm.AddAssayMenuEventHandler(toolStripEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Adds menu strip entries to the run tool strip main menu.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="targetToolStripMenu">The main form's run tool strip menu.</param>
        public void AddRunMainMenuEntries(IMainForm mainForm, ToolStripMenuItem targetToolStripMenu)
        {
            if (runFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInRunFactory, IPlugInRunFactoryMetaData> plugIn in runFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var mainMenuEntry = plugIn.Value.GetMainMenuEntry();

                    if (mainMenuEntry != null)
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripMenu, menuPath, mainMenuEntry);

                        // make plugin perform its job with the run (using the plugins own main menu entry)
                        mainForm.AddRunMenuEventHandler(mainMenuEntry);
                    }
                }
            }
        }


        /// <summary>
        /// Adds menu strip entries to the run shortcut browser main menu.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="shortcutbrowser">The shortcut browser.</param>
        public void AddRunShortcutBrowserMenuEntries(IMainForm mainForm, IShortcutBrowser shortcutbrowser)
        {
            if (runFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInRunFactory, IPlugInRunFactoryMetaData> plugIn in runFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var shortcutbrowserEntry = plugIn.Value.GetShortcutBrowserContextMenuEntry();

                    if (shortcutbrowserEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(shortcutbrowser.RunMenu, menuPath, shortcutbrowserEntry);
                    }

                    // The icon is registered for every plug-in, even one that has no context-menu
                    // entry.
                    shortcutbrowser.AddRunTreeNodeIconForPlugIn(plugIn.Value.PlugInRunType, plugIn.Value.ShortcutBrowserImage);

                    // make plugin perform its job with the run (using the plugins own main menu entry)
                    shortcutbrowser.AddRunShortcutBrowserMenuEventHandler(shortcutbrowserEntry);
                }
            }

        }


        /// <summary>
        /// Adds menu strip entries to the run tool strip main menu.
        /// </summary>
        /// <param name="mainForm">The main form where the plugin addedd event handlers to its own tool strip entries.</param>
        /// <param name="targetToolStripSplitButton">The main form's run tool strip split button.</param>
        public void AddRunToolStripMenuEntries(IMainForm mainForm, ToolStripSplitButton targetToolStripSplitButton)
        {
            if (assaySetupFactoryPlugIns != null)
            {
                foreach (Lazy<IPlugInRunFactory, IPlugInRunFactoryMetaData> plugIn in runFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var toolStripEntry = plugIn.Value.GetToolStripEntry();

                    if (toolStripEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripSplitButton, menuPath, toolStripEntry);

                        // make plugin perform its job with the run (using the plugins own tool strip entry)
                        mainForm.AddRunMenuEventHandler(toolStripEntry);
                    }
                }
            }
        }
        #endregion Loading Factory PlugIns

        #region Loading Analysis PlugIns

        
        /// <summary>
        /// Initializes the analysis plug ins.
        /// </summary>
        public void InitializeAnalysisPlugIns()
        {
            if (analysisFactoryPlugIns != null)
            {
                foreach (var plugIn in analysisFactoryPlugIns)
                {
                     // EACH plugin needs to be instanciated by setting the plugInManager
                     plugIn.Value.PlugInManager = this;                  
                }
            }
        }


        /// <summary>
        /// Add the plugins menu entries to a different target tool strip split button.
        /// If the analysis is called by several different menu entries, e.g. run, shortcutbrowser, plate display,
        /// then this method needs to be called for each.
        /// </summary>
        /// <param name="targetToolStripSplitButton">The dropdowntarget meny to be added to</param>
        /// <param name="eventHandler">The event that will be called when the analysis plugins menu entry is clicked</param>
        public IList<ToolStripMenuItem> AddAnalysisToolStripMenuEntries(ToolStripSplitButton targetToolStripSplitButton,
                                                                        EventHandler eventHandler)
        {
            IList<ToolStripMenuItem> entries = new List<ToolStripMenuItem>();

            if (analysisFactoryPlugIns != null)
            {
                foreach (var plugIn in analysisFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var toolStripEntry = plugIn.Value.GetToolStripEntry();

                    if (toolStripEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripSplitButton, menuPath, toolStripEntry);

                        // register the event handler, which is used to kick off this plugin's own code with the current run
                        toolStripEntry.Click += eventHandler.Invoke;

                        // Only entries that were actually added are returned, so the caller can
                        // later find or remove exactly those.
                        entries.Add(toolStripEntry);
                    }
                }
            }

            return entries;
        }


        /// <summary>
        /// Add the plugins menu entries to a different target tool strip menu (shortcut browser)
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <param name="targetToolStripMenu">The dropdown target to be added to</param>
        public void AddAnalysisShortcutBrowserMenuEntries(IMainForm mainForm, ToolStripMenuItem targetToolStripMenu)
        {
            if (analysisFactoryPlugIns != null)
            {
                foreach (var plugIn in analysisFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var shortcutBrowserEntry = plugIn.Value.GetShortcutBrowserContextMenuEntry();

                    if (shortcutBrowserEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcut browser and shortcutBrowserEntry will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripMenu, menuPath, shortcutBrowserEntry);

                        // make plugin perform its job with the assay (using the plugins own main menu entry)
                        mainForm.AddAnalysisMenuEventHandler(shortcutBrowserEntry);
                    }
                }
            }
        }

        #endregion Loading Analysis PlugIns

        #region Loading Application PlugIns
        

        /// <summary>
        /// Adds the application main menu entries.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <param name="targetMenuStrip">The target menu strip.</param>
        public void AddApplicationMainMenuEntries(IMainForm mainForm, MenuStrip targetMenuStrip)
        {
            if (this.applicationFactoryPlugIns != null)
            {
                // If the tools menu is not found, nothing is added. Unlike the other overload,
                // this one ignores menu paths and adds each entry at the top of the tools menu.
                var targetToolStripMenu = targetMenuStrip.TryGetToolStripMenuItem(ApplicationFactory.MainMenuToolsName);
                if (targetToolStripMenu != null)
                {
                    foreach (var plugIn in this.applicationFactoryPlugIns)
                    {
                        var mainMenuEntry = plugIn.Value.GetMainMenuEntry();

                        // Plug-ins whose main menu entry is null are skipped.
                        if (mainMenuEntry != null)
                        {
                            targetToolStripMenu.DropDownItems.Add(mainMenuEntry);

                            mainForm.AddApplicationMenuEventHandler(mainMenuEntry);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the application menu entries.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <param name="targetToolStripMenu">The target tool strip menu.</param>
        public void AddApplicationMainMenuEntries(IMainForm mainForm, ToolStripMenuItem targetToolStripMenu)
        {
            if (this.applicationFactoryPlugIns != null)
            {
                foreach (var plugIn in this.applicationFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var mainMenuEntry = plugIn.Value.GetMainMenuEntry();

                    if (mainMenuEntry != null)
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripMenu, menuPath, mainMenuEntry);

                        // make plugin perform its job with the assay (using the plugins own main menu entry)
                        mainForm.AddApplicationMenuEventHandler(mainMenuEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the application shortcut browser entries.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <param name="targetToolStripMenu">The target tool strip menu.</param>
        public void AddApplicationShortcutBrowserMenuEntries(IMainForm mainForm, ToolStripMenuItem targetToolStripMenu)
        {
            if (this.applicationFactoryPlugIns != null)
            {
                foreach (var plugIn in this.applicationFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var shortcutBrowserEntry = plugIn.Value.GetShortcutBrowserContextMenuEntry();

                    if (shortcutBrowserEntry != null) // plugin wants to implement an own main menu entry
                    {
                        // add the main menu entry if available (shortcutEntry will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripMenu, menuPath, shortcutBrowserEntry);

                        // make plugin perform its job with the assay (using the plugins own main menu entry)
                        mainForm.AddApplicationMenuEventHandler(shortcutBrowserEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the application toolstrip entries.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        /// <param name="targetToolStripSplitButton">The target tool strip split button.</param>
        public void AddApplicationToolStripMenuEntries(IMainForm mainForm,
                                                       ToolStripSplitButton targetToolStripSplitButton)
        {
            if (this.applicationFactoryPlugIns != null)
            {
                foreach (var plugIn in this.applicationFactoryPlugIns)
                {
                    var menuPath = plugIn.Value.GetMenuPath();
                    var toolStripEntry = plugIn.Value.GetToolStripEntry();

                    if (toolStripEntry != null) // plugin wants to implement an own tool strip entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetToolStripSplitButton, menuPath, toolStripEntry);

                        // make plugin perform its job with the assay (using the plugins own tool strip entry)
                        mainForm.AddApplicationMenuEventHandler(toolStripEntry);
                    }
                }
            }
        }

        #endregion Appplication Plugins

        #region Plug-In collection access

        /// <summary>
        /// Registers the plug-in file extensions.
        /// </summary>
        /// <param name="assaySetupPluginExtensions">The assay setup plug-in extensions.</param>
        /// <param name="runSetupPluginExtensions">The run setup plug-in extensions.</param>
        public void RegisterPluginFileExtensions(
            Dictionary<string, Tuple<string, string>> assaySetupPluginExtensions,
            Dictionary<string, Tuple<string, string>> runSetupPluginExtensions)
        {
            // Both dictionaries are cleared first, so repeated calls rebuild them from the current
            // plug-ins instead of adding to them.
            assaySetupPluginExtensions.Clear();
            runSetupPluginExtensions.Clear();

            if (assaySetupFactoryPlugIns != null)
            {
                foreach (
                    var plugIn in assaySetupFactoryPlugIns)
                {
                    var extension =
                        new Tuple<string, string>(
                            plugIn.Value.GetFileExtensionDescription(),
                            plugIn.Value.GetFileExtensionSuffix());

                    // An extension is registered only when both its description and its suffix are
                    // non-empty.
                    if (!string.IsNullOrEmpty(extension.Item1) &&
                        !string.IsNullOrEmpty(extension.Item2))
                    {
                        // The key is the assay type. Dictionary.Add throws if two plug-ins report
                        // the same type.
                        assaySetupPluginExtensions.Add(plugIn.Value.PlugInAssayType, extension);
                    }
                }
            }

            if (runFactoryPlugIns != null)
            {
                foreach (var plugIn in runFactoryPlugIns)
                {
                    var extension =
                        new Tuple<string, string>(
                            plugIn.Value.GetFileExtensionDescription(),
                            plugIn.Value.GetFileExtensionSuffix());

                    if (!string.IsNullOrEmpty(extension.Item1) &&
                        !string.IsNullOrEmpty(extension.Item2))
                    {
                        // The key is the run type. Dictionary.Add throws if two plug-ins report
                        // the same type.
                        runSetupPluginExtensions.Add(plugIn.Value.PlugInRunType, extension);
                    }
                }
            }
        }

        /// <summary>
        /// Adds report main menu entries to the tool strip
        /// The default one for only the current selected assay and seperate ones for 
        /// each of the assays involved in the list of currently selected runs.
        /// </summary>
        /// <param name="targetAssayToolStripMenu">The target assay tool strip menu.</param>
        /// <param name="eventHandler">Every report tool strip entry will be linked to this event that will start the report from the run</param>
        /// <param name="assayType"></param>
        public void AddReportMainMenuEntries(ToolStripMenuItem targetAssayToolStripMenu, EventHandler eventHandler,
                                             string assayType)
        {
            // Reports are picked by matching their assay-type metadata against the given assay
            // type.
            IEnumerable<IPlugInReportFactory> reportPlugIns =
                this.GetReportPlugIns(assayType);
            if (reportPlugIns != null)
            {
                foreach (var plugIn in reportPlugIns)
                {
                    var menuPath = plugIn.GetMenuPath();
                    var mainMenuEntry = plugIn.GetMainMenuEntry();

                    if (mainMenuEntry != null) // plugin wants to implement an own tool strip entry
                    {
                        // add the main menu entry if available (shortcut browser and toolstrip will be handled seperatly)
                        AddToolStripMenuItem(targetAssayToolStripMenu, menuPath, mainMenuEntry);

                        // make plugin perform its job
                        mainMenuEntry.Click += eventHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Gets all report plug ins.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInReportFactory> GetAllReportPlugIns()
        {
            // The query is deferred, so each enumeration reads whichever collection the field
            // holds at that moment and goes through Value again.
            return
                this.reportFactoryPlugIns.Select(reportPlugIn => reportPlugIn.Value);
        }

        /// <summary>
        /// Gets the factory instances of all the for this assay available report plug ins.
        /// </summary>
        /// <param name="mode">The assay types, the report plugins are for.</param>
        /// <returns></returns>
        public IEnumerable<IPlugInReportFactory> GetReportPlugIns(string mode)
        {
            // The match uses Equals on the metadata value, so it is case-sensitive and throws if a
            // plug-in's assay type metadata is null.
            return
                this.reportFactoryPlugIns.Where(
                    reportPlugIn => reportPlugIn.Metadata.PlugInAssayType.Equals(mode)).Select(
                    reportPlugIn => reportPlugIn.Value);
        }

        /// <summary>
        /// Gets all assay setup factory plug ins.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInAssaySetupFactory> GetAllAssaySetupFactoryPlugIns()
        {
            return
                this.assaySetupFactoryPlugIns.Select(assaySetupFactoryPlugIn => assaySetupFactoryPlugIn.Value);
        }

        /// <summary>
        /// Gets all assay setup factory plug ins, for a specific plug in type.
        /// </summary>
        /// <param name="plugInAssayType">The type of the plug in assay (e.g. SnpAssay).</param>
        /// <returns></returns>
        public IEnumerable<IPlugInAssaySetupFactory> GetAssaySetupFactoryPlugIns(string plugInAssayType)
        {
            return
                this.assaySetupFactoryPlugIns.Where(
                    assaySetupFactoryPlugIn =>
                    assaySetupFactoryPlugIn.Metadata.PlugInAssayType.Equals(plugInAssayType)).Select(
                        assaySetupFactoryPlugIn => assaySetupFactoryPlugIn.Value);
        }

        /// <summary>
        /// Gets all assay setup factory plug ins.
        /// </summary>
        /// <param name="system"> The PlugIn system. </param>
        /// <param name="plugInAssayType">The type of the plug in assay (e.g. SnpAssay).</param>
        /// <param name="pluginType">Type of the plugin (e.g. "AssayPlugIn").</param>
        /// <returns></returns>
        public IEnumerable<IPlugInAssaySetupFactory> GetAssaySetupFactoryPlugIns(string system, string pluginType, string pluginAssayType)
        {
            return
                assaySetupFactoryPlugIns.Where(
                    assaySetupFactoryPlugIn =>
                    assaySetupFactoryPlugIn.Metadata.System.Equals(system) &&
                    assaySetupFactoryPlugIn.Metadata.PlugInType.Equals(pluginType) &&
                    assaySetupFactoryPlugIn.Metadata.PlugInAssayType.Equals(pluginAssayType)).
                    Select(assaySetupFactoryPlugIn => assaySetupFactoryPlugIn.Value);
        }

        /// <summary>
        /// Gets all run plug ins.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInRunFactory> GetAllRunPlugIns()
        {
            return
                this.runFactoryPlugIns.Select(runPlugIn => runPlugIn.Value);
        }

        /// <summary>
        /// Gets all run plug ins, for a specific plug in type.
        /// </summary>
        /// <param name="plugInRunType">Type of the plug in run (e.g. SnpRun).</param>
        /// <returns></returns>
        public IEnumerable<IPlugInRunFactory> GetRunPlugIns(string plugInRunType)
        {
            return
                this.runFactoryPlugIns.Where(runPlugIn => runPlugIn.Metadata.PlugInRunType.Equals(plugInRunType)).Select(runPlugIn => runPlugIn.Value);
        }

        /// <summary>
        /// Get all application plugins.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInApplicationFactory> GetAllApplicationFactoryPlugIns()
        {
            return
                this.applicationFactoryPlugIns.Select(applicationPlugIn => applicationPlugIn.Value);
        }


        /// <summary>
        /// Get all analysis plugins.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInAnalysisFactory> GetAllAnalysisFactoryPlugIns() 
        {
            return
                this.analysisFactoryPlugIns.Select(analysisPlugInFactory => analysisPlugInFactory.Value);
        }


        /// <summary>
        /// Get all analysis plugins, for a specific plugin assay type (e.g. electroPyrogram). 
        /// </summary>
        /// <param name="pluginAssayType">Type of the plugin assay.</param>
        /// <returns></returns>
        public IEnumerable<IPlugInAnalysisFactory> GetAnalysisFactoryPlugIns(string pluginAssayType)
        {
            return
                this.analysisFactoryPlugIns.Where(
                    analysisPlugInFactory =>
                    analysisPlugInFactory.Metadata.PlugInAssayType == pluginAssayType).Select(
                        analysisPlugInFactory => analysisPlugInFactory.Value); 

        }

        /// <summary>
        /// Returns a collection of the AnalysisFactory Plugin, which still have their corresponding AssaySetupFactory 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IPlugInAnalysisFactory> GetAnalysisPluginsWithCorrespondingAssaySetup() 
        {
            // assaySetupFactoryPlugIn does not contain the buildin plugins for SNP, EP & SequencingDisplay
            // since their plugins are not loaded at program startup. (they are in the collection)
        
            // get all analysis plugins
            var assaySetupFactoryPlugIn = GetAllAssaySetupFactoryPlugIns();
            // Both queries are deferred and are evaluated when the union is enumerated.
            var allAnalysisFactoryPlugIns = GetAllAnalysisFactoryPlugIns();
            // also get the build-in analysis methods for the different buildin assays
            var buildInAssayTypes = new[] { SnpAssayPlugInFactory.AssayType, EpAssayPlugInFactory.AssayType, SequencingDisplayPlugInFactory.AssayType, MethylFluorescenceAssayPlugInFactory.AssayType };

            // groupwise select all the analysis plugins for one of the buid in assay types
            var listA1 = allAnalysisFactoryPlugIns.Where(
                analysisFactory => buildInAssayTypes.Contains(analysisFactory.PlugInAssayType));

            // select all assays that one of the assay setup plugins produce
            var listA2 = allAnalysisFactoryPlugIns.Where(
                analysisFactory => assaySetupFactoryPlugIn.Any(
                    assaySetupfactory => assaySetupfactory.PlugInAssayType.Equals(analysisFactory.PlugInAssayType)));

            // add both together
            return listA1.Union(listA2);
        }
        
        /// <summary>
        /// Gets all plug ins.
        /// </summary>
        /// <returns></returns>
        public IList<IPlugInFactory> GetAllPlugIns()
        {
            // The result order follows this argument order: assay setup, analysis, run, report,
            // application.
            return this.GetAllPlugIns(typeof(IPlugInAssaySetupFactory), typeof(IPlugInAnalysisFactory),
                                      typeof(IPlugInRunFactory), typeof(IPlugInReportFactory),
                                      typeof(IPlugInApplicationFactory));
        }

        /// <summary>
        /// Adds to all plug ins.
        /// </summary>
        /// <typeparam name="TPlugIn">The type of the t plug in.</typeparam>
        /// <typeparam name="TMetaData">The type of the t meta data.</typeparam>
        /// <param name="allPlugIns">All plug ins.</param>
        /// <param name="plugInsToAdd">The plug ins to add.</param>
        private void AddToAllPlugIns<TPlugIn, TMetaData>(IList<IPlugInFactory> allPlugIns, IEnumerable<Lazy<TPlugIn, TMetaData>> plugInsToAdd) where TPlugIn : IPlugInFactory
        {
            foreach (var plugIn in plugInsToAdd)
            {
                // Value creates the plug-in if that has not happened yet.
                allPlugIns.Add(plugIn.Value);
            }
        }

        /// <summary>
        /// Gets all plug ins.
        /// </summary>
        /// <param name="plugInInterfaceTypes">The plug in interface types.</param>
        /// <returns></returns>
        public IList<IPlugInFactory> GetAllPlugIns(params Type[] plugInInterfaceTypes)
        {
            IList<IPlugInFactory> allPlugIns;

            allPlugIns = new List<IPlugInFactory>();

            // Types outside the five known interfaces are ignored. A type passed twice adds its
            // plug-ins twice.
            foreach (Type plugInInterfaceType in plugInInterfaceTypes)
            {
                if (plugInInterfaceType == typeof(IPlugInAssaySetupFactory))
                {
                    this.AddToAllPlugIns(allPlugIns, this.assaySetupFactoryPlugIns);
                }
                else if (plugInInterfaceType == typeof(IPlugInAnalysisFactory))
                {
                    this.AddToAllPlugIns(allPlugIns, this.analysisFactoryPlugIns);
                }
                else if (plugInInterfaceType == typeof(IPlugInRunFactory))
                {
                    this.AddToAllPlugIns(allPlugIns, this.runFactoryPlugIns);
                }
                else if (plugInInterfaceType == typeof(IPlugInReportFactory))
                {
                    this.AddToAllPlugIns(allPlugIns, this.reportFactoryPlugIns);
                }
                else if (plugInInterfaceType == typeof(IPlugInApplicationFactory))
                {
                    this.AddToAllPlugIns(allPlugIns, this.applicationFactoryPlugIns);
                }
            }

            return allPlugIns;
        }

        /// <summary>
        /// Gets the specified assay setup factory plugin.
        /// </summary>
        /// <param name="plugInAssayType">Type of the plug in assay.</param>
        /// <returns></returns>
        public IPlugInAssaySetupFactory GetSpecifiedAssaySetupFactory(string plugInAssayType)
        {
            IEnumerable<IPlugInAssaySetupFactory> kvPairs = this.GetAssaySetupFactoryPlugIns(plugInAssayType);

            try
            {
                // SingleOrDefault returns null when there is no match and throws when there are
                // several matches. Both cases therefore end up returning null.
                IPlugInAssaySetupFactory kvPair = kvPairs.SingleOrDefault();
                return kvPair;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the specified run setup factory plugin.
        /// </summary>
        /// <param name="plugInRunType">Type of the plug in run.</param>
        /// <returns></returns>
        public IPlugInRunFactory GetSpecifiedRunSetupFactory(string plugInRunType)
        {
            IEnumerable<IPlugInRunFactory> kvPairs = this.GetRunPlugIns(plugInRunType);

            try
            {
                // SingleOrDefault returns null when there is no match and throws when there are
                // several matches. Both cases therefore end up returning null.
                IPlugInRunFactory kvPair = kvPairs.SingleOrDefault();
                return kvPair;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the nr run plugins
        /// </summary>
        /// <returns></returns>
        public int GetNrRunPlugIns()
        {
            return this.runFactoryPlugIns.Count();
        }

        /// <summary>
        /// Gets the nr of installed plugins
        /// </summary>
        /// <returns></returns>
        public int GetNrPlugIns()
        {
            // Each Count enumerates its collection, which holds the filtered results once loading
            // has run.
            return this.assaySetupFactoryPlugIns.Count() + this.analysisFactoryPlugIns.Count()
                   + this.runFactoryPlugIns.Count() + this.reportFactoryPlugIns.Count()
                   + this.applicationFactoryPlugIns.Count();
        }

        #endregion Plug-In collection access



        #region Private Methods
        private void HandleReflectionException(ReflectionTypeLoadException exception, List<string> errorList)
        {
            // Each loader exception becomes one entry made of its message and its stack trace.
            errorList.AddRange(exception.LoaderExceptions.Select(
                error => error.Message + Environment.NewLine
                         + error.StackTrace));
        }
         #endregion
    }
}
