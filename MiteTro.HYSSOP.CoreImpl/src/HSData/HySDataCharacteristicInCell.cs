using System;
using System.Globalization;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Meaning of the values in one cell: for every position a label, a data kind and a unit.
    /// </summary>
    [Serializable]
    public class HySDataCharacteristicInCell : HySDataRoot, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Data kinds used with SetDataKind. The strings match HySDataKindDefine where the same
        /// quantity is named there.
        /// </summary>
        public static class DATA_KIND
        {
            /// <summary>model parameter</summary>
            public static readonly HySObjectKind PARAMETER = new HySObjectKind("Parameter");
            /// <summary>plain double value</summary>
            public static readonly HySObjectKind HY_DOUBLE = new HySObjectKind("HyDouble");
            /// <summary>mass</summary>
            public static readonly HySObjectKind MASS = new HySObjectKind("Mass_Kg*10E3");
            /// <summary>flow rate</summary>
            public static readonly HySObjectKind VIKIND_FLOW = new HySObjectKind("Scalar_m3/s_FlowRate");
            /// <summary>water level</summary>
            public static readonly HySObjectKind VIKIND_STAGE = new HySObjectKind("Scalar_m_WaterLevel");
            /// <summary>velocity (scalar)</summary>
            public static readonly HySObjectKind VIKIND_VELOCITY = new HySObjectKind("Scalar_m/3_Velocity");
            /// <summary>velocity along the length section</summary>
            public static readonly HySObjectKind VIKIND_VELOCITY_LENGTH_SECTION = new HySObjectKind("Vector_m/3_L_Velocity");
            /// <summary>velocity along the width section</summary>
            public static readonly HySObjectKind VIKIND_VELOCITY_WIDTH_SECTION = new HySObjectKind("Vector_m/3_W_Velocity");
            /// <summary>velocity along the altitude</summary>
            public static readonly HySObjectKind VIKIND_VELOCITY_ALTITUDE = new HySObjectKind("Vector_m/3_D_Velocity");
            /// <summary>rainfall</summary>
            public static readonly HySObjectKind VIKIND_RAIN_FALL = new HySObjectKind("Scalar_mm/Hour_Rain");
            /// <summary>any other value</summary>
            public static readonly HySObjectKind VIKIND_OTHER = new HySObjectKind("Scalar_Any");
        }

        /// <summary>
        /// Characteristic for lDim values: empty labels and units, empty kinds.
        /// </summary>
        public HySDataCharacteristicInCell(long lDim)
        {
            Init(lDim < 0 ? 0 : lDim);
            SetNowVersion();
        }

        private void Init(long lDim)
        {
            m_lDim = lDim;
            m_csLabel = new string[lDim];
            m_csUnit = new string[lDim];
            m_csDataKind = new HySObjectKind[lDim];
            for (long i = 0; i < lDim; i++)
            {
                m_csLabel[i] = "";
                m_csUnit[i] = "";
                m_csDataKind[i] = new HySObjectKind();
            }
        }

        /// <summary>
        /// Number of values in the cell.
        /// </summary>
        public long GetDataNumber()
        {
            return m_lDim;
        }

        /// <summary>
        /// Sets label, kind and unit of value lIdx; out of range is ignored. The kind is cloned.
        /// </summary>
        public virtual void SetDataKind(long lIdx, string sLabel, HySObjectKind csKind, string sUnit)
        {
            if (lIdx < 0 || lIdx >= m_lDim)
            {
                return;
            }
            m_csLabel[lIdx] = sLabel ?? "";
            m_csDataKind[lIdx] = csKind == null ? new HySObjectKind() : csKind.Clone();
            m_csUnit[lIdx] = sUnit ?? "";
        }

        /// <summary>
        /// Kind of value lIdx (the held instance), null when out of range.
        /// </summary>
        public virtual HySObjectKind GetDataKind(long lIdx)
        {
            if (lIdx < 0 || lIdx >= m_lDim)
            {
                return null;
            }
            return m_csDataKind[lIdx];
        }

        /// <summary>
        /// Label and unit of value lIdx; out of range leaves both unchanged.
        /// </summary>
        /// <returns>kind of the value, null when out of range</returns>
        public virtual HySObjectKind GetDataKind(long lIdx, ref string sLabel, ref string sUnit)
        {
            if (lIdx < 0 || lIdx >= m_lDim)
            {
                return null;
            }
            sLabel = m_csLabel[lIdx];
            sUnit = m_csUnit[lIdx];
            return m_csDataKind[lIdx];
        }

        /// <summary>
        /// Deep copy.
        /// </summary>
        public HySDataCharacteristicInCell Clone()
        {
            HySDataCharacteristicInCell csRet = new HySDataCharacteristicInCell(m_lDim);
            for (long i = 0; i < m_lDim; i++)
            {
                csRet.m_csLabel[i] = m_csLabel[i];
                csRet.m_csUnit[i] = m_csUnit[i];
                csRet.m_csDataKind[i] = m_csDataKind[i] == null ? null : m_csDataKind[i].Clone();
            }
            return csRet;
        }

        /// <summary>
        /// Characteristic of one value holding only item lDataIndex of this one.
        /// </summary>
        /// <returns>the new characteristic, null when lDataIndex is out of range</returns>
        public virtual HySDataCharacteristicInCell CreateSingleDataCharacteristic(long lDataIndex)
        {
            if (lDataIndex < 0 || lDataIndex >= m_lDim)
            {
                return null;
            }
            HySDataCharacteristicInCell csRet = new HySDataCharacteristicInCell(1);
            csRet.m_csLabel[0] = m_csLabel[lDataIndex];
            csRet.m_csUnit[0] = m_csUnit[lDataIndex];
            csRet.m_csDataKind[0] = m_csDataKind[lDataIndex] == null ? null : m_csDataKind[lDataIndex].Clone();
            return csRet;
        }

        /// <summary>
        /// XML用データOUT: one index node (number, kind, label, unit) per value.
        /// </summary>
        public virtual HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
        {
            HySXmlNode csNode = HySXmlNode.CreateElement(HySDefine.xml_DATA_CHARACTERISTIC_IN_CELL, csXmlWriter);
            for (long i = 0; i < m_lDim; i++)
            {
                HySXmlNode csInnerNode = HySXmlNode.CreateElement(HySDefine.xml_INDEX, csXmlWriter);
                csInnerNode.SetAttribute(HySDefine.xml_INDEX_NO, i.ToString(CultureInfo.InvariantCulture));
                csInnerNode.SetAttribute(HySDefine.xml_DATA_KIND, m_csDataKind[i] == null ? "" : m_csDataKind[i].ToString());
                csInnerNode.SetAttribute(HySDefine.xml_DATA_LABEL, m_csLabel[i]);
                csInnerNode.SetAttribute(HySDefine.xml_DATA_UNIT, m_csUnit[i]);
                csNode.AppendChild(csInnerNode);
            }
            return csNode;
        }

        /// <summary>
        /// XML用データIN: the characteristic is resized to the number of index nodes.
        /// </summary>
        /// <param name="csPrptyXml">node written by XmlOUT</param>
        /// <returns>true on success, false for null or a bad index number</returns>
        public virtual Boolean XmlIN(HySXmlNode csPrptyXml)
        {
            if (csPrptyXml == null)
            {
                return false;
            }
            HySXmlNodeList csList = csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_INDEX);
            long lCnt = csList.GetCount();
            HySDataCharacteristicInCell csWork = new HySDataCharacteristicInCell(lCnt);
            try
            {
                for (long i = 0; i < lCnt; i++)
                {
                    HySXmlNode csNode = csList.GetNode(i);
                    long lNo = Convert.ToInt64(csNode.GetAttribute(HySDefine.xml_INDEX_NO), CultureInfo.InvariantCulture);
                    csWork.SetDataKind(lNo, csNode.GetAttribute(HySDefine.xml_DATA_LABEL),
                        new HySObjectKind(csNode.GetAttribute(HySDefine.xml_DATA_KIND)),
                        csNode.GetAttribute(HySDefine.xml_DATA_UNIT));
                }
            }
            catch (Exception)
            {
                return false;
            }
            m_lDim = csWork.m_lDim;
            m_csLabel = csWork.m_csLabel;
            m_csUnit = csWork.m_csUnit;
            m_csDataKind = csWork.m_csDataKind;
            return true;
        }

        private String m_sDecodedVersion;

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

        /// <summary>
        /// deserializeの後の補正処理
        /// </summary>
        public virtual void PostDeserialize()
        {
            if (m_csLabel == null || m_csUnit == null || m_csDataKind == null)
            {
                Init(m_lDim);
            }
            SetNowVersion();
        }

        void IDeserializationCallback.OnDeserialization(Object csObj)
        {
            this.PostDeserialize();
        }

        #region - メンバ変数-
        /// <summary>
        /// セル中のデータ数
        /// </summary>
        public long m_lDim;

        /// <summary>
        /// データの種別 (one per value)
        /// </summary>
        public HySObjectKind[] m_csDataKind;

        /// <summary>
        /// データのラベル (one per value)
        /// </summary>
        public string[] m_csLabel;

        /// <summary>
        /// データの単位 (one per value)
        /// </summary>
        public string[] m_csUnit;
        #endregion
    }
}
