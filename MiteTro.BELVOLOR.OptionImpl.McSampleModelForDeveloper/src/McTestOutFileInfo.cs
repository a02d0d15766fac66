/*
 * Holds the per-model state of the test file-output models: the last input and output times, the
 * queue of records waiting to be written, the output sizes, the output lag and the data index.
 * Clone creates an empty instance and fills it through CopyInfo, which gives the copy its own time
 * objects and its own record list rather than sharing the source's.
 */
using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSTools;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// テストファイル出力モデルの機内情報のひな形
    /// </summary>
    [Serializable()]
    public class McTestOutFileInfo : McCalInfo
    {
        ///#####################################################################
        #region Members
        public HySTime m_csLastINTime = HySTime.DEFAULT_TIME.Clone(); // 前回読み込んだ時刻
        public HySTime m_csLastOutTime = HySTime.DEFAULT_TIME.Clone(); // 前回出力時刻（コンバートしない単なる時刻）
        public LinkedList<McTestOutRecord> m_csDataList = new LinkedList<McTestOutRecord>(); // 時刻とそのダンプレコードのセット

        public long m_lDimNum = 0; // 出力データの次元数 2?3?
        public long m_lDtDim1 = 0; // 出力データ第一次元
        public long m_lDtDim2 = 0;
        public long m_lDtDim3 = 0;

        public HySTime m_csOutTimeLag = new HySTime(2, 0, 0); // 出力のラグ
        public long m_lOutDataIdx = 0; // 出力するデータのインデックス（通し番号）
        #endregion // Members
        #region Public

        /// <summary>
        /// 機内情報複製機能
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override McCalInfo Clone()
        {
            McTestOutFileInfo csMcTestOutFileInfo = new McTestOutFileInfo();
            csMcTestOutFileInfo.CopyInfo(this);

            return csMcTestOutFileInfo;
        }

        /// <summary>
        /// 機内情報複写機能
        /// </summary>
        /// <param name="csOrgInfo">複写元の機内情報</param>
        /// <returns>常にtrue</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // The cast throws if the source is not an McTestOutFileInfo or one of its subclasses.
            McTestOutFileInfo csOrg = (McTestOutFileInfo)csOrgInfo;

            m_csLastINTime = csOrg.m_csLastINTime.Clone();
            m_csLastOutTime = csOrg.m_csLastOutTime.Clone();

            // 単純に時刻データのリストコピーをやめて個々のレコードのコピーを行う
            m_csDataList.Clear();
            // Each record is copied through its virtual Clone, so 2-D and 3-D records keep their
            // own type and their arrays are not shared with the source; an empty source leaves the
            // list empty.
            Int32 iSize = csOrg.m_csDataList.Count;
            LinkedListNode<McTestOutRecord> nd = null;
            McTestOutRecord csRec = null;
            nd = csOrg.m_csDataList.First;
            for (int i = 0; i < iSize; ++i)
            {
                csRec = nd.Value;
                m_csDataList.AddLast(csRec.Clone()); // 実体のクローンを追加する
                nd = nd.Next;
            }

            m_lDimNum = csOrg.m_lDimNum;
            m_lDtDim1 = csOrg.m_lDtDim1;
            m_lDtDim2 = csOrg.m_lDtDim2;
            m_lDtDim3 = csOrg.m_lDtDim3;
            m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();
            m_lOutDataIdx = csOrg.m_lOutDataIdx;

            return true;
        }
        #endregion // Public
    }
}
