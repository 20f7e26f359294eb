using PririRa.Utils;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// Describes one node in the database browser tree: its kind, where it comes from, its display
    /// name, its image and the assay type it belongs to.
    /// </summary>
    public class TreeNodeInfo
    {
        public enum TreeNodeInfoType
        {
            root,
            folder,
            entry,
            run,
            file,
            // The PririRa browser and property form name the same kinds (and a few more) thus.
            Empty, File = file, Folder = folder, PlugInSetupFile, PyroSmartDirectory, Run = run, RunFile = run,
            Shortcut = PyroSmartDirectory, setup = file, Template, File_Assay = file
        }

        private TreeNodeInfoType _type;
        public TreeNodeInfoType NodeType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        private string _source ="";
        public string Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        private string _name = "";
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// -1 means no image has been chosen; the constructor always overwrites it.
        /// </summary>
        private int _image_index = -1;

        public int ImageIndex
        {
            get
            {
                return _image_index;
            }
            set
            {
                _image_index = value;
            }
        }

        private string _app_type;
        
        /// <summary>
        /// Values are stored as given; a null source or name replaces the empty-string defaults.
        /// </summary>
        public TreeNodeInfo(TreeNodeInfoType type, string source, string name, int image, 
            string ApplicationType)
        {
            _type = type;
            _source = source;
            _name = name;
            _image_index = image;
            _app_type = ApplicationType;
        }

        /// <summary>
        /// As the five-argument constructor, with the node's component type (see ComponentInfo).
        /// </summary>
        public TreeNodeInfo(TreeNodeInfoType type, string source, string name, int image,
            string ApplicationType, string nodeComponentType)
            : this(type, source, name, image, ApplicationType)
        {
            Type = nodeComponentType;
        }

        /// <summary>The component type of the node's file (see ComponentInfo.ComponentType).</summary>
        public string Type { get; set; }

        /// <summary>The plug-in (analysis factory) a plug-in node belongs to; null for the program's own assays.</summary>
        public object PlugIn { get; set; }

        public string ApplicationType
        {
            get
            {
                return _app_type;
            }
            set
            {
                _app_type = value;
            }
        }
    }
}
