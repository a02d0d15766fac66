/*
 * Loads an XML file once, in the constructor, and hands out its document element wrapped in a
 * HySXmlNode.
 */
using System.Xml;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>Reads an XML file; a missing or broken file gives no root node.</summary>
    public class HySXmlReader : HySRoot
    {
        private readonly XmlDocument m_csDocument = new XmlDocument();
        private readonly bool m_bLoaded;

        public HySXmlReader(HySString csFileName) : this(csFileName.ToString())
        {
        }

        public HySXmlReader(string sFileName)
        {
            // A load failure is logged at ONLINE level and leaves m_bLoaded false instead of
            // throwing, so callers must check GetRootNode for null.
            try
            {
                m_csDocument.Load(sFileName);
                m_bLoaded = true;
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySXmlReader", sFileName + "==>" + e.Message);
            }
        }

        /// <summary>The document element, or null.</summary>
        public HySXmlNode GetRootNode()
        {
            // Null both when loading failed and when the document has no element.
            if (!m_bLoaded || m_csDocument.DocumentElement == null)
            {
                return null;
            }
            return new HySXmlNode(m_csDocument.DocumentElement);
        }
    }
}
