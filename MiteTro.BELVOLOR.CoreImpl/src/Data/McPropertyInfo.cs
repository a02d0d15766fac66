using System;
using System.Collections.Generic;
using System.Globalization;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information as named values: each entry has a key, a label shown to the user, a
    /// value kind (McDefine.ValKind) and a value. AddInfoType declares an entry, SetInfo sets its
    /// value (an undeclared key is declared with the kind of the value), GetInfo reads it.
    /// </summary>
    [Serializable]
    public class McPropertyInfo : McPropertyInfoBase
    {
        /// <summary>XML tag of one entry</summary>
        public static readonly string xml_INFO = "Info";
        /// <summary>XML attribute: key of an entry</summary>
        public static readonly string xml_KEY = "key";
        /// <summary>XML attribute: label of an entry</summary>
        public static readonly string xml_LABEL = "label";
        /// <summary>XML attribute: value kind of an entry</summary>
        public static readonly string xml_KIND = "kind";
        /// <summary>XML attribute: value of an entry</summary>
        public static readonly string xml_VALUE = "value";

        /// <summary>One named value.</summary>
        [Serializable]
        protected class McInfoEntry
        {
            public string m_sKey;
            public string m_sLabel;
            public McDefine.ValKind m_eKind;
            public object m_csValue;
        }

        /// <summary>entries in declaration order</summary>
        protected List<McInfoEntry> m_csInfoList = new List<McInfoEntry>();

        public McPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McPropertyInfo csRet = new McPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McPropertyInfo csOrg = csOrgObj as McPropertyInfo;
            if (csOrg == null)
            {
                return;
            }
            m_csInfoList = new List<McInfoEntry>();
            foreach (McInfoEntry csEntry in csOrg.m_csInfoList)
            {
                m_csInfoList.Add(new McInfoEntry { m_sKey = csEntry.m_sKey, m_sLabel = csEntry.m_sLabel, m_eKind = csEntry.m_eKind, m_csValue = csEntry.m_csValue });
            }
        }

        /// <summary>The entry of sKey, or null.</summary>
        protected McInfoEntry FindEntry(string sKey)
        {
            return m_csInfoList.Find(csE => csE.m_sKey == sKey);
        }

        /// <summary>Declares entry sKey with label sLabel and kind eKind (an existing one takes the new label and kind).</summary>
        public virtual void AddInfoType(string sKey, string sLabel, McDefine.ValKind eKind)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null)
            {
                csEntry = new McInfoEntry { m_sKey = sKey };
                m_csInfoList.Add(csEntry);
            }
            csEntry.m_sLabel = sLabel;
            csEntry.m_eKind = eKind;
        }

        /// <summary>Removes entry sKey; false when there is none.</summary>
        public virtual bool RemoveInfo(string sKey)
        {
            return m_csInfoList.RemoveAll(csE => csE.m_sKey == sKey) > 0;
        }

        /// <summary>Keys of the entries in declaration order.</summary>
        public virtual string[] GetInfoKeys()
        {
            return m_csInfoList.ConvertAll(csE => csE.m_sKey).ToArray();
        }

        /// <summary>Value kind of entry sKey (NONE when there is none).</summary>
        public virtual McDefine.ValKind GetInfoKind(string sKey)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            return (csEntry == null) ? McDefine.ValKind.NONE : csEntry.m_eKind;
        }

        /// <summary>Label of entry sKey (null when there is none).</summary>
        public virtual string GetInfoLabel(string sKey)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            return (csEntry == null) ? null : csEntry.m_sLabel;
        }

        /// <summary>Sets a value; an undeclared key is declared with the key as label.</summary>
        protected virtual void SetValue(string sKey, object csValue, McDefine.ValKind eKind)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null)
            {
                csEntry = new McInfoEntry { m_sKey = sKey, m_sLabel = sKey, m_eKind = eKind };
                m_csInfoList.Add(csEntry);
            }
            csEntry.m_csValue = csValue;
        }

        public virtual void SetInfo(string sKey, double dValue)
        {
            SetValue(sKey, dValue, McDefine.ValKind.DOUBLE);
        }

        public virtual void SetInfo(string sKey, long lValue)
        {
            SetValue(sKey, lValue, McDefine.ValKind.INT);
        }

        public virtual void SetInfo(string sKey, bool bValue)
        {
            SetValue(sKey, bValue, McDefine.ValKind.BOOL);
        }

        public virtual void SetInfo(string sKey, string sValue)
        {
            SetValue(sKey, sValue, McDefine.ValKind.STRING);
        }

        /// <summary>Reads entry sKey as a double (numbers of any kind convert); false when it has no value.</summary>
        public virtual bool GetInfo(string sKey, ref double dValue)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null || csEntry.m_csValue == null)
            {
                return false;
            }
            dValue = Convert.ToDouble(csEntry.m_csValue, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Reads entry sKey as a long (a double is truncated); false when it has no value.</summary>
        public virtual bool GetInfo(string sKey, ref long lValue)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null || csEntry.m_csValue == null)
            {
                return false;
            }
            lValue = (csEntry.m_csValue is double) ? (long)(double)csEntry.m_csValue : Convert.ToInt64(csEntry.m_csValue, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Reads entry sKey as a bool; false when it has no value.</summary>
        public virtual bool GetInfo(string sKey, ref bool bValue)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null || csEntry.m_csValue == null)
            {
                return false;
            }
            bValue = Convert.ToBoolean(csEntry.m_csValue, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Reads entry sKey as text; false when it has no value.</summary>
        public virtual bool GetInfo(string sKey, ref string sValue)
        {
            McInfoEntry csEntry = FindEntry(sKey);
            if (csEntry == null || csEntry.m_csValue == null)
            {
                return false;
            }
            sValue = Convert.ToString(csEntry.m_csValue, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Reads entry csKey as text into a HySString; false when it has no value.</summary>
        public virtual bool GetInfo(HySString csKey, ref HySString csValue)
        {
            string sValue = null;
            if (!GetInfo(csKey.ToString(), ref sValue))
            {
                return false;
            }
            csValue = new HySString(sValue);
            return true;
        }

        /// <summary>Declares entry csKey with label csLabel and kind eKind.</summary>
        public virtual void AddInfoType(HySString csKey, HySString csLabel, McDefine.ValKind eKind)
        {
            AddInfoType(csKey.ToString(), (csLabel == null) ? null : csLabel.ToString(), eKind);
        }

        /// <summary>Number of entries; they are numbered 1 to this number in declaration order.</summary>
        public virtual long GetInfoTypeNum()
        {
            return m_csInfoList.Count;
        }

        /// <summary>Key, label and kind of entry number lNo (1-based); false when there is no such entry.</summary>
        public virtual bool GetInfoType(long lNo, ref HySString csKey, ref HySString csLabel, ref McDefine.ValKind eKind)
        {
            if (lNo < 1 || lNo > m_csInfoList.Count)
            {
                return false;
            }
            McInfoEntry csEntry = m_csInfoList[(int)(lNo - 1)];
            csKey = new HySString(csEntry.m_sKey);
            csLabel = new HySString(csEntry.m_sLabel ?? "");
            eKind = csEntry.m_eKind;
            return true;
        }

        /// <summary>Label and kind of entry csKey; false when there is none.</summary>
        public virtual bool GetInfoType(HySString csKey, ref HySString csLabel, ref McDefine.ValKind eKind)
        {
            McInfoEntry csEntry = (csKey == null) ? null : FindEntry(csKey.ToString());
            if (csEntry == null)
            {
                return false;
            }
            csLabel = new HySString(csEntry.m_sLabel ?? "");
            eKind = csEntry.m_eKind;
            return true;
        }

        public virtual void SetInfo(HySString csKey, double dValue)
        {
            SetInfo(csKey.ToString(), dValue);
        }

        public virtual void SetInfo(HySString csKey, long lValue)
        {
            SetInfo(csKey.ToString(), lValue);
        }

        public virtual void SetInfo(HySString csKey, bool bValue)
        {
            SetInfo(csKey.ToString(), bValue);
        }

        public virtual void SetInfo(HySString csKey, string sValue)
        {
            SetInfo(csKey.ToString(), sValue);
        }

        public virtual void SetInfo(HySString csKey, HySString csValue)
        {
            SetInfo(csKey.ToString(), (csValue == null) ? null : csValue.ToString());
        }

        public virtual bool GetInfo(HySString csKey, ref double dValue)
        {
            return GetInfo(csKey.ToString(), ref dValue);
        }

        public virtual bool GetInfo(HySString csKey, ref long lValue)
        {
            return GetInfo(csKey.ToString(), ref lValue);
        }

        public virtual bool GetInfo(HySString csKey, ref bool bValue)
        {
            return GetInfo(csKey.ToString(), ref bValue);
        }

        public virtual bool GetInfo(HySString csKey, ref string sValue)
        {
            return GetInfo(csKey.ToString(), ref sValue);
        }

        /// <summary>Writes the base node with one xml_INFO child per entry.</summary>
        public override HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
        {
            HySXmlNode csNode = base.XmlOUT(ref csXmlWriter);
            foreach (McInfoEntry csEntry in m_csInfoList)
            {
                HySXmlNode csInfo = HySXmlNode.CreateElement(xml_INFO, csXmlWriter);
                csInfo.SetAttribute(xml_KEY, csEntry.m_sKey);
                csInfo.SetAttribute(xml_LABEL, csEntry.m_sLabel ?? "");
                csInfo.SetAttribute(xml_KIND, csEntry.m_eKind.ToString());
                csInfo.SetAttribute(xml_VALUE, (csEntry.m_csValue == null) ? "" : Convert.ToString(csEntry.m_csValue, CultureInfo.InvariantCulture));
                csNode.AppendChild(csInfo);
            }
            return csNode;
        }

        /// <summary>Reads the entries XmlOUT wrote (values by their kind); false for a null node or an unreadable value.</summary>
        public override bool XmlIN(HySXmlNode csPrptyXml)
        {
            if (!base.XmlIN(csPrptyXml))
            {
                return false;
            }
            HySXmlNodeList csList = csPrptyXml.GetChildNodeListByTagName(xml_INFO);
            try
            {
                for (long i = 0; i < csList.GetCount(); i++)
                {
                    HySXmlNode csInfo = csList.GetNode(i);
                    McDefine.ValKind eKind = (McDefine.ValKind)Enum.Parse(typeof(McDefine.ValKind), csInfo.GetAttribute(xml_KIND));
                    string sValue = csInfo.GetAttribute(xml_VALUE);
                    AddInfoType(csInfo.GetAttribute(xml_KEY), csInfo.GetAttribute(xml_LABEL), eKind);
                    if (sValue == "" && eKind != McDefine.ValKind.STRING && eKind != McDefine.ValKind.TEXT)
                    {
                        continue;
                    }
                    object csValue = sValue;
                    if (eKind == McDefine.ValKind.DOUBLE) { csValue = Convert.ToDouble(sValue, CultureInfo.InvariantCulture); }
                    else if (eKind == McDefine.ValKind.INT) { csValue = Convert.ToInt64(sValue, CultureInfo.InvariantCulture); }
                    else if (eKind == McDefine.ValKind.BOOL) { csValue = Convert.ToBoolean(sValue, CultureInfo.InvariantCulture); }
                    FindEntry(csInfo.GetAttribute(xml_KEY)).m_csValue = csValue;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
