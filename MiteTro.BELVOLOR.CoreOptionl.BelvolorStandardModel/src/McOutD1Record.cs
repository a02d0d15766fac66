/*
 * Output records that pair a time with a 1-, 2- or 3-dimensional array of doubles, as queued in
 * the data list of McCSVFileOutInfo. Each type's Clone calls its copy constructor, which clones
 * the time and copies every element into a new array of the same shape. Every constructor first
 * runs the base constructor, which sets the time to a clone of the default time.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>
    /// Holds one value per point; the array length is fixed when the record is constructed.
    /// </summary>
    [Serializable]
    public class McOutD1Record : McOutRecordBase
    {
        //=========================================================================================
        // [フィールド名] 地点データ
        // [機能]   1次元地点データを保持する
        public Double[] m_dDT;

        //=========================================================================================
        // [アクセス属性] 保護
        //-----------------------------------------------------------------------------------------
        // [メソッド名] デフォルトコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   デフォルトコンストラクタ
        // [引数]   なし
        // [戻り値] なし
        protected McOutD1Record()
        {
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コンストラクタ
        // [引数]   lDim[I/-] 地点値配列の次元数
        // [戻り値] なし
        public McOutD1Record(long lDim)
        {
            // Allocates lDim zeroed values, for example five 0.0 entries for 5 points; the time
            // stays at the default until it is set.
            m_dDT = new double[lDim];
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コピーコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コピーコンストラクタ
        // [引数]   csOrg[I/-] コピー元
        // [戻り値] なし
        public McOutD1Record(McOutD1Record csOrg)
        {
            // The source's time is cloned, and its array is copied element by element into a new
            // array of the same length.
            this.m_csTime = csOrg.m_csTime.Clone();
            this.m_dDT = new double[csOrg.m_dDT.Length];
            for (long i = 0; i < csOrg.m_dDT.Length; i++)
            {
                this.m_dDT[i] = csOrg.m_dDT[i];
            }
        }

        /// <summary>
        /// Overrides the base Clone, so a D1 record held in a base-typed list is duplicated
        /// together with its array rather than as a bare time record.
        /// </summary>
        public override McOutRecordBase Clone()
        {
            return new McOutD1Record(this);
        }

    }

    /// <summary>
    /// Holds a grid indexed [first dimension, second dimension]. There is no parameterless
    /// constructor, so instances come only from the sizing or the copy constructor.
    /// </summary>
    [Serializable]
    public class McOutD2Record : McOutRecordBase
    {
        //=========================================================================================
        // [フィールド名] メッシュデータ
        // [機能]   2次元地点データを保持する
        public Double[,] m_dD2DT;

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コンストラクタ
        // [引数]   lDim1[I/-] 自セルの第一次元数
        // [引数]   lDim2[I/-] 自セルの第二次元数
        // [戻り値] なし
        public McOutD2Record(long lDim1, long lDim2)
        {
            // Allocates lDim1 × lDim2 zeroed values; for example, 3 by 4 gives 12.
            m_dD2DT = new double[lDim1, lDim2];
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コピーコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コピーコンストラクタ
        // [引数]   csOrg[I/-] コピー元
        // [戻り値] なし
        public McOutD2Record(McOutD2Record csOrg)
        {
            this.m_csTime = csOrg.m_csTime.Clone();

            // Both extents come from the source array through GetLength, so the copy matches
            // whatever shape the source was built with.
            long lDim1 = csOrg.m_dD2DT.GetLength(0);
            long lDim2 = csOrg.m_dD2DT.GetLength(1);
            this.m_dD2DT = new Double[lDim1, lDim2];
            for (long i = 0; i < lDim1; i++)
            {
                for (long j = 0; j < lDim2; j++)
                {
                    this.m_dD2DT[i, j] = csOrg.m_dD2DT[i, j];
                }
            }
        }

        public override McOutRecordBase Clone()
        {
            return new McOutD2Record(this);
        }

    }

    /// <summary>
    /// The GIS output model uses this record for both input kinds: [lon, lat, characteristic] for
    /// 2D meshes, and [lon, lat, altitude] with one selected value per cell for 3D meshes.
    /// </summary>
    [Serializable]
    public class McOutD3Record : McOutRecordBase
    {
        //=========================================================================================
        // [フィールド名] メッシュデータ
        // [機能]   3次元地点データを保持する
        public Double[,,] m_dD3DT;

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コンストラクタ
        // [引数]   lDim1[I/-] 自セルの第一次元数
        // [引数]   lDim2[I/-] 自セルの第二次元数
        // [引数]   lDim3[I/-] 自セルの第三次元数
        // [戻り値] なし
        public McOutD3Record(long lDim1, long lDim2, long lDim3)
        {
            // Allocates lDim1 × lDim2 × lDim3 zeroed values; for example, 3, 4 and 2 give 24.
            m_dD3DT = new double[lDim1, lDim2, lDim3];
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コピーコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コピーコンストラクタ
        // [引数]   csOrg[I/-] コピー元
        // [戻り値] なし
        public McOutD3Record(McOutD3Record csOrg)
        {
            this.m_csTime = csOrg.m_csTime.Clone();

            // All three extents come from the source, and the triple loop visits every index once.
            long lDim1 = csOrg.m_dD3DT.GetLength(0);
            long lDim2 = csOrg.m_dD3DT.GetLength(1);
            long lDim3 = csOrg.m_dD3DT.GetLength(2);
            this.m_dD3DT = new Double[lDim1, lDim2, lDim3];
            for (int i = 0; i < lDim1; i++)
            {
                for (int j = 0; j < lDim2; j++)
                {
                    for (int k = 0; k < lDim3; k++)
                    {
                        this.m_dD3DT[i, j, k] = csOrg.m_dD3DT[i, j, k];
                    }
                }
            }
        }

        /// <summary>
        /// Returns the copy typed as the base record, so a list of base records can be duplicated
        /// without knowing each record's dimension.
        /// </summary>
        public override McOutRecordBase Clone()
        {
            return new McOutD3Record(this);
        }
    }
}
