//##########################################################################
//# モジュール       ：McCmnElement.cs
//#        　　　    ：
//# 処理概要　　　　 ：McCmnElementを定義する。
//#　　　　           ：
//# 作成日　　　　　 ：2010年12月18日
//##########################################################################
using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Controller
{
    /// <summary>
    /// 共通要素クラス
    /// </summary>
    public abstract class McCmnElement : McElement, McRoot, HySRoot
    {
        /// <summary>
        /// The element's structure ID. Both constructors set it through SetID, and FileIN assigns
        /// it directly. Equal compares against it, GetID returns it, and Prepare and
        /// IsAbleToCalculate attach it to error entries.
        /// </summary>
        protected HySID m_csID;
        protected HySString m_csName;
        /// <summary>
        /// The calculation model that most simulation methods here hand their work to. Several
        /// methods dereference it with no null check (the time setters, ReadyCalculation,
        /// CompleteCalculation, SuspendCalculation, FileIN, Memorize at level 1 and others). A
        /// model must therefore be set through SetCalModel before they are called.
        /// </summary>
        protected McCalModel m_csCalModel;

        /// <summary>
        /// A static counter shared by every element of every subclass, not one per instance. Each
        /// constructor raises it through Init, the default constructor puts it into the new ID, and
        /// SetPrimNo and FileIN overwrite it for all elements at once.
        /// </summary>
        protected static ulong m_lElmNo = 0;

        /// <summary>
        /// シミュレーション初期化情報
        /// </summary>
        protected McPropertyInfoRoot m_csInitializeData;

        /// <summary>
        /// プロパティ情報を設定する
        /// </summary>
        /// <param name="csElmID">要素ID</param>
        /// <param name="csMdlInfo">モデル情報</param>
        /// <param name="csErrorInfo">エラー情報</param>
        /// <returns>成功：true、失敗：false</returns>
        internal abstract bool SetProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo);

        /// <summary>
        /// オンラインプロパティ情報を設定する
        /// </summary>
        /// <param name="csElmID">要素ID</param>
        /// <param name="csMdlInfo">モデル情報</param>
        /// <param name="csErrorInfo">エラー情報</param>
        /// <returns>成功：true、失敗：false</returns>
        internal abstract bool SetOnlineProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo);

        /// <summary>
        /// ファイル出力データを作成する
        /// </summary>
        /// <returns>ファイル出力データ</returns>
        public abstract McCmnElementOutData CreateOutData();

        /// <summary>
        /// 素数を設定する
        /// </summary>
        /// <param name="ulNo">素数</param>
        public static void SetPrimNo(ulong ulNo)
        {
            // Overwrites the shared counter. The next element built with the default constructor
            // gets ulNo + 1, because Init increments before the ID is made. Example: SetPrimNo(10)
            // followed by a default construction raises the counter to 11 and uses "11" in the ID.
            m_lElmNo = ulNo;
        }

        /// <summary>
        /// The port lists keep ports in the order they were added. Prepare walks them in this
        /// order, so that order also becomes the order of the tran info lists. FileIN relies on the
        /// tran info lists matching the stored lists by position.
        /// </summary>
        protected List<McReceivePort> m_csReceivePortList = new List<McReceivePort>();
        protected List<McSendPort> m_csSendPortList = new List<McSendPort>();
        /// <summary>
        /// Tran info lists rebuilt by Prepare from the ports. SimInitialize and IsAbleToCalculate
        /// pass both lists to the model by ref. Calculate passes only the receive list and
        /// DataFusion only the send list. DeletePort removes matching entries, and FileOUT and
        /// FileIN write and restore them.
        /// </summary>
        protected HySDataLinkedList m_csReceiveInfoList = new HySDataLinkedList();
        protected HySDataLinkedList m_csSendInfoList = new HySDataLinkedList();

        /// <summary>
        /// Counts Calculate calls since the last DataFusion. It starts at 1, so the first
        /// DataFusion reaches the model even before any Calculate. DataFusion calls the model only
        /// while the count is above 0 and then sets it to 0. Calculate and ForceDataFusion each add
        /// 1. FileOUT saves the value and FileIN restores it.
        /// </summary>
        protected long m_lCalculate_Call_Before_DataFution_Call = 1;

        /// <summary>
        /// Starts as an empty string until SetOwnerProjectID is called. The error paths use it,
        /// together with McDefine.CALCULATION_ERROR_INF, as the key for looking up the shared error
        /// info in HySCommonInfoHash.
        /// </summary>
        protected string m_sOwnerProjectID = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McCmnElement() : base()
        {
            //初期化処理
            Init();
            //IDを新規作成する
            HySID csID = new HySID(new HySString("Elm") + new HySString() + new HySString(m_lElmNo.ToString()));
            // Init has already incremented the shared counter, so the ID uses the new value. If
            // the counter was 0 before construction, Init raises it to 1, and the ID is built from
            // "Elm", an empty HySString and "1" joined with HySString's + operator.
            SetID(csID);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csID">構造ID</param>
        public McCmnElement(HySIdentifier csID) : base()
        {
            //初期化処理
            Init();
            //IDを設定する
            SetID(csID);
        }

        /// <summary>
    	/// Elementコンストラクタのの共通処理
	    /// </summary>
        protected void Init()
        {
            // Both constructors call this, including the one that receives a ready-made ID. The
            // shared counter therefore counts every constructed element, not only those that get a
            // generated ID.
            m_lElmNo++;
        }

        /// <summary>
        /// 構造IDを設定する
        /// </summary>
        /// <param name="csID">構造ID</param>
        public virtual void SetID(HySIdentifier csID)
        {
            // The direct cast requires csID to be a HySID at runtime; any other HySIdentifier type
            // makes the cast throw. When a model with calc info is already present, the same ID is
            // pushed into that calc info so both report one ID. When the calc info arrives later,
            // SetCalInfo applies the ID instead.
            m_csID = (HySID)csID;
            if (m_csCalModel != null)
            {
                McCalInfo csCalInfo = m_csCalModel.GetCalInfo();
                if (csCalInfo != null)
                {
                    csCalInfo.SetID(csID);
                }
            }
        }

        /// <summary>
        /// 構造IDを取得する
        /// </summary>
        /// <returns>構造ID</returns>
        public virtual HySIdentifier GetID()
        {
            // After FileIN this returns the ID read from the stored data, not the one the
            // constructor made.
            return m_csID;
        }

        /// <summary>
        /// メンバーIDの比較
        /// </summary>
        /// <param name="sID">比較対象のメンバーID</param>
        /// <returns>true:同じ false:違う</returns>
        public virtual bool Equal(HySIdentifier sID)
        {
            // Delegates to HySID.Equals on the stored ID. GetPort and DeletePort use the ports'
            // own Equal in the same way to find a port by ID.
            return m_csID.Equals(sID);
        }

        /// <summary>
        /// 要素名の設定
        /// </summary>
        /// <param name="csName">要素名</param>
        public virtual void SetElementName(HySString csName)
        {
            // Only stores the reference; nothing else in this class reads the name except
            // GetElementName.
            m_csName = csName;
        }

        /// <summary>
        /// 要素名の取得
        /// </summary>
        /// <returns>要素名</returns>
        public virtual HySString GetElementName()
        {
            return m_csName;
        }

        /// <summary>
        /// 送信ポートをリストに格納する
        /// </summary>
        /// <param name="csSendPort">送信ポート</param>
        /// <returns></returns>
        internal virtual bool AddSendPort(McPort csSendPort)
        {
            // Stays false when the argument is not a McSendPort. In that case the port is neither
            // given this element as parent nor added to the list.
            bool bRet = false;

            //送信ポートへキャストする。
            McSendPort csSndPort = csSendPort as McSendPort;
            // There is no duplicate check. Adding the same port twice lists it twice, and the next
            // Prepare then adds its tran info to the send info list twice.
            if (csSndPort != null)
            {
                //送信ポート(McSendPort)の親要素にする。
                csSndPort.SetElement(this);

                //送信ポートリストへ格納する。
                m_csSendPortList.Add(csSndPort);
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 受信ポートをリストに格納する
        /// </summary>
        /// <param name="csReceivePort">受信ポート</param>
        /// <returns></returns>
        internal virtual bool AddReceivePort(McPort csReceivePort)
        {
            // Stays false when the argument is not a McReceivePort, leaving the port unparented
            // and unlisted.
            bool bRet = false;

            //受信ポートへキャストする。
            McReceivePort csRcvPort = csReceivePort as McReceivePort;
            // As with send ports, repeated adds are not filtered. Each entry produces its own tran
            // info entry in Prepare and its own upper element in GetUpperElementList.
            if (csRcvPort != null)
            {
                //受信ポート(McReceivePort)の親要素になる。
                csRcvPort.SetElement(this);

                //受信ポートリストへ格納する。
                m_csReceivePortList.Add(csRcvPort);
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// ポートをリストから削除する。
        /// </summary>
        /// <param name="csID">指定ポートID</param>
        public virtual bool DeletePort(HySIdentifier csID)
        {
            //送信ポートを検索する。
            int nCnt = m_csSendPortList.Count;
            // The count is read once before the loop. The loop breaks right after Remove, so it
            // never reads the shortened list with the old count. Only the first send port whose ID
            // matches is removed.
            for (int i = 0; i < nCnt; i++)
            {
                McSendPort csSndPort = m_csSendPortList[i];
                if (csSndPort.Equal(csID))
                {
                    // The port's tran info is taken out of the send info list as well, so the list
                    // Prepare built keeps matching the remaining ports without another Prepare.
                    m_csSendInfoList.RemoveData(csSndPort.GetTranInfo());
                    //対象のポートが見つかった場合、送信リストから削除する。
                    m_csSendPortList.Remove(csSndPort);
                    break;
                }
            }

            //受信ポートを検索する。
            nCnt = m_csReceivePortList.Count;
            // The receive list is searched even when a send port was already removed. An ID that
            // matches one send port and one receive port therefore removes both.
            for (int i = 0; i < nCnt; i++)
            {
                McReceivePort csRcvPort = m_csReceivePortList[i];
                if (csRcvPort.Equal(csID))
                {
                    // This keeps the receive info list in step with the receive ports, mirroring
                    // the send side above.
                    m_csReceiveInfoList.RemoveData(csRcvPort.GetTranInfo());
                    //対象のポートが見つかった場合、受信リストから削除する。
                    m_csReceivePortList.Remove(csRcvPort);
                    break;
                }
            }

            //対象のポートが見つからなかった場合は、ポート一覧に存在しなかったとして処理を行わない。
            return true;
        }

        /// <summary>
        /// ポート取得処理
        /// </summary>
        /// <param name="csPortID">要素に登録されたポートのID</param>
        /// <returns>送信ポート、または受信ポート。見つからなかった場合はnullを返す。</returns>
        internal virtual McPort GetPort(HySIdentifier csPortID)
        {
            // Send ports are searched first and the receive list only if nothing matched. An ID
            // shared by a send port and a receive port therefore returns the send port.
            McPort csFindPort = null;

            //送信ポートを検索する。
            int nPortCnt = m_csSendPortList.Count;
            for (int i = 0; i < nPortCnt; i++)
            {
                McSendPort csSndPort = m_csSendPortList[i];
                if (csSndPort.Equal(csPortID))
                {
                    csFindPort = csSndPort;
                    break;
                }
            }

            //まだ送信ポートが見つからなかった場合は受信ポートを検索する。
            if (csFindPort == null)
            {
                //受信ポートを検索する。
                nPortCnt = m_csReceivePortList.Count;
                for (int i = 0; i < nPortCnt; i++)
                {
                    McReceivePort csRcvPort = m_csReceivePortList[i];
                    if (csRcvPort.Equal(csPortID))
                    {
                        csFindPort = csRcvPort;
                        break;
                    }
                }
            }

            return csFindPort;
        }

        /// <summary>
        /// 送信ポート作成処理
        /// </summary>
        /// <returns>送信ポート</returns>
        internal virtual McSendPort CreateSendPort()
        {
            // This is virtual, so a subclass can override it to return a derived send port type in
            // place of this plain McSendPort.
            return new McSendPort();
        }

        /// <summary>
        /// 受信ポート作成処理
        /// </summary>
        /// <returns>受信ポート</returns>
        internal virtual McReceivePort CreateReceivePort()
        {
            // This is virtual, so a subclass can override it to return a derived receive port
            // type.
            return new McReceivePort();
        }

        /// <summary>
        /// 計算モデルを設定する
        /// </summary>
        /// <param name="csCalModel">計算モデル</param>
        public virtual void SetCalModel(McCalModel csCalModel)
        {
            // The argument is stored even when it is null. A null model is only logged, and
            // afterwards the methods that check for a model behave as for a model-less element.
            m_csCalModel = csCalModel;
            if (csCalModel != null)
            {
                // Gives the model a back-reference to this element.
                m_csCalModel.SetElement(this);
            }
            else
            {
                HySLog.LogOut(HySLog.ONLINE, "McCmnElement::SetCalModel", BelvolorImplResources.STATEMENT_NO_CALMODEL);
            }
        }

        /// <summary>
        /// 計算モデルを取得する
        /// </summary>
        /// <returns>計算モデル</returns>
        public virtual McCalModel GetCalModel()
        {
            return m_csCalModel;
        }

        /// <summary>
        /// 計算情報の設定
        /// </summary>
        /// <param name="csCalInfo">計算情報</param>
        public virtual void SetCalInfo(McCalInfo csCalInfo)
        {
            // Without a model the calc info is dropped and nothing is recorded or reported.
            if (m_csCalModel != null)
            {
                m_csCalModel.SetCalInfo(csCalInfo);
                if (csCalInfo != null)
                {
                    // The element's current ID is copied into the new calc info, just as SetID
                    // copies a new ID into existing calc info. Element and calc info thus carry
                    // the same ID whichever is set first.
                    csCalInfo.SetID(GetID());	//AsuraCalInfoShowrとの接続の為にIDを設定しておく
                }
            }
        }

        /// <summary>
        /// 計算情報の取得
        /// </summary>
        /// <returns>計算情報</returns>
        public virtual McCalInfo GetCalInfo()
        {
            // Returns null both when no model is set and when the model itself has no calc info.
            McCalInfo csCalInfo = null;
            if (m_csCalModel != null)
            {
                csCalInfo = m_csCalModel.GetCalInfo();
            }
            return csCalInfo;
        }

        /// <summary>
        /// 計算種類の設定
        /// </summary>
        /// <param name="elType">計算種類</param>
        public virtual void SetSolutionType(McDefine.SolutionType elType)
        {
            if (m_csCalModel != null)
            {
                // Without a model the solution type is not stored anywhere, so a later
                // GetSolutionType returns the fallback value.
                m_csCalModel.SetSolutionType(elType);
            }
        }

        /// <summary>
        /// 計算種類の取得
        /// </summary>
        /// <returns>計算種類</returns>
        public virtual McDefine.SolutionType GetSolutionType()
        {
            if (m_csCalModel != null)
            {
                return m_csCalModel.GetSolutionType();
            }
            // The fallback when no model is set is the enum value cast from 1. It is returned
            // as-is, without checking whether that value is a defined member.
            return (McDefine.SolutionType)1;
        }

        /// <summary>
        /// Forwards the data fusion timing to the model. Without a model the setting is dropped.
        /// </summary>
        public virtual void SetDataFusionTiming(McDefine.DataFusionTiming eDtFusionTiming)
        {
            if (m_csCalModel != null)
            {
                m_csCalModel.SetDataFusionTiming(eDtFusionTiming);
            }
        }

        /// <summary>
        /// Returns the model's data fusion timing, or the enum value cast from 1 when no model is
        /// set.
        /// </summary>
        public virtual McDefine.DataFusionTiming GetDataFusionTiming()
        {
            if (m_csCalModel != null)
            {
                return m_csCalModel.GetDataFusionTiming();
            }
            return (McDefine.DataFusionTiming)1;
        }


        /// <summary>
        /// Pass-through to the model with no null check, so a model must already be set.
        /// </summary>
        public virtual void SetSimulationTime(HySTime csCalTime)
        {
            m_csCalModel.SetSimulationTime(csCalTime);
        }

        /// <summary>
        /// Pass-through to the model, which must already be set.
        /// </summary>
        public virtual void SetStartTime(HySTime csStartTime)
        {
            m_csCalModel.SetStartTime(csStartTime);
        }

        /// <summary>
        /// 次の目標時間の設定
        /// </summary>
        /// <param name="csTgtTime">次の目標時間</param>
        public virtual void SetTargetTime(HySTime csTgtTime)
        {
            // Forwards the next target time to the model; a model is required.
            m_csCalModel.SetTargetTime(csTgtTime);
        }

        /// <summary>
        /// 次の目標時間の設定
        /// </summary>
        /// <param name="csCalTime">現在のシミュレーション時刻</param>
        /// <param name="csDltTime">設定されているデルタ時刻</param>
        public virtual void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime)
        {
            // Both times are passed by ref, so the model may change the caller's variables while
            // it works out the next target.
            m_csCalModel.SetNextTargetTime(ref csCalTime, ref csDltTime);
        }

        /// <summary>
        /// デルタ時刻の設定
        /// </summary>
        /// <param name="csDltTime">デルタ時刻</param>
        public virtual void SetDeltaTime(HySTime csDltTime)
        {
            // Forwards the delta time to the model; a model is required.
            m_csCalModel.SetDeltaTime(csDltTime);
        }

        /// <summary>
        /// シミュレーション目標時刻の設定
        /// </summary>
        /// <param name="csTm">シミュレーション目標時刻</param>
        public virtual void SetSimuGoalTime(HySTime csTm)
        {
            // Forwards the goal time to the model; a model is required.
            m_csCalModel.SetSimuGoalTime(csTm);
        }

        /// <summary>
        /// 初期化データの設定
        /// </summary>
        /// <param name="csInitializeData">初期化データ</param>
        public virtual void PresetInitializeData(McPropertyInfoRoot csInitializeData)
        {
            // Only the reference is kept here. SimInitialize later passes this field by ref into
            // the model's Initialize, which may therefore replace it.
            m_csInitializeData = csInitializeData;
        }

        /// <summary>
        /// 初期化データの取得
        /// </summary>
        /// <returns>初期化データ</returns>
        public virtual McPropertyInfoRoot GetInitializeData()
        {
            // Returns whatever is current, which can be an object swapped in by the model during
            // SimInitialize.
            return m_csInitializeData;
        }

        /// <summary>
        /// シミュレーションの事前準備
        /// </summary>
        /// <param name="csErrorInfo"> エラー情報削除時に事前準備でのエラー情報としてそのまま利用可	</param>
        public virtual bool Prepare(ref McStructErrorInfo csErrorInfo)
        {
            // Starts as true. A port without tran info turns it false, but the loops keep going,
            // so every port is checked and every missing tran info is recorded in one pass.
            bool bRet = true;
            // すべてのポートの リンク情報の準備
            //------------------- 送信側
            m_csSendInfoList.Clear();
            int nPortCnt = m_csSendPortList.Count;
            for (int i = 0; i < nPortCnt; i++)
            {
                McTranInfo csTran = m_csSendPortList[i].GetTranInfo();
                if (csTran != null)
                {
                    m_csSendInfoList.AddLast(csTran);
                    // Marks this element as the upper (sending) end in the tran's common info. The
                    // receive loop marks the lower end, so a tran between two elements knows both
                    // ends once both elements have run Prepare.
                    csTran.GetCommonInf().SetUpperElement(this);
                }
                else
                {
                    ((McStructCheckData)csErrorInfo).AddCheckData(m_csID, new HySObjectKind("McElement"), (McDefine.MessageLevel)3, new HySString("McSendPort have not McTranInfo"));
                    bRet = false;
                }
            }
            //------------------- 受信側
            m_csReceiveInfoList.Clear();
            nPortCnt = m_csReceivePortList.Count;
            //複数の受信が混在する場合の断面力の流れが合っているかの確認する場合この向きをかなり気にする
            for (int i = 0; i < nPortCnt; i++)
            {
                McTranInfo csTran = m_csReceivePortList[i].GetTranInfo();
                if (csTran != null)
                {
                    m_csReceiveInfoList.AddLast(csTran);
                    // Marks this element as the lower (receiving) end of the tran, matching the
                    // SetUpperElement call made by the sending element's Prepare.
                    csTran.GetCommonInf().SetLowerElement(this);
                }
                else
                {
                    ((McStructCheckData)csErrorInfo).AddCheckData(m_csID, new HySObjectKind("McElement"), (McDefine.MessageLevel)3, new HySString("McReceivePort have not McTranInfo"));
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// シミュレーションに関する初期化処理
        /// </summary>
        public virtual bool SimInitialize()
        {
            // Stays false when no model is set, so initialization of a model-less element fails
            // without a log entry or an error record.
            bool bRet = false;
            if (m_csCalModel != null)
            {
                try
                {
                    // All three fields are passed by ref, so the model may replace the init data
                    // or either tran info list during initialization.
                    bRet = m_csCalModel.Initialize(ref m_csInitializeData, ref m_csReceiveInfoList, ref m_csSendInfoList);
                }
                catch (System.OverflowException es)
                {
                    // OverflowException is caught ahead of the general handler only to log a
                    // different message. Both handlers end with bRet false.
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::SimInitialize", BelvolorImplResources.STATEMENT_OVER_EXEP_CATCH + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + "Initialize() :: " + es.Message);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, "OverflowException Catch", BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Initialize() :: " + es.Message);
                    // The error info is looked up per owner project. If nothing is registered for
                    // that key, the error entry is skipped but the log lines are still written.
                    McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInfo != null)
                    {
                        csErrorInfo.AddCheckErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_OVER_EXEP_CATCH + m_csCalModel.ToString() + ".Initialize() :: " + es.Message);
                    }
                    bRet = false;
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::SimInitialize", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + "Initialize() :: " + e.Message);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, "Exception Catch", BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Initialize() :: " + e.Message);
                    McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInfo != null)
                    {
                        csErrorInfo.AddCheckErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + m_csCalModel.ToString() + ".Initialize() :: " + e.Message);
                    }
                    bRet = false;
                }
                // This runs both when the model returned false and after a caught exception. An
                // exception therefore leaves two error entries: one from the catch and one here.
                if (!bRet)
                {
                    //データログ出すとき用
                    string sAddInf = BelvolorImplResources.STATEMENT_INIT + "_" + BelvolorImplResources.STATEMENT_ERROR + " :" + BelvolorImplResources.STATEMENT_MODEL_NAME + " =" + m_csCalModel.ToString();
                    HySLog.LogOut(HySLog.TRIAL_RUN, "McCmnElement", "SimInitialize", sAddInf);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, " Initialize Error", BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ")");
                    McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInfo != null)
                    {
                        csErrorInfo.AddCheckErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".Initialize()");
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 入出力自体の正常性を保障出来ているかどうかをチェックする
        /// </summary>
        /// <param name="csErrorInf"> エラー情報削除時にシミュレーション開始前エラーとしてそのまま利用可	</param>
        /// <returns>計算可否</returns>
        public virtual bool IsAbleToCalculate(ref McStructErrorInfo csErrorInf)
        {
            bool bRet = true;
            // Unlike SimInitialize, a missing model is reported into the caller's error info
            // rather than failing silently.
            if (m_csCalModel == null)
            {
                csErrorInf.AddSimuErrorData(m_csID, McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_MCCALMODEL_NO_SET);
                bRet = false;
            }
            else
            {
                try
                {
                    // An exception here is recorded in the caller's csErrorInf, not in the
                    // project's shared error info that the other methods use.
                    bRet = m_csCalModel.IsAbleToCalculate(ref m_csReceiveInfoList, ref m_csSendInfoList, ref csErrorInf);
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::Calculate", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".IsAbleToCalculate() :: " + e.Message);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, "Exception Catch", BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".IsAbleToCalculate() :: " + e.Message);
                    csErrorInf.AddSimuErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".IsAbleToCalculate() :: " + e.Message);
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 計算処理
        /// </summary>
        /// <returns>0:計算成功、0未満：計算失敗(計算情報がない時には-1)</returns>
        public virtual long Calculate()
        {
            // -1 covers both "no model" and "exception caught". Otherwise the model's own return
            // value is passed through unchanged.
            long lRet = -1;
            if (m_csCalModel != null)
            {
                try
                {
                    // Only the receive list is passed here. The send list goes to the model
                    // separately in DataFusion.
                    lRet = m_csCalModel.Calculate(ref m_csReceiveInfoList);
                }
                catch (System.OverflowException es)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::Calculate", BelvolorImplResources.STATEMENT_OVER_EXEP_CATCH + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + es.Message);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, "OverflowException Catch", BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + es.Message);
                    // This looks up the same per-project error record as the other handlers, and a
                    // missing record is skipped.
                    McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInfo != null)
                    {
                        csErrorInfo.AddSimuErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_OVER_EXEP_CATCH + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + es.Message);
                    }
                    lRet = -1;
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::Calculate", BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + e.Message);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(), GetID(), McLog.SYSTEM, "Exception Catch", BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + e.Message);
                    McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                    if (csErrorInfo != null)
                    {
                        csErrorInfo.AddSimuErrorData(GetID(), McModelLibraryDefine.ELEMENT, BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".Calculate() :: " + e.Message);
                    }
                    lRet = -1;
                }
                // The increment comes after the try/catch, so a failed or throwing Calculate still
                // counts and lets the next DataFusion call the model. With no model set, the
                // counter does not change.
                m_lCalculate_Call_Before_DataFution_Call++;
            }
            return lRet;
        }

        /// <summary>
        /// 収束判定処理
        ///入力に対して出力変化なしなら収束と判定する等,収束判定の定義はモデル毎に異なることがあると思われる
        /// </summary>
        /// <returns>収束：true・非収束：false</returns>
        public virtual bool IsConverged()
        {
            // Stays false when no model is set, so a model-less element is reported as not
            // converged.
            bool bRet = false;
            if (m_csCalModel != null)
            {
                try
                {
                    bRet = m_csCalModel.IsConverged();
                }
                catch (System.Exception e)
                {
                    string sAddInf = "IsConverged" + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::IsConverged", sAddInf);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                    GetID(),
                                    McLog.SYSTEM,
                                    " IsConverged Exception Catch",
                                    BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                    // If the model throws, the element is reported as converged, and no error
                    // entry is added, only log lines.
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// データ融合処理
        /// </summary>
        /// <returns>0:成功、0未満:失敗(エラー)、0超過:失敗(不具合)</returns>
        public virtual long DataFusion()
        {
            // -1 means no model. Once a model exists the result starts at 0, which is also
            // returned when the model call is skipped.
            long lRet = -1;
            if (m_csCalModel != null)
            {
                lRet = 0;
                // Trace: the counter starts at 1, so the first DataFusion calls the model and
                // resets the counter to 0. A second DataFusion with no Calculate between returns 0
                // without calling the model. One Calculate raises the counter to 1, and the next
                // DataFusion runs again.
                if (m_lCalculate_Call_Before_DataFution_Call > 0)
                {
                    try
                    {
                        lRet = m_csCalModel.DataFusion(ref m_csSendInfoList);
                    }
                    catch (System.Exception e)
                    {
                        string sAddInf = BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".DataFusion() :: " + e.Message;
                        HySLog.LogOut(HySLog.ONLINE, "McCmnElement::DataFusion", sAddInf);
                        McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                        GetID(),
                                        McLog.SYSTEM,
                                        "Exception Catch",
                                        BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".DataFusion() :: " + e.Message);
                        McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                        if (csErrorInfo != null)
                        {
                            csErrorInfo.AddSimuErrorData(
                                GetID(),
                                McModelLibraryDefine.ELEMENT,
                                BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".DataFusion() :: " + e.Message);
                        }
                        lRet = -1;
                    }
                }
                // The counter is reset even when the model threw. A failed fusion is therefore not
                // retried until the next Calculate or ForceDataFusion.
                m_lCalculate_Call_Before_DataFution_Call = 0;
            }
            return lRet;
        }


        public virtual long ForceDataFusion()
        {
            // After a reset to 0 this raises the counter to 1, so the following DataFusion calls
            // the model regardless of whether Calculate ran.
            m_lCalculate_Call_Before_DataFution_Call++;
            return DataFusion();
        }

        /// <summary>
        /// 計算準備処理
        /// </summary>
        /// <returns>成功：true/失敗：false</returns>
        public virtual bool ReadyCalculation()
        {
            bool bRet = false;
            try
            {
                // There is no null check on the model, so SetCalModel must have supplied one.
                bRet = m_csCalModel.ReadyCalculation();
            }
            catch (System.Exception e)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_READY_CALC + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCmnElement::ReadyCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                " ReadyCalculation Exception Catch",
                                BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".ReadyCalculation() :: " + e.Message);
                }
                bRet = false;
            }
            // This is reached both when the model returned false and after an exception, so an
            // exception records two error entries.
            if (bRet == false)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_READY_CALC + "＿" + BelvolorImplResources.STATEMENT_ERROR + " :Model =" + m_csCalModel.ToString();
                HySLog.LogOut(HySLog.TRIAL_RUN, "McCmnElement", "ReadyCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                "ReadyCalculation",
                                BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".ReadyCalculation() :: ");
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".ReadyCalculation() ");
                }
            }
            return bRet;
        }

        /// <summary>
        /// 計算完了処理
        /// </summary>
        /// <returns>成功：true/失敗：false</returns>
        public virtual bool CompleteCalculation()
        {
            bool bRet = false;
            try
            {
                // This has the same shape as ReadyCalculation: a model is required, exceptions
                // become false, and a false result is logged and recorded.
                bRet = m_csCalModel.CompleteCalculation();
            }
            catch (System.Exception e)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_COMPLETE_CALC + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCmnElement::CompleteCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                " CompleteCalculation Exception Catch",
                                BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".CompleteCalculation() :: " + e.Message);
                }
                bRet = false;
            }

            // This covers both a false return and a caught exception, giving a second error entry
            // in the exception case.
            if (bRet == false)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_COMPLETE_CALC + "＿" + BelvolorImplResources.STATEMENT_ERROR + " :Model =" + m_csCalModel.ToString();
                HySLog.LogOut(HySLog.TRIAL_RUN, "McCmnElement", "CompleteCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                "CompleteCalculation",
                                BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".CompleteCalculation() :: ");
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".CompleteCalculation() ");
                }
            }
            return bRet;
        }

        /// <summary>
        /// 計算中断処理
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        public virtual bool SuspendCalculation()
        {
            bool bRet = false;
            try
            {
                // A model is required; any exception is caught and turned into false.
                bRet = m_csCalModel.SuspendCalculation();
            }
            catch (System.Exception e)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_SUSPEND_CALC + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCmnElement::SuspendCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                " SuspendCalculation Exception Catch",
                                BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + m_csCalModel.ToString() + ".SuspendCalculation() :: " + e.Message);
                }
                bRet = false;
            }

            // This is the same double reporting as the two methods above whenever the model threw.
            if (bRet == false)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_SUSPEND_CALC + " :" + BelvolorImplResources.STATEMENT_MODEL_NAME + " =" + m_csCalModel.ToString();
                HySLog.LogOut(HySLog.TRIAL_RUN, "McCmnElement", "SuspendCalculation", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                "SuspendCalculation",
                                BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".SuspendCalculation() :: ");
                McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, GetOwnerProjectID()) as McStructErrorInfo;
                if (csErrorInfo != null)
                {
                    csErrorInfo.AddSimuErrorData(
                        GetID(),
                        McModelLibraryDefine.ELEMENT,
                        BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csCalModel.ToString() + ".SuspendCalculation() ");
                }
            }
            return bRet;
        }

        /// <summary>
        /// 計算部からデータを取得する
        /// </summary>
        public virtual void GainSimulationTime()
        {
            // Pass-through to the model; a model is required.
            m_csCalModel.GainSimulationTime();
        }

        /// <summary>
        /// 自動で時間刻みを更新する
        /// </summary>
        public virtual void ChangeDeltaTimeAutomatically()
        {
            // Pass-through to the model; a model is required.
            m_csCalModel.ChangeDeltaTimeAutomatically();
        }


        /// <summary>
        /// 上位要素を取得する
        /// </summary>
        /// <returns>要素リスト</returns>
        internal virtual List<McElement> GetUpperElementList()
        {
            // A new list is built on every call, so changes made by the caller do not touch the
            // element's state.
            List<McElement> csLst = new List<McElement>();

            int nLength = m_csReceivePortList.Count;
            McSendPort csSendPort = null;
            for (int i = 0; i < nLength; i++)
            {
                // The partner of each receive port is its connected send port. Unconnected ports
                // return null and are skipped.
                csSendPort = m_csReceivePortList[i].GetPartnerPort();
                //trySend用ポートを除外する。
                if (csSendPort != null && !(csSendPort is McInnerSndPort))
                {
                    McElement csEle = csSendPort.GetElement();
                    if (csEle != null)
                    {
                        // No duplicates are removed. An element that feeds two receive ports
                        // appears twice, in receive port order.
                        csLst.Add(csEle);
                    }
                }
            }

            return csLst;
        }

        /// <summary>
        /// シミュレーションデータコンテナを設定する
        /// </summary>
        /// <param name="csDataContainer">シミュレーションデータコンテナ</param>
        public virtual void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
            // Pass-through to the model; a model is required.
            m_csCalModel.SetSimDataContainer(csDataContainer);
        }

        /// <summary>
        /// シミュレーション生起IDを設定する
        /// </summary>
        /// <param name="csSimulationID">シミュレーション生起ID</param>
        public virtual void SetSimulationID(HySIdentifier csSimulationID)
        {
            // Pass-through to the model; a model is required.
            m_csCalModel.SetSimulationID(csSimulationID);
        }

        /// <summary>
        /// ファイルOUT
        /// </summary>
        /// <param name="csData">ファイルOUT情報</param>
        /// <returns>成功：true、失敗：false</returns>
        public virtual bool FileOUT(HySDataRoot csData)
        {
            bool bRet = false;
            // The type test also rejects null. Any other argument returns false without writing
            // anything or calling the model.
            if (csData != null && csData is McCmnElementOutData)
            {
                McCmnElementOutData csElementOutData = (McCmnElementOutData)csData;

                //----------------------------------------
                // 自身の情報
                //----------------------------------------
                csElementOutData.SetID(m_csID);

                //----------------------------------------
                // Tran情報を出力準備
                //----------------------------------------
                csElementOutData.SetTranInfoData(McDefine.SEND_INFO, m_csSendInfoList);
                // Both tran info lists are handed over under their McDefine keys. FileIN later
                // reads them back by the same keys and matches entries by position.
                csElementOutData.SetTranInfoData(McDefine.RECEIVE_INFO, m_csReceiveInfoList);

                //----------------------------------------
                // グローバル変数：素数
                //----------------------------------------
                csElementOutData.SetElmNo(m_lElmNo);

                //----------------------------------------
                // グローバル変数：Calculate呼び出し回数
                //----------------------------------------
                csElementOutData.SetCalculateCallNum(m_lCalculate_Call_Before_DataFution_Call);

                //----------------------------------------
                // CalMdlのFileOUT()を呼ぶ
                //----------------------------------------
                try
                {
                    // The same record object is passed to the model so it can add its own data
                    // next to the element's. An exception is logged but not recorded in any error
                    // info.
                    bRet = m_csCalModel.FileOUT(csData);
                }
                catch (System.Exception e)
                {
                    string sAddInf = BelvolorImplResources.STATEMENT_FILE_OUT + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::FileOUT", sAddInf);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                    GetID(),
                                    McLog.SYSTEM,
                                    " FileOUT Exception Catch",
                                    BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// ファイルIN
        /// </summary>
        /// <param name="csData">ファイルIN情報</param>
        /// <returns>成功：true、失敗：false</returns>
        public virtual bool FileIN(HySDataRoot csData)
        {
            // Starts as true, but the final value comes from the model's FileIN, so element-level
            // restoration alone cannot make the method succeed.
            bool bRet = true;

            //-----------------------------------------
            if (csData == null || !(csData is McCmnElementOutData))
            {
                //ファイル入力に失敗したと仮定して返す
                return false;
            }

            McCmnElementOutData csElementOutData = (McCmnElementOutData)csData;

            //----------------------------------------
            // 自身の情報
            //----------------------------------------
            m_csID = csElementOutData.GetID();

            //----------------------------------------
            // ファイルINしたデータから、Tranデータを復元する。
            // ポートに関してはファイルINで取得しない。
            // 親側のファイルIN時に、Tranの数に応じてポートの数も保証されているとする。
            //----------------------------------------

            // 受信Tran情報の復元
            long lNum = m_csReceiveInfoList.GetCount();
            // The loop count comes from the element's own list, which Prepare built from the
            // ports, not from the stored data. Entries are matched by position, so the stored list
            // must hold at least as many entries in the same order. Example: with 2 local and 3
            // stored entries, only the first two stored entries are copied.
            if (lNum != 0)
            {
                // Both cursors are set to the start only when there is something to copy, so that
                // the two lists are walked in parallel.
                m_csReceiveInfoList.SetCursorFirst();
                csElementOutData.GetTranInfoData(McDefine.RECEIVE_INFO).SetCursorFirst();
            }
            for (long i = 0; i < lNum; i++)
            {
                McTranInfo csTran = (McTranInfo)m_csReceiveInfoList.GetCursorData();
                McTranInfo csFileOutTran = (McTranInfo)csElementOutData.GetTranInfoData(McDefine.RECEIVE_INFO).GetCursorData();

                // Data is copied into the existing tran objects, which keeps the references
                // already held by the ports and by the partner elements' lists.
                csTran.CopyInfo(csFileOutTran);

                m_csReceiveInfoList.MoveCursorNext();
                csElementOutData.GetTranInfoData(McDefine.RECEIVE_INFO).MoveCursorNext();
            }

            // 送信Tran情報の復元
            lNum = m_csSendInfoList.GetCount();
            // The send side follows the same positional rule: the local count drives the loop and
            // the stored send list must line up with it.
            if (lNum != 0)
            {
                m_csSendInfoList.SetCursorFirst();
                csElementOutData.GetTranInfoData(McDefine.SEND_INFO).SetCursorFirst();
            }
            for (long i = 0; i < lNum; i++)
            {
                McTranInfo csTran = (McTranInfo)m_csSendInfoList.GetCursorData();
                McTranInfo csFileOutTran = (McTranInfo)csElementOutData.GetTranInfoData(McDefine.SEND_INFO).GetCursorData();

                csTran.CopyInfo(csFileOutTran);

                m_csSendInfoList.MoveCursorNext();
                csElementOutData.GetTranInfoData(McDefine.SEND_INFO).MoveCursorNext();
            }

            //----------------------------------------
            // グローバル変数：素数
            //----------------------------------------
            m_lElmNo = csElementOutData.GetElmNo();

            //----------------------------------------
            // グローバル変数：Calculate呼び出し回数
            //----------------------------------------
            m_lCalculate_Call_Before_DataFution_Call = csElementOutData.GetCalculateCallNum();

            //----------------------------------------
            // 各IDクラスを無名名前空間で保存する。
            //----------------------------------------
            if (m_csID != null)
            {
                // This runs only when the stored data supplied an ID; a null ID is left as null.
                m_csID.PostDeserialize();
            }

            //----------------------------------------
            // CalMdlのFileIN()を呼ぶ
            //----------------------------------------
            try
            {
                // The model's FileIN runs after the element's own state is restored. Its result
                // becomes the method's result, and an exception turns it into false.
                bRet = m_csCalModel.FileIN(csData);
            }
            catch (System.Exception e)
            {
                string sAddInf = BelvolorImplResources.STATEMENT_FILE_IN + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCmnElement::FileIN", sAddInf);
                McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                GetID(),
                                McLog.SYSTEM,
                                " FileIN Exception Catch",
                                BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                bRet = false;
            }


            return bRet;
        }

        /// <summary>
        /// 受信側Tran情報をリセットする。(収束計算のIterationを行う前の初期化)
        /// </summary>
        public virtual void ResetTranInfo()
        {
            //----------------------------------------
            // 受信側Tran情報をリセット
            //----------------------------------------
            long lNum = m_csReceiveInfoList.GetCount();
            // Every tran info in the receive list gets ResetData, in list order.
            m_csReceiveInfoList.SetCursorFirst();
            for (long i = 0; i < lNum; i++)
            {
                McTranInfo csTran = (McTranInfo)m_csReceiveInfoList.GetCursorData();

                csTran.ResetData();

                m_csReceiveInfoList.MoveCursorNext();
            }

            //----------------------------------------
            // 送信側Tran情報をリセット
            // このメソッドをMcRootChildに切り替えないためには、FileOutで送信Tran情報も出力しないといけないのかな・・・
            //----------------------------------------
            lNum = m_csSendInfoList.GetCount();
            // The send side is reset the same way, so both directions start clean.
            m_csSendInfoList.SetCursorFirst();
            for (long i = 0; i < lNum; i++)
            {
                McTranInfo csTran = (McTranInfo)m_csSendInfoList.GetCursorData();

                csTran.ResetData();

                m_csSendInfoList.MoveCursorNext();
            }
        }

        /// <summary>
        /// Elementのメモリ(値)を保存する
        /// </summary>
        /// <param name="bMemLvl">同期誤差補正計算でのメモリレベル
        /// 
        /// ここでは、引数で与えられる有機的判断に基づいて流し込むことも出来るため相応のスタイルになること。
        /// 0ではElement:偶数ステップの保存。CalMdl:状態変数更新と状態変数の偶数ステップの値を次ステップ計算移行に保持。
        /// 1ではCalMdl：初期点の値を民座亜に引き継ぐ流し込みのみ行う。
        /// </param>
        /// 
        public virtual void Memorize(McDefine.ElementMemoryLevel bMemLvl)
        {
            // Only the level cast from 1 asks the model to memorize. Other levels skip the model
            // but still memorize every send port below.
            if (bMemLvl == (McDefine.ElementMemoryLevel)1)
            {
                try
                {
                    // A model exception is logged but not recorded in any error info, and it does
                    // not stop the send ports from memorizing.
                    m_csCalModel.Memorize();
                }
                catch (System.Exception e)
                {
                    string sAddInf = BelvolorImplResources.STATEMENT_MEMORIZE + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::Memorize", sAddInf);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                    GetID(),
                                    McLog.SYSTEM,
                                    " Memorize Exception Catch",
                                    BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                }
            }
            // Send ports are always memorized whatever the level. Receive ports are not touched.
            int nCnt = m_csSendPortList.Count;
            for (int i = 0; i < nCnt; i++)
            {
                m_csSendPortList[i].Memorize();
            }
        }
        /// <summary>
        /// Elementのフォールトトレラント計算の為の情報を返す
        /// </summary>
        /// <param name="bMemLvl">同期誤差補正計算でのメモリレベル
        /// 
        /// ここでは、引数で与えられる有機的判断に基づいた情報を返すため相応のスタイルになっていること。
        /// 0ではElement:偶数ステップの保存。CalMdl:状態変数更新と状態変数の偶数ステップの値を次ステップ計算移行に保持。
        /// 1ではCalMdl：初期点の値を Elementに戻す。
        /// </param>
        public virtual void Remember(McDefine.ElementMemoryLevel bMemLvl)
        {
            // This mirrors Memorize: the model is asked only at the level cast from 1, and the
            // send ports are handled in every case.
            if (bMemLvl == (McDefine.ElementMemoryLevel)1)
            {
                try
                {
                    m_csCalModel.Remember();
                }
                catch (System.Exception e)
                {
                    string sAddInf = BelvolorImplResources.STATEMENT_REMEMBER + BelvolorImplResources.STATEMENT_CATCH_EXCEPTION + BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message;
                    HySLog.LogOut(HySLog.ONLINE, "McCmnElement::Remember", sAddInf);
                    McLog.DebugOut(m_csCalModel.GetSimulationTime(),
                                    GetID(),
                                    McLog.SYSTEM,
                                    " Remember Exception Catch",
                                    BelvolorImplResources.STATEMENT_IN_CLASS + "(" + m_csCalModel.ToString() + ") :: " + e.Message);
                }
            }
            // Every send port restores its memorized state whatever the level, matching the
            // unconditional loop in Memorize.
            int nCnt = m_csSendPortList.Count;
            for (int i = 0; i < nCnt; i++)
            {
                m_csSendPortList[i].Remember();
            }
        }

        /// <summary>
        /// 所属プロジェクトのID
        /// </summary>
        /// <param name="sOwnerProjectID">プロジェクトID</param>
        public virtual void SetOwnerProjectID(string sOwnerProjectID)
        {
            // This becomes the key for finding this project's shared error info in every error
            // path above.
            m_sOwnerProjectID = sOwnerProjectID;
        }

        /// <summary>
        /// 所属プロジェクトのID
        /// </summary>
        /// <returns>プロジェクトID</returns>
        public virtual string GetOwnerProjectID()
        {
            return m_sOwnerProjectID;
        }

        /// <summary>
        /// 収束計算前の前計算を行うためのメソッド
        /// </summary>
        /// <param name="dErrorVal">収束計算の収束誤差</param>
        /// <returns>成功=0</returns>
        public virtual long InitialDataFusionForConvergentCalculation(double dErrorVal)
        {
            // Pass-through with no null check and no exception handling, so a model must be set
            // and model exceptions reach the caller.
            return m_csCalModel.InitialDataFusionForConvergentCalculation(dErrorVal);
        }
    }
}
