using System;
using System.IO;
using System.Xml;

namespace PririRa.Utils
{
    /// <summary>
    /// What a PyroSmart document holds, read from its first elements without loading it: the
    /// schema (namespace) of its PyroSmartDO root and the name, type and note of the run, run setup,
    /// well setup or instrument setup in it.
    /// </summary>
    public class PyroSmartFileInfo
    {
        public string Name { get; private set; }

        public string Type { get; private set; }

        public string Note { get; private set; }

        public string CreatedBy { get; private set; }

        public DateTime CreatedDate { get; private set; }

        /// <summary>The XML namespace of the root element, e.g. "PyroSmartDO_1_2.xsd".</summary>
        public string NameSpaceVersion { get; private set; }

        public static PyroSmartFileInfo FileInfo(string path)
        {
            return Info(path, true, true);
        }

        public static PyroSmartFileInfo FileTypeAndRunStatus(string path)
        {
            return Info(path, false, false);
        }

        /// <summary>
        /// The info of the document at path (a PyroSmartFileException when it cannot be read). The
        /// note and the setup details are read only when asked for.
        /// </summary>
        public static PyroSmartFileInfo Info(string path, bool readNote, bool readDetails)
        {
            try
            {
                using (XmlReader r = XmlReader.Create(path, new XmlReaderSettings { IgnoreWhitespace = true, XmlResolver = null }))
                {
                    r.MoveToContent();
                    string ns = r.NamespaceURI;
                    PyroSmartFileInfo info = null;
                    while (r.Read())
                    {
                        if (r.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        if (info == null && r.Depth == 1)
                        {
                            info = r.LocalName == "Run" ? new PyroSmartRunInfo(r)
                                 : r.LocalName == "WellSetup" ? new PyroSmartWellSetupInfo(r)
                                 : r.LocalName == "InstrumentSetup" ? new PyroSmartInstrumentSetupInfo()
                                 : new PyroSmartFileInfo();
                            info.Name = r.GetAttribute("Name");
                            info.Type = r.GetAttribute("Type");
                            info.Note = string.Empty;
                            info.CreatedBy = r.GetAttribute("CreatedBy");
                            string created = r.GetAttribute("CreatedDate");
                            info.CreatedDate = created == null ? DateTime.MinValue : XmlConvert.ToDateTime(created, XmlDateTimeSerializationMode.Local);
                            info.NameSpaceVersion = ns;
                            if (!readNote && !readDetails)
                            {
                                return info;
                            }
                        }
                        else if (info != null && readNote && r.LocalName == "Note")
                        {
                            info.Note = r.ReadElementContentAsString();
                            return info;
                        }
                        else if (info is PyroSmartRunInfo && r.LocalName == "PlateID")
                        {
                            ((PyroSmartRunInfo)info).PlateID = r.ReadElementContentAsString();
                        }
                    }
                    return info ?? new PyroSmartFileException(Path.GetFileNameWithoutExtension(path));
                }
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
            {
                return new PyroSmartFileException(Path.GetFileNameWithoutExtension(path));
            }
        }

        /// <summary>
        /// The XML namespace of the root element of the document in the stream; the stream is set
        /// back to where it was.
        /// </summary>
        public static string GetXMLSchemaVersion(Stream stream)
        {
            long position = stream.Position;
            try
            {
                XmlReader r = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false, XmlResolver = null });
                r.MoveToContent();
                return r.NamespaceURI;
            }
            finally
            {
                stream.Position = position;
            }
        }

        public class PyroSmartRunInfo : PyroSmartFileInfo
        {
            internal PyroSmartRunInfo(XmlReader r)
            {
                RunType = r.GetAttribute("RunType");
                RunState state;
                State = Enum.TryParse(r.GetAttribute("Status"), true, out state) ? state : RunState.UNKNOWN;
            }

            public string RunType { get; private set; }

            public string PlateID { get; internal set; }

            public RunState State { get; private set; }
        }

        public class PyroSmartWellSetupInfo : PyroSmartFileInfo
        {
            public AssayTypeFlag assayTypeFlag;

            internal PyroSmartWellSetupInfo(XmlReader r)
            {
                AssayType = r.GetAttribute("AssayType");
                Enum.TryParse(AssayType, true, out assayTypeFlag);
            }

            public string AssayType { get; private set; }
        }

        public class PyroSmartInstrumentSetupInfo : PyroSmartFileInfo
        {
        }

        /// <summary>The info of a document that could not be read.</summary>
        public class PyroSmartFileException : PyroSmartFileInfo
        {
            public PyroSmartFileException(string name)
            {
                Name = name;
            }
        }
    }
}
