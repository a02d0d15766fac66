/*
 * Keeps a time-ordered list of McD1CellArrayTranInfo records for one connection, capped at
 * m_lMaxDataNum. It also ties that list to the send and receive cell data held in a
 * McTranInfoCommon. Records come from McTranInfoDataPool under a kind string that Init builds from
 * the cell count and per-cell data size. Init registers a template record with the pool once send
 * data exists, and NewRecord and SetUpperElmTimeStep then use the same kind. The environment
 * variable BELVOLOR_CELL_SERIAL_COMMON_USE decides whether Init and NewRecord key the pool by the
 * project ID set through SetPrjID. AddData drops records at or after the new record's time, and
 * when the list is full it hands the oldest record back to the pool. CopyInfo, LastDataCopy and
 * Clone all rebuild records through NewRecord and AddData.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;                     //IDeserializationCallback実装用
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using static MiteTro.BELVOLOR.Interface.McTranInfoDefine;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// 情報クラス群を保持するクラス（情報クラス群の配列）
    /// </summary>
    [Serializable]
    public class McTimeSeriesD1CellArrayTranInfo : HySTimeSeriesD1CellArrayData, McTranInfo, McTranInfoIFCellType, McTranInfoIFTimeSeriesType, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Holds the send and receive cell data plus the connection identity.
        /// MakeRelayPortDataTransContinuity swaps this reference for a clone of another object's
        /// common info.
        /// </summary>
        protected McTranInfoCommon
            m_csCommonInfo = new McTranInfoCommon();

        /// <summary>
        /// Pool key built by Init; CopyInfo copies it into a new HySObjectKind built from the
        /// source's string.
        /// </summary>
        protected HySObjectKind
            m_csRecordKind;

        /// <summary>
        /// Set once Init has registered a template with the pool, so later Init calls, such as the
        /// one from SetProperty, do not register again.
        /// </summary>
        protected bool
            m_bCallFlg = false;

        /// <summary>
        /// Project key used for pool calls when common use is on; it stays empty until SetPrjID or
        /// CopyInfo sets it.
        /// </summary>
        protected string
            m_sPrjID = "";

        private string
            m_sDecodedVersion;

        #region "メンバ関数"

        /*********************************************************************/
        /**@name  Member_function 
         */
        /*********************************************************************/

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="lCellDim">要素数</param>
        /// <param name="lDataDimInCell">データサイズ</param>
        protected void Init(long lCellDim, long lDataDimInCell)
        {
            // Example: 3 cells with 2 values each give the full name of McD1CellArrayTranInfo
            // followed by [3][2]. Records of a different shape therefore get separate pool
            // entries.
            HySString
            csKindStr  = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(typeof(McD1CellArrayTranInfo).FullName + "[" + lCellDim.ToString() + "][" + lDataDimInCell.ToString() + "]");

            m_csRecordKind = new MiteTro.HYSSOP.CoreImpl.HSData.HySObjectKind(csKindStr);

            // 未登録かつ送信情報がある場合にデータプールへ登録する
            if (m_bCallFlg == false && (m_csCommonInfo.GetSendCellData() != null))
            {
                //環境変数取得
                bool bCellSerialCommonUseF = false;
                // Parsed with Convert.ToBoolean, which accepts true or false in any letter case
                // and throws FormatException for any other text; an unset variable leaves the flag
                // false.
                HySString csEnvInfo = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");
                if (csEnvInfo != null)
                {
                    bCellSerialCommonUseF = Convert.ToBoolean(csEnvInfo.ToString());
                }
                // With common use on, the template is registered under m_sPrjID, so SetPrjID must
                // run before this point; otherwise it is registered under the empty project ID.
                if (bCellSerialCommonUseF == true)
                {
                    McTranInfoDataPool.RegistData(m_sPrjID, m_csRecordKind, new McD1CellArrayTranInfo(lCellDim, lDataDimInCell, false));
                }
                else
                {
                    McTranInfoDataPool.RegistData("", m_csRecordKind, new McD1CellArrayTranInfo(lCellDim, lDataDimInCell, false));
                }
                // Set only after a registration, so an Init that finds no send data will try again
                // on a later call.
                m_bCallFlg = true;
            }

        }

        /// <summary>
        /// Used only by Clone. It skips Init, so m_csRecordKind stays null until CopyInfo copies it
        /// from the source.
        /// </summary>
        private McTimeSeriesD1CellArrayTranInfo() : base(1)
        {
            //バージョンをセット
            SetNowVersion();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csPropertyInfo">情報作成に必要な情報</param>
        public McTimeSeriesD1CellArrayTranInfo(McPropertyInfoRoot csPropertyInfo) : base(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1(), ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell())
        {

            // Read here because the send pattern, when present, overwrites this value through the
            // ref argument. The three other dimensions the pattern returns are thrown away, and
            // the base was already sized from the property info's own value.
            long lDataDimInCell = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell();

            /** 送信情報の初期設定 */
            //遅延対応(リレー要素のみ適用)を行う
            if (csPropertyInfo is McCellArrayTranInfoPropertyInfo && ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern() is McTranInfoPattern)
            {
                long lDim1 = 0;
                long lDim2 = 0;
                long lDim3 = 0;
                ((McTranInfoPattern)((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern()).GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDataDimInCell);   //ここで代わってしまう。
            }

            // Set before Init, though Init itself does not read it; AddData uses it as the record
            // cap.
            this.m_lMaxDataNum = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetMaxRecordDataNum();
            long lCellDim = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1();

            // The cell count comes from the property info, while the data size may come from the
            // send pattern, as above.
            this.Init(lCellDim, lDataDimInCell);

            this.SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetCellIDMngData());

            // Receive cell data is built from the property info and then pointed back at this
            // object, so received values can be drawn from this list.
            this.m_csCommonInfo.CreateMcReceiveCellData((McCellArrayTranInfoPropertyInfo)csPropertyInfo);

            this.m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);

            //バージョンをセット
            SetNowVersion();

        }

        /// <summary>
        /// 対象要素の情報登録の初期化(データサイズのみ設定可)
        /// </summary>
        /// <param name="lDataDimInCell">データサイズ</param>
        protected McTimeSeriesD1CellArrayTranInfo(long lDataDimInCell) : base(lDataDimInCell)
        {
            // Shape of one cell with the given data size and a fixed cap of 64 records.
            this.Init(1, lDataDimInCell);
            this.m_lMaxDataNum = 64;

            //バージョンをセット
            SetNowVersion();
        }

        /// <summary>
        /// 対象要素の情報登録の初期化(データサイズ,要素数,最大記録データ数を指定可)
        /// </summary>
        /// <param name="lCellDim">要素数</param>
        /// <param name="lDataDimInCell">データサイズ</param>
        /// <param name="lMaxDataNum">最大記録データ数</param>
        public McTimeSeriesD1CellArrayTranInfo(long lCellDim, long lDataDimInCell, long lMaxDataNum) : base(lCellDim, lDataDimInCell)
        {
            // The caller chooses all three sizes; no property info or pool project ID is involved.
            this.Init(lCellDim, lDataDimInCell);
            this.m_lMaxDataNum = lMaxDataNum;

            //バージョンをセット
            SetNowVersion();
        }

        /// <summary>
        /// 単体のセルの情報構成を設定する
        /// </summary>
        /// <param name="csCellChara">単体のセルの情報構成</param>
        public override void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            // Stored both in the base data and in the common info, so the send and receive sides
            // see the same cell layout.
            base.SetCellDataCharacteristic(csCellChara);
            m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
        }
        /// <summary>
        /// 要素の次元数を返す
        /// </summary>
        /// <returns></returns>
        public long GetDimension()
        {
            return this.GetDimension1();
        }

        /// <summary>
        /// 新しいレコードの取得
        /// </summary>
        /// <returns></returns>
        public McD1CellArrayTranInfo NewRecord()
        {
            bool    bCellSerialCommonUseF = false;
            HySString csEnvInfo = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");
            if (csEnvInfo != null)
            {
                bCellSerialCommonUseF = Convert.ToBoolean(csEnvInfo.ToString());
            }
            if (bCellSerialCommonUseF == true)
            {
                // Common-use path: the pool is asked by project ID and kind, and the common info
                // is passed along.
                McD1CellArrayTranInfo
                csData = (McD1CellArrayTranInfo)McTranInfoDataPool.GetNewData(m_sPrjID, m_csRecordKind, m_csCommonInfo);
                if (csData == null)
                {
                    csData = (McD1CellArrayTranInfo)McTranInfoDataPool.GetNewData(m_sPrjID, m_csRecordKind, m_csCommonInfo);
                }
                return csData;

            }
            else
            {
                // Otherwise the pool is asked by kind alone. The cast needs the pool to hand back
                // a McD1CellArrayTranInfo for m_csRecordKind, so Init or CopyInfo must have set
                // the kind first.
                return (McD1CellArrayTranInfo)McTranInfoDataPool.GetNewData(m_csRecordKind);
            }
        }

        /// <summary>
        /// Overrides the base hook, so record creation in the base class also goes through the
        /// pool.
        /// </summary>
        public override HySTimeRecordIF CreateNewRecord()
        {
            return NewRecord();
        }

        /// <summary>
        /// レコードの追加
        /// 既存データ該当時刻以降削除する＋指定時刻データがすでにある場合終端データを先に削除するように修正
        /// </summary>
        /// <param name="csAddRecord"></param>
        public override void AddData(HySTimeRecordIF csAddRecord)
        {
            //追加レコードの時刻取得
            HySTime
            csLastTime = csAddRecord.GetLastTime();

            //追加レコードの時刻以降のレコードは削除 ⇒ 配信側が時系列になっていない場合(時刻が戻ったor同じ場合に動作
            if (this.Before(csLastTime) == false)
            {
                // Runs when the new time is not later than the newest held time. Example: holding
                // 10:00, 10:05 and 10:10 and adding 10:05 drops later data, and a record that
                // still has exactly 10:05 is removed last, so the new record takes its place.
                this.RemoveAfterData(csLastTime);

                //またがれあっても完全に同じ時刻データがあれば終端データ削除
                if (this.EqualTime(csLastTime) == true) m_csDataList.RemoveLastData();
            }

            //McD1CellArrayTranInfo Hold数オーバーならデリートプールへ移動
            McD1CellArrayTranInfo
            csRecord = csAddRecord as McD1CellArrayTranInfo;

            // Checked before appending. Example: with a cap of 64 and 64 records held, the record
            // at index 0 is removed and handed to the pool, so the list still holds 64 after the
            // add.
            if (this.GetCount() >= m_lMaxDataNum)
            {
                McD1CellArrayTranInfo
                csData = (McD1CellArrayTranInfo)m_csDataList.RemoveData(0);
                int     iCellSerialCommonUseF = 0;
                //環境変数取得
                HySString
                csEnvInfo = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");
                if (iCellSerialCommonUseF == 1)
                {
                    McTranInfoDataPool.TrashData(m_sPrjID, m_csRecordKind, m_lMaxDataNum, csData, m_csCommonInfo);
                }
                else
                {
                    McTranInfoDataPool.TrashData(m_csRecordKind, csData);
                }
            }

            //データ追加
            m_csDataList.AddLast(csRecord);

            //最新追加情報時刻セット
            this.SetLastTime(csRecord.GetLastTime());

            return;
        }
        /// <summary>
        /// レコードの追加
        /// </summary>
        /// <param name="csRecord"></param>
        public virtual void AddRecord(McD1CellArrayTranInfo csRecord)
        {
            // Typed entry point that applies the same time and capacity rules as AddData.
            this.AddData(csRecord);
        }

        /// <summary>
        /// 直近レコード（最大要素数-1）を削除する。
        /// </summary>
        public McD1CellArrayTranInfo RemoveLastData()
        {
            // Narrows the base result; the cast needs every stored record to be a
            // McD1CellArrayTranInfo.
            return (McD1CellArrayTranInfo)base.RemoveLastData();
        }

        /// <summary>
        /// 現在カーソルのレコードを取得する。
        /// </summary>
        /// <returns></returns>
        public McD1CellArrayTranInfo GetCursorData()
        {
            // Cursor position is whatever SetCursorPlus or MoveCursorNext left it at, as in
            // LastDataCopy.
            return (McD1CellArrayTranInfo)base.GetCursorData();
        }

        /// <summary>
        /// 最終レコードを取得する。
        /// </summary>
        /// <returns></returns>
        public McD1CellArrayTranInfo GetLastData()
        {
            return (McD1CellArrayTranInfo)base.GetLastData();
        }
        /// <summary>
        /// N番目(古い順)のデータのレコードを取得する。
        /// </summary>
        /// <param name="lOrderNum">取得したいデータの順番</param>
        /// <returns>N番目のレコード</returns>
        public McD1CellArrayTranInfo GetData(long lOrderNum)
        {
            // lOrderNum counts from the oldest record held.
            return (McD1CellArrayTranInfo)base.GetData(lOrderNum);
        }

        /// <summary>
        /// 対象が自分と同種であるかどうか
        /// </summary>
        /// <param name="csTranInfo">比較対象</param>
        /// <returns>同種/非同種</returns>
        public virtual bool SameKind(McTranInfo csTranInfo)
        {
            // Only the runtime type is checked, so arrays with different cell counts or data sizes
            // still count as the same kind.
            bool bRet = false;

            /** 同じクラスであることを確かめる */
            if (csTranInfo != null && csTranInfo is McTimeSeriesD1CellArrayTranInfo)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 簡易リセット(バッファの位置のみ変更)
        /// </summary>
        public virtual void ResetData()
        {
            // Empties the held records through the base Clear; the common info and the pool
            // registration are not touched.
            this.Clear();
        }


        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns>クローン情報</returns>
        public virtual McTranInfo Clone()
        {
            // Builds the clone with the private constructor and then runs CopyInfo, so its records
            // are new pool records filled from the source's rather than shared with it.
            McTimeSeriesD1CellArrayTranInfo csTranInfo = new McTimeSeriesD1CellArrayTranInfo();
            csTranInfo.CopyInfo(this);
            return csTranInfo;
        }


        /// <summary>
        /// 対象情報を自身へコピー
        /// </summary>
        /// <param name="csOrgInfo">コピー対象情報</param>
        /// <returns>コピー成功/失敗</returns>
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            // A null source or one of another type returns false before any field changes.
            McTimeSeriesD1CellArrayTranInfo csOrgCellArray = csOrgInfo as McTimeSeriesD1CellArrayTranInfo;

            if (csOrgCellArray == null)
            {
                return false;
            }

            /** ステータス情報のコピー */
            m_csRecordKind = new HySObjectKind(csOrgCellArray.m_csRecordKind.GetString());

            /** 最大データサイズのコピー */
            m_lMaxDataNum = csOrgCellArray.m_lMaxDataNum;

            /** 要素数のコピー */
            m_lDim1 = csOrgCellArray.m_lDim1;


            // Copying the flag keeps a copied instance from registering the template with the pool
            // a second time.
            m_bCallFlg = csOrgCellArray.m_bCallFlg;

            // Copied before the record loop, because NewRecord uses this ID and m_csRecordKind to
            // pick the pool entry.
            m_sPrjID = csOrgCellArray.m_sPrjID;

            /** データのコピー */
            McD1CellArrayTranInfo csRecord = null;
            McD1CellArrayTranInfo csOrgRecord = null;
            // Each source record is copied into a new pool record and appended through AddData, so
            // the cap and time rules apply. Records this object already holds are not cleared
            // first.
            long lDataNum = csOrgCellArray.GetCount();
            HySDataLinkedList csDataList = csOrgCellArray.m_csDataList;
            for (long i = 0; i < lDataNum; i++)
            {
                csRecord = (McD1CellArrayTranInfo)csDataList.GetData(i);
                csOrgRecord = NewRecord();
                csOrgRecord.CopyData(csRecord);
                this.AddData(csOrgRecord);
            }

            /** 共通情報のコピー   */
            m_csCommonInfo.CopyInfo(csOrgCellArray.m_csCommonInfo);

            return true;
        }

        /// <summary>
        /// 対象の直近データ情報を自身へコピー
        /// </summary>
        /// <param name="csOrgInfo">コピー対象情報</param>
        /// <returns>コピー成功/失敗</returns>
        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            bool bRet = false;

            McTimeSeriesD1CellArrayTranInfo csOrgCellArray = csOrgInfo as McTimeSeriesD1CellArrayTranInfo;

            if (csOrgCellArray == null)
            {
                return false;
            }

            // A different cell count can't be merged, so a full CopyInfo is done instead and its
            // result is returned.
            if (m_lDim1 != csOrgCellArray.m_lDim1)
            {
                bRet = CopyInfo(csOrgCellArray);
                return bRet;
            }

            bRet = true;
            McD1CellArrayTranInfo csRecord = null;
            McD1CellArrayTranInfo csOrgRecord = null;
            // SetCursorPlus places the source cursor according to this object's last time and
            // returns how many records to walk from there.
            long lDataNum = csOrgCellArray.SetCursorPlus(this.GetLastTime());
            for (long i = 0; i < lDataNum; i++)
            {
                csRecord = csOrgCellArray.GetCursorData();
                csOrgRecord = NewRecord();
                // Uses CopyInfo on each record, not the CopyData that the full copy uses.
                csOrgRecord.CopyInfo(csRecord);
                this.AddData(csOrgRecord);

                // Moves the cursor forward so the next pass reads the following record.
                csOrgCellArray.MoveCursorNext();
            }

            return bRet;
        }

        /// <summary>
        /// リレー要素をはさみ送信、受信元情報を連続化する
        /// </summary>
        /// <param name="csOrgTran">送信情報</param>
        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
        {
            // Replaces this object's common info with a clone of the source's, so the send and
            // receive setup made before is lost. A source of another type leaves everything as it
            // is.
            McTimeSeriesD1CellArrayTranInfo csOrgCellArray = csOrgTran as McTimeSeriesD1CellArrayTranInfo;

            if (csOrgCellArray != null)
            {
                //共有情報のコピー
                m_csCommonInfo = csOrgCellArray.GetCommonInf().Clone() as McTranInfoCommon;
            }

            return;

        }

        /// <summary>
        /// 初期設定情報を設定
        /// </summary>
        /// <param name="csPropertyInfo">初期設定情報</param>
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            // Property info of any other type is ignored without error.
            if (!(csPropertyInfo is McCellArrayTranInfoPropertyInfo))
            {
                return;
            }
            McCellArrayTranInfoPropertyInfo csCellArrayInfo = csPropertyInfo as McCellArrayTranInfoPropertyInfo;

            /** 受信情報の初期設定 */
            if (csCellArrayInfo.GetReceiveTranInfoPattern() is McTranInfoPattern)
            {
                // Receive data is recreated from the property info, and the pattern's
                // interpolation type is set both on it and on the common info.
                m_csCommonInfo.CreateMcReceiveCellData(csCellArrayInfo);
                McReceiveCellData   csRecvCellData = m_csCommonInfo.GetReceiveCellData();
                csRecvCellData.SetInterpolateType(((McTranInfoPattern)csCellArrayInfo.GetReceiveTranInfoPattern()).GetInterpolateType());
                m_csCommonInfo.SetInterpolateType(((McTranInfoPattern)csCellArrayInfo.GetReceiveTranInfoPattern()).GetInterpolateType());
            }
            // Runs whether or not a receive pattern existed, so the common info must already hold
            // receive cell data, for example from the property-info constructor.
            McReceiveCellData   csReceiveCellData = m_csCommonInfo.GetReceiveCellData();
            csReceiveCellData.SetCellDataGetter(csCellArrayInfo.GetCellDataGetter());
            csReceiveCellData.SetTranInfo(this);

            /** 送信情報の初期設定 */
            if (csCellArrayInfo.GetSendTranInfoPattern() is McTranInfoPattern)
            {
                // The cell characteristic, send cell data, pattern and pattern ID are all taken
                // from the send pattern, and the send data is pointed back at this object.
                this.m_csCellDataKind = ((McTranInfoPattern)csCellArrayInfo.GetSendTranInfoPattern()).GetCellDataCharacteristic();

                m_csCommonInfo.CreateSendCellData(csCellArrayInfo);
                McSendCellData   csSendCellData = m_csCommonInfo.GetSendCellData();
                csSendCellData.SetTranInfoPattern(((McTranInfoPattern)csCellArrayInfo.GetSendTranInfoPattern()));
                csSendCellData.SetID(((McTranInfoPattern)csCellArrayInfo.GetSendTranInfoPattern()).GetPatternID());
                csSendCellData.SetTranInfo(this);

                //遅延対応(リレー要素のみ適用)を行う
                long lDim1 = 0;
                long lDim2 = 0;
                long lDim3 = 0;
                long lDataDimInCell = 0;
                ((McTranInfoPattern)csCellArrayInfo.GetSendTranInfoPattern()).GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDataDimInCell);
                // Only the data size is kept from the send pattern; the cell count is overwritten
                // with the property info's Dim1 before Init rebuilds the kind.
                lDim1 = csCellArrayInfo.GetDim1();
                // Rebuilds m_csRecordKind. Send data now exists, so if no registration has
                // happened yet, Init registers the template with the pool here.
                this.Init(lDim1, lDataDimInCell);


            }
            m_csCellIDMngData = csCellArrayInfo.GetCellIDMngData();

            // Cap on held records, applied by later AddData calls.
            this.SetMaxHoldDataNum(csCellArrayInfo.GetMaxRecordDataNum());

            return;
        }

        /// <summary>
        /// オンライン時初期設定情報を設定
        /// </summary>
        /// <param name="csPropertyInfo">初期設定情報</param>
        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {
        }


        /// <summary>
        /// 共有情報を取得
        /// </summary>
        /// <returns>共有情報</returns>
        public virtual McTranCommonCellDataIF GetCommonInf()
        {
            return m_csCommonInfo;
        }

        /// <summary>
        /// 接続IDを取得
        /// </summary>
        /// <returns>接続ID</returns>
        public virtual HySID GetConnectionID()
        {
            return this.m_csCommonInfo.GetConnectionID();
        }

        /// <summary>
        /// 接続名を取得
        /// </summary>
        /// <returns>接続名</returns>
        public virtual HySString GetConnectionName()
        {
            return this.m_csCommonInfo.GetConnectionName();
        }

        /// <summary>
        /// 上流要素を取得
        /// </summary>
        /// <returns>上流要素ID</returns>
        public virtual HySID GetUpperElementID()
        {
            return this.m_csCommonInfo.GetUpperElementID();
        }

        /// <summary>
        /// 下流要素を取得
        /// </summary>
        /// <returns>下流要素ID</returns>
        public virtual HySID GetLowerElementID()
        {
            return this.m_csCommonInfo.GetLowerElementID();
        }

        /// <summary>
        /// 上流要素を取得
        /// </summary>
        /// <returns>上流要素</returns>
        public virtual MiteTro.BELVOLOR.Interface.Controller.McElement GetUpperElement()
        {
            return this.m_csCommonInfo.GetUpperElement();
        }

        /// <summary>
        /// 下流要素を取得
        /// </summary>
        /// <returns>下流要素</returns>
        public virtual MiteTro.BELVOLOR.Interface.Controller.McElement GetLowerElement()
        {
            return this.m_csCommonInfo.GetLowerElement();
        }
        /// <summary>
        /// 内分の方法を設定する
        /// </summary>
        /// <param name="eInterpolateType">内分の方法</param>
        public virtual void SetInterpolateType(HySDefine.InterpolateType eInterpolateType)
        {
            m_csCommonInfo.SetInterpolateType(eInterpolateType);
        }

        /// <summary>
        /// 内分の方法を取得する
        /// </summary>
        /// <returns>内分の方法</returns>
        public virtual HySDefine.InterpolateType GetInterpolateType()
        {
            return m_csCommonInfo.GetInterpolateType();
        }

        /// <summary>
        /// 次元数を取得する
        /// </summary>
        /// <param name="lDim1">セル要素数格納変数</param>
        /// <param name="lDim2">データ要素数格納変数</param>
        /// <param name="lDim3">データレコード数格納変数</param>
        /// <returns>情報数</returns>
        public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3)
        {
            // Always reports one information set, with this array's cell count in lDim1 and zero
            // in the other two.
            lDim1 = this.GetDimension1();
            lDim2 = 0;
            lDim3 = 0;

            return 1;
        }

        /// <summary>
        /// 受信情報を取得
        /// </summary>
        /// <returns>受信情報</returns>
        public virtual McReceiveCellDataIF GetReceiveCellData()
        {
            return this.m_csCommonInfo.GetReceiveCellData();
        }

        /// <summary>
        /// 送信情報を取得
        /// </summary>
        /// <returns>送信情報</returns>
        public virtual McSendCellDataIF GetSendCellData()
        {
            return this.m_csCommonInfo.GetSendCellData();
        }

        /// <summary>
        /// 直近情報を取得
        /// </summary>
        /// <returns>直近情報</returns>
        public virtual HySCellArray GetLastCellArrayData()
        {
            // Returns null when no record is held yet.
            McD1CellArrayTranInfo
            csCellArrayData = GetLastData();

            if (csCellArrayData != null)
            {
                return csCellArrayData.GetLastCellArrayData();
            }

            return null;
        }

        /// <summary>
        /// 種類を取得
        /// </summary>
        /// <returns>種類</returns>
        public virtual HySObjectKind GetTranInfoKind()
        {
            return D1_CELL_SERIAL;
        }

        /// <summary>
        /// 上流プロセスの情報授受タイミングディメンジョンを登録
        /// </summary>
        public virtual void SetUpperElmTimeStep()
        {
            // DeltaTime 計算モデルの取得
            HySTime
            csDeltaTime = null;

            // DeltaTime comes from the upper element's calculation model when an upper element is
            // set; otherwise null is passed to the pool.
            if (m_csCommonInfo.GetUpperElement() != null)
            {
                csDeltaTime = m_csCommonInfo.GetUpperElement().GetCalModel().GetDeltaTime();
            }

            // 共通使用時，使用状況のクリア
            bool bCellSerialCommonUseF = false;
            HySString csEnvInfo = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");
            if (csEnvInfo != null)
            {
                bCellSerialCommonUseF = Convert.ToBoolean(csEnvInfo.ToString());
            }
            // m_bCommonUseFlg is reached through the type name, so clearing it affects every user
            // of the pool, not just this instance.
            if (bCellSerialCommonUseF == false)
            {
                McTranInfoDataPool.m_bCommonUseFlg = false;
            }

            // Hands the pool everything it needs to size records for this connection: the project
            // ID, the kind, the time step, the cap and the common info.
            McTranInfoDataPool.SetUpperElmTimeStep(m_sPrjID, m_csRecordKind, csDeltaTime, m_lMaxDataNum, m_csCommonInfo);
            return;
        }

        /// <summary>
        /// プロジェクトIDをセット
        /// </summary>
        /// <param name="sPrjID">プロジェクトID</param>
        public virtual void SetPrjID(string sPrjID)
        {
            // Must be set before Init or NewRecord to take effect for project-keyed pooling when
            // common use is on.
            m_sPrjID = sPrjID;
        }

        #endregion "メンバ関数"

        #region "HySVersionManagement 関数"

        /// <summary>
        /// 復号化されたバージョン取得
        /// </summary>
        /// <returns>復号化されたバージョン</returns>
        public string GetDecodedVersion()
        {
            return  this.m_sDecodedVersion;
        }

        /// <summary>
        /// 現在のバージョンを取得
        /// </summary>
        /// <returns>バージョン</returns>
        public string GetNowVersion()
        {
          return  "1.00";
        }

        /// <summary>
        /// 現在のバージョンをセット
        /// </summary>
        public void SetNowVersion()
        {
            this.m_sDecodedVersion  = this.GetNowVersion();
        }

        /// <summary>
        /// serializeオブジェクト生成後の処理
        /// </summary>
        public void PostDeserialize()
        {
            //親クラスの復号化後処理
            base.PostDeserialize();

            //バージョンの照合
            if (this.GetDecodedVersion() == this.GetNowVersion()) { return; }

            // A stored version that differs is overwritten with the current text after the base
            // class has done its own post-deserialization work.
            this.SetNowVersion();
        }



        #region "HySDataCommon Members (Ver3.00)"
        /// <summary>逆シリアライズ完了時に呼ばれるイベント</summary>
        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            this.PostDeserialize();
        }


        /// <summary>
        /// The explicit interface members pass straight through to the base implementations.
        /// </summary>
        void McTranInfoIFCellType.SetCellIDMngData(HySCellIDManageData csCellIDMngData)
        {
            base.SetCellIDMngData(csCellIDMngData);
            return;
        }

        HySCellIDManageData McTranInfoIFCellType.GetCellIDMngData()
        {
            return base.GetCellIDMngData();
        }
        bool McTranInfoIFTimeSeriesType.After(HySTime csTime)
        {
            return base.After(csTime);
        }


        #endregion "HySDataCommon Members (Ver3.00)"

        #endregion "HySVersionManagement 関数"

    }
}
