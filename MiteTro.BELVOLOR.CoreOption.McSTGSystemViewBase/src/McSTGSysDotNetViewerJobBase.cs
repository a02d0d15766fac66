/*
 * Acts as the viewer-side job for the STG calculation control screen, turning menu selections and
 * incoming events into actions by their numbers. Menu commands for open, save, new save, start,
 * stop and reset take the management data from the open control screen, wrap it into an event
 * addressed to OBJID_BUSIPROCEDURE and post it through m_csViewer; open and new save first ask for
 * a file through a dialog. Notices coming back through EventCallback set or clear m_bCalStartFlg,
 * change the menu mask through ChangeMenuStatus and pass the result to the control screen when it
 * is open. Screens shown for user systems are created on first display and kept in
 * m_csUserScreenTbl under their kind and ID. Edit commands go to the focused screen, or back
 * through MenuCallBack when that screen is a model control screen. Any number not handled here
 * falls through to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    /// <summary>
    /// システム操作装置基底クラス（ユーザーソフトウエア開発拡張領域）
    /// </summary>
    public class McSTGSysDotNetViewerJobBase : McDotNetViewerJob
    {
        /// <summary>ユーザー作成画面管理テーブル</summary>
        protected Hashtable m_csUserScreenTbl = new Hashtable();
        /// <summary>計算中フラグ</summary>
        protected bool m_bCalStartFlg = false;

        //--ローカル定数
        private static readonly string FILE_DLG_FILTER = Properties.BelvolorSTGSystemViewBaseResource.FILE_DLG_FILTER_TASKGROUP;
        /// <summary>
        /// The dialog titles and the shared filter are read once from the resource class when the
        /// type is initialized. LoadSTGProject and NewSaveSTGProject both use the same filter.
        /// </summary>
        private static readonly string MSG_FILE_OPEN_DLG = Properties.BelvolorSTGSystemViewBaseResource.FILE_OPEN_DLG_TITLE;
        private static readonly string MSG_FILE_SAVE_DLG = Properties.BelvolorSTGSystemViewBaseResource.FILE_SAVE_DLG_TITLE;



        //==========================================================
        /// <summary>
        /// [メニュー選択コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param>
        /// <param name="bCheckOnOff">メニューチェックオン/オフ</param>
        /// <returns>処理結果</returns>
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            // Stays 0 for every branch handled in this method. Only the default case returns the
            // base class result.
            long lRet = 0;
            // Every branch below except the help command, the file close and the default case
            // dereferences this screen without a null check, so those menu numbers need the
            // calculation control screen to be open already. Without it the file close writes
            // nothing (the project's file and data are the screen's management data) and still
            // closes the model control screen.
            McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;

            //--STGコントロールメニュー選択時
            if (lCallBackNo == McSTGSysDefine.EVNO_OPEN_STG)
            {
                // プロジェクト読込
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // LoadSTGProject shows an open dialog first and posts nothing if the user cancels
                // it.
                LoadSTGProject(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_SAVE_STG)
            {
                // プロジェクト保存
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // Unlike load and new save, no dialog is shown and no file name is attached. The
                // event carries only the management data.
                SaveSTGProject(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_NEW_SAVE_STG)
            {
                // プロジェクト新規保存
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // Shows a save dialog whose start folder comes from the project group in the
                // management data.
                NewSaveSTGProject(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_CMND_STG_CAL_START)
            {
                // 計算スタートキー操作
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // Only posts the command. m_bCalStartFlg is left alone here and is set only when
                // the start-OK notice returns through EventCallback.
                STGCalStart(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_CMND_STG_CAL_STOP)
            {
                // 計算ストップキー操作
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // Posts the stop command. The flag and menu change only when
                // EVNO_NOTICE_STG_CAL_STOP arrives.
                STGCalStop(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_CMND_STG_CAL_RESET)
            {
                // 計算リセットキー操作
                McSTGSysManageData csSTGMngData = csScreen.GetSTGSysMngData();

                // Posts the reset command. No branch in EventCallback reacts to a reset notice, so
                // the flag is not touched by this path.
                STGCalReset(csSTGMngData);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_CMND_DISP_HELP)
            {
                // The help request carries only this job's sim kind: no supp ID, data or sub data.
                HySEventObject csEvent = new HySEventObject
                    (
                        HySSysEvent.OBJID_BUSIPROCEDURE,
                        McSTGSysDefine.EVNO_CMND_DISP_HELP
                    );
                csEvent.SetToSimKind(GetSimKind());
                // Goes through this class's virtual PutEvent rather than m_csViewer directly, so
                // an override of PutEvent also sees the help request.
                PutEvent(csEvent);
            }
            //--ファイルメニュー選択時
            else if (lCallBackNo == McDefine.BELVOLOR_FILE_CLOSE)
            {
                //--ファイルメニュー
                HySID csProjctID = GetActiveProject();

                // The write is skipped when the control screen is not open. The close event below
                // is sent either way.
                if (csScreen != null)
                {
                    McSTGSysManageData csMngData = csScreen.GetSTGSysMngData();

                    //--データ構造参照取得
                    HySSimulationDataContainer csSimDataContainer = csMngData.GetDataContainer(csProjctID);

                    //--データファイル参照取得
                    HySString csPath = csMngData.GetSavePrjctFileNameWithPath(csProjctID);

                    HySFile csFile = new HySFile(csPath);
                    // The file is opened in CREATE mode with the MK_DIR directory mode. A nonzero
                    // result from Open skips the write without any message.
                    if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                    {
                        //--ファイルに書き込み
                        csFile.DataWrite(csSimDataContainer);
                        // Close is reached only after a successful Open, so a failed open leaves
                        // nothing to close.
                        csFile.Close();
                    }
                }

                // The request is handed to this class's own EventCallback synchronously instead of
                // being posted. That method has no branch for CMND_DISPLY_COMMON, so the base
                // class handles it through the final else.
                HySEventObject csEvent = new HySEventObject
                       (
                           HySSysEvent.OBJID_VIEWER,
                           HySEventObject.CMND_DISPLY_COMMON,
                           McDefine.HYM_MODEL_SCREEN_CLOSE
                       );
                // The supp ID names the active project, and the data names the model control
                // screen as the screen to close for it.
                csEvent.SetSuppID(csProjctID);
                csEvent.SetToSimKind(GetSimKind());
                csEvent.SetData(McDefine.HYM_MODELCTL_SCREEN);
                EventCallback(csEvent);
            }
            else
            {
                // Any other number reaches the base class, including edit numbers sent here by the
                // Notice*Event methods for a focused model control screen.
                lRet = base.MenuCallBack(lCallBackNo, bCheckOnOff);
            }
            return lRet;
        }




        //==========================================================
        /// <summary>
        /// [イベントコールバック]
        /// 内部イベント、その他UNITからのイベントを受け取る
        /// </summary>
        /// <param name="csEvent">イベント</param>
        /// <returns>処理結果</returns>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            // Stays true unless a branch delegates to the base class and takes its result. The
            // failure-notice branch calls the base but ignores its return value.
            bool bRet = true;
            // Every event is cast directly, so a HySSysEvent that is not a HySEventObject throws
            // InvalidCastException before any branch runs.
            HySEventObject csHySEvent = (HySEventObject)csEvent;
            long lEventNo = csHySEvent.GetEventNo();
            long lSubEventNo = csHySEvent.GetSubEventNo();
            // The event's own sim kind is used only to look up the screen to close. Every other
            // branch looks up the control screen with this job's GetSimKind.
            HySKind csSimKind = csHySEvent.GetToSimKind();
            HySID csSuppID = csHySEvent.GetSuppID();
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                //--画面オープン指示
                if (lSubEventNo == McSTGSysDefine.EVNO_NOTICE_OPEN_STG)
                {
                    // The whole open notice is passed to the control screen. If that screen is not
                    // open, the notice is dropped and the base class never sees it.
                    McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                    if (csScreen != null)
                    {
                        csScreen.SetDispEventData(csEvent);
                    }
                }
                else
                {
                    bRet = base.EventCallback(csEvent);
                }
            }
            else if (lEventNo == HySEventObject.CMND_CLOSE_SCREEN)
            {
                //--画面クローズ指示

                //--対象とする画面取得
                HySScreen csScreen = GetScreen(csSimKind, csSuppID);
                // A screen that cannot be found for the event's sim kind and supp ID is ignored.
                // Only the base screen management is updated; m_csUserScreenTbl is changed only by
                // DeleteUserScreen.
                if (csScreen != null)
                {
                    //画面を閉じる
                    csScreen.CloseScreen();

                    //--画面管理情報から削除
                    DeleteScreen(csScreen);
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_CREATE_STGSET_DATA)
            {
                //--タスクグループデータ作成指示
                //-- 画面オープン指示
                HySEventObject csHyEvent = new HySEventObject
                (
                    HySSysEvent.OBJID_VIEWER,
                    HySEventObject.CMND_DISP_SCREEN
                );
                // Builds a display request for the calculation control screen. The supp ID is its
                // screen ID, the data is its screen kind, and the sub data is carried over from
                // the incoming event.
                csHyEvent.SetToSimKind(GetSimKind());
                csHyEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
                csHyEvent.SetData(McSTGSysDefine.STG_CAL_CTL_SCREEN);
                csHyEvent.SetSubData(csHySEvent.GetSubData());

                // Shown directly through CmndShowScreen, with no round trip through the viewer's
                // event queue.
                CmndShowScreen(csHyEvent);
            }
            else if (lEventNo == HySEventObject.NOTICE_END_SIMULATOR_RESTORE_NG ||
                     lEventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION ||
                     lEventNo == HySEventObject.NOTICE_SIMULATOR_CREATE_FAIL ||
                     lEventNo == McSTGSysDefine.EVNO_NOTICE_NG_STG_MODELCONSTRUCTION)
            {
                // All four failure notices clear the flag first. The screen then receives the
                // project ID and the event number, so it can tell which failure happened.
                m_bCalStartFlg = false;

                // 初期化モデル生成NG
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.STGModelNG(csSuppID, lEventNo);
                }

                // The base class also receives every failure notice, but its result is discarded
                // and bRet stays true.
                base.EventCallback(csEvent);
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION)
            {
                // The menu is updated before the screen. ChangeMenuStatus leaves the menu
                // unchanged for this number unless a subclass overrides it.
                ChangeMenuStatus(csEvent);

                // 初期化モデル生成OK
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.CompleteSTGModelConstruction();
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NOTICE_STG_INITIALIZE)
            {
                // 初期化実行OK
                m_bCalStartFlg = false;
                // An initialize notice clears the flag and sets the
                // EVENT_SIMSTART_MODELCONST_BEFORE mask through ChangeMenuStatus.
                ChangeMenuStatus(csEvent);

                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.NoticeSTGCalInitialize();
                }
            }
            else if (lEventNo == HySEventObject.NOTICE_CANNOT_START_SIMULATION)
            {
                // 計算スタート NG イベント
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                // A rejected start changes neither the flag nor the menu. Only the screen is told,
                // together with the project ID from the event.
                if (csScreen != null)
                {
                    csScreen.NoticeSTGCalStartNG(csSuppID);
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_START)
            {
                // Only the start-OK notice sets the flag; a rejected start, stop, initialize,
                // the construction failures and the completion of a round (not Repeat) leave it
                // false or clear it.
                m_bCalStartFlg = true;

                // The flag is set before the menu changes, so GetCalculationFlg already returns
                // true by the time the screen handles the start notice.
                ChangeMenuStatus(csEvent);

                // シミュレーションスタート OK イベント
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.NoticeSTGCalStart();
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_STOP)
            {
                // Clearing the flag first means GetCalculationFlg returns false from the moment
                // the menu switches to the stop mask.
                m_bCalStartFlg = false;

                ChangeMenuStatus(csEvent);

                // シミュレーション ストップイベント
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.NoticeSTGCalStop();
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_REDRAW_STG_CTL_SCREEN)
            {
                // 描画更新
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    // Only repaints the control screen. The flag and menu stay unchanged.
                    csScreen.DispReflesh();
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE)
            {
                // one round (not Repeat, whose rounds go on) completed: as after a stop
                McSTGSysManageData csSTGMngData = csHySEvent.GetSubData() as McSTGSysManageData;
                // A missing sub data, or one that is not McSTGSysManageData, counts as non-Repeat.
                // For example, a Once-type round or a null sub data clears the flag and sets the
                // completion mask, while a Repeat round leaves both as they are. The screen is
                // notified in every case.
                if (csSTGMngData == null || csSTGMngData.GetSTGCalType() != McSTGSysManageData.STGCalType.Repeat)
                {
                    m_bCalStartFlg = false;
                    ChangeMenuStatus(csEvent);
                }

                // 再生終了 通知イベント
                McSTGCalCtlScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen;
                if (csScreen != null)
                {
                    csScreen.NoticeSTGCalComplete();
                }
            }
            else if (lEventNo == McSTGSysDefine.EVNO_CMND_DISP_USER_SYS_SCREEN)
            {
                //--ユーザー所属システム画面表示
                DispUserSysScreen(csHySEvent);
            }
            else if (lEventNo == McSTGSysDefine.EVNO_NEW_SAVE_STG)
            {
                //--ファイル操作指示
                McSTGSysManageData csSTGMngData = (McSTGSysManageData)csHySEvent.GetSubData();
                // Needs McSTGSysManageData as sub data. The direct cast throws for any other type,
                // and NewSaveSTGProject calls GetKeyList on it, so it must also be non-null.
                NewSaveSTGProject(csSTGMngData);
            }
            else if (lEventNo == McSTGSysDefine.EVNO_CMND_SHOW_MANUAL)
            {
                //--マニュアル表示
                ShowManual(csHySEvent);
            }
            else
            {
                bRet = base.EventCallback(csEvent);
            }
            return bRet;
        }
        //==========================================================
        /// <summary>
        /// [シミュレーターメニュー制御処理]
        /// </summary>
        /// <param name="csEvent">イベント</param>
        public override void ChangeMenuStatus(HySSysEvent csEvent)
        {
            //--処理コールバック番号
            long lCallBackNo = ((HySEventObject)csEvent).GetEventNo();

            // Only the five numbers below change anything, and the construction branch does
            // nothing. Any other number leaves the menu as it is, because the base
            // ChangeMenuStatus is not called. Each active branch casts m_csViewer to
            // HySDotNetViewer, so another viewer type throws.
            if (lCallBackNo == McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION)
            {
                //--モデル初期化完了
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_NOTICE_STG_INITIALIZE)
            {
                //--シミュレーター初期化完了
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EVENT_SIMSTART_MODELCONST_BEFORE);

                //-- イベント受け取り時の処理
                ((HySDotNetViewer)m_csViewer).GetMainForm().DispStatus((HySEventObject)csEvent);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_START)
            {
                //--シミュレーションスタート
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EVENT_SIMSTART);

                //-- イベント受け取り時の処理
                ((HySDotNetViewer)m_csViewer).GetMainForm().DispStatus((HySEventObject)csEvent);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_STOP)
            {
                //--シミュレーションストップ
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EVENT_SIMSTOP);

                //-- イベント受け取り時の処理
                ((HySDotNetViewer)m_csViewer).GetMainForm().DispStatus((HySEventObject)csEvent);
            }
            else if (lCallBackNo == McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE)
            {
                //--シミュレーション完了 (the menu as after a stop; the status bar says completed)
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.COMPLETE_SIMULATION);
                ((HySDotNetViewer)m_csViewer).GetMainForm().DispStatus(new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.NOTICE_COMPLETE_SIMULATION));
            }
        }
        //==========================================================
        /// <summary>
        /// [計算中かどうか]
        /// </summary>
        public override bool GetCalculationFlg()
        {
            // This reflects only the start, stop and completion notices seen by EventCallback, not
            // the engine state queried directly.
            return m_bCalStartFlg;
        }

        //==========================================================
        /// <summary>
        /// [設定完了]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void CompleteSTGSet(McSTGSysManageData csSTGMngData)
        {
            //--設定終了をバスへ
            HySEventObject csEvent = new HySEventObject
                (
                    HySSysEvent.OBJID_BUSIPROCEDURE,
                    McSTGSysDefine.EVNO_SET_STG_COMPLETE
                );
            // Posts the end of setup to the business procedure side together with the management
            // data. The supp ID is the calculation control screen ID, as in the other STG
            // commands.
            csEvent.SetToSimKind(GetSimKind());
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetSubData(csSTGMngData);
            m_csViewer.PutEvent(csEvent);
        }

        //==========================================================
        /// <summary>
        /// [STGコントロールメニュー選択(計算スタート)]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void STGCalStart(McSTGSysManageData csSTGMngData)
        {
            // Start, stop and reset build the same event: addressed to OBJID_BUSIPROCEDURE, with
            // this job's sim kind, the control screen ID as supp ID, and the management data as
            // sub data. Only the event number differs.
            HySEventObject csEvent = new HySEventObject
            (
                HySSysEvent.OBJID_BUSIPROCEDURE,
                McSTGSysDefine.EVNO_CMND_STG_CAL_START
            );
            csEvent.SetToSimKind(GetSimKind());
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetSubData(csSTGMngData);
            m_csViewer.PutEvent(csEvent);
        }

        //==========================================================
        /// <summary>
        /// [STGコントロールメニュー選択(計算ストップ)]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void STGCalStop(McSTGSysManageData csSTGMngData)
        {
            // Same shape as STGCalStart, with the stop command number.
            HySEventObject csEvent = new HySEventObject
            (
                HySSysEvent.OBJID_BUSIPROCEDURE,
                McSTGSysDefine.EVNO_CMND_STG_CAL_STOP
            );
            csEvent.SetToSimKind(GetSimKind());
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetSubData(csSTGMngData);
            m_csViewer.PutEvent(csEvent);
        }

        //==========================================================
        /// <summary>
        /// [STGコントロールメニュー選択(計算リセット)]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void STGCalReset(McSTGSysManageData csSTGMngData)
        {
            // Same shape as STGCalStart, with the reset command number.
            HySEventObject csEvent = new HySEventObject
            (
                HySSysEvent.OBJID_BUSIPROCEDURE,
                McSTGSysDefine.EVNO_CMND_STG_CAL_RESET
            );
            csEvent.SetToSimKind(GetSimKind());
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetSubData(csSTGMngData);
            m_csViewer.PutEvent(csEvent);
        }


        //==========================================================
        /// <summary>
        /// [プロジェクト新規保存]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void NewSaveSTGProject(McSTGSysManageData csSTGMngData)
        {
            HySString csFileName = null;
            SaveFileDialog csDialog = new SaveFileDialog();

            // Starts empty, so an empty or null key list gives a start folder of the data home
            // plus a trailing backslash.
            HySString csPrjctGr = new HySString("");
            HySDataLinkedList csKeyList = csSTGMngData.GetKeyList();
            HySString csTemp = null;
            HySID csPrjctID = null;
            McSTGSysCtlInfo csCtlInfo = null;
            if (csKeyList != null)
            {
                long lCount = csKeyList.GetCount();
                // Each pass overwrites csPrjctGr, so the group of the last key wins. With keys A
                // then B, the dialog opens in the folder named after B's project group.
                for (long lLoop = 0; lLoop < lCount; lLoop++)
                {
                    csTemp = csKeyList.GetData(lLoop) as HySString;
                    csPrjctID = new HySID(csTemp);
                    // Each key is expected to have control info, because GetProjectGrName is
                    // called on the result without a null check.
                    csCtlInfo = csSTGMngData.GetCtlInfo(csPrjctID);
                    csPrjctGr = csCtlInfo.GetProjectGrName();
                }
            }
            csDialog.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csPrjctGr.ToString();
            csDialog.Filter = FILE_DLG_FILTER;
            csDialog.Title = MSG_FILE_SAVE_DLG;
            csDialog.RestoreDirectory = true;

            // Cancelling the dialog posts nothing and leaves the management data untouched.
            if (csDialog.ShowDialog() == DialogResult.OK)
            {
                csFileName = new HySString(csDialog.FileName);
                // EndsWith here is case-sensitive, so "plan.TGC" becomes "plan.TGC.tgc", while
                // "plan.tgc" is kept as it is.
                if ((csDialog.FileName).EndsWith(".tgc") == false)
                {
                   csFileName += ".tgc";
                }

                //--通知
                HySEventObject csEvent = new HySEventObject
                (
                    HySSysEvent.OBJID_BUSIPROCEDURE,
                    McSTGSysDefine.EVNO_NEW_SAVE_STG
                );
                csEvent.SetToSimKind(GetSimKind());
                csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
                csEvent.SetSubData(csSTGMngData);
                // The chosen file name travels as data and the management data as sub data, the
                // same layout LoadSTGProject uses.
                csEvent.SetData(csFileName);
                m_csViewer.PutEvent(csEvent);
            }
        }

        //==========================================================
        /// <summary>
        /// [プロジェクト保存]<br>
        /// データファイルを上書き保存する。
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void SaveSTGProject(McSTGSysManageData csSTGMngData)
        {
            // Overwrite save: the event carries no file name, unlike new save and load.
            HySEventObject csEvent = new HySEventObject
            (
                HySSysEvent.OBJID_BUSIPROCEDURE,
                McSTGSysDefine.EVNO_SAVE_STG
            );
            csEvent.SetToSimKind(GetSimKind());
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetSubData(csSTGMngData);
            m_csViewer.PutEvent(csEvent);
        }

        //==========================================================
        /// <summary>
        /// [プロジェクト読込]
        /// </summary>
        /// <param name="csSTGMngData">主ジョブ管理データ</param>
        internal virtual void LoadSTGProject(McSTGSysManageData csSTGMngData)
        {
            //--ファイルを開く
            HySString csFileName = null;
            OpenFileDialog csDialog = new OpenFileDialog();
            // The open dialog starts in the data home itself, without the project group folder
            // that new save adds.
            csDialog.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString();
            csDialog.Filter = FILE_DLG_FILTER;
            csDialog.Title = MSG_FILE_OPEN_DLG;
            csDialog.RestoreDirectory = true;

            if (csDialog.ShowDialog() == DialogResult.OK)
            {
                // No extension is enforced on open. Only the dialog filter limits which files can
                // be picked.
                csFileName = new HySString(csDialog.FileName);

                //--通知
                HySEventObject csEvent = new HySEventObject
                (
                    HySSysEvent.OBJID_BUSIPROCEDURE,
                    McSTGSysDefine.EVNO_OPEN_STG
                );
                csEvent.SetToSimKind(GetSimKind());
                csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
                csEvent.SetSubData(csSTGMngData);
                csEvent.SetData(csFileName);
                m_csViewer.PutEvent(csEvent);
            }
        }

        /// <summary>
        /// Public virtual pass-through to m_csViewer.PutEvent. Within this class, only the help
        /// command in MenuCallBack uses it; every other method posts to m_csViewer directly.
        /// </summary>
        public virtual void PutEvent(HySSysEvent csEvent)
        {
            m_csViewer.PutEvent(csEvent);
        }

        //==========================================================
        /// <summary>
        /// [ユーザー所属システム画面表示処理]
        /// </summary>
        internal virtual void DispUserSysScreen(HySEventObject csEvent)
        {
            // The sim kind is cast directly, so an event whose sim kind is not a HySObjectKind
            // throws. The screen kind must be non-null, because GetUserScreen calls ToString on
            // it.
            HySObjectKind csToSimKind = (HySObjectKind)csEvent.GetToSimKind();      //展開先のシステム所属種
            HySID csScreenID = csEvent.GetSuppID();                                 //画面ID
            HySObjectKind csScreenKind = csEvent.GetData() as HySObjectKind;        //画面種
            long lSubEventNo = csEvent.GetSubEventNo();
            // The table is checked first, so repeated display requests for the same kind and ID
            // reuse one screen and Initialize runs only when it is created.
            McSTGSysScreenBase csScreen = GetUserScreen(csScreenKind, csScreenID);
            if (csScreen == null)
            {
                //--取得出来ない＝未所有
                //--生成して登録
                csScreen = m_csScreenFactory.CreateScreen(csToSimKind, csScreenID, csScreenKind)
                    as McSTGSysScreenBase;
                // If the factory returns null or something other than a McSTGSysScreenBase,
                // nothing is shown and no reply is posted.
                if (csScreen != null)
                {
                    //--生成時の初期化
                    csScreen.Initialize();

                    //---生成した画面情報を張り付け
                    SetUserScreen(csScreen);
                }
            }

            //--当該画面が所属するシステムに依頼
            if (csScreen != null)
            {
                // The display data is set before ShowScreen, so the screen has the request's
                // contents when it opens.
                csScreen.SetDispEventData(csEvent);
                csScreen.ShowScreen();

                //バスから呼ばれた場合は、バスに返信
                HySEventObject csReplyEvent = new HySEventObject(
                    HySSysEvent.OBJID_BUSIPROCEDURE,
                    HySEventObject.NOTICE_DISPLY_OK
                    );
                // The reply repeats the request's sim kind, screen ID, sub event number and screen
                // kind.
                csReplyEvent.SetToSimKind(csToSimKind);
                csReplyEvent.SetSuppID(csScreenID);
                csReplyEvent.SetSubEventNo(lSubEventNo);
                csReplyEvent.SetData(csScreenKind);
                m_csViewer.PutEvent(csReplyEvent);
            }
        }

        //==========================================================
        /// <summary>
        /// [画面設定処理]
        /// </summary>
        /// <param name="csScreen">画面レファレンス</param>
        internal virtual void SetUserScreen(McSTGSysScreenBase csScreen)
        {
            // The screen gets its job and viewer references before it is stored and shown.
            csScreen.SetViewerJob(this);
            csScreen.SetViewer(m_csViewer);//ビューア情報を入れておこう

            // The key is the kind string joined directly to the ID string. Registering the same
            // kind and ID again replaces the earlier entry.
            string sKey = csScreen.GetScreenKind().ToString() + csScreen.GetID().ToString();
            m_csUserScreenTbl[sKey] = csScreen;
        }

        //==========================================================
        /// <summary>
        /// [画面取得処理]
        /// </summary>
        /// <param name="csScreenKind">画面種</param>
        /// <param name="csScreenID">画面ID</param>
        /// <returns>画面レファレンス</returns>
        internal virtual McSTGSysScreenBase GetUserScreen(HySObjectKind csScreenKind, HySID csScreenID)
        {
            McSTGSysScreenBase csScreen = null;
            // Uses the same key as SetUserScreen. A missing key makes the Hashtable indexer return
            // null, and that null tells DispUserSysScreen to create the screen.
            string sKey = csScreenKind.ToString() + csScreenID.ToString();
            csScreen = m_csUserScreenTbl[sKey] as McSTGSysScreenBase;

            return csScreen;
        }

        //==========================================================
        /// <summary>
        /// [画面削除処理]
        /// </summary>
        /// <param name="csScreen">削除する画面</param>
        internal virtual void DeleteUserScreen(HySScreen csScreen)
        {
            // A screen that is not a McSTGSysScreenBase throws at the cast, and the empty catch
            // swallows it, so nothing is removed. Removing a key that is not present does nothing.
            try
            {
                string sKey = ((McSTGSysScreenBase)csScreen).GetScreenKind().ToString() + csScreen.GetID().ToString();
                m_csUserScreenTbl.Remove(sKey);
            }
            catch
            {
                //--なんもしない
            }
        }

        //==========================================================
        /// <summary>
        /// [Undoイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param>
        public override void NoticeUndoEvent(long lCallBackNo)
        {
            // Nothing happens when no screen has focus. A focused model control screen sends the
            // callback number through MenuCallBack with the check flag off, which passes edit
            // numbers to the base class. Any other screen handles undo itself.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeUndoEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [Redoイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticeRedoEvent(long lCallBackNo)
        {
            // Routes redo the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeRedoEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [Cutイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticeCutEvent(long lCallBackNo)
        {
            // Routes cut the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeCutEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [Copyイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticeCopyEvent(long lCallBackNo)
        {
            // Routes copy the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeCopyEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [Pasteイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticePasteEvent(long lCallBackNo)
        {
            // Routes paste the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticePasteEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [Deleteイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticeDeleteEvent(long lCallBackNo)
        {

            // Routes delete the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeDeleteEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [AllSelectイベント通知コールバック]
        /// </summary>
        /// <param name="lCallBackNo">コールバック番号</param> 
        public override void NoticeAllSelectEvent(long lCallBackNo)
        {
            // Routes select-all the same way as NoticeUndoEvent.
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                if (csScreen is McDotNetModelCtlScreen)
                {
                    MenuCallBack(lCallBackNo, false);
                }
                else
                {
                    csScreen.NoticeAllSelectEvent();
                }
            }
        }

        //==========================================================
        /// <summary>
        /// [マニュアル表示]
        /// </summary>
        public virtual void ShowManual(HySEventObject csHySEvent)
        {
            // The manual path is taken from the event's sub data. If the file does not exist, the
            // method returns without showing anything; otherwise Help.ShowHelp opens it with a new
            // Control as the parent argument.
            HySString csString = csHySEvent.GetSubData() as HySString;
            HySFile csFile = new HySFile(csString);
            if (csFile.Exist() == true)
            {
                //-- Help Show.
                Help.ShowHelp(new Control(), csString.ToString());
            }
        }
    }
}
