/*
 * Runs a set of simulation projects as one group, keyed by the shared management data in
 * m_csSTGMngData, and moves every project through simulator creation, model construction,
 * initialization, start, stop and completion. EventCallback is the single entry point: viewer
 * commands and simulator notices arrive as events and are routed to the STG methods. These methods
 * update each project's control info, check with IsAllCalStatus whether every project has reached
 * the same status, and then ask the viewer to redraw the control window. In synchronous mode the
 * class itself chains the steps for all projects. In asynchronous mode it only marks projects
 * ready and leaves timing to the subclass through CalculationTimerOut and SetSTGCalCompleteState.
 * m_csCmndSTGStartFlg holds the last group command, and a watchdog thread started in Initialize
 * polls m_csTimerTable so that scheduled runs fire.
 */
using System;
using System.Threading;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase.Properties;


namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase
{
    //--------------------------------------------------
    // STGシステムビジプロ
    //--------------------------------------------------
    public abstract class McSTGSysBusiProcedureBase : McBusiProcedure
    {
        // STG演算管理用データ
        protected McSTGSysManageData m_csSTGMngData = null;

        // STG演算管理用ステータス
        protected McSTGSysCtlInfo m_csSTGStatus = new McSTGSysCtlInfo();

        // シミュレーション時Timer用DataHashTable
        protected HySDataHashTable m_csTimerTable = new HySDataHashTable();
        // STGシミュレーション用Timer ID
        private static readonly HySID STGSysTimerID = new HySID("__STGSysTimerID__");
        // 現在時刻
        protected HySTime m_csNowTime = HySCalendar.CreateNowTime();

        // 現在コマンドSTG演算実行フラグ
        protected long m_csCmndSTGStartFlg = McSTGSysCtlInfo.DEFAULT_STATE;

        // モデル編集作業管理
        protected HySDataHashTable m_csMdlEditWorkMng = new HySDataHashTable();
        // 保存されたモデルの格納場所
        protected HySDataHashTable m_csSavedFilePathTbl = new HySDataHashTable();

        // STG計算モード
        protected McSTGSysManageData.STGCalMode m_eSTGCalMode = McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL;

        //------------------------------
        // 実行プロト
        //------------------------------
        protected abstract bool StartBusiProc(HySEventObject csHySEvent);
        /// <summary>
        /// Called by CmndCalPrjTimeOut when EnableNextSTGCalculation finds a project that is not
        /// ready; receives the time the run was scheduled for.
        /// </summary>
        protected abstract bool CannotCalStart(HySTime csSetTime);
        /// <summary>
        /// Called by CmndCalPrjTimeOut in asynchronous mode in place of issuing initialize
        /// commands, so the subclass decides how that run proceeds.
        /// </summary>
        protected abstract void CalculationTimerOut();

        /// <summary>
        /// Called only while a start command is pending (flag CALCULATION_STATE), after the model
        /// construction status in the project's simulation info has been set to CONSTRUCTED or
        /// NOT_CONSTRUCTED.
        /// </summary>
        protected abstract bool NoticeModelConstruction(HySID csPrjID, HySSimulationDataContainer csDtCnt);
        /// <summary>
        /// Called for every initialize notice; the feedback argument is null when the container
        /// holds no McSTGSysFeedbackDataBase under the feedback key.
        /// </summary>
        protected abstract bool NoticeCalInitialize(HySID csPrjID, McSTGSysFeedbackDataBase csFeedBackData, HySSimulationDataContainer csDtCnt);

        /// <summary>
        /// Its return value becomes the result of NoticeSTGCalCompletet; an exception thrown here
        /// is logged and does not stop the group status from being checked.
        /// </summary>
        protected abstract bool NoticeCalComplete(HySID csPrjID, McSTGSysFeedbackDataBase csFeedBackData, HySSimulationDataContainer csDtCnt);
        /// <summary>
        /// Group-level completion hook, reached from NoticeSTGCalCompletet in synchronous mode and
        /// from SetSTGCalCompleteState in asynchronous mode.
        /// </summary>
        protected abstract bool NoticeSTGCalComplete();

        /// <summary>
        /// Handles the help request event; its return value is passed back from EventCallback.
        /// </summary>
        protected abstract bool DispSysHelp();





        //------------------------------
        // Publicメンバ
        //------------------------------
        //####################################################################################################
        // OVERRIDE:AP共通
        //--------------------------------------------------
        // OVERRIDE:初期実行
        //--------------------------------------------------
        public override bool Initialize()
        {
            // The watchdog loop exits as soon as it reads m_bWorkFlg as false, so it keeps polling
            // only while that inherited flag is true.
            base.Initialize();
            WatchDogThreadStart();  // 実行時スレッド開始
            return true;
        }

        //--------------------------------------------------
        // OVERRIDE:Terminate
        //--------------------------------------------------
        public override bool Terminate()
        {
            // Nothing here stops the watchdog thread directly; its loop ends only when it next
            // finds m_bWorkFlg false.
            base.Terminate();
            return true;
        }

        //--------------------------------------------------
        // OVERRIDE:EventCallback
        //--------------------------------------------------
        public override bool EventCallback(HySSysEvent csEvent)
        {
            // Starts as true, so event numbers that are matched but need no action (such as
            // NOTICE_DISPLY_OK) report success.
            bool bRt = true;

            // The whole dispatch sits in one try block: any exception, including a failed cast of
            // the incoming event or its data, is logged and reported as false.
            try
            {
                // イベント種別を取る
                HySEventObject csHySEvent = (HySEventObject)csEvent;
                // StgEventNoを取る
                long lEventNo = csHySEvent.GetEventNo();
                // 副イベントNo
                long lSubEevenNo = csHySEvent.GetSubEventNo();
                // イベント送信プログラム種別取る
                HySKind csToSimKind = csHySEvent.GetToSimKind();
                // 供給ID取得
                HySID csPrjID = csHySEvent.GetSuppID();
                // コマンドイベントからはデータ参照
                HySDataRoot csData = csHySEvent.GetData();
                // Only the library-list branch uses the sub data, which it forwards to the library
                // selection screen.
                HySDataRoot csSubData = csHySEvent.GetSubData();

                

                // When the main viewer reports that it has finished starting, the library list is
                // queried; the database reply comes back through the next branch.
                if (lEventNo == HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE)
                {
                    bRt = NoticeQueryLibraryReqest(csHySEvent);
                }


                // ライブラリ一覧をDBで照会の結果
                else if ((lEventNo == HySEventObject.NOTICE_DB_OK) || (lEventNo == HySEventObject.NOTICE_DB_NG))
                {
                    // OK and NG database replies take the same path, but only replies to the
                    // library-list query go on. That path creates the STG data, shows the library
                    // screen, clears old intermediate files and starts the subclass.
                    if (lSubEevenNo == McDefine.QUERY_LIBRARY_LIST)
                    {
                        // Passing null data makes STGCreateData build a new, empty
                        // McSTGSysManageData, so m_csSTGMngData exists before StartBusiProc runs
                        // below.
                        HySEventObject csEvent1 = new HySEventObject(HySSysEvent.OBJID_VIEWER, McSTGSysDefine.EVNO_CREATE_STGSET_DATA);
                        csEvent1.SetToSimKind(m_csSimKindID);
                        csEvent1.SetData(null);
                        bRt = STGCreateData(csEvent1);

                        // コントロールライブラリ選択画面を表示する
                        csEvent1 = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, new HySID(McDefine.LIBRARYSCREEN_ID));
                        csEvent1.SetToSimKind(m_csSimKindID);
                        csEvent1.SetData(McDefine.HYM_LIBRARYCTL_SCREEN);
                        csEvent1.SetSubData(csSubData);
                        // Shows the library selection screen, passing on the sub data that came
                        // with the database reply.
                        PutEvent(csEvent1);

                        // 各プロジェクト計算中間データフォルダデリート
                        try
                        {
                            // Intermediate data files from earlier runs are removed from the
                            // history folder; any failure is swallowed so that startup continues.
                            String sHistoryFolder;
                            sHistoryFolder = HySEnvInf.GetHomeDirectory().ToString() +
                                HySEnvInf.GetEnvInf(new HySString("MCMODEL_HISTORY_FOLDER")).ToString();
                            HySFile csFile = new HySFile(sHistoryFolder);
                            csFile.AllFileDelleteInDirectory(new HySString("*.rpstdat"));
                            csFile.AllFileDelleteInDirectory(new HySString("*.rpsidat")); 
                        }
                        catch { }

                        // The calculation mode is read only after StartBusiProc returns, so a mode
                        // set by the subclass there is the one kept in m_eSTGCalMode and later
                        // applied to loaded files.
                        StartBusiProc(csHySEvent);
                        m_eSTGCalMode = m_csSTGMngData.GetSTGCalMode();
                    }
                }
                else if (lEventNo == HySEventObject.NOTICE_DISPLY_OK)
                {

                }
                // STG設定コマンド入力完了→各プロジェクト用にシミュレータを生成する
                else if (lEventNo == McSTGSysDefine.EVNO_SET_STG_COMPLETE)
                {
                    // Clears any pending group command before simulators are created or reused for
                    // the projects.
                    m_csCmndSTGStartFlg = McSTGSysCtlInfo.DEFAULT_STATE;
                    bRt = STGCreateSimulator(csHySEvent);
                }
                // シミュレータ生成コマンド（ビジプロ→シミュレータ）
                else if (lEventNo == HySEventObject.CMND_NEW_SIMULATOR_CREATE)
                {
                    // The create command is passed to the base only for known projects whose
                    // status is below MODEL_EXIST_STATE. Unknown projects, and those that already
                    // have a model, are dropped; this relies on the numeric order of the status
                    // constants.
                    McSTGSysCtlInfo csCtlInfo = m_csSTGMngData.GetCtlInfo(csPrjID);
                    if (csCtlInfo != null)
                    {
                        if (csCtlInfo.GetCalStatus() < McSTGSysCtlInfo.MODEL_EXIST_STATE)
                        {
                            base.EventCallback(csEvent);
                        }
                    }
                }
                // シミュレータ生成成功通知
                else if (lEventNo == HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS)
                {
                    // Local bookkeeping (data container, feedback data, statuses) is done before
                    // the base handles the same notice.
                    bRt = NoticeSimulatorCreation(csHySEvent);
                    base.EventCallback(csEvent);
                }
                // シミュレータ生成失敗通知
                else if (lEventNo == HySEventObject.NOTICE_SIMULATOR_CREATE_FAIL)
                {
                    // A creation failure is relayed to the viewer as a model construction NG for
                    // that project; no status changes here.
                    HySEventObject obj = new HySEventObject(HySSysEvent.OBJID_VIEWER, McSTGSysDefine.EVNO_NOTICE_NG_STG_MODELCONSTRUCTION);
                    obj.SetToSimKind(m_csSimKindID);
                    obj.SetSuppID(csPrjID);
                    PutEvent(obj);
                }
                // モデル作成OK通知
                else if (lEventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
                {
                    // The OK notice is handled locally and then by the base. The NG notice below
                    // is handled only locally, and NoticeModelConstruction forwards it to the base
                    // when no start is pending.
                    bRt = NoticeModelConstruction(csHySEvent);
                    base.EventCallback(csEvent);
                }
                // モデル作成NG通知
                else if (lEventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION)
                {
                    bRt = NoticeModelConstruction(csHySEvent);
                }
                // コントロールウィンドウ：演算開始
                else if (lEventNo == McSTGSysDefine.EVNO_CMND_STG_CAL_START)
                {
                    bRt = STGCalStart();
                }
                // コントロールウィンドウ：演算停止
                else if (lEventNo == McSTGSysDefine.EVNO_CMND_STG_CAL_STOP)
                {
                    bRt = STGCalStop();
                }
                // コントロールウィンドウ：初期化
                else if (lEventNo == McSTGSysDefine.EVNO_CMND_STG_CAL_RESET)
                {
                    bRt = STGCalReset();
                }
                // 初期化通知
                else if (lEventNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION)
                {
                    bRt = NoticeSTGCalInitialize(csHySEvent);
                }
                // 演算開始通知
                else if (lEventNo == HySEventObject.NOTICE_START_SIMULATION)
                {
                    bRt = NoticeSTGCalStart(csHySEvent);
                }
                // 演算開始できない通知
                else if (lEventNo == HySEventObject.NOTICE_CANNOT_START_SIMULATION)
                {
                    // Relays the notice to the viewer under this simulator kind, with the same
                    // project ID.
                    HySEventObject csHySEvent0 = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.NOTICE_CANNOT_START_SIMULATION);
                    csHySEvent0.SetToSimKind(m_csSimKindID);
                    csHySEvent0.SetSuppID(csPrjID);
                    PutEvent(csHySEvent0);
                }
                // 演算終了
                else if (lEventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION)
                {
                    bRt = NoticeSTGCalCompletet(csHySEvent);
                }
                // 演算中止通知
                else if (lEventNo == HySEventObject.NOTICE_STOP_SIMULATION)
                {
                    bRt = NoticeSTGStopCalculation(csHySEvent);
                }
                // 演算状況
                else if (lEventNo == HySEventObject.NOTICE_REPORT_SIMU_PROGRESS)
                {
                    bRt = NoticeCalProgress(csHySEvent);
                }
                // ヘルプ要求
                else if (lEventNo == McSTGSysDefine.EVNO_CMND_DISP_HELP)
                {
                    bRt = DispSysHelp();
                }
                // モデル作成ビジプロコマンド
                else if (lEventNo == HySEventObject.CMND_MODEL_CONSTRUCTION)
                {
                    // (1) 作業管理表に格納
                    m_csMdlEditWorkMng.AddObject(((HySIdentifier)csPrjID).GetString(), csPrjID);
                    // (2) コンテナテーブルに格納
                    m_csDataContainerTbl.AddObject(GetSimKind().GetString() + ((HySIdentifier)csPrjID).GetString(), m_csSTGMngData.GetDataContainer(csPrjID));
                    // (3) チェック入る前の部分を実行
                    CmndModelConstruction(csPrjID);
                }
                // STG保存データロード
                else if (lEventNo == McSTGSysDefine.EVNO_OPEN_STG)
                {
                    bRt = LoadSTGData(csHySEvent);
                }
                // STG保存データ指定場所に新規セーブ
                else if (lEventNo == McSTGSysDefine.EVNO_NEW_SAVE_STG)
                {
                    bRt = NewSaveSTGData(csHySEvent);
                }
                // STG保存データ保存
                else if (lEventNo == McSTGSysDefine.EVNO_SAVE_STG)
                {
                    bRt = SaveSTGData(csHySEvent);
                }
                else
                {
                    // Event numbers not handled above go to the base class, and its result is
                    // returned.
                    bRt = base.EventCallback(csEvent);
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.EventCallback",
                    BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                bRt = false;
            }

            return bRt;
        }

        #region seve and read ###############
        //##############################################################
        //# bool SaveSTGData(HySEvent)
        //-------------------------------------------------------------
        //! STG計算管理データ保存
        //--------------------------------------------------------------
        protected virtual bool SaveSTGData(HySEventObject csHySEvent)
        {
            // Returns true when the sub data is not management data, and when no project has
            // control info, because nothing is attempted in those cases.
            bool bRt = true;

            HySString csData = null;
            // Keys are read from the management data carried in the event, but control info is
            // looked up in m_csSTGMngData.
            McSTGSysManageData csMngData = csHySEvent.GetSubData() as McSTGSysManageData;
            if (csMngData != null)
            {
                HySDataLinkedList csKeyList = csMngData.GetKeyList();
                if (csKeyList != null)
                {
                    long lKeyNum = csKeyList.GetCount();
                    // The loop ends at the first project that has control info; that project's
                    // saved path alone decides between asking for a new file and overwriting.
                    for (long i = 0; i < lKeyNum; i++)
                    {
                        HySString csKey = csKeyList.GetData(i) as HySString;
                        HySID csPrjID = new HySID(csKey);
                        McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                        if (csStgStatus != null)
                        {
                            // Resetting to BEFOR_CREATE means the saved data holds no running
                            // state, and the next EVNO_SET_STG_COMPLETE will create fresh
                            // simulators.
                            csStgStatus.SetCalStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                            csStgStatus.SetCtlStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                            // The project group name is the key under which NewSaveSTGData and
                            // LoadSTGData record file paths.
                            csData = csStgStatus.GetProjectGrName();

                            // ★ケース1：指定場所にセーブ(新規ファイル)↓
                            if (m_csSavedFilePathTbl[csData] == null)
                            {
                                // No path is recorded for this group, so the same event object is
                                // renumbered and sent to the viewer, which asks for a save
                                // location; its sub data travels with it.
                                csHySEvent.SetEventNo(McSTGSysDefine.EVNO_NEW_SAVE_STG);
                                csHySEvent.SetTo(HySSysEvent.OBJID_VIEWER);
                                bRt = PutEvent(csHySEvent);
                                break;
                            }
                            // ★ケース2：指定場所にセーブ(上書き)↓
                            else
                            {
                                // A path was recorded by an earlier save or load, so the data is
                                // written straight to that file.
                                HySString csFilePath = (HySString)m_csSavedFilePathTbl[csData];
                                csHySEvent.SetData(csFilePath);
                                bRt = NewSaveSTGData(csHySEvent);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // とりあえず新規保存
                    csHySEvent.SetEventNo(McSTGSysDefine.EVNO_NEW_SAVE_STG);
                    // Management data without a key list is always handled as a new save through
                    // the viewer.
                    csHySEvent.SetTo(HySSysEvent.OBJID_VIEWER);
                    bRt = PutEvent(csHySEvent);
                }
            }
            return bRt;
        }

        //##############################################################
        //# protected virtual bool NewSaveSTGData(HySEvent)
        //-------------------------------------------------------------
        //! STGデータを指定した保存先に新規保存
        //-------------------------------------------------------------
        protected virtual bool NewSaveSTGData(HySEventObject csHySEvent)
        {
            // openするファイル名をとる
            bool bRt = true;

            // The file path comes as a HySString; with any other data nothing is written and true
            // is returned.
            HySString csData = csHySEvent.GetData() as HySString;
            if (csData != null)
            {
                HySFile csFile = new HySFile(csData);
                try
                {
                    // ファイルをOpenしてwriteする
                    HySFile.OPEN_MODE enOM = HySFile.OPEN_MODE.CREATE;
                    HySFile.READ_WRITE_MODE enROM = HySFile.READ_WRITE_MODE.WRITE;
                    // With NOT_MK_DIR the target directory must already exist for Open to succeed.
                    HySFile.DIRECTORY_MODE enDirM = HySFile.DIRECTORY_MODE.NOT_MK_DIR;

                    // Open must return 0 for the write to happen; any other value skips writing
                    // and leaves the result at true.
                    if (csFile.Open(enOM, enROM, enDirM) == 0)
                    {
                        // The whole m_csSTGMngData is written, not the event's sub data; the file
                        // is closed before the write result is checked.
                        bool writeOk = csFile.DataWrite(m_csSTGMngData);
                        csFile.Close();

                        if (writeOk)
                        {
                            // After a successful write every project is reset to BEFOR_CREATE and
                            // mapped, by group name, to this path, so a later SaveSTGData
                            // overwrites the same file.
                            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                            if (csKeyList != null)
                            {
                                long lKeyNum = csKeyList.GetCount();
                                for (long i = 0; i < lKeyNum; i++)
                                {
                                    HySString csKey = csKeyList.GetData(i) as HySString;
                                    HySID csPrjID = new HySID(csKey);
                                    McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                                    if (csStgStatus != null)
                                    {
                                        csStgStatus.SetCalStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                                        csStgStatus.SetCtlStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                                        m_csSavedFilePathTbl.AddObject(csStgStatus.GetProjectGrName(), csData);
                                    }
                                }
                            }

                            // Asks the line-graph viewer to save its display info, passing the
                            // project file path as sub data; LoadSTGData later looks for a graph
                            // info file derived from that same path.
                            HySEventObject csHySEventToViewer = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT);
                            csHySEventToViewer.SetSubEventNo(HySEvGrphDefine.CMND_DISPINFO_SAVE);
                            csHySEventToViewer.SetToSimKind(HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND);
                            csHySEventToViewer.SetSuppID(new HySID(HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN.ToString()));
                            csHySEventToViewer.SetData(HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN);
                            csHySEventToViewer.SetSubData(csData);
                            PutEvent(csHySEventToViewer);
                            Thread.Sleep(100);
                        }
                        else
                        {
                            bRt = false;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.SaveSTGData", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                    bRt = false;
                }
            }
            return bRt;
        }


        //##############################################################
        //# virtual LoadSTGData(HySEvent)
        //--------------------------------------------------------------
        //! STGデータをファイルからロード
        //--------------------------------------------------------------
        protected virtual bool LoadSTGData(HySEventObject csHySEvent)
        {
            bool bRt = true;
            // openするファイル名をとる
            HySString csData = csHySEvent.GetData() as HySString;
            // Without a HySString path nothing is loaded and true is returned.
            if (csData != null)
            {
                HySFile csFile = new HySFile(csData);
                try
                {
                    HySFile.OPEN_MODE enOM = HySFile.OPEN_MODE.OPEN;
                    HySFile.READ_WRITE_MODE enROM = HySFile.READ_WRITE_MODE.READ;
                    HySFile.DIRECTORY_MODE enDirM = HySFile.DIRECTORY_MODE.NOT_MK_DIR;

                    if (csFile.Open(enOM, enROM, enDirM) == 0)
                    {
                        // A file holding another type makes this cast throw; the catch below logs
                        // it and the method still returns true.
                        McSTGSysManageData csManageData = (McSTGSysManageData)csFile.DataRead();

                        csFile.Close();

                        if (csManageData != null)
                        {
                            // The loaded data takes the mode that is active now (m_eSTGCalMode),
                            // so a file saved in another mode runs in the current one.
                            csManageData.SetSTGCalMode(m_eSTGCalMode);
                            // Replaces the management data as a whole; control info, containers
                            // and key list all come from the file from now on.
                            m_csSTGMngData = csManageData;

                            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                            if (csKeyList != null)
                            {

                                long lKeyNum = csKeyList.GetCount();
                                for (long i = 0; i < lKeyNum; i++)
                                {
                                    HySString csKey = csKeyList.GetData(i) as HySString;
                                    HySID csPrjID = new HySID(csKey);
                                    McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                                    if (csStgStatus != null)
                                    {
                                        // All loaded projects start as BEFOR_CREATE, so the next
                                        // EVNO_SET_STG_COMPLETE creates a simulator for each one;
                                        // the path is recorded so a later save can overwrite the
                                        // file.
                                        csStgStatus.SetCalStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                                        csStgStatus.SetCtlStatus(McSTGSysCtlInfo.BEFOR_CREATE);
                                        m_csSavedFilePathTbl.AddObject(csStgStatus.GetProjectGrName(), csData);
                                    }
                                }
                            }



                            // viewerにコントロールウィンドウ描画
                            csHySEvent.SetEventNo(HySEventObject.CMND_DISP_SCREEN);
                            // The incoming event is reused, so its data (the file path) stays
                            // attached while it becomes a screen display command carrying the
                            // loaded data.
                            csHySEvent.SetSubEventNo(McSTGSysDefine.EVNO_NOTICE_OPEN_STG);      // コントロールウィンドウ更新用のイベントを付加
                            csHySEvent.SetSubData(m_csSTGMngData);
                            csHySEvent.SetTo(HySSysEvent.OBJID_VIEWER);
                            PutEvent(csHySEvent);

                            //-----------------------------------------------------------------------------
                            // 監視テーブルがあれば読み込む
                            String projectFileNameWithOutEx = System.IO.Path.GetFileNameWithoutExtension(csData.ToString());
                            System.IO.DirectoryInfo projectDir = System.IO.Directory.GetParent(csData.ToString());
                            // For a project file C:\work\a.stg the graph info file looked for is
                            // C:\work\a._GraphSaveInfo.obj, copied to
                            // <home>\temp\._GraphSaveInfo.obj.
                            String monitoringTableFilePath = projectDir.ToString()+"\\"
                                + projectFileNameWithOutEx + "._GraphSaveInfo.obj";
                            String monitoringTableFilePath_To = HySEnvInf.GetHomeDirectory().ToString() 
                                + "\\temp\\._GraphSaveInfo.obj";
                            // When no graph info file exists beside the project file, the graph
                            // display is simply not restored.
                            if (System.IO.File.Exists(monitoringTableFilePath))
                            {
                                // The copy overwrites any earlier file at the temp location, then
                                // the graph viewer is told to restore from it.
                                System.IO.File.Copy(monitoringTableFilePath, monitoringTableFilePath_To, true);
                                Thread.Sleep(333);
                                HySEventObject csEvent = new HySEventObject( HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT);
                                csEvent.SetSubEventNo( HySEvGrphDefine.CMND_DISPINFO_RESTORE );
                                csEvent.SetToSimKind(HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND );
                                csEvent.SetSuppID(new HySID( HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN.ToString()));
                                csEvent.SetData(HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN);
                                PutEvent(csEvent);
                            }
                        }
                        else
                        {
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Errors while reading or copying are logged; the method still returns true.
                    HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.LoadSTGData", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                }
            }
            return bRt;
        }
        #endregion  seve and read ###############

        //# bool STGCreateData(HySEvent)
        //# 
        //# STG演算用の各種設定終了→データ作成イベント→生成したデータをイベントに提供
        protected virtual bool STGCreateData(HySEventObject csHySEvent)
        {
            bool bRt = true;

            // DATA構成用イベントにSTG用構造情報を送信してもらう
            HySString csData = csHySEvent.GetData() as HySString;
            // A HySString in the data leaves m_csSTGMngData as it is (possibly null); otherwise
            // new empty management data with a blank name replaces it.
            if (csData != null)
            {
            }
            else
            {
                m_csSTGMngData = new McSTGSysManageData(GetSimKind(), new HySString(""));
            }
            csHySEvent.SetSubData(m_csSTGMngData);

            // ビューアにコントロールウィンドウ描画
            csHySEvent.SetTo(HySSysEvent.OBJID_VIEWER);
            // The event keeps its own event number (EVNO_CREATE_STGSET_DATA when called from
            // EventCallback) and carries the management data to the viewer for the control window.
            PutEvent(csHySEvent);

            return bRt;
        }


        //## •  複数のプロジェクトの演算を行うことを視野に入れた制御手法

        //# 
        //# bool STGCreateSimulator(HySEvent)
        //# 
        //# シミュレータ生成ビジプロコマンドの発信
        protected virtual bool STGCreateSimulator(HySEventObject csEventObj)
        {
            bool bRt = true;

            // 取得した演算用Keyを使用して各プロジェクト用のシミュレータを作成
            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
            long lKeyNum = csKeyList.GetCount();
            for (long i = 0; i < lKeyNum; i++)
            {
                HySString csKey = csKeyList.GetData(i) as HySString;

                HySID csPrjID = new HySID(csKey);
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    // Projects still at BEFOR_CREATE get a create-simulator command with their
                    // data container. Projects that already have a simulator skip creation.
                    if (csStgStatus.GetCalStatus() == McSTGSysCtlInfo.BEFOR_CREATE)
                    {
                        HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_NEW_SIMULATOR_CREATE);
                        csHySEvent.SetToSimKind(GetSimKind());
                        csHySEvent.SetSuppID(csPrjID);
                        csHySEvent.SetData(m_csSTGMngData.GetDataContainer(csPrjID));
                        PutEvent(csHySEvent);

                        // The key joins the simulator kind string and the project ID string; for
                        // kind "K" and project "P1" the key is "KP1".
                        m_csDataContainerTbl.AddObject(GetSimKind().GetString() + ((HySIdentifier)csPrjID).GetString(), m_csSTGMngData.GetDataContainer(csPrjID));
                    }
                    else
                    {
                        // 同期モードの場合はモデル作成から行う
                        if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                        {
                            // In synchronous mode an existing simulator goes straight on to model
                            // construction; the group status then advances in
                            // NoticeModelConstruction.
                            CmndModelConstruction(csPrjID);
                        }
                        else
                        {
                            // In asynchronous mode an existing simulator counts as ready at once;
                            // the model-ready notice is sent only when every project's control
                            // status is MODEL_EXIST_STATE.
                            csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
                            csStgStatus.SetCtlStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);

                            // 生成すべきシミュレータがなくなったらSTG全体のステータスを更新する
                            if (IsAllCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE))
                            {
                                m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);

                                // コントロールウィンドウを書き直させる
                                RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION);
                            }
                            else
                            {
                                // コントロールウィンドウを書き直させる
                                RedrawCtlScreen(McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN);
                            }
                        }
                    }
                }
            }

            // Resetting the flag here leaves no start command pending while the new simulators
            // report back.
            m_csCmndSTGStartFlg = McSTGSysCtlInfo.DEFAULT_STATE;

            return bRt;
        }


        //# NoticeSimulatorCreation(HySEvent)
        //# シミュレータ生成成功通知 受）各シミュレータ
        protected virtual bool NoticeSimulatorCreation(HySEventObject csEventObj)
        {
            bool bRt = true;
            // 送られてくるのは演算用Key
            HySSimulationDataContainer csDtCnt = (HySSimulationDataContainer)csEventObj.GetData();
            HySID csPrjID = csDtCnt.GetID();
            // DataContainerマネージャーテーブルに該当データコンテナの参照を加える
            // ※次の処理(モデル作成コマンドイベント処理)以降で参照するため。
            AddToDataContainerTbl(csDtCnt);

            // One feedback object from the subclass factory is stored both in the container and in
            // HySCommonInfoHash under the project ID string, so changes made through either one
            // are seen through the other.
            McSTGSysFeedbackDataBase csFeedbackData = CreateFeedbackData();
            //参照を渡して書き換えしてもらえるように
            csDtCnt.SetData(McSTGSysDefine.DATA_KEY_FEEDBACK_DATA, csFeedbackData);

            //書き換え兼保存兼ハンドリング用
            HySCommonInfoHash.SetCorrespondData(McSTGSysDefine.TABLE_KEY_FEEDBACK_DATA, csPrjID.ToString(), csFeedbackData);


            // The sub data is cast directly, so it must be null or a HySString; it is recorded as
            // the project's file path.
            HySString csFilePath = (HySString)csEventObj.GetSubData();
            m_csFilePathTbl.AddObject(csPrjID.GetString(), csFilePath);

            // 演算用Keyを使用して演算ステータスを更新
            McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
            if (csStgStatus != null)
            {
                // Both statuses advance to MODEL_EXIST_STATE, which later lets
                // CMND_NEW_SIMULATOR_CREATE for this project be dropped in EventCallback.
                csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
                csStgStatus.SetCtlStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
            }
            // The container returned by the simulator replaces the one held in the management data
            // for this project.
            m_csSTGMngData.SetDataContainer(csPrjID, csDtCnt);



            // Synchronous mode chains straight into model construction for this project;
            // asynchronous mode only updates the group status and redraws.
            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
            {
                // モデル作成コマンドからスタートさせる
                CmndModelConstruction(csPrjID);
            }
            else
            {
                // シミュレータ生成終了したら STG全体のステータスを更新する
                if (IsAllCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE))
                {
                    m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);

                    // コントロールウィンドウを書き直させる
                    RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION);
                }
                else
                {
                    // コントロールウィンドウを書き直させる
                    RedrawCtlScreen(McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN);
                }
            }

            return bRt;
        }


        //# モデル作成 受）応答
        //# 
        //# 演算開始指令中の場合は、モデル作成結果をシミュレーション情報に設定して継承先へ通知する
        protected virtual bool NoticeModelConstruction(HySEventObject csEventObj)
        {
            bool bRt = true;

            HySID csPrjID = csEventObj.GetSuppID();
            HySString csFilePath = csEventObj.GetSubData() as HySString;

            McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
            if (csStgStatus != null)
            {
                // Only an OK notice advances the calculation status; an NG notice leaves it
                // unchanged.
                if (csEventObj.GetEventNo() == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
                {
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE);
                }
                // The control status, which IsAllCalStatus checks, advances only when no start
                // command is pending. During a start run it keeps its earlier value.
                if (m_csCmndSTGStartFlg != McSTGSysCtlInfo.CALCULATION_STATE)
                {
                    if (csEventObj.GetEventNo() == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
                    {
                        csStgStatus.SetCtlStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE);
                    }
                }
            }

            // 演算開始指令
            if (m_csCmndSTGStartFlg == McSTGSysCtlInfo.CALCULATION_STATE)
            {
                // During a start run the container must hold McSimulationStatus under the
                // simulation info key; without it the cast or the call throws and EventCallback
                // logs the error.
                HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);

                McSimulationStatus csSimuInfo = (McSimulationStatus)csDtCnt.GetData(McDefine.HYM_DATA_SIMULATION_INFO);

                if (csEventObj.GetEventNo() == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
                {
                    csSimuInfo.SetModelConStatus(McSimulationStatus.ModelConstructionStatus.CONSTRUCTED);
                }
                else if (csEventObj.GetEventNo() == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION)
                {
                    csSimuInfo.SetModelConStatus(McSimulationStatus.ModelConstructionStatus.NOT_CONSTRUCTED);
                }

                NoticeModelConstruction(csPrjID, csDtCnt);       // 継承先で処理記述
            }
            else if (csEventObj.GetEventNo() != HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION)
            {
                // Outside a start run an NG notice is also passed to the base; OK notices reach
                // the base from EventCallback.
                base.EventCallback(csEventObj);
            }


           
            // In synchronous mode nothing is redrawn until every control status is
            // MODEL_CONSTRUCTION_STATE. Then the group status advances, the viewer is notified,
            // and the start flag becomes INITIAL_STATE.
            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
            {
                if (IsAllCalStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE))
                {
                    m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE);
                    RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION);
                    m_csCmndSTGStartFlg = McSTGSysCtlInfo.INITIAL_STATE;
                }
                else
                {
                }
            }
            else
            {
                // In asynchronous mode every notice just redraws the control window.
                RedrawCtlScreen(McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN);
            }

            return bRt;
        }


        //# 演算開始 
        protected virtual bool STGCalStart()
        {
            // Set before anything else, so the initialize notices that follow know they belong to
            // a start run and go on to issue start commands.
            m_csCmndSTGStartFlg = McSTGSysCtlInfo.CALCULATION_STATE;
            // Repeat runs only arm the timer for the STG start time; the watchdog later calls
            // CmndCalPrjTimeOut. A single run is tried at once with the calculation start time.
            if (m_csSTGMngData.GetSTGCalType() == McSTGSysManageData.STGCalType.Repeat)
            {
                // タイマをセットする
                HySTime csSetTime = m_csSTGMngData.GetSTGCalStartTime();
                SetTimer(STGSysTimerID, csSetTime);
            }
            else
            {
                HySTime csSetTime = m_csSTGMngData.GetCalStartTime();
                CmndCalPrjTimeOut(csSetTime);
            }

            // The start notice is sent even when CmndCalPrjTimeOut found a project not ready.
            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_START);

            return true;
        }


        //# 演算中止
        protected virtual bool STGCalStop()
        {
            m_csCmndSTGStartFlg = McSTGSysCtlInfo.STOP_STATE;
            //演算中止
            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
            long lKeyNum = csKeyList.GetCount();
            for (long i = 0; i < lKeyNum; i++)
            {
                HySString csKey = csKeyList.GetData(i) as HySString;
                HySID csPrjID = new HySID(csKey);
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                // Running projects get a stop command and change status when their stop notice
                // arrives; every other project is set to STOP_STATE here.
                if (csStgStatus.GetCalStatus() == McSTGSysCtlInfo.CALCULATION_STATE)
                {
                    CmndCalStop(csPrjID);
                }
                else
                {
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.STOP_STATE);
                    csStgStatus.SetCtlStatus(McSTGSysCtlInfo.STOP_STATE);
                }
            }

            // Timer停止
            ResetTimer(STGSysTimerID);


            // コントロールウィンドウを書き直させる
            if (IsAllCalStatus(McSTGSysCtlInfo.STOP_STATE))
            {
                // If some projects are still running, the stop notice is sent later by
                // NoticeSTGStopCalculation when the last of them reports.
                RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_STOP);
            }


            return true;
        }


        //#初期化
        protected virtual bool STGCalReset()
        {
            // 同期モードでは初期化コマンドを発行する
            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
            {
                // 演算開始フラグ
                m_csCmndSTGStartFlg = McSTGSysCtlInfo.INITIAL_STATE;
                //各プロジェクト初期化
                HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                long lKeyNum = csKeyList.GetCount();
                for (long i = 0; i < lKeyNum; i++)
                {
                    HySString csKey = csKeyList.GetData(i) as HySString;
                    HySID csPrjID = new HySID(csKey);
                    // Each project receives an initialize command whose container times come from
                    // the management data; NoticeSTGCalInitialize then collects the replies.
                    CmndCalInitialize(csPrjID);
                }
            }
            // 非同期モードではフラグの初期化だけを行う
            else
            {
                HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                long lKeyNum = csKeyList.GetCount();
                for (long i = 0; i < lKeyNum; i++)
                {
                    HySString csKey = csKeyList.GetData(i) as HySString;
                    HySID csPrjID = new HySID(csKey);
                    McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                    if (csStgStatus != null)
                    {
                        // Asynchronous mode sends no commands; every project is marked as having a
                        // model and the window is redrawn.
                        csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
                        csStgStatus.SetCtlStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
                    }
                }

                RedrawCtlScreen(McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN);
            }

            // Sent in both modes, so in synchronous mode the viewer gets it before the projects
            // report back; a second one follows from NoticeSTGCalInitialize when all projects have
            // done so.
            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_INITIALIZE);

            return true;
        }


        //# 初期化指令通知
        protected virtual bool NoticeSTGCalInitialize(HySEventObject csEventObj)
        {
            bool bRt = true;

            try
            {
                HySID csPrjID = csEventObj.GetSuppID();
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    // Both statuses move to INITIAL_STATE so IsAllCalStatus below can detect when
                    // the last project is done.
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.INITIAL_STATE);
                    csStgStatus.SetCtlStatus(McSTGSysCtlInfo.INITIAL_STATE);
                    // 進捗状態を初期化
                    csStgStatus.SetCalProgress(0);
                }

                // 各プロジェクトの演算結果データ初期化
                HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
                // The feedback data stored by NoticeSimulatorCreation is handed to the subclass so
                // it can reset its results.
                McSTGSysFeedbackDataBase csFeedBackData = csDtCnt.GetData(McSTGSysDefine.DATA_KEY_FEEDBACK_DATA) as McSTGSysFeedbackDataBase;
                NoticeCalInitialize(csPrjID, csFeedBackData, csDtCnt);

                if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                {
                    // 全プロジェクトの初期化が終了した時にコントロールウィンドウを書き直させる
                    if (IsAllCalStatus(McSTGSysCtlInfo.INITIAL_STATE))
                    {
                        m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.INITIAL_STATE);

                        // INITIAL_STATE (after a reset or finished model construction) only
                        // notifies the viewer. CALCULATION_STATE means this initialize belongs to
                        // a start run: STGCalStart, CmndCalPrjTimeOut, then start commands here
                        // once every project is initialized.
                        if (m_csCmndSTGStartFlg == McSTGSysCtlInfo.INITIAL_STATE)
                        {
                            // 演算開始フラグが初期化状態を示している場合は
                            // 初期化通知専用処理を実行
                            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_INITIALIZE);
                        }
                        else if (m_csCmndSTGStartFlg == McSTGSysCtlInfo.CALCULATION_STATE)
                        {
                            // 同期実行時は各プロジェクトに演算開始コマンドを発行する
                            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                            {
                                HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                                long lKeyNum = csKeyList.GetCount();
                                for (long i = 0; i < lKeyNum; i++)
                                {
                                    HySString csKey = csKeyList.GetData(i) as HySString;
                                    HySID csThisPrjID = new HySID(csKey);
                                    // Start commands go out only after the last project reports
                                    // initialized, so all projects start together.
                                    CmndCalStart(csThisPrjID);
                                }
                            }


                            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_START);
                        }
                    }
                }
                else
                {
                    // In asynchronous mode each initialize notice just redraws; starting is left
                    // to the subclass.
                    RedrawCtlScreen( McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN );
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeSTGCalInitialize", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                bRt = false;
            }
            return bRt;
        }


        //# 演算開始指令通知
        protected virtual bool NoticeSTGCalStart(HySEventObject csEventObj)
        {
            bool bRt = true;

            //演算開始
            HySID csPrjID = csEventObj.GetSuppID();
            try
            {
                HySString csFilePath = csEventObj.GetSubData() as HySString;
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.CALCULATION_STATE);
                    csStgStatus.SetCtlStatus(McSTGSysCtlInfo.CALCULATION_STATE);
                }
                HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
                // 各プロジェクトごと演算開始処理全般
                bRt = NoticeCalStart(csPrjID, csDtCnt);

                if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                {
                    // 全プロジェクトが演算中になったらSTG全体のステータスを書き換え
                    // コントロールウィンドウを書き直させる
                    if (IsAllCalStatus(McSTGSysCtlInfo.CALCULATION_STATE))
                    {
                        // The group status advances only when every project's control status is
                        // CALCULATION_STATE; the window is redrawn for every notice either way.
                        m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.CALCULATION_STATE);
                    }
                    RedrawCtlScreen(McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN);
                }
                else
                {
                    
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeSTGCalStart", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                bRt = false;
            }
            return bRt;
        }


        //# 演算終了通知
        protected virtual bool NoticeSTGCalCompletet(HySEventObject csEventObj)
        {
            bool bRt = true;
            HySID csPrjID = csEventObj.GetSuppID();
            
            try
            {
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    // Progress is forced to 100 with the END_STATE status, whatever the last
                    // progress report said.
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.END_STATE);
                    csStgStatus.SetCtlStatus(McSTGSysCtlInfo.END_STATE);
                    // 進捗状態を終了状態(100)に変更
                    csStgStatus.SetCalProgress(100);
                }


                HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
                // 各プロジェクトの演算結果データ入手
                McSTGSysFeedbackDataBase csFeedBackData = csDtCnt.GetData(McSTGSysDefine.DATA_KEY_FEEDBACK_DATA) as McSTGSysFeedbackDataBase;

                // 各プロジェクトごとの終了処理全般
                try
                {
                    // Wrapped in its own try, so a failing subclass hook still lets the group
                    // completion check below run; the result then stays true.
                    bRt = NoticeCalComplete(csPrjID, csFeedBackData, csDtCnt);
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeSTGCalCompletet", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                }

                if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                {
                    // 全プロジェクトが演算終了したら、STGシステム全体のステータスを終了状態に書き換え、コントロールウィンドウを書き直させる
                    if (IsAllCalStatus(McSTGSysCtlInfo.END_STATE))
                    {
                        // ステータスを書き換え
                        m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.END_STATE);

                        // 演算終了通知
                        if (m_csCmndSTGStartFlg == McSTGSysCtlInfo.END_STATE)
                        {
                            // If the start flag is END_STATE the viewer is only notified; nothing
                            // in this class sets that value, so by default the path below also
                            // calls NoticeSTGCalComplete.
                            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE);
                        }
                        else
                        {
                            RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE);
                            NoticeSTGCalComplete();
                        }
                    }
                    else
                    {
                        // While some projects are still running, each completion just redraws the
                        // control window.
                        RedrawCtlScreen( McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN );
                    }
                }
                else
                {
 
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeSTGCalCompletet", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                bRt = false;
            }
            return bRt;
        }


        //# 演算中止通知
        protected virtual bool NoticeSTGStopCalculation(HySEventObject csEventObj)
        {
            bool bRt = true;

            //演算中止
            HySID csPrjID = csEventObj.GetSuppID();
            try
            {
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    csStgStatus.SetCalStatus(McSTGSysCtlInfo.STOP_STATE);
                    csStgStatus.SetCtlStatus(McSTGSysCtlInfo.STOP_STATE);
                }
                // 全ての演算対象のプロジェクトの状態が中止状態になったらコントロールウィンドウを書き直させる
                if (IsAllCalStatus(McSTGSysCtlInfo.STOP_STATE))
                {
                    m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.STOP_STATE);
                    if (m_csCmndSTGStartFlg == McSTGSysCtlInfo.STOP_STATE)
                    {
                        RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_STOP);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Errors are logged but the method still returns true.
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeSTGStopCalculation", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
            }
            return bRt;
        }


        //# 演算状況通知
        protected virtual bool NoticeCalProgress(HySEventObject csEventObj)
        {
            bool bRt = true;

            HySID csPrjID = csEventObj.GetSuppID();
            try
            {
                McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
                if (csStgStatus != null)
                {
                    // The simulator reports progress in the sub event number; a value of 45 is
                    // stored as progress 45.
                    long lProgress = csEventObj.GetSubEventNo();
                    csStgStatus.SetCalProgress(lProgress);
                }

            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase.NoticeCalProgress", BelvolorSTGResources.STATEMENT_CATCH_EXCEPTION + "( " + e.Message + ")");
                bRt = false;
            }
            return bRt;
        }



        //# モデル作成コマンドを発行
        protected virtual bool CmndModelConstruction(HySID csPrjID)
        {
            // The project's current container is sent with the command; EventCallback routes the
            // reply to NoticeModelConstruction.
            HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
            HySEventObject csEvt = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_MODEL_CONSTRUCTION);
            csEvt.SetToSimKind(GetSimKind());
            csEvt.SetSuppID(csPrjID);
            csEvt.SetData(csDtCnt);
            PutEvent(csEvt);

            return true;
        }


        //# 初期化コマンドを発行
        protected virtual bool CmndCalInitialize(HySID csPrjID)
        {
            HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
            // The shared container is changed before sending: start and simulation time both
            // become the calculation start time, and goal time becomes the calculation goal time.
            csDtCnt.SetStartTime(m_csSTGMngData.GetCalStartTime());
            csDtCnt.SetSimuTime(m_csSTGMngData.GetCalStartTime());
            csDtCnt.SetGoalTime(m_csSTGMngData.GetCalGoalTime());

            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_INITIALIZE_SIMULATION);
            csHySEvent.SetToSimKind(GetSimKind());
            csHySEvent.SetSuppID(csPrjID);
            HySSimulationDataContainer csData = m_csSTGMngData.GetDataContainer(csPrjID);
            csHySEvent.SetData(csData);

            return PutEvent(csHySEvent);
        }


        //# 演算開始コマンドを発行
        protected virtual bool CmndCalStart(HySID csPrjID)
        {
            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_START_SIMULATION);
            csHySEvent.SetToSimKind(GetSimKind());
            csHySEvent.SetSuppID(csPrjID);
            HySSimulationDataContainer csData = m_csSTGMngData.GetDataContainer(csPrjID);
            csHySEvent.SetData(csData);

            return PutEvent(csHySEvent);
        }


        //# 演算停止コマンドを発行
        protected virtual bool CmndCalStop(HySID csPrjID)
        {
            // Only the project ID is sent; the status changes when the stop notice comes back.
            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_STOP_SIMULATION);
            csHySEvent.SetToSimKind(GetSimKind());
            csHySEvent.SetSuppID(csPrjID);

            return PutEvent(csHySEvent);
        }


        //# 全プロジェクトのステータスが指定したステータスと一致しているか
        protected virtual bool IsAllCalStatus(long lStatus)
        {
            // Compares control status, not calculation status; with an empty key list it returns
            // true. For three projects at A, A, B, asking for A returns false at the third.
            bool bRt = true;

            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
            long lKeyNum = csKeyList.GetCount();
            for (long i = 0; i < lKeyNum; i++)
            {
                HySString csKey = csKeyList.GetData(i) as HySString;
                McSTGSysCtlInfo csCtlInfo = m_csSTGMngData.GetCtlInfo(new HySID(csKey));
                if (csCtlInfo.GetCtlStatus() != lStatus)
                {
                    bRt = false;
                    break;
                }
            }

            return bRt;
        }


        //# 演算開始できるか否か
        protected virtual bool EnableNextSTGCalculation()
        {
            bool bRt = true;

            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
            long lKeyNum = csKeyList.GetCount();
            for (long i = 0; i < lKeyNum; i++)
            {
                HySString csKey = csKeyList.GetData(i) as HySString;
                McSTGSysCtlInfo csCtlInfo = m_csSTGMngData.GetCtlInfo(new HySID(csKey));
                // 非同期の場合は、モデルが使えるタイミングで演算開始
                if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                {
                    // Synchronous mode needs every calculation status at MODEL_CONSTRUCTION_STATE
                    // or above and none running or paused. A project still at MODEL_EXIST_STATE
                    // blocks the start here but not in asynchronous mode.
                    if (((csCtlInfo.GetCalStatus() < McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE)
                           || (csCtlInfo.GetCalStatus() == McSTGSysCtlInfo.CALCULATION_STATE))
                        || (csCtlInfo.GetCalStatus() == McSTGSysCtlInfo.PAUSE_STATE))
                    {
                        bRt = false;
                        break;
                    }
                }
                else
                {
                    if (((csCtlInfo.GetCalStatus() < McSTGSysCtlInfo.MODEL_EXIST_STATE)
                           || (csCtlInfo.GetCalStatus() == McSTGSysCtlInfo.CALCULATION_STATE))
                        || (csCtlInfo.GetCalStatus() == McSTGSysCtlInfo.PAUSE_STATE))
                    {
                        bRt = false;
                        break;
                    }
                }
            }

            return bRt;
        }


        //# bool CmndCalPrjTimeOut(HySTime)
        //# 演算開始コマンド処理
        protected virtual bool CmndCalPrjTimeOut(HySTime csSetTime)
        {
            // The result also tells WatchDogTimerOut whether to rearm the repeat timer, so a run
            // that could not start is not rescheduled.
            bool bRt = EnableNextSTGCalculation();
            if (!bRt)
            {
                CannotCalStart(csSetTime);
            }
            else
            {
                //## 同期演算の場合は、各プロジェクトに初期化コマンドを発行する
                //## 非同期の場合は、継承先のタイムアウト処理に任せる

                if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL)
                {
                    HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
                    long lKeyNum = csKeyList.GetCount();
                    for (long i = 0; i < lKeyNum; i++)
                    {
                        HySString csKey = csKeyList.GetData(i) as HySString;
                        HySID csPrjID = new HySID(csKey);
                        // Initialize replies come back through NoticeSTGCalInitialize, which
                        // issues the start commands because the start flag is CALCULATION_STATE.
                        CmndCalInitialize(csPrjID);
                    }
                    // 次回タイマ用のStart,Goal Time
                    m_csSTGMngData.SetSTGCalStartTime(m_csSTGMngData.GetSTGCalStartTime() + m_csSTGMngData.GetSTGCalIntervalTime());
                    // The times move forward by one interval for the next run; with start T, goal
                    // T+6h and interval 1h, the next run uses T+1h and T+7h.
                    m_csSTGMngData.SetCalStartTime(m_csSTGMngData.GetCalStartTime() + m_csSTGMngData.GetSTGCalIntervalTime());
                    m_csSTGMngData.SetCalGoalTime(m_csSTGMngData.GetCalGoalTime() + m_csSTGMngData.GetSTGCalIntervalTime());
                }
                else
                {
                    // In asynchronous mode the subclass runs the step and later calls
                    // SetSTGCalCompleteState, which moves the times forward.
                    CalculationTimerOut();
                }
                
            }

            return bRt;
        }



        //# 
        //# GetStructInfo(HySID,...)
        //#構造情報取得
        protected virtual McStructInfo GetStructInfo(HySID csPrjID)
        {
            McStructInfo csStructInfo = null;

            // Returns null when the project has no container, or when the item under the struct
            // info key is missing or of another type.
            HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
            if (csDtCnt != null)
            {
                csStructInfo = csDtCnt.GetData(McDefine.HYM_DATA_STRUCT_INFO) as McStructInfo;
            }

            return csStructInfo;
        }


        //# GetPropetyInfo(HySID)
        //# 物性情報を取得
        protected virtual McPropertyInfo GetPropertyInfo(HySID csPrjID, HySString csUserElmName)
        {
            McPropertyInfo csPrptyInfo = null;

            McStructInfo csStructInfo = GetStructInfo(csPrjID);
            if (csStructInfo != null)
            {
                // Null when the project has no struct info or the element name has no
                // McPropertyInfo.
                csPrptyInfo = csStructInfo.GetPropertyInfo(csUserElmName) as McPropertyInfo;
            }

            return csPrptyInfo;
        }


        //# SetPropetyInfo(HySID,...)
        //# 物性情報を設定
        protected virtual void SetPropertyInfo(HySID csPrjID, HySString csUserElmName, McPropertyInfo csPrptyInfo)
        {
            // Only the calculation status changes; the control status, which IsAllCalStatus
            // checks, is left as it is.
            McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
            if (csStgStatus != null)
            {
                csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_EXIST_STATE);
            }
        }


        //# CommitModelPropertyInfoSet(HySID)
        //# 物性情報の設定が終了した事を通知
        protected virtual void CommitModelPropertyInfoSet(HySID csPrjID)
        {
            // In synchronous mode finishing the property settings leads directly to a model
            // construction command for that project.
            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.ASYNCHRONOUS_CAL)
            {
                // 非同期モードの場合は、なにもしない。
            }
            else
            {
                CmndModelConstruction(csPrjID);
            }
        }


        //# GetInitialInfo()
        //# 初期条件情報を取得　受）シミュレータ
        protected virtual McInitialInfo GetInitialInfo(HySID csPrjID, HySString csUserElmName)
        {
            McInitialInfo csInitInfo = null;
            // Struct info may be null here; the lookup below then throws and is caught.
            McStructInfo csStructInfo = GetStructInfo(csPrjID);
            try
            {
                // Any null along this chain returns null instead of throwing.
                csInitInfo = csStructInfo.GetElementByUserName(csUserElmName).GetModelInfo().GetInitialInfo() as McInitialInfo;
            }
            catch
            {
            }

            return csInitInfo;
        }


        //# 初期条件情報の設定が終了したことを通知　受）シミュレータ
        protected virtual void SetInitialInfo(HySID csPrjID, HySString csUserElmName, McInitialInfo csInitInfo)
        {
            // Sets only the calculation status to MODEL_CONSTRUCTION_STATE, which is what
            // EnableNextSTGCalculation checks in synchronous mode.
            McSTGSysCtlInfo csStgStatus = m_csSTGMngData.GetCtlInfo(csPrjID);
            if (csStgStatus != null)
            {
                csStgStatus.SetCalStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE);
            }
        }


        //# 演算開始時間、演算終了時間の初期値設定を通知　受）シミュレータ
        public virtual void SetCalTimeInitialize(HySID csKeyID, HySTime csStartTime, HySTime csGoalTime)
        {
            // Does nothing when the project has no container; CmndCalInitialize later overwrites
            // these times from the management data.
            HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csKeyID);
            if (csDtCnt != null)
            {
                csDtCnt.SetStartTime(csStartTime);
                csDtCnt.SetGoalTime(csGoalTime);
            }
        }


        //# コントロールウィンドウ再描画コマンド
        protected virtual void RedrawCtlScreen(long lEventNo)
        {
            // Every redraw carries the whole management data, so the control window always shows
            // the current status of every project.
            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, lEventNo);
            csHySEvent.SetToSimKind(m_csSimKindID);
            csHySEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csHySEvent.SetData(McSTGSysDefine.STG_CAL_CTL_SCREEN);
            csHySEvent.SetSubData(m_csSTGMngData);
            PutEvent(csHySEvent);
        }

        //# 折線グラフ描画
        protected virtual void RedrawLineGraph()
        {
            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_RENEW_SCREEN);
            csHySEvent.SetToSimKind(HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND);
            csHySEvent.SetSuppID(new HySID(HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN.ToString()));
            csHySEvent.SetData(HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN);
            PutEvent(csHySEvent);
        }

        //# システム用画面描画
        protected virtual void RedrawSysScreen(HySKind csScreenKind, HySID csScreenID, HySDataRoot csDispData)
        {
            HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, McSTGSysDefine.EVNO_CMND_DISP_USER_SYS_SCREEN);
            csHySEvent.SetToSimKind(GetSimKind());
            csHySEvent.SetSuppID(csScreenID);
            csHySEvent.SetData(csScreenKind);
            csHySEvent.SetSubData(csDispData);
            PutEvent(csHySEvent);
        }


        //# 待ち
        protected virtual void WaitCalculation(HySTime csSetTime, HySTime csWaitTime)
        {
            // The STG timer is set to csSetTime plus csWaitTime, and the watchdog handles it like
            // any STG run, through CmndCalPrjTimeOut.
            SetTimer(STGSysTimerID, (csSetTime + csWaitTime));
        }


        //# FEEDBACK情報取得
        protected virtual McSTGSysFeedbackDataBase GetFeedbackData(HySID csPrjID)
        {
            McSTGSysFeedbackDataBase csFeedbackData = null;

            HySSimulationDataContainer csDtCnt = m_csSTGMngData.GetDataContainer(csPrjID);
            if (csDtCnt != null)
            {
                csFeedbackData = csDtCnt.GetData(McSTGSysDefine.DATA_KEY_FEEDBACK_DATA) as McSTGSysFeedbackDataBase;
            }

            return csFeedbackData;
        }


        //# STG計算完了の状態に持っていく
        protected virtual void SetSTGCalCompleteState()
        {
            // Asynchronous counterpart of the synchronous completion path: moves the times forward
            // one interval, marks the group ended and notifies. In synchronous mode it does
            // nothing.
            if (m_csSTGMngData.GetSTGCalMode() == McSTGSysManageData.STGCalMode.ASYNCHRONOUS_CAL)
            {
                //# 次回タイマ用のStart,Goal Time
                m_csSTGMngData.SetSTGCalStartTime(m_csSTGMngData.GetSTGCalStartTime() + m_csSTGMngData.GetSTGCalIntervalTime());
                m_csSTGMngData.SetCalStartTime(m_csSTGMngData.GetCalStartTime() + m_csSTGMngData.GetSTGCalIntervalTime());
                m_csSTGMngData.SetCalGoalTime(m_csSTGMngData.GetCalGoalTime() + m_csSTGMngData.GetSTGCalIntervalTime());

                // STG全体のステータスを終了状態に書き換え、コントロールウィンドウを書き直させる
                m_csSTGStatus.SetCalStatus(McSTGSysCtlInfo.END_STATE);

                // 演算終了通知
                RedrawCtlScreen(McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE);

                // STG演算終了通知
                NoticeSTGCalComplete();
            }
        }


        //# modelnotes表示
        public virtual bool ShowManual(HySString csFileNameWithPath)
        {
            bool bRt = false;
            HySFile csFile = new HySFile(csFileNameWithPath);
            // Only an existing file is sent to the viewer; otherwise the missing path is logged
            // and false is returned.
            if (csFile.Exist() == true)
            {
                HySEventObject csHySEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, McSTGSysDefine.EVNO_CMND_SHOW_MANUAL);
                csHySEvent.SetToSimKind(GetSimKind());
                csHySEvent.SetSubData(csFileNameWithPath);
                bRt = PutEvent(csHySEvent);
            }
            else
            {
                HySLog.LogOut(HySLog.ONLINE, "McSTGSysBusiProcedureBase", "ShowManual",
                    csFileNameWithPath.ToString() + BelvolorSTGResources.STATEMENT_NOT_EXIST);
            }

            return bRt;
        }


        //# タイマセット
        protected virtual void SetTimer(HySID csKeyID, HySTime csOutTime)
        {
            // One timer per key string; the watchdog compares the stored time with the current
            // time.
            m_csTimerTable.AddObject(((HySIdentifier)csKeyID).GetString(), csOutTime);
        }

        //# タイマリセット
        protected virtual void ResetTimer(HySID csKeyID)
        {
            m_csTimerTable.DeleteData(((HySIdentifier)csKeyID).GetString());
        }


        //# ウォッチドッグタイマ
        protected virtual void WatchDogTimer()
        {
            // Runs on the watchdog thread, with the current time refreshed once per pass.
            HySCalendar.SetNow(ref m_csNowTime);

            HySTime csETime = null;
            HySDataLinkedList csKeyList = m_csTimerTable.GetKeyList();
            if (csKeyList != null)
            {
                long lKeyNum = csKeyList.GetCount();
                for (long i = 0; i < lKeyNum; i++)
                {
                    HySString csFindKey = csKeyList.GetData(i) as HySString;
                    csETime = m_csTimerTable[csFindKey] as HySTime;
                    if (csETime != null)
                    {
                        // A timer fires only when now is strictly after its set time.
                        if (m_csNowTime.After(csETime))
                        {
                            HySID csKeyID = new HySID(csFindKey);
                            // The entry is removed before the callback, so WatchDogTimerOut can
                            // add the same key again for the next repeat run.
                            m_csTimerTable.DeleteData(csFindKey);
                            WatchDogTimerOut(csKeyID, csETime);
                        }
                    }
                }
            }
        }


        //# ウォッチドッグタイマスレッド開始
        protected virtual void WatchDogThreadStart()
        {
            ThreadStart csThreadStart = new ThreadStart(WatchDogThreadRun);
            Thread csThread = new Thread(csThreadStart);
            // The thread is a foreground thread by default, so it keeps the process alive until
            // its loop sees m_bWorkFlg false.
            csThread.Start();
        }

        //# ウォッチドッグタイマスレッド
        protected virtual void WatchDogThreadRun()
        {
            while (true)
            {
                if (m_bWorkFlg == false)
                {
                    break;
                }
                WatchDogTimer();
                // Timers are checked about every 777 ms, so a timer can fire up to that long after
                // its set time.
                Thread.Sleep(777);  // 777msecごとにタイマチェック
            }
        }


        //# ウォッチドッグタイマタイムアウト
        protected virtual void WatchDogTimerOut(HySID csKeyID, HySTime csSetTime)
        {
            if (STGSysTimerID.Equals(csKeyID))
            {
                if (CmndCalPrjTimeOut(csSetTime))
                {
                    // 繰り返し演算の場合はタイマを再セットする
                    if (m_csSTGMngData.GetSTGCalType() == McSTGSysManageData.STGCalType.Repeat)
                    {
                        csSetTime += m_csSTGMngData.GetSTGCalIntervalTime();
                        SetTimer(STGSysTimerID, csSetTime);
                    }
                }
            }
            else
            {
                // Timer keys other than the STG key are passed to the TimeOut hook with their set
                // time.
                TimeOut(csKeyID, csSetTime);
            }
        }

        //# 以下の3メソッドはこれを継承しているクラスに実装を行ってもらう為の
        //# ダミーメソッド群
        public virtual McSTGSysFeedbackDataBase CreateFeedbackData()
        {
            // The default gives a plain McSTGSysFeedbackDataBase; NoticeSimulatorCreation stores
            // whatever this returns for each new simulator.
            return new McSTGSysFeedbackDataBase();
        }
        /// <summary>
        /// The default start hook does nothing and returns true.
        /// </summary>
        protected virtual bool NoticeCalStart(HySID csPrjID, HySSimulationDataContainer csDtCnt)
        {
            return true;
        }
        /// <summary>
        /// The default hook for non-STG timers does nothing and returns true.
        /// </summary>
        protected virtual bool TimeOut(HySID csKeyID, HySTime csSetTime)
        {
            return true;
        }


    }
}
