using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Cell correspondence of a connection (the cell ID management data of its transfer data): which
    /// cell of the upper model goes to which cell of the lower model. A receiving model reads it
    /// with GetCellIdxInf; with no entry it uses its own default cell.
    /// </summary>
    [Serializable]
    public class McModelCellCorrespondenceInf : HySCellIDManageData
    {
        /// <summary>One correspondence: a cell of the upper model and the cell of the lower model it feeds.</summary>
        [Serializable]
        public class McCellIdxInf
        {
            /// <summary>Cell index (first dimension) in the upper (sending) model.</summary>
            public long m_lUpperModelCellIndexDim1 = 0;
            /// <summary>Cell index (first dimension) in the lower (receiving) model.</summary>
            public long m_lLowerModelCellIndexDim1 = 0;
        }

        /// <summary>The correspondences of the connection.</summary>
        protected McCellIdxInf[] m_csCellIdxInf = new McCellIdxInf[0];

        /// <summary>The correspondences; lIndexDim gets their number.</summary>
        public virtual McCellIdxInf[] GetCellIdxInf(ref long lIndexDim)
        {
            lIndexDim = m_csCellIdxInf.Length;
            return m_csCellIdxInf;
        }
    }
}
