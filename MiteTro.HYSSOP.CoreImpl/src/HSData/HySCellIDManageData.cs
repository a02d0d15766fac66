using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Cell ID information of a cell array: the XML file that maps cell indexes to cell IDs.
    /// </summary>
    [Serializable]
    public class HySCellIDManageData : HySDataRoot, HySVersionManagement
    {
        public HySCellIDManageData()
        {
            SetNowVersion();
        }

        /// <summary>
        /// Copies csOrgData into this object; null clears it.
        /// </summary>
        public virtual void CopyData(HySCellIDManageData csOrgData)
        {
            if (csOrgData == null || csOrgData.m_csXmlFileName == null)
            {
                m_csXmlFileName = null;
                return;
            }
            m_csXmlFileName = csOrgData.m_csXmlFileName.Clone();
        }

        /// <summary>
        /// Name of the cell ID XML file, null when none is set.
        /// </summary>
        public virtual HySString GetXmlFileName()
        {
            return m_csXmlFileName;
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

        public virtual void PostDeserialize()
        {
            SetNowVersion();
        }

        #region - メンバ変数-
        /// <summary>
        /// cell ID XML file name
        /// </summary>
        protected HySString m_csXmlFileName;
        #endregion
    }
}
