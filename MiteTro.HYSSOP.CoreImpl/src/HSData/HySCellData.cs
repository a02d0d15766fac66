using System;
using System.Globalization;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// One cell: a fixed number of double values. The meaning of each position is given by
    /// HySDataCharacteristicInCell.
    /// </summary>
    [Serializable]
    public class HySCellData : HySDataRoot, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Cell with lDataDim values, all 0.
        /// </summary>
        /// <param name="lDataDim">number of values (negative gives 0)</param>
        public HySCellData(long lDataDim)
        {
            m_dData = new double[lDataDim < 0 ? 0 : lDataDim];
            SetNowVersion();
        }

        /// <summary>
        /// Number of values in the cell.
        /// </summary>
        public long GetDataDim()
        {
            return m_dData.LongLength;
        }

        /// <summary>
        /// Deep copy: the clone has its own value array.
        /// </summary>
        public HySCellData Clone()
        {
            HySCellData csRet = new HySCellData(0);
            csRet.m_dData = (double[])m_dData.Clone();
            return csRet;
        }

        /// <summary>
        /// Sets every value to 0; the size is kept.
        /// </summary>
        public void ClearData()
        {
            Array.Clear(m_dData, 0, m_dData.Length);
        }

        /// <summary>
        /// XML用データOUT: a cell node holding one index node (number, value) per value.
        /// </summary>
        public virtual HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
        {
            HySXmlNode csNode = HySXmlNode.CreateElement(HySDefine.xml_CELL_DATA, csXmlWriter);
            HySXmlNode csInnerNode;
            for (long i = 0; i < m_dData.LongLength; i++)
            {
                csInnerNode = HySXmlNode.CreateElement(HySDefine.xml_INDEX, csXmlWriter);
                csInnerNode.SetAttribute(HySDefine.xml_INDEX_NO, i.ToString(CultureInfo.InvariantCulture));
                csInnerNode.SetAttribute(HySDefine.xml_INDEX_VALUE, m_dData[i].ToString("R", CultureInfo.InvariantCulture));
                csNode.AppendChild(csInnerNode);
            }
            return csNode;
        }

        /// <summary>
        /// XML用データIN: the cell is resized to the number of index nodes.
        /// </summary>
        /// <param name="csPrptyXml">cell node written by XmlOUT</param>
        /// <returns>true on success, false for null or unreadable values</returns>
        public virtual Boolean XmlIN(HySXmlNode csPrptyXml)
        {
            if (csPrptyXml == null)
            {
                return false;
            }
            HySXmlNodeList csList = csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_INDEX);
            long lCnt = csList.GetCount();
            double[] dData = new double[lCnt];
            try
            {
                for (long i = 0; i < lCnt; i++)
                {
                    HySXmlNode csNode = csList.GetNode(i);
                    long lNo = Convert.ToInt64(csNode.GetAttribute(HySDefine.xml_INDEX_NO), CultureInfo.InvariantCulture);
                    dData[lNo] = Convert.ToDouble(csNode.GetAttribute(HySDefine.xml_INDEX_VALUE), CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                return false;
            }
            m_dData = dData;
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
            if (m_dData == null)
            {
                m_dData = new double[0];
            }
            SetNowVersion();
        }

        void IDeserializationCallback.OnDeserialization(Object csObj)
        {
            this.PostDeserialize();
        }

        #region - メンバ変数-
        /// <summary>
        /// セル中のデータ (the values, used directly by the callers)
        /// </summary>
        public double[] m_dData;
        #endregion
    }
}
