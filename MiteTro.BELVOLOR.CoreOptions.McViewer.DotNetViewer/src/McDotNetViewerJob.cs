/*
 * Routes the viewer's menu commands, clipboard-style notices and system events either to the right
 * screen or to the business procedure side. Screens are kept in a shared registry: m_csScreenTbl
 * maps a key to a screen, m_csScreenKeyList holds the keys in registration order, and m_lScreenNum
 * counts them. Keys are the simulator kind string followed by a screen or project ID. File,
 * project and library actions post events through PutEvent and then finish in EventCallback when
 * the answering notice arrives, which also lifts the main form's mask and wait cursor. The
 * constructor and the system-change command write a process chain to ..\temp\exit.xml for use when
 * the application ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor;
using MiteTro.HYSSOP.CoreImpl.HSGIS;
using MiteTro.HYSSOP.CoreImpl.HSSimulator;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
// <summary>
// .Net Framework Viewrクラス(メインジョブ)
// マルチパーパスシミュレータシステム
// </summary>
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>ビュワーのメインクラス
    /// プロジェクトの新規作成，入力済みのプロジェクトの編集開始を任せる．
    /// 種モデルに依存しない処理はこちらに記載する．
    /// </summary>
    public partial class McDotNetViewerJob : HySDotNetViewerJob
    {
        // ジョブが動作中か否かを示すフラグ
        protected bool m_bWorkFlg;

        #region 定数
        /// <summary>
        /// ファイルダイアログで使うカレントディレクトリ。
        /// </summary>
        protected static readonly String TEMP_FOLDER = "\\temp";

        /// <summary>ファイルダイアログのフィルタ(プロジェクトデータベース)</summary>
        protected static readonly String IMPORT_DIALOG_FILTER = McDotNetViewerResources.FILE_DLG_FILTER_PRJDB;
        /// <summary>ファイルダイアログのタイトル</summary>
        protected static readonly String IMPORT_DIALOG_TITLE = McDotNetViewerResources.FILE_DLG_TITLE_IMPORT;

        /// <summary>共通メッセージ　タイトル</summary>
        protected static readonly String MC_MSG_TITLE_PROJECT_MANAGEMENT = McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT");

        /// <summary>プロジェクト切替え時、初期データ以外が入力されている場合に表示する　メッセージ</summary>
        protected static readonly String MC_MSG_WARNING_OPEN_PROJECT = McMessage.GetString("MC_MSG_WARNING_OPEN_PROJECT");

        /// <summary>プロジェクトの保存を促すメッセージ</summary>
        protected static readonly String MC_MSG_QUESTION_CONFILM_SAVE = McMessage.GetString("MC_MSG_QUESTION_CONFILM_SAVE");
        /// <summary>プロジェクトの保存成功時に表示するメッセージ</summary>
        protected static readonly String MC_MSG_INFO_SAVE_PROJECT = McMessage.GetString("MC_MSG_INFO_SAVE_PROJECT");
        /// <summary>プロジェクトの保存失敗時に表示するメッセージ</summary>
        protected static readonly String MC_MSG_ERR_SAVE_PROJECT = McMessage.GetString("MC_MSG_ERR_SAVE_PROJECT");
        /// <summary>プロジェクトの読み込み失敗時に表示するメッセージ</summary>
        protected static readonly String MC_MSG_ERR_READ_PROJECT = McMessage.GetString("MC_MSG_ERR_READ_PROJECT");
        /// <summary>ライブラリの情報編集サポート機能に関するメッセージ</summary>
        protected static readonly String MC_MSG_TITLE_LIBRARY_REGISUT_SUPPORT = McMessage.GetString("MC_MSG_TITLE_LIBRARY_REGISUT_SUPPORT");
        /// <summary>不完全なインストール処理対応に関するメッセージ</summary>
        protected static readonly String MSG_ERR_NOT_COMPLETE_INSTALL = McMessage.GetString("MC_MSG_WARNING_NOT_COMPLETE_INSTALL");

        /// <summary>GISパス設定時に表示するメッセージ：ファイルダイアログのフィルタ(EXEファイル)</summary>
        protected static readonly String GISPATH_DIALOG_FILTER = McDotNetViewerResources.FILE_DLG_FILTER_EXEFILE;
        /// <summary>GISパス設定時に表示するメッセージ：ファイルダイアログのタイトル</summary>
        protected static readonly String GISPATH_DIALOG_TITLE = McDotNetViewerResources.FILE_DLG_TITLE_GISPATH;
        /// <summary>GISパス設定：メッセージ表示キャプション</summary>
        protected static readonly String GISPATH_MSG_TITLE = McMessage.GetString("MC_MSG_TITLE_GISPATH");
        /// <summary>GISパス設定完了メッセージ</summary>
        protected static readonly String MC_MSG_INFO_COMPLETE_GISPATH = McMessage.GetString("MC_MSG_INFO_COMPLETE_GISPATH");
        /// <summary>GISパス設定エラーメッセージ</summary>
        protected static readonly String MC_MSG_ERR_SET_GISPATH = McMessage.GetString("MC_MSG_ERR_SET_GISPATH");

        /// <summary>同名のベースモデルが存在するメッセージ</summary>
        protected static readonly String MSG_ERROR_PROJECT_EXIST = McMessage.GetString("MC_MSG_WARNING_PROJECT_EXIST");

        /// <summary>流域および河道定数の自動整定を促すメッセージタイトル</summary>
        protected static readonly String MC_MSG_TITLE_OPTIMIZE_TRANINFO = McMessage.GetString("MC_MSG_TITLE_OPTIMIZE_TRANINFO");
        /// <summary>流域および河道定数の自動整定を促すメッセージ</summary>
        protected static readonly String MC_MSG_QUESTION_OPTIMIZE_TRANINFO = McMessage.GetString("MC_MSG_QUESTION_OPTIMIZE_TRANINFO");
        /// <summary>流域および河道定数の自動整定を要求して成功したメッセージ</summary>
        protected static readonly String MC_MSG_TITLE_OPTIMIZE_TRANINFO_OK = McMessage.GetString("MC_MSG_TITLE_OPTIMIZE_TRANINFO_OK");
        /// <summary>流域および河道定数の自動整定を要求して失敗したメッセージ</summary>
        protected static readonly String MC_MSG_TITLE_OPTIMIZE_TRANINFO_NG = McMessage.GetString("MC_MSG_TITLE_OPTIMIZE_TRANINFO_NG");

        /// <summary>システム切替えのメッセージタイトル</summary>
        protected static readonly String MC_MSG_TITLE_SYSTEM_CHANGE = McMessage.GetString("MC_MSG_TITLE_SYSTEM_CHANGE");
        /// <summary>システム切替えを確認するメッセージ</summary>
        protected static readonly String MC_MSG_QUESTION_SYSTEM_CHANGE = McMessage.GetString("MC_MSG_QUESTION_SYSTEM_CHANGE");
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public McDotNetViewerJob()
        {
            // Starts with an empty screen registry. Every loop below walks keys 1..m_lScreenNum
            // through m_csScreenKeyList and then looks each key up in m_csScreenTbl, so the table,
            // the key list and the count must stay in step.
            m_csScreenTbl = new Hashtable();
            m_lScreenNum = 0;
            m_csScreenKeyList = new ArrayList();

            // 終了確認時の，ヒューリンクとモデルライブラリを削除するために使うバッチを作っておく．
            // ジョブオブジェクトはCLRのメモリ領域から使用しており，プロセスのメモリ領域からではない．
            // よってプロセスのメモリ領域が残っている状態でヒューリンクを実行できない．
            // これをバイパスするために，２つのバッチファイルを連続的に実行し，ヒューリンクを削除できるようにしている．
            HySExcecutor csLibraryExit = new HySExcecutor();
            // Pre-writes the exit runner to "..\temp\exit.xml", so a termination path that uses
            // that file already finds a deletion plan. The plan is written relative to the working
            // directory, not the home directory used by the file dialogs. Two steps are chained:
            // each step is keyed by the name of the process it waits on, then the named command
            // runs. Here the first step waits on MiteTroMain and starts BelvolorLibDelete.exe. The
            // second waits on BelvolorLibDelete and starts HSToolDelete.exe.
            String sProccessName = "MiteTroMain";
            String sCommandName = "BelvolorLibDelete.exe";
            String sOption = "";
            // The leading true and the awaited process name go into each step together. The delay
            // of 300 set on the next line is given to both deletion steps; the restart step added
            // in the system-change branch of MenuCallBack gets no delay.
            HySExecSuite csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
            csLibraryDeleteExecutor.SetDelayTime(300);
            csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);
            sProccessName = "BelvolorLibDelete";
            sCommandName = "HSToolDelete.exe";
            sOption = "";
            csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
            csLibraryDeleteExecutor.SetDelayTime(300);
            csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);
            // Directory.CreateDirectory does nothing when the folder already exists. The folder
            // has to be there before WriteXML puts the plan into it.
            Directory.CreateDirectory("..\\temp");
            // The system-change branch of MenuCallBack writes to this same relative path, so the
            // plan on disk at shutdown is whichever of the two wrote last.
            csLibraryExit.WriteXML(new HySString("..\\temp\\exit.xml"));
        }
        #endregion

        #region 画面の削除
        /// <summary>
        /// 画面を削除する．
        /// </summary>
        /// <param name="csString">画面ID</param>
        public override void DeleteScreen(HySString csString)
        {
            // The base removal runs before the count test, so the test sees the count the base
            // left. At two or fewer registered screens the main form gets the EXIT mask pattern.
            base.DeleteScreen(csString);
            // ビューアー最後の画面になったら，EXITボタンを有効にする．
            if (m_lScreenNum <= 2)
            {
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT);
            }
        }
        #endregion

        #region メニューイベント
        /// <summary>メニューコールバック処理 . </summary>
        /// <param name="lCallBackNo">メニュー番号</param>
        /// <param name="bCheckOnOff">メニュー表示名を取得する場合は、表示がオンの場合にtrue、オフの場合にfalse、<br/>表示設定する場合はtrue(固定)が格納されています。</param>
        /// <returns>成功した場合は０，失敗の場合は－１を返す</returns>
        public override Int64 MenuCallBack(Int64 lCallBackNo, Boolean bCheckOnOff)
        {
            // 戻り値の初期化
            Int64 lRtn = HySDefine.RTN_OK;

            // New file and new project share one path. The menu number itself travels as the sub
            // event number, so the receiver can still tell the two apart.
            if ((lCallBackNo == McDefine.BELVOLOR_FILE_NEW) ||
                (lCallBackNo == McDefine.BELVOLOR_PROJECT_NEW))
            {
                // プロジェクトＩＤ作成(項目入力画面)
                HySString csPrjctID = new HySString("");
                HySString csBsPrjctID = new HySString("");
                HySString csScrnID = new HySString(McDefine.PROJECTSCREEN_ID);

                HySID csID;
                // With the project and base project IDs both empty, the concatenation is just
                // PROJECTSCREEN_ID; for example "" + "" + X gives X.
                csID = new HySID(csPrjctID + csBsPrjctID + csScrnID);
                // 新規ﾌｧｲﾙ作成(Common画面の生成指示)
                if (!PutEvent(HySEventObject.CMND_DISPLY_COMMON, lCallBackNo, csID))
                {
                    // Only a failed send changes the result; after a successful post the method
                    // still returns RTN_OK.
                    lRtn = HySDefine.RTN_NG;
                }
            }
            else if ((lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_BUILD) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_START) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_STOP) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_PAUSE) ||
                     (lCallBackNo == McDefine.BELVOLOR_DB_SEARCH) ||
                     (lCallBackNo == McDefine.BELVOLOR_DB_REGIST) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_CALC_RESET) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_OPEN) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_SAVE_NEW))
            {
                // モデル作成中の実行の停止、一時停止、再開，
                // データベースの登録，検索，解析結果のリセット、
                // プロジェクトの読み込み、別名保存はプロジェクト管理画面で受け持つ．
                // These commands go only to the project management screen, which opens when it is
                // not open yet (it then learns the open projects).
                HySScreen csScreen = GetProjectScreen();
                // If GetProjectScreen yields null, because the lookup misses and opening produced
                // no screen, the command is dropped and the result stays RTN_OK.
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(lCallBackNo);
                }
            }
            else if (lCallBackNo == McDefine.BELVOLOR_FILE_CLOSE)
            {
                // ファイルクローズ処理
                lRtn = FileClose();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_FILE_OPEN)
            {
                // ファイルダイアログの表示と、指定ファイルのデータ取得
                lRtn = FileOpen();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_FILE_SAVE)
            {
                // データ取得(出力要求作)
                lRtn = FileSave();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_FILE_SAVE_NEW)
            {
                // ファイルダイアログの表示と、指定ファイルへのデータ書き込み(出力要求作)
                lRtn = FileSaveAs();
            }
            else if ((lCallBackNo == McDefine.BELVOLOR_EDIT_SELECTALL) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_MOVE_TOP) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_MOVE_BOTTOM) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_PART_GROUP) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_CONVEGENT_CALC_GROUP) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_DISBAND) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_LOAD_PROJECT) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_PART_DISPLAY) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_PART_CLOSE) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_CALCRESULT_VIEWERDISP) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_CALCRESULT_FILEDISP) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_STRUCTINFO_READ) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_PART) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_SEPARATE) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_GUIDMAP) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_CUSTUMIZE) ||
                     (lCallBackNo == McDefine.BELVOLOR_MODEL_CHECK) ||
                     (lCallBackNo == McDefine.BELVOLOR_PROJECT_PARA_SET)
                     )
            {
                //画面ごとの実行処理を実行、
                HySScreen csScreen = GetActiveScreen();
                // These commands follow the active screen rather than the focused one. With no
                // active screen the command is silently dropped and the method still returns
                // RTN_OK.
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(lCallBackNo);
                }
            }
            else if ((lCallBackNo == McDefine.BELVOLOR_EDIT_UNDO) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_REDO) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_CUT) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_COPY) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_PASTE) ||
                     (lCallBackNo == McDefine.BELVOLOR_EDIT_DELETE))
            {
                //画面ごとの実行処理を実行、
                HySScreen csScreen = GetFocusOnScreen();
                // Undo, redo and clipboard commands go to the focused screen instead.
                // GetFocusOnScreen may find that screen inside a model control screen, and a null
                // result drops the command.
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(lCallBackNo);
                }
            }
            else if (lCallBackNo == McDefine.BELVOLOR_MODEL_DISP_ID_ON)
            {
                // The menu check state picks the variant. When the item is unchecked, the ON
                // number is turned into the OFF number before the broadcast, so one ON menu number
                // serves both states.
                if (bCheckOnOff == false)
                {
                    // ID表示処理
                    lCallBackNo = McDefine.BELVOLOR_MODEL_DISP_ID_OFF;
                }

                // AllScreenMenuCall receives the possibly rewritten number; for example DISP_ID_ON
                // with bCheckOnOff false arrives as DISP_ID_OFF.
                AllScreenMenuCall(lCallBackNo);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_MODEL_DISP_NAME_ON)
            {
                if (bCheckOnOff == false)
                {
                    // 名称表示処理
                    lCallBackNo = McDefine.BELVOLOR_MODEL_DISP_NAME_OFF;
                }

                // Name display uses the same ON to OFF rewrite as ID display above.
                AllScreenMenuCall(lCallBackNo);
            }
            else if ((lCallBackNo == McDefine.BELVOLOR_LIBRARY_SET) ||
                     (lCallBackNo == McDefine.BELVOLOR_LIBRARY_RELEASE))
            {
                // ライブラリ管理画面の生成　のコールバック

                HySString csTmpString;
                csTmpString = (HySString)m_csSimKindID.GetString();
                HySString csIDString = new HySString(McDefine.LIBRARYSCREEN_ID);
                // The key already carries the simulator kind prefix, so it goes to the HySString
                // lookup directly. The String overload further down would add the prefix a second
                // time.
                HySString csScreenID = csTmpString + csIDString;

                HySScreen csScreen;
                csScreen = GetScreen(csScreenID);
                // An existing library screen handles both SET and RELEASE. When there is no such
                // screen, only SET opens one, and RELEASE is ignored.
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(lCallBackNo);
                }
                else if (lCallBackNo == McDefine.BELVOLOR_LIBRARY_SET)
                {
                    // no library screen yet: this menu opens it
                    CmndShowScreen(new HySObjectKind(McDefine.HYM_LIBRARYCTL_SCREEN), new HySID(McDefine.LIBRARYSCREEN_ID));
                }
            }
            else if (lCallBackNo == McDefine.BELVOLOR_TOOL_MODEL_GENERATOER)
            {
                // モデル生成支援ツールのコール
                HySEventObject csHySEventObject = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                // The target kind here is the fixed SIMULATOR_KIND, not this job's m_csSimKindID
                // that PutEvent uses. The viewer's send result is not used, so this branch always
                // reports RTN_OK.
                csHySEventObject.SetToSimKind(McDefine.SIMULATOR_KIND);
                csHySEventObject.SetData(HySDefine.SIMULATION_DATA_GENERATOR);
                csHySEventObject.SetSuppID(new HySID(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID));
                this.m_csViewer.PutEvent(csHySEventObject);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_TOOL_WRAPPER_MODEL_EDIT)
            {
                // ラッパー型モデル情報変換ツール
                HySEventObject csHySEventObject = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                // Same shape as the generator request above; only the data flag and the screen ID
                // placed in the supp ID differ.
                csHySEventObject.SetToSimKind(McDefine.SIMULATOR_KIND);
                csHySEventObject.SetData(HySDefine.WRAPPER_MODELINFO_EDIT);
                csHySEventObject.SetSuppID(new HySID(McDefine.HYM_WRAPPER_MODELINFO_EDIT_CTL_SCREEN_ID));
                this.m_csViewer.PutEvent(csHySEventObject);
            }
            else if (lCallBackNo == McDefine.BELVOLOR_DB_IMPORT)
            {
                // データベースからプロジェクトをインポートする
                lRtn = ImportProject();
            }

            else if (lCallBackNo == McDefine.BELVOLOR_DB_EXPORT)
            {
                // データベースにプロジェクトをエクスポートする
                HySScreen csScreen = GetProjectScreen();
                // Export reuses the project screen's DB_SEARCH handling rather than a separate
                // export command, and opens that screen first when it is not open.
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(McDefine.BELVOLOR_DB_SEARCH);
                }
            }
            else if (lCallBackNo == McDefine.BELVOLOR_HELP_CTL_LIB_IMPORT)
            {
                // The library import, export and delete paths report nothing back. Their failures
                // end in a log entry or in nothing at all, and the menu result stays RTN_OK.
                ImportLibrary();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_HELP_CTL_LIB_EXPORT)
            {
                ExportLibrary();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_HELP_CTL_LIB_DELETE)
            {
                DeleteLibrary();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_SAVE)
            {
                // プロジェクトを保存する
                SaveProjectFile();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_EXPORT)
            {
                // ポータブルファイルを作成する
                MakePortableData();
            } 
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_IMPORT)
            {
                // ポータブルファイルからプロジェクトを読み込む
                TakePortableData();
            } 
            else if (lCallBackNo == McDefine.BELVOLOR_SETTING_DATAFOLDER)
            {
                // データ保存フォルダの設定
                SettingDataFolder();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_SETTING_GISPATH)
            {
                // GIS連携用ツールパスの設定
                SettingGISPath();
            }
            else if (lCallBackNo == McDefine.BELVOLOR_MODEL_OPTIMIZE_TRANINFR)
            {
                // 流域および河道定数の自動整定を要求する
                OptimizeTranInfo();
            }
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_CHANGE)
            {
                // Button2 is the default, so pressing Enter answers No and nothing changes.
                if (MessageBox.Show(MC_MSG_QUESTION_SYSTEM_CHANGE, MC_MSG_TITLE_SYSTEM_CHANGE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // ヒューリンクとモデルライブラリを削除するために使うバッチを作っておく．
                    // ジョブオブジェクトはCLRのメモリ領域から使用しており，プロセスのメモリ領域からではない．
                    // よってプロセスのメモリ領域が残っている状態でヒューリンクを実行できない．
                    // これをバイパスするために，２つのバッチファイルを連続的に実行し，ヒューリンクを削除できるようにしている．
                    HySExcecutor csLibraryExit = new HySExcecutor();
                    String sProccessName = "MiteTroMain";
                    String sCommandName = "BelvolorLibDelete.exe";
                    String sOption = "";
                    HySExecSuite csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
                    csLibraryDeleteExecutor.SetDelayTime(300);
                    csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);
                    sProccessName = "BelvolorLibDelete";
                    sCommandName = "HSToolDelete.exe";
                    sOption = "";
                    csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
                    csLibraryDeleteExecutor.SetDelayTime(300);
                    csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);

                    // 起動バッチを作って，ヒューリンクを立てなおす．
                    sProccessName = "HSToolDelete";
                    sCommandName = "MiteTroMain.exe";
                    // The restart step waits on the second deletion step's process and starts the
                    // main program with -c and the configured file name. For example, a
                    // SYSTEM_CHANGE_CONFIG_FILENAME of cfg.xml gives the option "-c cfg.xml".
                    sOption = "-c " + HySEnvInf.GetEnvInf("SYSTEM_CHANGE_CONFIG_FILENAME").ToString();
                    // Unlike the two deletion steps, no delay is set on this step.
                    HySExecSuite csLibraryRestartExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
                    csLibraryExit.AddExecSuite(csLibraryRestartExecutor);

                    // 作成したバッチを実行可能状態にする．
                    csLibraryExit.WriteXML(new HySString("..\\temp\\exit.xml"));

                    // The exit is requested through the viewer with the business procedure name as
                    // its target, and its return value becomes this method's result.
                    lRtn = ((HySDotNetViewer)m_csViewer).MenuCallBack(HySDotNetViewerDefine.SYSTEM_EXIT, new HySString("CommonSysBusiProcedure"), false);
                    // When the exit call returns 10, the restart plan just written is discarded.
                    // The file is deleted, the two-step deletion plan without restart is written
                    // again, and the result is forced to RTN_OK.
                    if (lRtn == 10)
                    {
                        HySFile csFile = new HySFile(new HySString("..\\temp\\exit.xml"));
                        csFile.Delete();
                        csLibraryExit = new HySExcecutor();
                        sProccessName = "MiteTroMain";
                        sCommandName = "BelvolorLibDelete.exe";
                        sOption = "";
                        csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
                        csLibraryDeleteExecutor.SetDelayTime(300);
                        csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);
                        sProccessName = "BelvolorLibDelete";
                        sCommandName = "HSToolDelete.exe";
                        sOption = "";
                        csLibraryDeleteExecutor = new HySExecSuite(true, sProccessName, sCommandName, sOption);
                        csLibraryDeleteExecutor.SetDelayTime(300);
                        csLibraryExit.AddExecSuite(csLibraryDeleteExecutor);
                        csLibraryExit.WriteXML(new HySString("..\\temp\\exit.xml"));
                        lRtn = HySDefine.RTN_OK;
                    }
                }

            }
            else if (lCallBackNo == McDefine.BELVOLOR_PROJECT_DISP_PROPERTY)
            {
                // プロジェクトのプロパティウィンドウを開く
                DispProjectProperty();
            }
            else
            {
                // 不正の場合は−１
                lRtn = HySDefine.RTN_NG;
            }

            // Any number not matched above falls to the final else and returns RTN_NG. A matched
            // branch that does not assign lRtn returns RTN_OK.
            return lRtn;
        }
        #endregion

        /// <summary>The project management screen; it is opened when the job has none yet.</summary>
        protected HySScreen GetProjectScreen()
        {
            // The ?? operator opens the screen only when the lookup yields null. CmndShowScreen
            // receives PROJECTSCREEN_ID both as the object kind and as the ID.
            return GetScreen(McDefine.PROJECTSCREEN_ID) ?? CmndShowScreen(new HySObjectKind(McDefine.PROJECTSCREEN_ID), new HySID(McDefine.PROJECTSCREEN_ID));
        }

        /// <summary>The job's model control screens, in the order opened.</summary>
        public virtual List<McDotNetModelCtlScreen> GetModelScreens()
        {
            // OfType drops null entries and screens of other types. ToList builds a new list, so
            // callers can change it without touching the job's registry.
            return GetScreenList().OfType<McDotNetModelCtlScreen>().ToList();
        }

        #region フォーカス取得
        /// <summary>
        /// フォーカスがある画面の取得する
        /// </summary>
        /// <returns>画面の理解ID</returns>
        public override HySScreen GetFocusOnScreen()
        {
            HySString csWaitKey = null;
            HySScreen csWaitScreen = null;
            HySScreen csModelScreen = null;
            HySScreen csScreen = null;

            // ベースの画面のフォーカスのある画面を取得する．
            csScreen = base.GetFocusOnScreen();

            // The search goes into model control screens only when the base finds no focused
            // screen. Each model screen is then asked for its own focused child.
            if (csScreen == null)
            {
                // 選択状態にある画面でコールバック関数を作動させる。
                for (Int64 i = 1; i <= m_lScreenNum; i++)
                {
                    // Keys are read in registration order. If two model screens both hold a
                    // focused child, the one registered earlier wins.
                    csWaitKey = (HySString)m_csScreenKeyList[(int)i - 1];
                    csWaitScreen = (HySScreen)m_csScreenTbl[csWaitKey.ToString()];
                    if (csWaitScreen is McDotNetModelCtlScreen)
                    {
                        csModelScreen = ((McDotNetModelCtlScreen)csWaitScreen).GetFocusOnScreen();
                        if (csModelScreen != null)
                        {
                            csScreen = csModelScreen;
                            break;
                        }
                    }
                }
            }

            return csScreen;
        }
        #endregion

        #region ジョブ起動時、終了時
        /// <summary>
        /// ジョブの初期処理(ジョブのインスタンス直後に実施)
        /// </summary>
        /// <returns>正常終了なら<c>true</c>，異常時なら<c>false</c>＞を返します。</returns>
        public override Boolean Initialize()
        {
            // ジョブ処理中のフラグを立てておく．
            m_bWorkFlg = true;
            return true;
        }

        /// <summary>
        /// ジョブの終了処理(ジョブの終了前に実施)
        /// </summary>
        /// <returns>正常終了の場合は<c>true</c>，異常時は<c>false</c>を返します。</returns>
        public override Boolean Terminate()
        {
            // The flag is cleared first, so ExitOK answers true from here on even while the
            // screens below are still being terminated.
            m_bWorkFlg = false;     // ジョブ終了だよ

            HySString csKey = null;
            HySScreen csScreen;
            // Each registered screen is terminated in registration order, and a key whose table
            // entry is null is skipped. The registry itself is not emptied here.
            for (Int64 i = 1; i <= m_lScreenNum; i++)
            {
                csKey = (HySString)m_csScreenKeyList[(int)i - 1];
                csScreen = (HySScreen)m_csScreenTbl[csKey.ToString()];
                if (csScreen != null)
                {
                    csScreen.Terminate();
                    csScreen = null;
                }
            }

            return true;
        }

        /// <summary>
        /// ジョブの終了OKチェック(終了確認ダイアログ表示で「いいえ」の場合に実施)
        /// </summary>
        /// <returns>正常終了の場合は<c>true</c>，異常時は<c>false</c>を返します。</returns>
        public override Boolean ExitOK()
        {
            // The answer depends only on m_bWorkFlg. It is true from Initialize until Terminate,
            // so during that span the job refuses to exit.
            if (m_bWorkFlg)
            {	// 動ジョブ処理中だったら終了フラグをfalseで返す．
                return false;
            }

            return true;
        }
        #endregion

        #region アクティブなプロジェクトのＩＤの取得
        /// <summary>
        /// アクティブなプロジェクトのＩＤ取得
        /// </summary>
        /// <returns>プロジェクトのＩＤ情報</returns>
        public virtual HySID GetActiveProject()
        {
            // FileSave, FileSaveAs, FileClose, SaveProjectFile and OptimizeTranInfo treat the
            // active screen's ID as the project ID. A null result tells the first four to return 0
            // without doing anything.
            HySScreen csScreen = GetActiveScreen();
            //現在アクティブの画面が無い場合
            if (object.Equals(csScreen, null))
            {
                return null;
            }
            return (HySID)csScreen.GetID();
        }
        #endregion

        #region イベント通知
        /// <summary>
        /// イベントが送信された時の処理
        /// </summary>
        /// <param name="csEvent">通知データ</param>
        /// <returns>成功した場合は<c>true</c>，失敗の場合は<c>false</c>を返す</returns>
        public override Boolean EventCallback(HySSysEvent csEvent)
        {
            String sProcName = "McDotNetViewerJob.EventCallback";

            HySEventObject csBelvolorEvent = (HySEventObject)csEvent;

            // イベント番号とサブイベント番号を取得
            Int64 lEventNo = csBelvolorEvent.GetEventNo();
            Int64 lSubEventNo = csBelvolorEvent.GetSubEventNo();
            HySID csID = ((HySEventObject)csEvent).GetSuppID();
            // The kind read here comes from the event, not from the job's own m_csSimKindID.
            // Together with the supp ID it forms the routing key used further down.
            HySObjectKind csSimKindID = (HySObjectKind)((HySEventObject)csEvent).GetToSimKind();

            // ビューアー全体での何々完了のお知らせ
            if (lEventNo == HySEventObject.NOTICE_END_SIMULATOR_SAVE)
            {
                // Only file-save sub events unmask the form and show a message. A
                // NOTICE_END_SIMULATOR_SAVE with any other sub event goes straight on to
                // ChangeMenuStatus.
                if ((lSubEventNo == McDefine.BELVOLOR_FILE_SAVE) ||
                    (lSubEventNo == McDefine.BELVOLOR_FILE_SAVE_NEW))
                {
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                    // After the success message, a next event carried as sub data is posted.
                    // FileClose uses this so the close happens only once the save has finished. If
                    // that post fails, the method returns false and ChangeMenuStatus is skipped.
                    ShowMessage(lSubEventNo, true);

                    // 別名を付けて保存した場合は他の処理も実施する．
                    if (csBelvolorEvent.GetSubData() != null)
                    {
                        // 指定された処理の実行要求を送る
                        if (!m_csViewer.PutEvent((HySEventObject)csBelvolorEvent.GetSubData()))
                        {
                            // ログ出力
                            HySLog.LogOut(HySLog.ONLINE, sProcName,
                                                        McDotNetViewerResources.STATEMENT_SEND_FAILURE);
                            // 異常終了
                            return false;
                        }
                    }
                }
            }
            else if (lEventNo == HySEventObject.NOTICE_END_SIMULATOR_SAVE_NG)
            {
                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                // The failure notice unmasks the form like the success notice does, but it does
                // not post any next event. A close that was waiting on the save therefore does not
                // happen.
                ShowMessage(lSubEventNo, false);

                // この処理がきたということは，保存処理に失敗しているので，
                // 何もしなくてもよい．
            }
            else if (lEventNo == HySEventObject.NOTICE_SIMULATION_NG)
            {
                // 作成の失敗
                if (lSubEventNo == McDefine.BELVOLOR_FILE_SAVE)
                {
                    // If the save failed only because the project has no file path yet, the user
                    // is sent to Save As. The event's sub data is handed on as the next event, so
                    // a queued close still follows once a path is chosen.
                    if ((HySString)csBelvolorEvent.GetData() == McDefine.ERR_SAVE_NO_FILE_PATH)
                    {
                        // A nonzero Save As result makes the whole callback return false, which
                        // also skips ChangeMenuStatus.
                        if (FileSaveAs((HySEventObject)csBelvolorEvent.GetSubData()) != 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // メッセージ出力
                        ShowMessage(lSubEventNo, false);
                    }
                }
                else
                {
                    // メッセージ出力
                    ShowMessage(lSubEventNo, false);
                }
            }
            else if (lEventNo == HySEventObject.CMND_DISPLY_MESSAGE)
            {
                // メッセージを表示する
                if (lSubEventNo == McDefine.HYM_PROJECT_OPEN_NG)
                {
                    HySString csMessage = new HySString(MC_MSG_WARNING_OPEN_PROJECT);
                    HySString csCaption = new HySString(MC_MSG_TITLE_PROJECT_MANAGEMENT);

                    // The event data has to be a container holding the project info under
                    // HYM_DATA_PROJECT_INFO, because the casts here are direct.
                    McProjectInfData csProject = (McProjectInfData)((HySSimulationDataContainer)csBelvolorEvent.GetData()).GetData(McDefine.HYM_DATA_PROJECT_INFO);

                    StringBuilder sb = new StringBuilder(csMessage.ToString());
                    // The warning text and the project name are joined with no separator; for
                    // example, message M and project P give MP.
                    sb.Append(csProject.GetProjectName().ToString());
                    csMessage.Replace(csMessage.ToString(), sb.ToString());

                    MessageBox.Show(csMessage.ToString(), csCaption.ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                }
                else if (lSubEventNo == McDefine.HYM_SIMU_CREATE_NG)
                {
                    // Vistaビューア連携ライブラリへのデータの書き込みエラー
                }
                else if (lSubEventNo == McDefine.BELVOLOR_FILE_OPEN)
                {
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                    // A failed open clears the mask and the wait cursor that FileOpen set before
                    // posting the restore request, and then shows the read error.
                    ShowMessage(lSubEventNo, false);
                }
            }
            else if (lEventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                // プロジェクト編集画面を表示
                CmndShowScreen(csEvent);
            }
            else if ((lEventNo == HySEventObject.ARBITRARY_EVENT) ||
                     (lEventNo == HySEventObject.CMND_DISPLY_COMMON))
            {
                // Close and file-close are handled first. The following if is not an else if, so
                // these sub events also reach the routing below, and the screen keyed by kind plus
                // supp ID gets the event as well.
                if (lSubEventNo == McDefine.HYM_MODEL_SCREEN_CLOSE)
                {
                    // This lookup prefixes the job's own kind, while the routing further down uses
                    // the kind carried by the event.
                    HySScreen csScreen = GetScreen(csBelvolorEvent.GetSuppID());
                    if (csScreen != null)
                    {
                        csScreen.CloseScreen();
                    }
                }
                else if (lSubEventNo == McDefine.BELVOLOR_FILE_CLOSE)
                {
                    // A failing FileClose returns false at once, which skips the routing and
                    // ChangeMenuStatus.
                    if ((FileClose() != 0))
                    {
                        return false;
                    }
                }
                if (lSubEventNo == McDefine.HYM_NOTICE_DATACONTAINER_SET)
                {
                    HySString csCheckKey = null;
                    HySScreen csCheckScreen;
                    // A container-set notice is broadcast to every registered screen in
                    // registration order instead of being sent to one screen.
                    for (Int64 i = 1; i <= m_lScreenNum; i++)
                    {
                        csCheckKey = (HySString)m_csScreenKeyList[(int)i - 1];
                        csCheckScreen = (HySScreen)m_csScreenTbl[csCheckKey.ToString()];
                        if (csCheckScreen != null)
                        {
                            csCheckScreen.EventCallback(csEvent);
                        }
                    }
                }
                else
                {
                    HySString csTmpString1;
                    csTmpString1 = (HySString)csID.GetString();
                    HySString csTmpString2;
                    // The key is the event's kind string followed by the supp ID string; for
                    // example, kind K and ID P give "KP". This is the same shape GetScreen builds
                    // from m_csSimKindID.
                    csTmpString2 = ((HySString)csSimKindID.GetString()) + csTmpString1;
                    HySString csScreenID = csTmpString2;

                    HySScreen csScreen;
                    // This is a direct table lookup. A key that is not registered yields null, and
                    // the event is then dropped.
                    csScreen = (HySScreen)m_csScreenTbl[csScreenID.ToString()];
                    if (csScreen != null)
                    {
                        csScreen.EventCallback(csEvent);
                    }
                }
            }
            else if ((lEventNo == HySEventObject.CMND_BROADCAST_SCREEN) ||
                     (lEventNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_START_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_CANNOT_START_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_PAUSE_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_STOP_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_REPORT_SIMU_PROGRESS) ||
                     (lEventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_SIMULATION_ABEND) ||
                     (lEventNo == HySEventObject.NOTICE_RENEW_SIMULATION) ||
                     (lEventNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION) ||
                     (lEventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION) ||
                     (lEventNo == HySEventObject.NOTICE_DB_OK) ||
                     (lEventNo == HySEventObject.NOTICE_DB_NG) ||
                     (lEventNo == HySEventObject.NOTICE_DISPLY_OK) ||
                     (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_RUN_COMPLETE) ||
                     (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RSD_EXIT_COMPLETE) ||
                     (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_RUN_COMPLETE) ||
                     (lEventNo == HySEventObject.NOTICE_EXTDBTOOL_RW_EXIT_COMPLETE))
            {
                // プロジェクトのインポートが完了したら，プロジェクト管理画面をモーダルで表示する．
                if (lSubEventNo == McDefine.HYM_PRJDATA_IMPORT)
                {
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                    // An import-completion notice goes only to the project management screen. That
                    // screen is not opened here, so if it is absent the notice is dropped after
                    // the cursor reset.
                    HySScreen csScreen = GetScreen(McDefine.PROJECTSCREEN_ID);
                    if (csScreen != null)
                    {
                        ((HySDotNetScreen)csScreen).EventCallback(csEvent);
                    }
                }
                // 上記以外のイベント
                else
                {
                    HySString csCheckKey = null;
                    HySScreen csCheckScreen;
                    // All other simulation and database notices go to every registered screen, and
                    // each screen decides whether the event concerns it.
                    for (Int64 i = 1; i <= m_lScreenNum; i++)
                    {
                        // 各画面に値を流しても問題ないか調べる．
                        csCheckKey = (HySString)m_csScreenKeyList[(int)i - 1];
                        csCheckScreen = (HySScreen)m_csScreenTbl[csCheckKey.ToString()];
                        if (csCheckScreen != null)
                        {
                            csCheckScreen.EventCallback(csEvent);
                        }
                    }
                }
            }
            else if (lEventNo == HySEventObject.CMND_GIS_COMMON)
            {
                // GIS情報構築系のイベントは，データ生成ツールのみに通知する．
                HySScreen csScreen = null;
                // GET_GIS_INFO itself is accepted with no action. Only its OK and NG results reach
                // the data generator screen.
                if (lSubEventNo == HySGISDefine.GET_GIS_INFO)
                {
                }
                else if (lSubEventNo == HySGISDefine.GET_GIS_INFO_OK)
                {
                    // The generator screen is looked up with the job's kind prefix; if it is not
                    // open, the result is dropped.
                    csScreen = GetScreen(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID);
                    if (csScreen != null)
                    {
                        csScreen.EventCallback(csEvent);
                    }
                }
                else if (lSubEventNo == HySGISDefine.GET_GIS_INFO_NG)
                {
                    csScreen = GetScreen(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID);
                    if (csScreen != null)
                    {
                        csScreen.EventCallback(csEvent);
                    }
                }
            }
            else if (lEventNo == HySEventObject.CMND_SIMULATION_COMMON)
            {
                if (lSubEventNo == HySSimulatorDefine.SIMULATION_DATA_CREATE)
                {
                    // Data-creation results likewise go only to the data generator screen.
                    HySScreen csScreen = GetScreen(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID);
                    if (csScreen != null)
                    {
                        csScreen.EventCallback(csEvent);
                    }
                }
                else if ((lSubEventNo == McDefine.ACK_OPTIMIZE_RECORD_NUMBER) ||
                         (lSubEventNo == McDefine.NAK_OPTIMIZE_RECORD_NUMBER))
                {
                    // The ACK and the NAK of the optimize request both land in
                    // NoticeOptimizeTranInfo, which picks the outcome by the sub event number.
                    NoticeOptimizeTranInfo((HySEventObject)csEvent);
                }
            }
            else if (lEventNo == HySEventObject.CMND_NEW_SIMULATOR_CREATE)
            {
                //  プロジェクト保存用のフォルダ作成
                if (lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW)
                {
                    // プロジェクトの情報をぶち込む．
                    McProjectInfData csPrjctInf = csBelvolorEvent.GetSubData() as McProjectInfData;
                    // Folders are made per project group. When a group already has its ReadMe
                    // files, a second project in it adds nothing.
                    MakeProjectGroupFolder(csPrjctInf);
                }
            }
            else if (lEventNo == HySEventObject.CMND_PROJECT_SAVE)
            {
                HySSimulationDataContainer csContainer = csBelvolorEvent.GetData() as HySSimulationDataContainer;
                // The container and project info are read before the screen check. If the project
                // screen is absent, nothing is written at all.
                McProjectInfData csPrjctInf = ((HySContainer)csContainer).GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;

                HySScreen csScreen = GetScreen(McDefine.PROJECTSCREEN_ID);
                if (csScreen != null)
                {
                    // プロジェクトの保存中にする．
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITH_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Thread.Sleep takes milliseconds, so the masked form and wait cursor stay up
                    // for 300 ms. The write then runs synchronously on this thread.
                    Thread.Sleep(300);
                    // The event number is overwritten with SaveProject's NOTICE_DB_OK or
                    // NOTICE_DB_NG. The same event object then goes to the project screen, which
                    // reads the outcome from it, and it later reaches ChangeMenuStatus in that
                    // changed form.
                    csBelvolorEvent.SetEventNo(SaveProject(csPrjctInf, csContainer));

                    ((HySDotNetScreen)csScreen).EventCallback(csEvent);

                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else if (lEventNo == HySEventObject.CMND_PROJECT_SAVE_ACT)
            {
                if (lSubEventNo == McDefine.BELVOLOR_PROJECT_SAVE)
                {
                    // This path does nothing when no screen is active, since SaveProjectFile
                    // returns 0 without posting in that case.
                    SaveProjectFile();
                }
                else if (lSubEventNo == McDefine.BELVOLOR_PROJECT_SAVE_NEW)
                {
                    // Save As with a new name belongs to the project screen's own menu handling.
                    // That screen is not opened here if absent.
                    HySScreen csScreen = GetScreen(McDefine.PROJECTSCREEN_ID);
                    if (csScreen != null)
                    {
                        ((HySDotNetScreen)csScreen).MenuCallBack(McDefine.BELVOLOR_PROJECT_SAVE_NEW);
                    }
                }
            }
            else
            {
                // サポート外のイベント番号が流れて来た場合
                String sMessage = McDotNetViewerResources.STATEMENT_UNSUPPORT_EVEN + lEventNo.ToString()
                        + McDotNetViewerResources.STATEMENT_SUB_EVENT + lSubEventNo.ToString();

                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, sProcName, sMessage);
            }

            // Runs for every event that did not return early, including unsupported ones. It sees
            // the event as changed above, for example with the event number set by SaveProject.
            ChangeMenuStatus(csEvent);

            return true;
        }
        #endregion

        #region 既存プロジェクト開く
        /// <summary>
        /// プロジェクトファイルのオープン
        /// </summary>
        /// <returns>正常終了の場合は<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileOpen()
        {
            // ファイルダイアログ用意
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // 起動するフォルダー
            openFileDialog1.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + TEMP_FOLDER;
            openFileDialog1.Filter = McDotNetViewerResources.FILE_DLG_FILTER_PRJCT;
            openFileDialog1.Title = McDotNetViewerResources.FILE_DLG_TITLE_OPEN_FILE;
            // RestoreDirectory puts the process working directory back after the dialog closes.
            // The relative ..\temp\exit.xml path depends on that directory.
            openFileDialog1.RestoreDirectory = true;
            // ファイルのオープン
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ファイルパスを編集する．
                HySString csFilePath = new HySString(openFileDialog1.FileName);
                HySFile csFile = new HySFile(openFileDialog1.FileName);

                // The file is opened before the try and read inside it. Any exception during
                // reading or checking is swallowed, and the open request below is still posted.
                csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                try
                {
                    HySFileOutData csData = (HySFileOutData)csFile.DataRead();
                    csFile.Close();

                    // 既に読み込まれているプロジェクトだったら抜ける．
                    if (csData != null)
                    {
                        HySSimulationDataContainer csContainer = csData.GetContainer() as HySSimulationDataContainer;
                        if (csContainer != null)
                        {
                            McProjectInfData csProject = ((HySContainer)csContainer).GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
                            if (csProject != null)
                            {
                                HySString csGName = csProject.GetProjectGroupName();
                                HySString csPrjName = csProject.GetProjectName();

                                HySScreen csScreen = GetScreen(McDefine.PROJECTSCREEN_ID);
                                // Duplicate detection joins the group and project names with an
                                // underscore; for example, group G1 and project P1 are checked as
                                // "G1_P1". When no project screen is open, the check is skipped.
                                if ((csScreen != null) && ((McDotNetProjectCtlScreen)csScreen).IsManageProject(csGName.ToString() + "_" + csPrjName.ToString()))
                                {
                                    MessageBox.Show(MSG_ERROR_PROJECT_EXIST,
                                                    MC_MSG_TITLE_PROJECT_MANAGEMENT,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    // A duplicate returns 0 after the warning, so the caller sees
                                    // success even though nothing was loaded.
                                    return 0;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITH_MASK);
                ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // 読み込みを促す．
                if (!PutEvent(HySEventObject.CMND_SIMULATOR_RESTORE,
                              McDefine.BELVOLOR_FILE_OPEN,
                              null,
                              csFilePath))
                {
                    // If posting fails, the mask and wait cursor stay on. If posting succeeds,
                    // they stay on until a later event clears them, such as the FILE_OPEN error
                    // message handled in EventCallback.
                    return HySDefine.RTN_NG;
                }
            }

            // A cancelled dialog also returns 0.
            return 0;
        }
        #endregion

        #region 名前を付けてプロジェクト保存
        /// <summary>
        /// プロジェクトファイルに名前を付けて保存
        /// </summary>
        /// <returns>正常終了の場合は<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileSaveAs()
        {
            // Plain Save As from the menu carries no follow-up event.
            return FileSaveAs(null);
        }
        /// <summary>
        /// プロジェクトファイルに名前を付けて保存
        /// </summary>
        /// <returns>正常終了の場合は<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileSaveAs(HySEventObject csNextEvent)
        {
            HySID csPrjID = GetActiveProject();
            if (csPrjID == null)
            {
                return 0;
            }

            // GetActiveProject has just confirmed an active screen exists. It is cast to a model
            // control screen, and its project name seeds the dialog's file name.
            McDotNetModelCtlScreen csPrjScreen = (McDotNetModelCtlScreen)GetActiveScreen();
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.FileName = csPrjScreen.GetProjectName().ToString();
            saveFileDialog1.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + TEMP_FOLDER;
            saveFileDialog1.Filter = McDotNetViewerResources.FILE_DLG_FILTER_PRJCT;
            saveFileDialog1.Title = McDotNetViewerResources.FILE_DLG_TITLE_SAVE_FILE;
            saveFileDialog1.RestoreDirectory = true;
            try
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // ファイルパスを編集する．
                    HySString csFilePath = new HySString(saveFileDialog1.FileName);
                    // 拡張子を付けておく．
                    if (saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 6, 6) !=
                        McDotNetViewerResources.FILE_DLG_EXTENSION_PRJCT)
                    {
                        // The last six characters are compared with the project extension. A name
                        // already ending with it is kept, and any other name gets the extension
                        // appended.
                        csFilePath += McDotNetViewerResources.FILE_DLG_EXTENSION_PRJCT;
                    }

                    // プロジェクトの保存中にする．
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITH_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // 拡張子をつけたファイルパスを保存処理に流す．
                    if (!PutEvent(HySEventObject.CMND_SIMULATOR_SAVE,
                                  McDefine.BELVOLOR_FILE_SAVE_NEW,
                                  csPrjID,
                                  csFilePath,
                                  csNextEvent))
                    {
                        // A failed post leaves the form masked with the wait cursor.
                        return HySDefine.RTN_NG;
                    }
                }
                else
                {
                    // プロジェクトの保存中解除する．
                    ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITHOUT_MASK);
                    ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.Default;

                    // On cancel the mask is lifted and any pending next event is still posted.
                    // Cancelling Save As during FileClose therefore goes on to close without
                    // saving.
                    if (csNextEvent != null)
                    {
                        if (!m_csViewer.PutEvent(csNextEvent))
                        {
                            return HySDefine.RTN_NG;
                        }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only InvalidOperationException is caught here. Its message is shown to the user
                // and the call reports RTN_NG.
                MessageBox.Show(ex.Message.ToString(),
                            MC_MSG_TITLE_PROJECT_MANAGEMENT,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                return HySDefine.RTN_NG;
            }
            return 0;
        }
        #endregion

        #region プロジェクト保存
        /// <summary>
        /// プロジェクトファイルの保存
        /// </summary>
        /// <returns>正常終了なら<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileSave()
        {
            return FileSave(null);
        }
        /// <summary>
        /// プロジェクトファイルの保存
        /// </summary>
        /// <returns>正常終了なら<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileSave(HySEventObject csNextEvent)
        {
            HySID csPrjID = GetActiveProject();
            if (csPrjID == null)
            {
                return 0;
            }

            // プロジェクトの保存中にする．
            ((HySDotNetViewer)m_csViewer).GetMainForm().SetMaskPatern(HySDotNetViewerDefine.EventKind.EXIT_WITH_MASK);
            ((Control)((HySDotNetViewer)m_csViewer).GetMainForm()).Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // A null path is sent. The EventCallback branch for NOTICE_SIMULATION_NG with
            // ERR_SAVE_NO_FILE_PATH falls back to Save As and keeps the same next event.
            if (!PutEvent(HySEventObject.CMND_SIMULATOR_SAVE,
                          McDefine.BELVOLOR_FILE_SAVE,
                          csPrjID,
                          null,
                          csNextEvent))
            {
                // A failed post leaves the mask and wait cursor on.
                return HySDefine.RTN_NG;
            }

            return 0;
        }
        #endregion

        #region 保存処理実行前のメッセージ表示
        /// <summary>
        ///   <br />
        /// </summary>
        /// <returns>正常終了なら<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 FileClose()
        {
            if (GetActiveProject() == null)
            {
                return 0;
            }

            McDotNetModelCtlScreen csPrjcntScrn = (McDotNetModelCtlScreen)GetActiveScreen();

            // Only the UNSAVED status prompts the user; any other save status closes straight
            // away.
            if (csPrjcntScrn.GetSimulationStatusData().GetModelSaveStatus() == McSimulationStatus.ModelSaveStatus.UNSAVED)
            {
                HySString csMessage = new HySString(MC_MSG_QUESTION_CONFILM_SAVE);
                HySString csCaption = new HySString(MC_MSG_TITLE_PROJECT_MANAGEMENT);

                StringBuilder sb = new StringBuilder(csMessage.ToString());
                // The question text and the project name are joined with no separator.
                sb.Append(csPrjcntScrn.GetProjectName().ToString());
                csMessage.Replace(csMessage.ToString(), sb.ToString());

                // Button3, which is Cancel, is the default, so pressing Enter keeps the project
                // open.
                DialogResult csResult = MessageBox.Show(csMessage.ToString(), csCaption.ToString(),
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                // Yes saves first and carries a close event as the next event. The close then
                // happens from the save-success notice or from a cancelled Save As, and does not
                // happen if the save fails.
                if (csResult == DialogResult.Yes)
                {
                    HySEventObject csHySEventObject = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON);
                    csHySEventObject.SetSubEventNo(McDefine.BELVOLOR_FILE_CLOSE);
                    csHySEventObject.SetToSimKind(m_csSimKindID);
                    // The close targets whichever project is active at this moment, read again
                    // from the active screen.
                    csHySEventObject.SetSuppID(GetActiveProject());
                    return FileSave(csHySEventObject);
                }
                else if (csResult == DialogResult.Cancel)
                {
                    // Cancel keeps the project open. No falls through to the close below without
                    // saving.
                    return 0;
                }
            }

            if (!PutEvent(HySEventObject.CMND_DISPLY_COMMON,
                    McDefine.BELVOLOR_FILE_CLOSE,
                    GetActiveProject()))
            {
                return HySDefine.RTN_NG;
            }
            return 0;
        }
        #endregion

        #region ビューアへイベントを送る
        /// <summary>
        /// イベント送信の実行
        /// </summary>
        /// <param name="lNo">メイン番号</param>
        /// <param name="lSubNo">サブ番号</param>
        /// <param name="csID">他機能へ渡すＩＤ</param>
        /// <returns>成功した場合は<c>true</c>，失敗の場合は<c>false</c>を返す</returns>
        protected Boolean PutEvent(Int64 lNo, Int64 lSubNo, HySID csID)
        {
            // The shorter overloads fill in null for the data and sub data they do not take.
            return PutEvent(lNo, lSubNo, csID, null, null);
        }
        /// <summary>
        /// イベント送信の実行
        /// </summary>
        /// <param name="lNo">メイン番号</param>
        /// <param name="lSubNo">サブ番号</param>
        /// <param name="csID">他機能へ渡すＩＤ</param>
        /// <param name="csData">送信データ</param>
        ///  <returns>成功した場合は<c>true</c>，失敗の場合は<c>false</c>を返す</returns>
        protected Boolean PutEvent(Int64 lNo, Int64 lSubNo, HySID csID, HySDataRoot csData)
        {
            return PutEvent(lNo, lSubNo, csID, csData, null);
        }
        /// <summary>
        /// イベント送信の実行
        /// </summary>
        /// <param name="lNo">メイン番号</param>
        /// <param name="lSubNo">サブ番号</param>
        /// <param name="csID">他機能へ渡すＩＤ</param>
        /// <param name="csData">送信データ</param>
        /// <param name="csSubData">サブの送信データ</param>
        /// <returns>成功した場合は<c>true</c>，失敗の場合は<c>false</c>を返す</returns>
        protected Boolean PutEvent(Int64 lNo, Int64 lSubNo, HySID csID, HySDataRoot csData, HySDataRoot csSubData)
        {
            String sProcName = "McDotNetViewerJob.PutEvent";

            // サービス要求先ジョブ＝モデル生成支援ツールを起動するように分情を作成する。
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lNo, lSubNo);
            // Every event built here goes to the business procedure with this job's kind. Null ID,
            // data and sub data are passed through as given.
            csEvent.SetToSimKind(m_csSimKindID);
            csEvent.SetSuppID(csID);
            csEvent.SetData(csData);
            csEvent.SetSubData(csSubData);

            // A failed post is logged and reported as false; no exception is raised.
            if (!m_csViewer.PutEvent(csEvent))
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, sProcName,
                                            McDotNetViewerResources.STATEMENT_SEND_FAILURE);
                // 異常終了
                return false;
            }

            return true;
        }
        #endregion

        #region 画面インスタンス取得
        /// <summary>
        /// プロジェクト管理画面のインスタンス取得
        /// </summary>
        /// <param name="csPrjID">プロジェクトＩＤ</param>
        /// <returns>プロジェクト管理画面インスタンス</returns>
        protected HySScreen GetScreen(HySID csPrjID)
        {
            // プロジェクト管理画面ＩＤ作成
            HySString csKind = (HySString)m_csSimKindID.GetString();
            HySString csPrjcntID = (HySString)csPrjID.GetString();
            // The key is this job's kind string followed by the project ID string. EventCallback
            // uses the same shape for its per-screen routing.
            HySString csTmpString = csKind + csPrjcntID;

            //プロジェクト管理画面ID取得してプロジェクト管理画面を返却する
            return GetScreen(csTmpString);
        }
        /// <summary>
        /// ビューアで管理している画面のインスタンスの取得
        /// </summary>
        /// <param name="csID">管理被署名</param>
        /// <returns>画面のインスタンス(取得できない場合は<c>null</c>)</returns>
        protected HySScreen GetScreen(String csID)
        {
            // プロジェクト管理画面ＩＤ作成
            HySString csKind = (HySString)m_csSimKindID.GetString();
            HySString csPrjcntID = new HySString(csID);
            // String IDs such as PROJECTSCREEN_ID get the same prefix. Callers that already hold a
            // prefixed HySString key, like the library screen paths, call the HySString lookup
            // directly.
            HySString csTmpString = csKind + csPrjcntID;

            //プロジェクト管理画面ID取得してプロジェクト管理画面を返却する
            return GetScreen(csTmpString);
        }
        #endregion

        #region プルダウンメニュー実行後の成功／失敗画面
        /// <summary>
        /// プルダウンメニュー実行後の成功／失敗画面
        /// </summary>
        /// <param name="lSubEventNo">メニュー番号</param>
        /// <param name="bCheck">ウインドウ切替えのチェック状態</param>
        /// <returns>正常終了なら<c>0</c>，異常時は<c>HySDefine.RTN_NG</c>を返します。</returns>
        protected Int64 ShowMessage(Int64 lSubEventNo, Boolean bCheck)
        {
            // The result is always 0, whatever is shown.
            Int64 lRtn = 0;
            HySString csCaption = new HySString(MC_MSG_TITLE_PROJECT_MANAGEMENT);

            if ((lSubEventNo == McDefine.BELVOLOR_FILE_SAVE) || (lSubEventNo == McDefine.BELVOLOR_FILE_SAVE_NEW))
            {
                // The success and failure of both save kinds share one pair of messages.
                if (bCheck)
                {
                    HySString csMessage = new HySString(MC_MSG_INFO_SAVE_PROJECT);
                    MessageBox.Show(csMessage.ToString(),
                                    csCaption.ToString(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {
                    HySString csMessage = new HySString(MC_MSG_ERR_SAVE_PROJECT);
                    MessageBox.Show(csMessage.ToString(),
                                    csCaption.ToString(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else if (lSubEventNo == McDefine.BELVOLOR_FILE_OPEN)
            {
                // A successful open shows nothing; only a failure gets a message. Any other sub
                // event number shows nothing at all.
                if (!bCheck)
                {
                    HySString csMessage = new HySString(MC_MSG_ERR_READ_PROJECT);
                    MessageBox.Show(csMessage.ToString(),
                                    csCaption.ToString(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }

            return lRtn;
        }
        #endregion

        #region プロジェクトのインポート
        /// <summary>
        /// データベースからプロジェクトをインポートする
        /// </summary>
        /// <returns>終了コード</returns>
        protected Int64 ImportProject()
        {
            // ファイルダイアログ用意
            OpenFileDialog csFileDialog = new OpenFileDialog();
            // 起動するフォルダー
            csFileDialog.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + TEMP_FOLDER;
            csFileDialog.Filter = IMPORT_DIALOG_FILTER;
            csFileDialog.Title = IMPORT_DIALOG_TITLE;
            csFileDialog.RestoreDirectory = true;
            // ファイルのオープン
            if (csFileDialog.ShowDialog() == DialogResult.OK)
            {
                HySString csTmp = new HySString(csFileDialog.FileName);

                // The chosen path is sent as event data with no ID. Completion comes back later as
                // an HYM_PRJDATA_IMPORT notice, which EventCallback passes to the project screen.
                if (!PutEvent(HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_IMPORT, null, csTmp))
                {
                    return HySDefine.RTN_NG;
                }

                // Only a project screen that is already open is told about the import through its
                // DB_IMPORT menu handling; it is not opened here.
                HySScreen csScreen = GetScreen(McDefine.PROJECTSCREEN_ID);
                if (csScreen != null)
                {
                    ((HySDotNetScreen)csScreen).MenuCallBack(McDefine.BELVOLOR_DB_IMPORT);
                }
            }
            return 0;
        }
        #endregion

        #region 各働き画面を作る工場
        /// <summary>
        /// 各画面を作る工場への連絡
        /// 工場が表示する画面とは，プロジェクト管理画面，モデル管理画面，プロジェクト解析結果表示画面の３つ
        /// </summary>
        /// <returns>工場のインスタンス</returns>
        public virtual HySScreenFactory GetScreenFactory()
        {
            return m_csScreenFactory;
        }
        #endregion

        #region モデル生成支援ツールに表示する．
        /// <summary>
        /// モデルライブラリを指定して，モデル生成支援ツールに表示すべき情報を取得する．
        /// </summary>
        /// <param name="csLibraryID">モデルライブラリID</param>
        /// <param name="csModelKind">モデル情報</param>
        /// <returns>表示する情報</returns>
        public virtual HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Delegates to the shared g_McModelFactorySet instance with both arguments unchanged.
            return McModelFactorySet.g_McModelFactorySet.GetModelGeneratorNeedDataList(csLibraryID, csModelKind);
        }
        #endregion

        #region ライブラリ情報を登録する．
        /// <summary>
        /// モデルライブラリインポート要求メニューコールバック
        /// </summary>
        protected void ImportLibrary()
        {
            // モデルライブラリＩＤ作成
            HySString csTmpString;
            csTmpString = (HySString)m_csSimKindID.GetString();
            HySString csIDString = new HySString(McDefine.LIBRARYSCREEN_ID);
            // The key is the kind prefix plus LIBRARYSCREEN_ID, the same key MenuCallBack builds
            // for the library menus.
            HySString csScreenID = csTmpString + csIDString;

            HySScreen csScreen = GetScreen(csScreenID);
            McLibraryInstallInfoData csInstallInfo = null;
            if (csScreen != null)
            {
                // When no library screen is open, the import form is given null install info.
                csInstallInfo = ((McDotNetLibraryCtlScreen)csScreen).GetLibraryInstallInfoData();
            }

            //メッセージボックスを表示し、"成功"又は"失敗"時にデータリセット
            try
            {
                McDotNetLibraryImportForm csForm = new McDotNetLibraryImportForm();
                csForm.SetLibraryInstallInfoData(csInstallInfo);
                // ShowDialog blocks until the form closes. Any exception from building or showing
                // the form is logged and not rethrown.
                csForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, "McDotNetViewerJob", "ImportLibrary",
                                            McDotNetViewerResources.STATEMENT_LIBINFO_INPUT_ERR
                                            + Environment.NewLine + ex.ToString());
            }
        }

        #endregion

        #region ライブラリ情報を出力する．
        /// <summary>
        /// モデルライブラリをエクスポートする．
        /// </summary>
        protected void ExportLibrary()
        {
            //メッセージボックスを表示し、"成功"又は"失敗"時にデータリセット
            try
            {
                McDotNetLibraryExportForm csForm = new McDotNetLibraryExportForm();
                // The export form needs no library screen data. Exceptions are logged and not
                // rethrown.
                csForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, "McDotNetViewerJob", "ImportLibrary",
                                            McDotNetViewerResources.STATEMENT_LIBINFO_OUTPUT_ERR
                                            + Environment.NewLine + ex.ToString());
            }
        }
        #endregion

        #region ライブラリ情報を削除する．
        /// <summary>
        /// モデルライブラリを削除する．
        /// </summary>
        protected void DeleteLibrary()
        {
            // モデルライブラリＩＤ作成
            HySString csTmpString;
            csTmpString = (HySString)m_csSimKindID.GetString();
            HySString csIDString = new HySString(McDefine.LIBRARYSCREEN_ID);
            HySString csScreenID = csTmpString + csIDString;

            HySScreen csScreen = GetScreen(csScreenID);
            // Does nothing when the library screen is not open.
            if (csScreen != null)
            {
                ((McDotNetLibraryCtlScreen)csScreen).DeleteLibrary();
            }
        }
        #endregion

        #region Undoの通知
        /// <summary>
        /// Undo通知
        /// </summary>
        public override void NoticeUndoEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // A focused model control screen has the command run through MenuCallBack with
                // bCheckOnOff false, which passes it to the focused screen's menu handling. Any
                // other focused screen gets its own undo handler.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeUndoEvent();
                }
            }
        }

        #endregion

        #region Redoの通知
        /// <summary>
        /// Redo通知
        /// </summary>
        public override void NoticeRedoEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Redo uses the same split as undo.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeRedoEvent();
                }
            }
        }

        #endregion

        #region Cutの通知
        /// <summary>
        /// Cut通知
        /// </summary>
        public override void NoticeCutEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Cut uses the same split. When no screen has focus, nothing happens.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeCutEvent();
                }
            }
        }

        #endregion

        #region Copyの通知
        /// <summary>
        /// Copy通知
        /// </summary>
        public override void NoticeCopyEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Copy uses the same split between model control screens and other screens.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeCopyEvent();
                }
            }
        }

        #endregion

        #region Pasteの通知
        /// <summary>
        /// Paste通知
        /// </summary>
        public override void NoticePasteEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Paste uses the same split between model control screens and other screens.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticePasteEvent();
                }
            }
        }

        #endregion

        #region Deleteの通知
        /// <summary>
        /// Delete通知
        /// </summary>
        public override void NoticeDeleteEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Delete uses the same split between model control screens and other screens.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeDeleteEvent();
                }
            }
        }
        #endregion

        #region AllSelectの通知
        /// <summary>
        /// AllSelect通知
        /// </summary>
        public override void NoticeAllSelectEvent(Int64 lCallBackNo)
        {
            HySScreen csScreen = null;
            csScreen = GetFocusOnScreen();
            if (csScreen != null)
            {
                // Select-all uses the same split between model control screens and other screens.
                if (csScreen is McDotNetModelCtlScreen)
                {
                    this.MenuCallBack(lCallBackNo, false);
                    return;
                }
                else
                {
                    csScreen.NoticeAllSelectEvent();
                }
            }
        }

        #endregion

        #region プロジェクトフォルダを作成する．
        /// <summary>
        /// 新規プロジェクト作成時に所定のフォルダ構成を作成する．
        /// </summary>
        /// <param name="csPrjctInf">プロジェクト情報</param>
        protected void MakeProjectGroupFolder(McProjectInfData csPrjctInf)
        {
            // フォルダを作る際使うパスの元データ
            HySString csBasePath = HySEnvInf.GetDataHomeDirectory() + new HySString("\\");
            // The path is data home + "\" + group + "\" + subfolder + ReadMe.txt; for example,
            // group G gives <data home>\G\InputData\ReadMe.txt. Only the group name is used, so
            // all projects in a group share these folders.
            HySString csGroupPath = csPrjctInf.GetProjectGroupName() + new HySString("\\");
            HySString csInputDataPath = new HySString("InputData\\");
            HySString csParameterDataPath = new HySString("ParameterData\\");
            HySString csOutputDataPath = new HySString("OutputData\\");
            HySString csRefInfoPath = new HySString("RefInfo\\");
            HySString csScfPath = new HySString("SCF\\");
            HySString csSuppPath = new HySString("Supp\\");

            HySString csReadMePath = new HySString("ReadMe.txt");

            HySFile csFile = new HySFile(csBasePath + csGroupPath + csInputDataPath + csReadMePath);
            // Creating the ReadMe with MK_DIR is what makes the subfolder. An existing ReadMe
            // skips the whole step and leaves its text untouched.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);
                csFile.WriteText("入力データ等格納場所");
                csFile.Close();
            }

            csFile = new HySFile(csBasePath + csGroupPath + csParameterDataPath + csReadMePath);
            // The parameter folder follows the same create-if-absent rule.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);

                csFile.WriteText("パラメーターデータ等格納場所");
                csFile.Close();
            }

            csFile = new HySFile(csBasePath + csGroupPath + csOutputDataPath + csReadMePath);
            // The output folder follows the same rule.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);

                csFile.WriteText("計算結果等格納場所");
                csFile.Close();
            }

            csFile = new HySFile(csBasePath + csGroupPath + csRefInfoPath + csReadMePath);
            // The reference information folder follows the same rule.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);

                csFile.WriteText("本プロジェクトグループに関する解説等格納場所");
                csFile.Close();
            }

            csFile = new HySFile(csBasePath + csGroupPath + csScfPath + csReadMePath);
            // The SCF folder follows the same rule.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);

                csFile.WriteText("構造定義ファイル等格納場所");
                csFile.Close();
            }

            csFile = new HySFile(csBasePath + csGroupPath + csSuppPath + csReadMePath);
            // The supplementary folder is the last of the six; each one is checked independently,
            // so a partial set gets completed.
            if (!csFile.Exist())
            {
                csFile.Open(HySFile.OPEN_MODE.CREATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR);

                csFile.WriteText("その他の補足情報格納場所");
                csFile.Close();
            }
        }
        #endregion

        #region プロジェクトを保存する。
        /// <summary>
        /// プロジェクトを保存するボタンをどうかを確認してからプロジェクトを保存する．
        /// </summary>
        protected Int64 SaveProjectFile()
        {
            HySID csPrjID = GetActiveProject();
            if (csPrjID == null)
            {
                return 0;
            }

            // Only a request is posted here. The file write itself happens in SaveProject, which
            // is reached through a CMND_PROJECT_SAVE event in EventCallback.
            if (!PutEvent(HySEventObject.CMND_PROJECT_SAVE_ACT,
                          McDefine.BELVOLOR_PROJECT_SAVE,
                          csPrjID,
                          null,
                          null))
            {
                return HySDefine.RTN_NG;
            }
            return 0;
        }
        #endregion

        #region プロジェクトの名前を付けて保存をする。
        /// <summary>
        /// プロジェクト情報をエクスポートする．
        /// </summary>
        protected Int64 SaveProject(McProjectInfData csPrjctInf, HySSimulationDataContainer csContainer)
        {
            // Returns an event number, not a status code. It stays NOTICE_DB_OK unless the open,
            // the write or a thrown exception turns it into NOTICE_DB_NG.
            Int64 lSubevent = HySEventObject.NOTICE_DB_OK;

            // The path is data home\group\project.cmprj; for example, group G and project P give
            // <data home>\G\P.cmprj, next to the folders MakeProjectGroupFolder creates.
            HySFile csFile = new HySFile(HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csPrjctInf.GetProjectGroupName().ToString() + "\\" + csPrjctInf.GetProjectName().ToString() + ".cmprj");

            // An Open result other than 0 counts as failure, and nothing is written.
            if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
            {
                try
                {
                    if (!csFile.DataWrite(csContainer))
                    {
                        lSubevent = HySEventObject.NOTICE_DB_NG;
                    }
                }
                catch
                {
                    lSubevent = HySEventObject.NOTICE_DB_NG;
                }
                // Close runs both after a false write result and after a caught exception.
                csFile.Close();
            }
            else
            {
                lSubevent = HySEventObject.NOTICE_DB_NG;
            }
            return lSubevent;
        }
        #endregion

        #region ポータブルファイルを作る。
        /// <summary>
        /// ポータブルファイルを作成する．
        /// </summary>
        protected void MakePortableData()
        {
            try
            {
                // ポータブルデータ作成画面
                McDotNetPortableDataMakeForm csForm = new McDotNetPortableDataMakeForm();
                // Exceptions from building or showing the form are logged and not rethrown.
                csForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, "McDotNetViewerJob", "ImportLibrary",
                                            McDotNetViewerResources.STATEMENT_PORTABL_DATA_NG
                                            + Environment.NewLine + ex.ToString());
            }
        }
        #endregion

        #region ポータブルファイルを取り込む。
        /// <summary>
        /// ポータブルファイルを読み込んでプロジェクトを作成する．
        /// </summary>
        protected void TakePortableData()
        {
            try
            {
                // The importer is given the viewer itself. Any exception from construction or
                // import is logged and not rethrown.
                McPortableDataImport csInstance = new McPortableDataImport(m_csViewer);
                csInstance.ImportData();
            }
            catch (Exception ex)
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, "McDotNetViewerJob", "TakePortableData",
                                            McDotNetViewerResources.STATEMENT_PORTABL_IMPORT_ERR
                                            + Environment.NewLine + ex.ToString());
            }
        }
        #endregion

        #region データ保存パスの設定
        /// <summary>
        /// データ保存フォルダの設定をする。
        /// </summary>
        protected void SettingDataFolder()
        {
            try
            {
                McDotNetDataFolderSetForm csForm = new McDotNetDataFolderSetForm();
                // Exceptions from the folder setting form are logged and not rethrown.
                csForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // ログ出力
                HySLog.LogOut(HySLog.ONLINE, "McDotNetViewerJob", "SettingDataFolder",
                                            McDotNetViewerResources.STATEMENT_DATAF_SAVESET_ERR
                                            + Environment.NewLine + ex.ToString());
            }
        }
        #endregion

        #region GIS連携用のパスの設定
        /// <summary>
        /// GIS連携ツール設定を設定する．
        /// </summary>
        protected void SettingGISPath()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // 起動するフォルダー
            openFileDialog1.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString();
            openFileDialog1.Filter = GISPATH_DIALOG_FILTER;
            openFileDialog1.Title = GISPATH_DIALOG_TITLE;
            // Unlike the other dialogs, this one starts in the home directory itself, not its temp
            // subfolder.
            openFileDialog1.RestoreDirectory = true;
            // ファイルのオープン
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // ファイルパスを編集する．
                HySString csFilePath = new HySString(openFileDialog1.FileName);

                // The ini file is fixed under the home directory's conf folder.
                HySString csReference = HySEnvInf.GetHomeDirectory() + "\\conf\\DioVista.ini";
                HySIniFile csINI = new HySIniFile(csReference);

                // ファイルが読み込み専用属性になっている場合、書き込み属性へ切り替える。
                System.IO.FileAttributes csFileAttributes = System.IO.File.GetAttributes(csReference.ToString());
                // Only the ReadOnly bit is cleared; the other attributes are written back
                // unchanged.
                if ((csFileAttributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    csFileAttributes &= ~System.IO.FileAttributes.ReadOnly;
                    System.IO.File.SetAttributes(csReference.ToString(), csFileAttributes);
                }

                Boolean bRtn = false;
                // The chosen executable path is written first; when that write fails, the default
                // keys below are not touched.
                if (csINI.SetValue(new HySString("DIOVISTA_PATH"), csFilePath, true) == HySDefine.RTN_OK)
                {
                    bRtn = true;
                    if (csINI.GetValue(new HySString("DIOVISTA_HOST")) == null)
                    {
                        if (csINI.SetValue(new HySString("DIOVISTA_HOST"), new HySString("127.0.0.1"), true) != HySDefine.RTN_OK)
                        {
                            // A failed default write turns the result into failure even though the
                            // path itself was already stored.
                            bRtn = false;
                        }
                    }
                    if (csINI.GetValue(new HySString("DIOVISTA_PORT")) == null)
                    {
                        if (csINI.SetValue(new HySString("DIOVISTA_PORT"), new HySString("12345"), true) != HySDefine.RTN_OK)
                        {
                            bRtn = false;
                        }
                    }
                }

                // 設定結果を表示する．
                if (bRtn)
                {
                    // Success needs the path and any absent defaults to be written. A cancelled
                    // file dialog shows neither message.
                    MessageBox.Show(MC_MSG_INFO_COMPLETE_GISPATH, GISPATH_MSG_TITLE);
                    return;
                }
                else
                {
                    MessageBox.Show(MC_MSG_ERR_SET_GISPATH, GISPATH_MSG_TITLE);
                    return;
                }
            }
        }

        #endregion

        #region 流域及び河道定数の自動整定依頼
        /// <summary>
        /// 流域及び河道定数の自動整定依頼
        /// </summary>
        protected void OptimizeTranInfo()
        {
            //メッセージ表示と選択フラグの取得
            if (MessageBox.Show(MC_MSG_QUESTION_OPTIMIZE_TRANINFO, MC_MSG_TITLE_OPTIMIZE_TRANINFO,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes)
            {
                // When no screen is active this ID is null, and the request is still posted with
                // it.
                HySID csPrjID = GetActiveProject();

                // The request is addressed to the simulator with the job's kind. Its ACK or NAK
                // answer is handled by NoticeOptimizeTranInfo through the CMND_SIMULATION_COMMON
                // branch of EventCallback.
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_SIMULATION_COMMON, csPrjID);
                csEvent.SetSubEventNo(McDefine.REQ_OPTIMIZE_RECORD_NUMBER);
                csEvent.SetToSimKind(m_csSimKindID);
                this.m_csViewer.PutEvent(csEvent);
            }
        }

        #endregion

        #region 流域及び河道定数の自動整定結果の通知
        /// <summary>
        /// 流域及び河道定数の自動整定結果の通知
        /// </summary>
        protected void NoticeOptimizeTranInfo(HySEventObject csEvent)
        {
            HySID csPrjID = csEvent.GetSuppID();

            if (csEvent.GetSubEventNo() == McDefine.ACK_OPTIMIZE_RECORD_NUMBER)
            {
                // The model screen is looked up by the fixed SIMULATOR_KIND and the project ID
                // taken from the answer.
                HySScreen csModelScreen = GetScreen(McDefine.SIMULATOR_KIND, csPrjID);
                if (csModelScreen != null)
                {
                    McSimulationStatus csStatusData =
                                ((McDotNetModelCtlScreen)csModelScreen).GetSimulationStatusData();
                    // The model is marked constructed and unmodified before the screen is told, so
                    // the screen sees the new status while it handles
                    // NOTICE_OK_MODEL_CONSTRUCTION.
                    csStatusData.SetModelConStatus(McSimulationStatus.ModelConstructionStatus.CONSTRUCTED);
                    csStatusData.SetModelModStatus(McSimulationStatus.ModelModificationStatus.UNMODIFIED);

                    // The incoming event object is reused with its event number rewritten and then
                    // passed to the model screen.
                    csEvent.SetEventNo(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION);
                    csModelScreen.EventCallback(csEvent);
                }
                // The success message appears even when no model screen was found.
                MessageBox.Show(MC_MSG_TITLE_OPTIMIZE_TRANINFO_OK, MC_MSG_TITLE_OPTIMIZE_TRANINFO,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                HySScreen csModelScreen = GetScreen(McDefine.SIMULATOR_KIND, csPrjID);
                if (csModelScreen != null)
                {
                    // On a NAK the status is left as it was, and the screen is told
                    // NOTICE_NG_MODEL_CONSTRUCTION.
                    csEvent.SetEventNo(HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION);
                    csModelScreen.EventCallback(csEvent);
                }
                MessageBox.Show(MC_MSG_TITLE_OPTIMIZE_TRANINFO_NG, MC_MSG_TITLE_OPTIMIZE_TRANINFO,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        #endregion

        #region プロジェクトのプロパティを表示する。
        /// <summary>
        /// プロジェクトのプロパティウィンドウを開く
        /// </summary>
        protected void DispProjectProperty()
        {
            McDotNetModelCtlScreen csScreen = null;
            McStructInfo csStructInf = null;
            McProjectInfData csPrjctInf = null;

            // プロジェクトにひも付いた情報を表示
            csScreen = GetActiveScreen() as McDotNetModelCtlScreen;
            // With no active model control screen, both infos stay null and the form is still
            // shown with them.
            if (csScreen != null)
            {
                HySSimulationDataContainer csContainer = csScreen.GetDataContainer();
                csStructInf = ((HySContainer)csContainer).GetData(McDefine.HYM_DATA_STRUCT_INFO) as McStructInfo;
                csPrjctInf = ((HySContainer)csContainer).GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
            }

            // The model list is built from the structure info, which is null in that case.
            List<McProjectModelInfo> csMdlList = McMdlLibInfoMng.CreateProjectModelList(csStructInf);

            McDotNetProjectPropertyDispForm csForm = new McDotNetProjectPropertyDispForm(csPrjctInf, csMdlList);
            // The property form is modal and reflects the data as read at this moment.
            csForm.ShowDialog();
        }
        #endregion
    }
}
