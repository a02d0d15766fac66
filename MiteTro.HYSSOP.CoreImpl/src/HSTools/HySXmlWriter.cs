using System.IO;
using System.Text;
using System.Xml;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>Builds an XML document and writes it to a file (UTF-8, indented).</summary>
    public class HySXmlWriter : HySRoot
    {
        private readonly XmlDocument m_csDocument = new XmlDocument();
        private readonly string m_sFileName;

        public HySXmlWriter(HySString csFileName) : this(csFileName.ToString())
        {
        }

        public HySXmlWriter(string sFileName)
        {
            m_sFileName = sFileName;
            m_csDocument.AppendChild(m_csDocument.CreateXmlDeclaration("1.0", "utf-8", null));
        }

        /// <summary>Creates the document element.</summary>
        public HySXmlNode CreateRoot(string sName)
        {
            return new HySXmlNode(m_csDocument.AppendChild(m_csDocument.CreateElement(sName)));
        }

        /// <summary>Makes a copy of a node read elsewhere the document element.</summary>
        public HySXmlNode ImportRootNode(HySXmlNode csNode, bool bDeep)
        {
            return new HySXmlNode(m_csDocument.AppendChild(m_csDocument.ImportNode(csNode.GetXmlNode(), bDeep)));
        }

        /// <summary>New element of this document, to be appended by the caller.</summary>
        public HySXmlNode CreateElement(string sName)
        {
            return new HySXmlNode(m_csDocument.CreateElement(sName));
        }

        /// <summary>Appends csChild (an element of this document) to the document element.</summary>
        public void AppendChild(HySXmlNode csChild)
        {
            m_csDocument.DocumentElement.AppendChild(csChild.GetXmlNode());
        }

        /// <summary>Writes the file; false when it cannot be written.</summary>
        public bool Save()
        {
            try
            {
                XmlWriterSettings csSettings = new XmlWriterSettings();
                csSettings.Indent = true;
                csSettings.Encoding = new UTF8Encoding(false);
                using (XmlWriter csWriter = XmlWriter.Create(m_sFileName, csSettings))
                {
                    m_csDocument.Save(csWriter);
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySXmlWriter", m_sFileName + "==>" + e.Message);
                return false;
            }
            return true;
        }
    }
}
