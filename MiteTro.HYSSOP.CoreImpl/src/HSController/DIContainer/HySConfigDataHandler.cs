using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>
    /// Reads the XML form of the DI config, &lt;components&gt;&lt;component kind package class dll/&gt;…,
    /// into HySConfigData. The key of an entry is package_class_dll, as the CSV reader makes it.
    /// </summary>
    public class HySConfigDataHandler : HySRoot
    {
        private readonly HySConfigData m_csConfigData;

        public HySConfigDataHandler(HySConfigData csConfigData)
        {
            m_csConfigData = csConfigData;
        }

        public void Parser(HySXmlReader csXmlReader)
        {
            HySXmlNode csRoot = csXmlReader.GetRootNode();
            if (csRoot == null)
            {
                return;
            }
            HySXmlNodeList csList = csRoot.GetChildNodeListByTagName("component");
            for (long i = 0; i < csList.GetCount(); i++)
            {
                HySXmlNode csNode = csList.GetNode(i);
                string sPackage = csNode.GetAttribute("package");
                string sClass = csNode.GetAttribute("class");
                string sDll = csNode.GetAttribute("dll");
                m_csConfigData.AddConfigData(sPackage + "_" + sClass + "_" + sDll, csNode.GetAttribute("kind"), sPackage, sClass, sDll);
            }
        }
    }
}
