using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Base of the property and initial information the factories make: the library (factory) ID,
    /// the model or transfer data kind and the ID of the element or connection it belongs to.
    /// </summary>
    [Serializable]
    public abstract class McPropertyInfoBase : McPropertyInfoRoot, HySVersionManagement
    {
        /// <summary>XML attribute: library ID</summary>
        public static readonly string xml_LIBRARY_ID = "LibraryID";
        /// <summary>XML attribute: element or connection ID</summary>
        public static readonly string xml_ID = "ID";

        /// <summary>library (factory) ID</summary>
        protected HySID m_csLibraryID;
        /// <summary>model or transfer data kind</summary>
        protected HySObjectKind m_csModelKind;
        /// <summary>ID of the element or connection (null until set)</summary>
        protected HySIdentifier m_csID;
        /// <summary>display name of the kind (null when none)</summary>
        protected HySString m_csModelName;

        private string m_sDecodedVersion;

        /// <summary>Information of kind csModelKind made by library csLibraryID.</summary>
        protected McPropertyInfoBase(HySID csLibraryID, HySObjectKind csModelKind)
        {
            m_csLibraryID = csLibraryID;
            m_csModelKind = csModelKind;
            SetNowVersion();
        }

        public virtual HySID GetFactoryID()
        {
            return m_csLibraryID;
        }

        public virtual HySKind GetModelKind()
        {
            return m_csModelKind;
        }

        public virtual HySString GetModelName()
        {
            return m_csModelName;
        }

        public virtual void SetModelName(HySString csModelName)
        {
            m_csModelName = csModelName;
        }

        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID;
        }

        public abstract McPropertyInfoRoot Clone();

        /// <summary>Copies the fields of csOrgObj (of this class or a derived one) into this information.</summary>
        protected virtual void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            McPropertyInfoBase csOrg = csOrgObj as McPropertyInfoBase;
            if (csOrg == null)
            {
                return;
            }
            m_csLibraryID = csOrg.m_csLibraryID;
            m_csModelKind = csOrg.m_csModelKind;
            m_csID = csOrg.m_csID;
            m_csModelName = csOrg.m_csModelName;
        }

        /// <summary>Writes the information as a McDefine.xml_PROPERTY node (library, kind, ID).</summary>
        public virtual HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
        {
            HySXmlNode csNode = HySXmlNode.CreateElement(McDefine.xml_PROPERTY, csXmlWriter);
            csNode.SetAttribute(xml_LIBRARY_ID, (m_csLibraryID == null) ? "" : m_csLibraryID.ToString());
            csNode.SetAttribute(McDefine.xml_MODELKIND, (m_csModelKind == null) ? "" : m_csModelKind.ToString());
            csNode.SetAttribute(xml_ID, (m_csID == null) ? "" : m_csID.GetString().ToString());
            return csNode;
        }

        /// <summary>Reads what XmlOUT wrote; false for a null node.</summary>
        public virtual bool XmlIN(HySXmlNode csPrptyXml)
        {
            if (csPrptyXml == null)
            {
                return false;
            }
            string sID = csPrptyXml.GetAttribute(xml_ID);
            if (!string.IsNullOrEmpty(sID))
            {
                m_csID = new HySID(sID);
            }
            return true;
        }

        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        public string GetNowVersion()
        {
            return "1.00";
        }

        public void SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        public virtual void PostDeserialize()
        {
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }
    
        /// <summary>How the structure is written to XML (McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_*).</summary>
        protected static long m_lXmlOutFlg = McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL;

        /// <summary>Sets how the structure is written to XML (McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_*).</summary>
        public static void SetXmlOutFlg(long lXmlOutFlg)
        {
            m_lXmlOutFlg = lXmlOutFlg;
        }

        /// <summary>How the structure is written to XML (McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_*).</summary>
        public static long GetXmlOutFlg()
        {
            return m_lXmlOutFlg;
        }
}
}
