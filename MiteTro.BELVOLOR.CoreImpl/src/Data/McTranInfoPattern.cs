using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// A send or receive pattern (pin) of a model: its ID, the kind of transfer data it carries, a
    /// display name, the characteristic of the values in a cell and, for receiving, how values are
    /// interpolated in time.
    /// </summary>
    [Serializable]
    public class McTranInfoPattern : McTranInfoPatternPropertyIF, HySDataRoot, HySVersionManagement
    {
        /// <summary>pattern ID</summary>
        protected HySID m_csPatternID;
        /// <summary>kind of the transfer data (McTranInfoDefine)</summary>
        protected HySObjectKind m_csTranInfoKind;
        /// <summary>display name</summary>
        protected string m_sPatternName;
        /// <summary>characteristic of the values in a cell (null until set)</summary>
        protected HySDataCharacteristicInCell m_csCellDataChara;
        /// <summary>interpolation in time on the receiving side</summary>
        protected HySDefine.InterpolateType m_eInterpolateType = HySDefine.InterpolateType.LinearInterpolate;

        private string m_sDecodedVersion;

        /// <summary>A pattern of ID csPatternID carrying transfer data of kind csTranInfoKind.</summary>
        public McTranInfoPattern(HySID csPatternID, HySObjectKind csTranInfoKind, string sPatternName)
        {
            m_csPatternID = csPatternID;
            m_csTranInfoKind = csTranInfoKind;
            m_sPatternName = sPatternName;
            SetNowVersion();
        }

        public virtual HySID GetPatternID()
        {
            return m_csPatternID;
        }

        /// <summary>Kind of the transfer data the pattern carries (McTranInfoDefine).</summary>
        public virtual HySObjectKind GetTranInfoKind()
        {
            return m_csTranInfoKind;
        }

        public virtual string GetPatternName()
        {
            return m_sPatternName;
        }

        /// <summary>A new characteristic for lDataNum values in a cell (not yet set on the pattern).</summary>
        public virtual HySDataCharacteristicInCell CreateCellDataCharacteristic(long lDataNum)
        {
            return new HySDataCharacteristicInCell(lDataNum);
        }

        public virtual void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            m_csCellDataChara = csCellChara;
        }

        public virtual HySDataCharacteristicInCell GetCellDataCharacteristic()
        {
            return m_csCellDataChara;
        }

        public virtual void SetInterpolateType(HySDefine.InterpolateType eInterpolateType)
        {
            m_eInterpolateType = eInterpolateType;
        }

        public virtual HySDefine.InterpolateType GetInterpolateType()
        {
            return m_eInterpolateType;
        }

        /// <summary>
        /// A pattern fixes only the values in a cell, not the cell counts (the connection sets
        /// them): the counts of the second and third dimensions go to 1 where its transfer kind
        /// has them (the transfer data screens offer those sizes then), the others to 0, the
        /// number of values in a cell to lDataDimInCell (0 without a characteristic); returns 0.
        /// </summary>
        public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3, ref long lDataDimInCell)
        {
            bool bD3 = Array.Exists(new[] { McTranInfoDefine.D3_CELL, McTranInfoDefine.D3_CELL_SERIAL, McTranInfoDefine.D3_GIS_MESH,
                McTranInfoDefine.D3_GIS_MESH_SERIAL, McTranInfoDefine.MUTUAL_D3_TRAN_SERIAL }, k => k.Equals(m_csTranInfoKind));
            bool bD2 = bD3 || Array.Exists(new[] { McTranInfoDefine.D2_CELL, McTranInfoDefine.D2_CELL_SERIAL, McTranInfoDefine.D2_GIS_MESH,
                McTranInfoDefine.D2_GIS_MESH_SERIAL, McTranInfoDefine.MUTUAL_D2_TRAN_SERIAL }, k => k.Equals(m_csTranInfoKind));
            lDim1 = 0;
            lDim2 = bD2 ? 1 : 0;
            lDim3 = bD3 ? 1 : 0;
            lDataDimInCell = (m_csCellDataChara == null) ? 0 : m_csCellDataChara.GetDataNumber();
            return 0;
        }

        /// <summary>A copy (the characteristic is copied too).</summary>
        public virtual McTranInfoPattern Clone()
        {
            McTranInfoPattern csRet = (McTranInfoPattern)MemberwiseClone();
            if (m_csCellDataChara != null)
            {
                csRet.m_csCellDataChara = m_csCellDataChara.Clone();
            }
            return csRet;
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
    
        /// <summary>Name of the pattern shown to the user.</summary>
        public virtual HySString GetName()
        {
            return new HySString(m_sPatternName ?? "");
        }

        /// <summary>Kind of the transfer data the pattern sends or receives.</summary>
        public virtual HySObjectKind GetTranDataKind()
        {
            return m_csTranInfoKind;
        }
}
}
