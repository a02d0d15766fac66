using System.Xml;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>Node of an XML document read by HySXmlReader or built by HySXmlWriter.</summary>
    public class HySXmlNode : HySRoot
    {
        private readonly XmlNode m_csNode;

        public HySXmlNode(XmlNode csNode)
        {
            m_csNode = csNode;
        }

        /// <summary>The System.Xml node.</summary>
        public XmlNode GetXmlNode()
        {
            return m_csNode;
        }

        /// <summary>New element of the writer's document, not yet appended anywhere.</summary>
        public static HySXmlNode CreateElement(string sName, HySXmlWriter csWriter)
        {
            return csWriter.CreateElement(sName);
        }

        public string GetName()
        {
            return m_csNode.Name;
        }

        public bool IsComment()
        {
            return m_csNode.NodeType == XmlNodeType.Comment;
        }

        /// <summary>Attribute value, or null when the node has no such attribute.</summary>
        public string GetAttribute(string sName)
        {
            XmlElement csElement = m_csNode as XmlElement;
            if (csElement == null || !csElement.HasAttribute(sName))
            {
                return null;
            }
            return csElement.GetAttribute(sName);
        }

        public void SetAttribute(string sName, string sValue)
        {
            ((XmlElement)m_csNode).SetAttribute(sName, sValue);
        }

        public string GetInnerText()
        {
            return m_csNode.InnerText;
        }

        public void SetInnerText(string sText)
        {
            m_csNode.InnerText = sText;
        }

        public void AppendChild(HySXmlNode csChild)
        {
            m_csNode.AppendChild(csChild.m_csNode);
        }

        /// <summary>All child nodes, comments included.</summary>
        public HySXmlNodeList GetChildNodeList()
        {
            return new HySXmlNodeList(m_csNode.ChildNodes);
        }

        /// <summary>Child elements of the given name.</summary>
        public HySXmlNodeList GetChildNodeListByTagName(string sTagName)
        {
            HySXmlNodeList csList = new HySXmlNodeList();
            foreach (XmlNode csChild in m_csNode.ChildNodes)
            {
                if (csChild.NodeType == XmlNodeType.Element && csChild.Name == sTagName)
                {
                    csList.Add(new HySXmlNode(csChild));
                }
            }
            return csList;
        }
    }
}
