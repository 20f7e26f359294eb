/*
 * Decides whether two XML nodes are equal by turning each into a canonical string and comparing
 * the strings ordinally. Canonical recurses over the node tree, and the Ignore options, read
 * during that walk, drop node kinds, trim text, sort children or replace prefixed names with
 * namespace-qualified ones. Attributes are always sorted, so their order never affects the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace PririRa.Utils.XmlDiffPatch
{
    /// <summary>
    /// Compares two XML nodes, leaving out what the Ignore options name.
    /// </summary>
    public class XmlDiff
    {
        public bool IgnoreComments { get; set; }

        public bool IgnoreWhitespace { get; set; }

        public bool IgnoreXmlDecl { get; set; }

        public bool IgnoreChildOrder { get; set; }

        public bool IgnorePI { get; set; }

        public bool IgnorePrefixes { get; set; }

        /// <summary>True when the two nodes are the same.</summary>
        public bool Compare(XmlNode sourceNode, XmlNode changedNode)
        {
            // Equality is ordinal string equality of the two canonical forms, so two nodes whose
            // kind is ignored both give null and compare equal.
            return Canonical(sourceNode) == Canonical(changedNode);
        }

        private string Canonical(XmlNode node)
        {
            switch (node.NodeType)
            {
                case XmlNodeType.Comment:
                    // Returning null marks the node as left out, and the child filter below drops
                    // it.
                    return IgnoreComments ? null : "<!--" + node.Value + "-->";
                case XmlNodeType.ProcessingInstruction:
                    return IgnorePI ? null : "<?" + node.Name + " " + node.Value + "?>";
                case XmlNodeType.XmlDeclaration:
                    return IgnoreXmlDecl ? null : "<?xml " + node.Value + "?>";
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    return IgnoreWhitespace ? null : node.Value;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    return "\"" + (IgnoreWhitespace ? node.Value.Trim() : node.Value) + "\"";
            }
            StringBuilder sb = new StringBuilder();
            if (node.NodeType == XmlNodeType.Element)
            {
                sb.Append('<').Append(Name(node));
                IEnumerable<string> attributes = node.Attributes.Cast<XmlAttribute>()
                    .Where(a => !(IgnorePrefixes && (a.Name == "xmlns" || a.Prefix == "xmlns")))
                    .Select(a => Name(a) + "=\"" + a.Value + "\"")
                    .OrderBy(a => a, StringComparer.Ordinal);
                foreach (string attribute in attributes)
                {
                    sb.Append(' ').Append(attribute);
                }
                sb.Append('>');
            }
            IEnumerable<string> children = node.ChildNodes.Cast<XmlNode>().Select(Canonical).Where(c => c != null);
            if (IgnoreChildOrder)
            {
                children = children.OrderBy(c => c, StringComparer.Ordinal);
            }
            foreach (string child in children)
            {
                sb.Append(child);
            }
            // Every container, including non-element nodes such as a document, ends with the same
            // "</>" marker, so element a holding text x gives <a>"x"</> and nesting stays
            // unambiguous.
            return sb.Append("</>").ToString();
        }

        private string Name(XmlNode node)
        {
            // With IgnorePrefixes, a:x in namespace u becomes {u}x, so different prefixes for one
            // namespace compare equal.
            return IgnorePrefixes ? "{" + node.NamespaceURI + "}" + node.LocalName : node.Name;
        }
    }
}
