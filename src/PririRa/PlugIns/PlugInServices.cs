using System;

using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


using PririRa.PlugInInterfaces;

namespace PririRa.PlugIns
{
    /// <summary>
    /// The PlugInServices class is used DLLs
    /// - Searches directories for plugins
    /// - Gets the name of plugins
    /// - Loads and instantiates plugins
    /// - Add plugin menues in specified MenuItem
    /// </summary>
    public class PlugInServices
    {
#if OTHER_VERSION_PLUGIN_HOST
        // AddPlugInMeny and LoadPlugin need the other version's plug-in host (PlugInCollection,
        // IPlugInApplication, IPlugInHost, IPlugIn.Host/Initialize), which stands nowhere in this
        // version; nothing calls them. This version loads plug-ins with PlugInManager (MEF).
        /// <summary>
        /// Loading replaces the whole plugin set, so calling this twice adds a second set of menu
        /// items for the same plugins.
        /// </summary>
        public static void AddPlugInMeny(string plugInDir, ToolStripMenuItem targetMenu, EventHandler eventHandler)
        {
            // Build the path to the plugin directory
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugInDir);

            // The directory is resolved against the application base directory, not the current
            // working directory.
            PlugInCollection.Instance.LoadPlugins(path);

            // Add a menu item for each plugin
            try
            {
                foreach (IPlugInApplication pluginApp in PlugInCollection.Instance.LoadedPlugins)
                {
                    // The cast throws if a loaded plugin does not also implement IPlugIn, and the
                    // empty catch then ends the loop, leaving the remaining plugins without menu
                    // items.
                    string pluginName = ((IPlugIn)pluginApp).Name;

                    ToolStripMenuItem item = new ToolStripMenuItem();
                    // The handler receives the clicked item, so Name is what lets it look the
                    // plugin up with PlugInCollection.Find.
                    item.Name = pluginName;
                    item.Text = pluginName;
                    item.Click += eventHandler;

                    targetMenu.DropDownItems.Add(item);
                    // The menu becomes visible only when at least one plugin was added.
                    targetMenu.Visible = true;
                }
            }
            catch { }
        }


#endif

        /// <summary>
        /// Find dll files in a specified director
        /// </summary>
        /// <param name="path"> path to directory</param>
        /// <param name="plugInExtension"> extension of dll, ex 'dll'</param>
        /// <returns></returns>
        public static string[] FindPluginsInDirectory(string path, string plugInExtension)
        {
            List<string> pluginList = new List<string>(); ;

            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path);

                foreach (string file in files)
                {
                    FileInfo fi = new FileInfo(file);
                    // The match is case-sensitive and needs the extension without the dot, e.g.
                    // "dll" matches "a.dll" but not "a.DLL".
                    if (fi.Extension.Equals("." + plugInExtension))
                        pluginList.Add(file);
                }
            }

            string[] myPlugins = new string[pluginList.Count];
            pluginList.CopyTo(myPlugins);

            return myPlugins;
        }

        /// <summary>
        /// Gets the name of the plugin
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetPlugInName(string path)
        {
            string myPlugInName;

            try
            {
                Assembly PluginAssembly = Assembly.LoadFrom(path);
                foreach (Type ObjType in PluginAssembly.GetTypes())
                {
                    if (ObjType.IsPublic)
                        if (!((ObjType.Attributes & TypeAttributes.Abstract) == TypeAttributes.Abstract))
                        {
                            // The lookup is by full name with case ignored, so a plugin that
                            // declares its own type of that name also matches.
                            Type objInterface = ObjType.GetInterface("PririRa.PlugInInterfaces.IPlugIn", true);

                            if (objInterface != null)
                            {
                                // Creates an instance only to read its Name, and neither Host nor
                                // Initialize is set or called on it.
                                IPlugIn myPlugin = (IPlugIn)Activator.CreateInstance(PluginAssembly.GetType(ObjType.ToString()));
                                myPlugInName = myPlugin.Name;
                                return myPlugInName;
                            }
                        }
                }
            }
            catch (Exception) { }

            return string.Empty;
        }



#if OTHER_VERSION_PLUGIN_HOST
        /// <summary>
        ///  Loads plugin
        /// </summary>
        /// <param name="path">Absoulte file path to dll</param>
        /// <param name="host">The host that provides host services for plugin</param>
        /// <returns></returns>
        public static IPlugIn LoadPlugin(string path, IPlugInHost host)
        {
            try
            {
                Assembly PluginAssembly = Assembly.LoadFrom(path);

                // Only the first public, non-abstract type implementing IPlugIn in the assembly is
                // used; any others are ignored.
                foreach (Type ObjType in PluginAssembly.GetTypes())
                {
                    if (ObjType.IsPublic)
                        if (!((ObjType.Attributes & TypeAttributes.Abstract) == TypeAttributes.Abstract))
                        {
                            Type objInterface = ObjType.GetInterface("Sellezo.PyroSmart.PlugIns.IPlugIn", true);

                            if (objInterface != null)
                            {
                                IPlugIn myPlugin = (IPlugIn)Activator.CreateInstance(PluginAssembly.GetType(ObjType.ToString()));
                                myPlugin.Host = host;
                                // Host is set before Initialize so the plugin can reach host
                                // services during initialization.
                                myPlugin.Initialize();

                                return myPlugin;
                            }
                        }
                }
            }
            catch { }

            return null;
        }
#endif
    }
}
