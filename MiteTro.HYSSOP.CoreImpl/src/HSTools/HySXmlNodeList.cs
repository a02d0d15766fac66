/*
 * Holds HySXmlNode wrappers, made from a System.Xml node list or added one at a time through the
 * internal Add, and gives them out by a long index.
 */
using System.Collections.Generic;
using System.Xml;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>List of XML nodes.</summary>
    public class HySXmlNodeList : HySRoot
    {
        private readonly List<HySXmlNode> m_csNodes = new List<HySXmlNode>();

        public HySXmlNodeList()
        {
        }

        public HySXmlNodeList(XmlNodeList csNodes)
        {
            foreach (XmlNode csNode in csNodes)
            {
                m_csNodes.Add(new HySXmlNode(csNode));
            }
        }

        internal void Add(HySXmlNode csNode)
        {
            m_csNodes.Add(csNode);
        }

        public long GetCount()
        {
            return m_csNodes.Count;
        }

        public HySXmlNode GetNode(long lIndex)
        {
            // The index is cast to int; outside 0 to GetCount()-1 the list throws.
            return m_csNodes[(int)lIndex];
        }
    }
}
