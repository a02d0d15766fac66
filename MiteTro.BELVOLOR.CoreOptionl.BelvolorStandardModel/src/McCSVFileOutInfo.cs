using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>
    /// Per-element run state for the CSV output model; Clone and CopyInfo must copy every field so
    /// a cloned element resumes from the same read and output times.
    /// </summary>
    [Serializable]
    public class McCSVFileOutInfo : McCalInfo
    {
        // Last read time of data (At first, it should be DEFAULT_TIME)
        public HySTime m_csLastINTime = HySTime.DEFAULT_TIME.Clone();

        // Last output time of data (At first, it should be DEFAULT_TIME)
        public HySTime m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();

        // Linked list of data waiting to be written
        public LinkedList<McOutRecordBase> m_csDataList = new LinkedList<McOutRecordBase>();

        // Output time lag (data is written once its time reaches
        //            the last output time plus this lag)
        public HySTime m_csOutTimeLag = new HySTime(2, 0, 0);

        // Number of spatial dimensions (Either 2 or 3)
        public long m_lDimNum;

        // Number of spatial first-dimension
        public long m_lDtDim1;

        // Number of spatial second-dimension
        public long m_lDtDim2;

        // Number of spatial third-dimension
        public long m_lDtDim3;

        // Output data index to be used when output dimension number is 3
        public long m_lOutDataIdx;

        /// <summary>
        /// Value 1 selects the overwrite file name; any other value selects the directory and file
        /// name pair.
        /// </summary>
        public long m_lOverWriteSW = 1;
        public string m_sOverWriteFileNameWithPath = ".\\OutputFile.csv";
        public string m_sOutFileName = "OutputFile.csv";
        public string m_sOutDirPath = ".\\";
        public override McCalInfo Clone()
        {
            McCSVFileOutInfo newObj = new McCSVFileOutInfo();
            newObj.CopyInfo(this);
            return newObj;
        }

        /// <summary>
        /// The argument must be a McCSVFileOutInfo, or the cast throws InvalidCastException.
        /// </summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McCSVFileOutInfo csOrg = (McCSVFileOutInfo)csOrgInfo;

            this.m_csLastINTime = csOrg.m_csLastINTime.Clone();
            this.m_csLastOutTime = csOrg.m_csLastOutTime.Clone();
            // The target list is cleared first so records are replaced by the source's, not
            // appended after its own.
            this.m_csDataList.Clear();
            int iDataNum = csOrg.m_csDataList.Count;
            LinkedListNode<McOutRecordBase> cursor = null;
            McOutRecordBase work = null;
            cursor = csOrg.m_csDataList.First;
            // Each record is cloned rather than shared, so output from one copy never empties or
            // alters the other's pending queue.
            for (int i = 0; i < iDataNum; i++)
            {
                work = cursor.Value;
                this.m_csDataList.AddLast(work.Clone());

                cursor = cursor.Next;
            }
            // The lag is cloned, not shared, so changing one copy's lag leaves the other's
            // unchanged.
            this.m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();

            this.m_lDimNum = csOrg.m_lDimNum;
            this.m_lDtDim1 = csOrg.m_lDtDim1;
            this.m_lDtDim2 = csOrg.m_lDtDim2;
            this.m_lDtDim3 = csOrg.m_lDtDim3;
            this.m_lOutDataIdx = csOrg.m_lOutDataIdx;
            this.m_lOverWriteSW = csOrg.m_lOverWriteSW;
            this.m_sOverWriteFileNameWithPath = csOrg.m_sOverWriteFileNameWithPath;
            this.m_sOutFileName = csOrg.m_sOutFileName;
            this.m_sOutDirPath = csOrg.m_sOutDirPath;
            return true;
        }
    };

    /// <summary>
    /// Base of the pending output records; holds only the time stamp the output lag is checked
    /// against.
    /// </summary>
    [Serializable]
    public class McOutRecordBase :
        MiteTro.HYSSOP.Interface.HSData.HySDataRoot
    {

        //=========================================================================================
        // [アクセス属性] 保護
        //-----------------------------------------------------------------------------------------
        // [メソッド名] デフォルトコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   デフォルトコンストラクタ
        // [引数]   なし
        // [戻り値] なし
        protected McOutRecordBase()
        {
            // A new record starts at DEFAULT_TIME until the reader stamps it with the source data
            // time.
            m_csTime = HySTime.DEFAULT_TIME.Clone();
        }

        //=========================================================================================
        // [アクセス属性] 公開
        //-----------------------------------------------------------------------------------------
        // [メソッド名] コピーコンストラクタ
        //-----------------------------------------------------------------------------------------
        // [機能]   コピーコンストラクタ
        // [引数]   csOrg[I/-] コピー元
        // [戻り値] なし
        public McOutRecordBase(McOutRecordBase csOrg)
        {
            // The time is cloned so the copy and the source never share one HySTime instance.
            this.m_csTime = csOrg.m_csTime.Clone();
        }

        /// <summary>
        /// Subclasses override this so CopyInfo keeps each record's array data and concrete type.
        /// </summary>
        public virtual McOutRecordBase Clone()
        {
            return new McOutRecordBase(this);
        }

        //=========================================================================================
        // [フィールド名] 時刻
        // [機能]   データの時刻を保持する
        public HySTime m_csTime;
    }
}
