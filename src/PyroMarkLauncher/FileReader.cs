/*
 * Classifies the file named on the command line in three independent ways. It reads the format
 * version from a namespace string near the start of the file, the file type from its extension,
 * and the target application from the shape of its XML tree. Each method opens the file again on
 * its own. An empty path skips all reading and yields Unknown.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace PyroMarkLauncher
{
    public class FileReader
    {
        private string _file;
        public FileReader(string file)
        {
            _file = file;
        }

        public PyroFileVersion GetFileVersion()
        {
            string str = "";
            // Exactly 500 bytes are read. At end of file ReadByte returns -1, which Convert.ToByte
            // rejects with an OverflowException, so a shorter file ends in an exception that
            // reaches the caller.
            byte[] charArray = new byte[500];
            PyroFileVersion fileVersion = PyroFileVersion.Unknown;
            if (_file != "")
            {
                FileStream aFile = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1000);
                for (int i = 0; i < 500; i++)
                {
                    charArray[i] = System.Convert.ToByte(aFile.ReadByte());
                }
                // Only this ASCII prefix is searched. A namespace declaration that starts beyond
                // byte 500 is not found, and the result stays Unknown.
                str = System.Text.Encoding.ASCII.GetString(charArray);

                //versions
                if (str.IndexOf("xmlns=\"PyroSmartDO_1_1.xsd\"") != -1)
                {
                    fileVersion = PyroFileVersion.OneDotOne;
                }
                else if (str.IndexOf("xmlns=\"PyroSmartDO_1_0.xsd\"") != -1)
                {
                    fileVersion = PyroFileVersion.OneDotZero;
                   
                }
            }
            return fileVersion;
        }

        public PyroFileType GetFileType()
        {
            PyroFileType type = PyroFileType.Unknown;
            if (_file != "")
            {
                string fileExtention = Path.GetExtension(_file);
                // Path.GetExtension keeps the leading dot, and the switch compares
                // case-sensitively. For example "run.PYRORUN" gives ".PYRORUN", which falls to the
                // default Unknown case.
                switch (fileExtention)
                {
                    case ".pyrorun":
                        type = PyroFileType.PyroRun;
                        break;
                    case ".pyrosetup":
                        type = PyroFileType.AssaySetup;
                        break;
                    case ".pyro":
                        type = PyroFileType.Instrument;
                        break;
                    default:
                        type = PyroFileType.Unknown;
                        break;
                }
            }
            return type;
        }

        

        /// <summary>
        /// Walks root, then the root's first child, then that child's last child, then its first
        /// child. A local name of PlateLayout_96Wells means Q96, and any other name means Q24.
        /// First and Last throw on an element with no children, so a shallower tree ends in an
        /// exception.
        /// </summary>
        public ApplicationType GetApplicationType()
        {
            ApplicationType appType = ApplicationType.Unknown;
            if (_file != "")
            {
                FileStream fs = new FileStream(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlTextReader reader = new XmlTextReader(fs);
                // With no resolver, DTDs and external entities named in the file are not fetched
                // while it loads.
                reader.XmlResolver = null;
                XElement root = XElement.Load(reader, LoadOptions.None);
                if (root != null)
                {
                    XElement innerElement = root.Elements().First();
                    if (innerElement != null)
                    {
                        XElement plateLayout = innerElement.Elements().Last();
                        if (plateLayout != null)
                        {
                            XElement plateType = plateLayout.Elements().First();
                            if (plateType != null)
                            {
                                XName tagName = plateType.Name;
                                if ("PlateLayout_96Wells" == tagName.LocalName)
                                {
                                    appType = ApplicationType.PyroMarkQ96;
                                }
                                else
                                {
                                    appType = ApplicationType.PyroMarkQ24;
                                }
                            }
                        }
                    }
                }
            }
            return appType;
        }
    }
}
