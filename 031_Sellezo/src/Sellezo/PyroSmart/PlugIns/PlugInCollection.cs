using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.PlugIns
{
    /// <summary>
    /// PlugInCollection holds a collection of PlugInApplication objects
    /// </summary>
    /// 
    /// Implements the Singleton design pattern in C#, which provides a global point of access
    /// The class defines an Instance operation that lets clients access its unique instance.
    /// This is a thread-safe version-1 singleton definition in the form of a property singleton.  
    /// http://en.wikipedia.org/wiki/Singleton_pattern
    /// http://www.codeproject.com/KB/cs/singletons_csharp.aspx
    /// 
    
    public class PlugInCollection : IPlugInHost
    {

        /// <summary>
        /// Created by the type initializer; the empty static constructor keeps the type from being
        /// marked beforefieldinit.
        /// </summary>
        private static readonly PlugInCollection instance = new PlugInCollection();

        static PlugInCollection() { }

        private PlugInCollection() { }

        public static PlugInCollection Instance
        {
            get
            {
                return instance;
            }
        }

        private List<IPlugInApplication> loadedPlugins = new List<IPlugInApplication>();

        /// <summary>
        /// Load plugins in default directory
        /// </summary>
        public void LoadPlugins()
        {
            // Is loaded in the same directory as the application is
            LoadPlugins(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Load plugins in a specified directory
        /// </summary>
        /// <param name="path"></param>
        public void LoadPlugins(string path)
        {
            // Clearing drops the earlier plugins without calling Dispose on them, and their
            // assemblies remain loaded.
            loadedPlugins.Clear();
            
            // Find dll files in directory
            string[] plugins = PlugInServices.FindPluginsInDirectory(path, PlugInUtils.PlugInExtension );

            foreach (string plugin in plugins)
            {
                //Load dll
                AddPlugin(plugin);
            }
        }

        public void ClosePlugins()
        {
            //Inform plugins of closing
            foreach (IPlugInApplication p in this.LoadedPlugins)
            {
                ((IPlugIn)p).Dispose();
            }

            this.LoadedPlugins.Clear();
        }

        // Add a plugin
        public IPlugInApplication AddPlugin(string fileName)
        {
            // A plugin that implements IPlugIn but not IPlugInApplication is initialized here but
            // not kept, so it never gets Dispose.
            IPlugInApplication myPlugin = PlugInServices.LoadPlugin(fileName, this) as IPlugInApplication;
            
            if (myPlugin != null)
                loadedPlugins.Add( myPlugin );

            return myPlugin;
        }

        // Find plugin
        public IPlugInApplication Find(string name)
        {
            IPlugInApplication myPlugin = null;

            foreach (IPlugInApplication p in LoadedPlugins)
            {
                // Returns the first plugin with an exactly matching, case-sensitive name, or null
                // when none matches; duplicate names shadow later ones.
                if (((IPlugIn)p).Name.Equals(name))
                {
                    myPlugin = p;
                    break;
                }
            }
            return myPlugin;
        }

        // Gets and sets the collection 
        public List<IPlugInApplication> LoadedPlugins
        {
            get { return loadedPlugins; }
            // Replacing the list makes LoadPlugins and ClosePlugins act on the new list; a null
            // value makes them throw.
            set { loadedPlugins = value; }
        }
    }
}
