/*
 * Renders an XML string as HTML by applying an XSL style sheet loaded from a file path.
 */
using System.IO;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace PririRa.Gui
{
    /// <summary>
    /// Turns a serialized document into HTML with an XSL style sheet.
    /// </summary>
    public static class HtmlEngine
    {
        public static string GenHtmlHelper(string xml_doc, string xsl_file, XsltArgumentList xArgList)
        {
            // The XML text is encoded as UTF-8 bytes and parsed from memory. The style sheet is
            // loaded and compiled again on every call.
            XPathDocument docNav = new XPathDocument(new MemoryStream(Encoding.UTF8.GetBytes(xml_doc)));
            XslCompiledTransform xslDoc = new XslCompiledTransform();
            xslDoc.Load(xsl_file);
            MemoryStream html = new MemoryStream();
            xslDoc.Transform(docNav, xArgList, html);
            // The output stream is rewound so that the reader starts at the beginning of the HTML.
            html.Position = 0;
            return new StreamReader(html).ReadToEnd();
        }
    }
}
