/*
 * Defines the records that output models queue: a time plus values held in a 1-D array in the base
 * class, or in 2-D or 3-D arrays in the two subclasses. Each class has a copy constructor that
 * allocates a new array of the source's shape and copies it element by element. Clone is virtual,
 * so cloning through a base reference keeps the concrete type and its array.
 */
using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    ///########################################################
    /// テストファイル出力モデルのデータ記録構造体（一次元版）
    /// Test_OUT_FILE_CSVモデルで使う。とりあえずプロパティは全部public。
    /// </summary>
    [Serializable]
    public class McTestOutRecord : HySDataRoot, HySRoot
    {
        public HySTime m_csTime = null;
        public double[] m_dDT = null;

        #region Public
        /// <summary>
        /// The subclasses chain here implicitly, so their m_dDT stays null and only their own 2-D
        /// or 3-D array is allocated.
        /// </summary>
        protected McTestOutRecord()
        {
        }

        public McTestOutRecord(long lDim)
        {
            m_dDT = new double[lDim];
        }

        /// <summary>
        /// The new array takes the length of the source's m_dDT, so the source must have one
        /// allocated.
        /// </summary>
        public McTestOutRecord(McTestOutRecord csOrg)
        {
            m_dDT = new double[csOrg.m_dDT.Length];
            for (long i = 0; i < csOrg.m_dDT.Length; i++)
            {
                m_dDT[i] = csOrg.m_dDT[i];
            }
        }
        public virtual McTestOutRecord Clone()
        {
            return new McTestOutRecord(this);
        }
        #endregion // Public
    }

    /// <summary>
    /// テストファイル出力モデルのデータ記録構造体（二次元版）
    /// </summary>
    [Serializable]
    public class McTestOutD2Record : McTestOutRecord
    {
        public double[,] m_dD2DT;
        public McTestOutD2Record(long lDim1, long lDim2)
        {
            m_dD2DT = new double[lDim1, lDim2];
        }

        public McTestOutD2Record(McTestOutD2Record csOrg)
        {
            // Sizes come from the source array, so the copy keeps its shape; for example, a 3 x 4
            // source yields a new 3 x 4 array with all 12 values copied.
            long lDim1 = csOrg.m_dD2DT.GetLength(0);
            long lDim2 = csOrg.m_dD2DT.GetLength(1);
            m_dD2DT = new double[lDim1, lDim2];

            for (int d1 = 0; d1 < lDim1; d1++)
            {
                for (int d2 = 0; d2 < lDim2; d2++)
                {
                    m_dD2DT[d1, d2] = csOrg.m_dD2DT[d1, d2];
                }
            }
        }

        /// <summary>
        /// Overriding Clone means a record held as McTestOutRecord, as in the info's list, is still
        /// copied with its 2-D array.
        /// </summary>
        public override McTestOutRecord Clone()
        {
            return new McTestOutD2Record(this);
        }
    }

    /// <summary>
    /// テストファイル出力モデルのデータ記録構造体（三次元版）
    /// </summary>
    [Serializable]
    public class McTestOutD3Record : McTestOutRecord
    {
        public double[,,] m_dD3DT;
        public McTestOutD3Record(long lDim1, long lDim2, long lDim3)
        {
            m_dD3DT = new double[lDim1, lDim2, lDim3];
        }

        public McTestOutD3Record(McTestOutD3Record csOrg)
        {
            // GetLength(0), (1) and (2) give the three sizes in index order, so element [d1, d2,
            // d3] lands at the same position in the copy.
            long lDim1 = csOrg.m_dD3DT.GetLength(0);
            long lDim2 = csOrg.m_dD3DT.GetLength(1);
            long lDim3 = csOrg.m_dD3DT.GetLength(2);
            m_dD3DT = new double[lDim1, lDim2, lDim3];

            for (int d1 = 0; d1 < lDim1; d1++)
            {
                for (int d2 = 0; d2 < lDim2; d2++)
                {
                    for (int d3 = 0; d3 < lDim3; d3++)
                    {
                        m_dD3DT[d1, d2, d3] = csOrg.m_dD3DT[d1, d2, d3];
                    }
                }
            }
        }

        /// <summary>
        /// Overriding Clone means a record held as McTestOutRecord, as in the info's list, is still
        /// copied with its 3-D array.
        /// </summary>
        public override McTestOutRecord Clone()
        {
            return new McTestOutD3Record(this);
        }
    }
}
