// Stand-in for VCL's XmlDom and ClrXmlDom interfaces and node classes (Borland.Vcl): the DOM
// interfaces that src/Borland/Vcl builds on, and TCLRDOMNode and TCLRDOMImplementation, which do
// their work on System.Xml. Called members only.
using System.Xml;
using Borland.Delphi;

namespace Borland.Vcl
{
    /// <summary>
    /// VCL's IDOMNode also declares nodeName, nodeValue, nodeType, parentNode, childNodes,
    /// attributes and ownerDocument; here those exist only as get_ and set_ methods on TCLRDOMNode,
    /// out of reach through a bare IDOMNode.
    /// </summary>
    public interface IDOMNode
    {
        IDOMNode insertBefore(IDOMNode newChild, IDOMNode refChild);
        IDOMNode replaceChild(IDOMNode newChild, IDOMNode oldChild);
        IDOMNode removeChild(IDOMNode childNode);
        IDOMNode appendChild(IDOMNode newChild);
        WordBool hasChildNodes();
        IDOMNode cloneNode(WordBool deep);
        void normalize();
        WordBool supports(string feature, string version);
    }

    public interface IDOMNodeList
    {
        int length { get; }
        IDOMNode this[int index] { get; }
    }

    public interface IDOMNamedNodeMap
    {
        int length { get; }
        IDOMNode this[int index] { get; }
    }

    public interface IDOMDocument : IDOMNode
    {
    }

    public interface IDOMEntity : IDOMNode
    {
    }

    public interface IDOMNotation : IDOMNode
    {
    }

    public interface IDOMImplementation
    {
    }

    /// <summary>A DOM node over a System.Xml node.</summary>
    public class TCLRDOMNode : IDOMNode
    {
        private readonly XmlNode FCLRNode;

        public TCLRDOMNode(XmlNode ANode) { FCLRNode = ANode; }

        public XmlNode CLRNode { get { return FCLRNode; } }

        /// <summary>Wraps a System.Xml node, the document as an IDOMDocument; null stays null.</summary>
        protected static IDOMNode MakeNode(XmlNode ANode)
        {
            if (ANode == null) return null;
            return ANode is XmlDocument ? new TCLRDOMDocument(ANode) : new TCLRDOMNode(ANode);
        }

        private static XmlNode NodeOf(IDOMNode ANode) { return ANode == null ? null : ((TCLRDOMNode)ANode).CLRNode; }

        public string get_nodeName() { return FCLRNode.Name; }
        public string get_nodeValue() { return FCLRNode.Value; }
        public void set_nodeValue(string value) { FCLRNode.Value = value; }
        // System.Xml numbers its node types as the DOM does (element 1 ... notation 12).
        public ushort get_nodeType() { return (ushort)FCLRNode.NodeType; }
        public IDOMNode get_parentNode() { return MakeNode(FCLRNode.ParentNode); }
        public IDOMNodeList get_childNodes() { return new TCLRDOMNodeList(FCLRNode.ChildNodes); }
        public IDOMNode get_firstChild() { return MakeNode(FCLRNode.FirstChild); }
        public IDOMNode get_lastChild() { return MakeNode(FCLRNode.LastChild); }
        public IDOMNode get_previousSibling() { return MakeNode(FCLRNode.PreviousSibling); }
        public IDOMNode get_nextSibling() { return MakeNode(FCLRNode.NextSibling); }
        public IDOMNamedNodeMap get_attributes() { return FCLRNode.Attributes == null ? null : new TCLRDOMNamedNodeMap(FCLRNode.Attributes); }
        public IDOMDocument get_ownerDocument() { return (IDOMDocument)MakeNode(FCLRNode.OwnerDocument); }
        public string get_namespaceURI() { return FCLRNode.NamespaceURI; }
        public string get_prefix() { return FCLRNode.Prefix; }
        public string get_localName() { return FCLRNode.LocalName; }
        public IDOMNode insertBefore(IDOMNode newChild, IDOMNode refChild) { return MakeNode(FCLRNode.InsertBefore(NodeOf(newChild), NodeOf(refChild))); }
        public IDOMNode replaceChild(IDOMNode newChild, IDOMNode oldChild) { return MakeNode(FCLRNode.ReplaceChild(NodeOf(newChild), NodeOf(oldChild))); }
        public IDOMNode removeChild(IDOMNode childNode) { return MakeNode(FCLRNode.RemoveChild(NodeOf(childNode))); }
        public IDOMNode appendChild(IDOMNode newChild) { return MakeNode(FCLRNode.AppendChild(NodeOf(newChild))); }
        public WordBool hasChildNodes() { return FCLRNode.HasChildNodes; }
        public IDOMNode cloneNode(WordBool deep) { return MakeNode(FCLRNode.CloneNode(deep)); }
        public void normalize() { FCLRNode.Normalize(); }
        public WordBool supports(string feature, string version) { return FCLRNode.Supports(feature, version); }
    }

    internal sealed class TCLRDOMDocument : TCLRDOMNode, IDOMDocument
    {
        public TCLRDOMDocument(XmlNode ANode) : base(ANode) { }
    }

    internal sealed class TCLRDOMNodeList : IDOMNodeList
    {
        private readonly XmlNodeList FList;
        public TCLRDOMNodeList(XmlNodeList AList) { FList = AList; }
        public int length { get { return FList.Count; } }
        public IDOMNode this[int index] { get { return FList[index] == null ? null : new TCLRDOMNode(FList[index]); } }
    }

    internal sealed class TCLRDOMNamedNodeMap : IDOMNamedNodeMap
    {
        private readonly XmlNamedNodeMap FMap;
        public TCLRDOMNamedNodeMap(XmlNamedNodeMap AMap) { FMap = AMap; }
        public int length { get { return FMap.Count; } }
        public IDOMNode this[int index] { get { return FMap.Item(index) == null ? null : new TCLRDOMNode(FMap.Item(index)); } }
    }

    /// <summary>The DOM implementation over System.Xml's.</summary>
    public class TCLRDOMImplementation : IDOMImplementation
    {
        private readonly XmlImplementation FCLRImplementation;
        public TCLRDOMImplementation(XmlImplementation AImplementation) { FCLRImplementation = AImplementation ?? new XmlImplementation(); }
    }
}
