/*
 * Writes one prefix-change operation as a single XML element. The element's prefix, local name and
 * namespace are string-table entries. Its attributes carry the operation id, the Type string, and
 * the Prefix, NamespaceUri and OldPrefix of the stored prefixChange.
 */
using System;
using System.Xml;
namespace PririRa.Utils.XmlDiffPatch
{
    internal class OperationDescrPrefixChange : OperationDescriptor
    {
        private DiffgramGenerator.PrefixChange prefixChange;
        internal override string Type => IntegrityGuard2.StringTable.Get(3338);
        internal override void WriteTo(XmlWriter xmlWriter)
        {
            // This three-string overload takes prefix, local name and namespace in that order, so
            // the three table entries fill those roles.
            xmlWriter.WriteStartElement( IntegrityGuard2.StringTable.Get(3368), IntegrityGuard2.StringTable.Get(3376), IntegrityGuard2.StringTable.Get(3400) );
            xmlWriter.WriteAttributeString( IntegrityGuard2.StringTable.Get(3504), OperationId.ToString() );
            xmlWriter.WriteAttributeString( IntegrityGuard2.StringTable.Get(3516), Type );
            xmlWriter.WriteAttributeString( IntegrityGuard2.StringTable.Get(3528), prefixChange.Prefix );
            xmlWriter.WriteAttributeString( IntegrityGuard2.StringTable.Get(3536), prefixChange.NamespaceUri );
            xmlWriter.WriteAttributeString( IntegrityGuard2.StringTable.Get(3558), prefixChange.OldPrefix );
            xmlWriter.WriteEndElement();
        }
    }
}
