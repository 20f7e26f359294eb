using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.Text;

namespace Sellezo.PyroSmart.Gui.Utils
{	
	/// <summary>
	/// HtmlEngine Class
	/// This is a utility class used to transform xml data with an
	/// xslt style sheet into html based content.
	/// </summary>
	public class HtmlEngine 
	{
		/// <summary>
		/// Transforms the XML text with the XSLT file and returns the result as a string.
		/// </summary>
		public static string GenHtmlHelper(string xml_doc, string xsl_file, XsltArgumentList xArgList)
		{
			MemoryStream xml_ms		= new MemoryStream(UTF8Encoding.UTF8.GetBytes(xml_doc));
			MemoryStream output_ms	= new MemoryStream();

			// Load the stream containing the xml data into XPathDocument
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			// DTDs are parsed, but with no resolver no external resources are fetched.
			settings.XmlResolver = null;
			XmlReader xml_reader = XmlReader.Create(xml_ms, settings);
			XPathDocument xDoc  = new XPathDocument(xml_reader);

			// Load and compile the XSLT style sheet
			XslCompiledTransform transformer = new XslCompiledTransform();
			transformer.Load(xsl_file);
            transformer.Transform(xDoc, xArgList, output_ms);

			//Read the output document
			StreamReader strReader = new StreamReader(output_ms);			
			// Transform leaves the stream at its end, so it must be rewound before reading.
			strReader.BaseStream.Seek(0,SeekOrigin.Begin);
			string output = strReader.ReadToEnd();

			//close all streams
			xml_reader.Close();
			xml_ms.Close();
			output_ms.Close();
			strReader.Close();

			return output;			
		}
	}
}
