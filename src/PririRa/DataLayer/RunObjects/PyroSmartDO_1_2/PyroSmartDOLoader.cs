using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.DataLayer.Properties;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    /// <summary>
    /// Reads a saved run stream, upgrades 1.0 content to 1.1 and deserializes it with schema
    /// validation; the serializer and schemas are shared across instances, while validation state
    /// is per instance.
    /// </summary>
    public class PyroSmartDOLoader
    {
        /// <summary>
        /// Contains the list of xml schemas that should be used when reading the xml file
        /// </summary>
        private static XmlSchemaCollection _xmlSchemaCollection;

        /// <summary>
        /// The xml serializer that converts between xml and the do
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Variable that store if the current xml doc is valid or not
        /// </summary>
        private bool isValidXml = true;

        /// <summary>
        /// Store any validation errors that has occurred during validation of the file
        /// </summary>
        private string validationError = "";

        /// <summary>
        /// the name of the newest schema
        /// </summary>
        private string _pyroSmartDoSchema = "PyroSmartDO_1_2.xsd";

        /// <summary>
        /// the file name of the newest schema
        /// </summary>
        private string _pyroSmartDoSchemaFileName = "PyroSmartDO_1_2.xsd";

        /// <summary>
        /// File name of transform from 1.0 to 1.1
        /// </summary>
        private string _pyroSmart_1_0_to_1_1_FileName = Resources.TransformName_1_0_to_1_1;

        /// <summary>
        /// Location of the schema files (the CodeBase URI made a local path: mono reads the bare URI as a relative path)
        /// </summary>
        private string _schemaLocation = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "Schemas");

        /// <summary>
        /// Location of the transform files
        /// </summary>
        private string _transformLocation = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "Transforms");



        /// <summary>
        /// Default constructor for the PyroSmartDOLoader this constructor will setup and initialize the xml schema collections
        /// </summary>
        public PyroSmartDOLoader()
        {
            // The serializer and schema collection are static and built once by the first
            // instance; later instances reuse them, so a failed schema load on first use leaves
            // the collection partly set.
            if (_xmlSerializer == null)
            {
                _xmlSerializer = new XmlSerializer(typeof(PyroSmartDO));
            }

            // Schemas are read from the Schemas folder beside the assembly, so a missing schema
            // file fails construction rather than deserialization.
            if (_xmlSchemaCollection == null)
            {
                XmlTextReader reader;

                //The normal Xml Schema
                reader = new XmlTextReader(Path.Combine(this._schemaLocation, this._pyroSmartDoSchemaFileName));

                _xmlSchemaCollection = new XmlSchemaCollection();
                _xmlSchemaCollection.Add(_pyroSmartDoSchema, reader);

                //Analysis Results 1.0 Xml Schema
                reader = new XmlTextReader(Path.Combine(this._schemaLocation, Path.Combine("Analysis", "CpG_1_0.xsd")));

                // The analysis results schema is added with the run schema so embedded CpG content
                // validates in the same pass.
                _xmlSchemaCollection.Add("CpG_1_0", reader);

            }
        }

        /// <summary>
        /// this property will contain a printable string containing information about the last xml validation error
        /// </summary>
        public string ValidationError
        {
            get
            {
                // The getter always wraps the stored text in tags, so an empty error still reads
                // back as a non-empty string.
                return ("<VALIDATIONERROR>" + validationError + "</VALIDATIONERROR>");
            }
            set
            {
                validationError = value;
            }
        }

        /// <summary>
        /// this method will be used to verify if the xml document read is valid or not.
        /// </summary>
        public bool IsValidXml
        {
            get
            {
                return isValidXml;
            }
        }

        /// <summary>
        /// Only the last validation error is kept; once any error arrives, IsValidXml stays
        /// false for this instance. Warnings are passed over, as the reader does without a handler.
        /// </summary>
        private void ValidationErrorHandler(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
            {
                return;
            }
            isValidXml = false;
            ValidationError = args.Message;
            // Rethrown so that an invalid file still deserializes to null.
            throw args.Exception;
        }

        /// <summary>
        /// This method will be used to deserialize a MemoryStream correctly into a valid PyroSmartDO
        /// </summary>
        /// <param name="iStream">The XML MemoryStream that should contain a PyroSmartDO</param>
        /// <returns>A valid PyroSmartDO or null if an invalid file was supplied</returns>
        public PyroSmartDO XmlDeserialize(Stream iStream)
        {
            XmlTextReader xmlReader = null;
            XmlValidatingReader xmlValidator = null;
            Stream newStream = null;


            try
            {
                // Rewind first because the version check and the transform read the stream from
                // the start.
                iStream.Position = 0;
                //Before we do anything we must check to see if this is ONLY a 1.0 schema file
                //if it is then we need to transform it to the new 1.1 schema before we deserialize it.
                newStream = Convert_to_PyroSmartDO_1_0(iStream);

                //store the stream into an xml reader
                xmlReader = new XmlTextReader(newStream);
                // Prohibiting DTDs makes any document with a DOCTYPE fail instead of having it
                // processed.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                xmlValidator = new XmlValidatingReader(xmlReader);

                //add the schema information to the reader.
                xmlValidator.Schemas.Add(_xmlSchemaCollection);
                xmlValidator.ValidationType = ValidationType.Schema;
                xmlValidator.ValidationEventHandler += new ValidationEventHandler(ValidationErrorHandler);

                PyroSmartDO returnValue;

                //serialize and return the PyroSmartDO
                try
                {
                    // Any deserialization failure, including schema validation errors raised by
                    // the reader, is turned into a null result rather than an exception.
                    returnValue = (PyroSmartDO)_xmlSerializer.Deserialize(xmlValidator);
                }
                catch
                {
                    returnValue = null;
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                ValidationError = ex.Message;
                // Failures before deserialization, such as an unknown version or a failed
                // transform, are rethrown wrapped, with the message kept in ValidationError.
                throw new Exception(ExceptionMessages.XMLDeserializationException, ex);
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader = null;
                }

                if (xmlValidator != null)
                {
                    xmlValidator = null;
                }

                if (newStream != null)
                {
                    // The caller's stream is returned unchanged for 1.1 files; only a stream
                    // created by the transform is closed here.
                    if (iStream.Equals(newStream) == false)
                    {
                        newStream.Close();
                        newStream = null;
                    }
                }
            }
        }

        private Stream Convert_to_PyroSmartDO_1_0(Stream iStream)
        {
            // The comparisons ignore case; only the newest (1.2) and 1.0 schema names are accepted,
            // anything else throws.
            string fileVersion = PyroSmartFileInfo.GetXMLSchemaVersion(iStream);
            bool cultureInvariant = true;
            //The file has the newest (1_2) schema so we'll just return it then
            if (String.Compare(fileVersion, _pyroSmartDoSchema, cultureInvariant) == 0)
            {
                return iStream;
            }

            //The file has 1_0 schema so we'll transform it into 1_1 then
            if (String.Compare(fileVersion, Resources.SchemaName_1_0, cultureInvariant) == 0)
            {
                return Convert_PyroSmartDO_1_0_to_1_1(iStream);
            }

            //The file contain no schema version info (it should have)
            throw new UnsupportedStateException(ExceptionMessages.XMLStreamsShouldHaveVersionInfo);
        }

        /// <summary>
        /// This is just a convenience method so the user doesn't have to worry about the location of the transform file
        /// </summary>
        /// <param name="iStream">Stream containing 1_0 xml data</param>
        /// <returns>Stream containing 1_1 xml data</returns>
        private Stream Convert_PyroSmartDO_1_0_to_1_1(Stream iStream)
        {

            string pyroTransformPath = Path.Combine(_transformLocation, this._pyroSmart_1_0_to_1_1_FileName);


            MemoryStream stream = new MemoryStream();

            // Load the xml data
            XPathDocument document = new XPathDocument(iStream);

            XslCompiledTransform transform = new XslCompiledTransform();

            XsltArgumentList argList = new XsltArgumentList();

            // Compiles and loads the transform from 1_0 to 1_1
            transform.Load(pyroTransformPath);

            // Transform the xml data document into a Stream.
            transform.Transform(document, argList, stream);

            // Rewind so the reader starts at the beginning of the transformed output instead of
            // its end.
            stream.Position = 0;

            return stream;
        }

    }
}
