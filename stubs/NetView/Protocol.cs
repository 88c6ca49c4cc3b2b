// Stand-in of the host's TORTAVIA.NetView.Proxy: builds the XML of a protocol message to the server.
using System.Xml.Linq;

namespace TORTAVIA.NetView.Proxy
{
    public class ProtocolBuilder
    {
        private readonly XElement m_Message;

        public ProtocolBuilder(int protocolId)
        {
            m_Message = new XElement("Protocol", new XAttribute("id", protocolId));
        }

        public ProtocolNode CreateNode(string name)
        {
            XElement node = new XElement(name);
            m_Message.Add(node);
            return new ProtocolNode(node);
        }

        public string GetXML()
        {
            return m_Message.ToString();
        }
    }

    public class ProtocolNode
    {
        private readonly XElement m_Node;

        internal ProtocolNode(XElement node)
        {
            m_Node = node;
        }

        public void AddAttribute(string name, object value)
        {
            m_Node.SetAttributeValue(name, value);
        }
    }
}
