/*
 * Reads the text of a named element found inside a named root element at a given depth, using a
 * forward-only XmlTextReader that the caller positions and shares. The nested StartSetup builder
 * creates the extractor once from a reader, then sets the root name, the root depth and the target
 * name. EndSetup refuses to return it unless both names are non-empty. TryGetNodeValue acts only
 * when the reader sits on the root start tag, then reads forward through that root's subtree,
 * advancing the shared reader.
 */
using System.Xml;
using PririRa.BusinessLayer.Analysis.Meth.Properties;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Helpers
{
    public class XmlNodeValueExtractor
    {
        #region Private Member Variables
        private XmlTextReader _xmlReader;

        private string _rootNodeName;

        private string _nodeToGetValueFrom;

        /// <summary>
        /// Compared with XmlReader.Depth (0 for the document element), both to recognise the root
        /// start tag and to notice when reading has left the root's subtree.
        /// </summary>
        private int _levelsFromRootUntilNodeToGetValueFrom;
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns an empty string without moving the reader when it is not on the root start tag;
        /// otherwise the reader ends up just past the match or at the root's end.
        /// </summary>
        public string TryGetNodeValue()
        {
            if (IsAtRootNodeToTraverse())
            {
                do
                {
                    if (IsNodeToReadFrom())
                    {
                        // One Read moves to the element's first child, so for <Label>abc</Label>
                        // the value is "abc"; for <Label/> or a child element first, Value is
                        // empty.
                        _xmlReader.Read();
                        return _xmlReader.Value;
                    }
                } while (IsNotAtRootNodeEnd());
                
                // Reaching here means the reader left the root's subtree (depth returned to the
                // root depth) or hit end of stream without meeting the named element.
                throw new System.InvalidOperationException(string.Format(ExceptionMessages.UnableToFindLabelUnderGivenRootNode, _nodeToGetValueFrom, _rootNodeName));
            }

            return string.Empty;
        }
        
        private bool IsAtRootNodeToTraverse()
        {
            return _xmlReader.NodeType == XmlNodeType.Element &&
                   _xmlReader.Depth == _levelsFromRootUntilNodeToGetValueFrom &&
                   _xmlReader.Name == _rootNodeName;
        }

        private bool IsNodeToReadFrom()
        {
            return _xmlReader.NodeType == XmlNodeType.Element && _xmlReader.Name == _nodeToGetValueFrom;
        }

        private bool IsNotAtRootNodeEnd()
        {
            // Read runs before the depth test, so each check advances the reader; with the root at
            // depth 1, its end tag is also at depth 1 and stops the loop.
            return _xmlReader.Read() && _xmlReader.Depth > _levelsFromRootUntilNodeToGetValueFrom;
        }
        #endregion

        #region Private Constructor
        private XmlNodeValueExtractor(XmlTextReader xmlReader)
        {
            _xmlReader = xmlReader;
        }
        #endregion

        #region Setup Extractor Class
        public class StartSetup
        {
            private XmlNodeValueExtractor _extractor;

            public StartSetup SetXmlInputReader(XmlTextReader xmlReader)
            {
                // Only the first reader supplied is kept; later calls leave the extractor
                // unchanged.
                if (_extractor == null)
                {
                    _extractor = new XmlNodeValueExtractor(xmlReader);
                }

                return this;
            }

            public StartSetup AtRootNode(string rootNodeName)
            {
                // Calls made before SetXmlInputReader are silently dropped, so that call must come
                // first.
                if (_extractor != null)
                {
                    _extractor._rootNodeName = rootNodeName;
                }

                return this;
            }

            public StartSetup AtRootNodeDepth(int rootNodeDepth)
            {
                if (_extractor != null)
                {
                    _extractor._levelsFromRootUntilNodeToGetValueFrom = rootNodeDepth;
                }

                return this;
            }

            public StartSetup LookForNodeValueOf(string nodeToGetValueFrom)
            {
                if (_extractor != null)
                {
                    _extractor._nodeToGetValueFrom = nodeToGetValueFrom;
                }
                
                return this;
            }

            public XmlNodeValueExtractor EndSetup()
            {
                if (_extractor == null)
                {
                    throw new System.InvalidOperationException(ExceptionMessages.IllegalToEndNodeValueExtractorWhichIsNotInstantiated);
                }

                // Depth is not validated and stays 0 when AtRootNodeDepth is never called.
                if (!NodeNamesAreInitialized()) 
                {
                    throw new System.InvalidOperationException(ExceptionMessages.IllegalToHaveEmptyRootOrNodeNameWhenEndingExtractorSetup);
                }

                return _extractor;
            }

            private bool NodeNamesAreInitialized()
            {
                return !string.IsNullOrEmpty(_extractor._rootNodeName) &&
                       !string.IsNullOrEmpty(_extractor._nodeToGetValueFrom);
            }
        }
        #endregion
    }
}
