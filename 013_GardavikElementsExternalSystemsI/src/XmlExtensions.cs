using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// LINQ-based XML class for handling some serious headaches.
    /// </summary>
    public static class XmlExtensions
    {
        #region Public methods and properties.

        /// <summary>
        /// Return an XElement from a simple xml node.
        /// A simple node is xml as an xml document doesn't really have any way of referencing an element within it.
        /// So this will deal with strings that look like xml documents just the same.
        /// </summary>
        /// <param name="node">The node to get the XElement from</param>
        /// <returns>An XElement version of the node</returns>
        public static XElement GetXElement(this XmlNode node)
        {
            // The node is written into a fresh XDocument; a bare text or fragment node gives a
            // null Root.
            var xdoc = new XDocument();
            using (var xmlWriter = xdoc.CreateWriter()) 
                node.WriteTo(xmlWriter);
            return xdoc.Root;
        }

        /// <summary>
        /// Convert an xElement to an xml node.
        /// </summary>
        /// <param name="element">The element too convert.</param>
        /// <returns>An xml node that has the xelement code within it.</returns>
        public static XmlNode GetXmlNode(this XElement element)
        {
            // Loading through the element's reader yields a whole XmlDocument holding a copy, not
            // a node inside any existing document.
            using (var xmlReader = element.CreateReader())
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }

        /// <summary>
        /// Get an xelement representation of an xmldocument
        /// </summary>
        public static XDocument GetXDocument(this XmlDocument document)
        {
            // Writing through an XmlWriter does not carry the declaration across, hence it is
            // copied below by hand.
            var xdoc = new XDocument(); 
            using (var xmlWriter = xdoc.CreateWriter())
                document.WriteTo(xmlWriter);

            // Add in the declaration.
            var declaration = document.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
            // Documents without a declaration keep none; version, encoding and standalone are
            // copied as they are.
            if (declaration != null)
                xdoc.Declaration = new XDeclaration(declaration.Version, declaration.Encoding, declaration.Standalone);

            return xdoc; 
        }

        public static XmlDocument GetXmlDocument(this XDocument document)
        {
            // The reader also drops the declaration, so it is rebuilt and inserted before the
            // first child, where XML requires it.
            using (var xmlReader = document.CreateReader())
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);

                // Add in the declaration.
                if (document.Declaration != null)
                {
                    var xmlDeclaration = xmlDoc.CreateXmlDeclaration(document.Declaration.Version, document.Declaration.Encoding, document.Declaration.Standalone);
                    xmlDoc.InsertBefore(xmlDeclaration, xmlDoc.FirstChild);
                }
                return xmlDoc;
            }
        }

        #endregion Public methods and properties.
    }
}
