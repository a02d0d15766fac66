/*
 * Handles project export, import and convert requests for a file-based library manager, routing
 * each one by the event's sub-event number in ArbJob and passing any other mode to the base
 * manager. Export looks up each requested ID in a project data repository, collects the simulation
 * data containers and writes them as one list to a file. Import and convert run in two steps:
 * OpenExportFile reads that list back and posts a follow-up command event carrying it, and
 * ImportProject registers each container in the repository when the import-set-ID mode arrives.
 * Every failure is logged and reported with a NG notice event before returning false.
 */
using MiteTro.BELVOLOR.CoreImpl.LibraryMng;
using MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager.Properties;
using MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSLibraryMng;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager
{
    /// <summary>
    /// ファイルライブラリ管理部（汎用）クラス
    /// </summary>
    public class McFileLibraryManager : McBaseLibraryManager
    {
        //============================================================
        //  protected
        //============================================================
        /// <summary>
        /// プロジェクトデータリポジトリ作成
        /// </summary>
        private static HySCommonDBA GetProjectDataDBA()
        {
            // Each call builds a new repository object; ExportProject and ImportProject each
            // obtain their own through this method rather than keeping one in a field.
            return new McFileProjectDataDBA();
        }

        //============================================================
        protected override bool
        CreateDBAObject(HySID csDBKindID, out HySCommonDBA csDBA)
        {
            // Only the project data kind is served here; for it the file-based repository is
            // returned along with true.
            if (csDBKindID == HySLibraryMngDefine.DB_KIND_PROJECT_DATA)
            {
                // プロジェクトデータリポジトリ作成
                csDBA = GetProjectDataDBA();
                return true;
            }
            // Any other kind yields a null repository and false, so a caller must check the return
            // value before using csDBA.
            csDBA = null;
            return false;
        }

        //============================================================
        //				引数なしコンストラクタ
        //------------------------------------------------------------
        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        //============================================================
        public McFileLibraryManager() { }

        //============================================================
        //          保存ライブラリ管理からのモード付イベント要求処理
        //------------------------------------------------------------
        /// <summary>
        /// 保存ライブラリ管理からのモード付イベント要求処理
        /// </summary>
        //============================================================
        public override bool ArbJob(HySEventObject csEvent)
        {
            // Overwritten in every branch below, so this initial value is never the one returned.
            bool bRet = true;

            // The sub-event number alone selects the job; the main event number is not checked
            // here.
            long nMode = csEvent.GetSubEventNo();

            // エクスポート
            if (McDefine.HYM_PRJDATA_EXPORT == nMode)
            {
                bRet = ExportProject(csEvent);
            }
            // インポート／コンバートの要求
            else if (McDefine.HYM_PRJDATA_IMPORT == nMode || McDefine.HYM_PRJDATA_CONVERT == nMode)
            {
                // Import and convert share the file-reading step; OpenExportFile tells them apart
                // only when choosing the mode of the follow-up event it posts.
                bRet = OpenExportFile(csEvent);
            }
            // プロジェクトインポート ID設定
            else if (McDefine.HYM_PRJDATA_IMPORT_SET_ID == nMode)
            {
                // Second step of an import: the event data holds the container list that
                // OpenExportFile posted with this mode.
                bRet = ImportProject(csEvent);
            }
            else
            {
                // Modes not listed above, including HYM_PRJDATA_CONVERT_SET_ID, go to the base
                // class.
                bRet = base.ArbJob(csEvent);
            }

            return (bRet);
        }

        //============================================================
        //              プロジェクトエクスポート
        //------------------------------------------------------------
        /// <summary>
        /// プロジェクトエクスポート
        /// </summary>
        //============================================================
        private bool ExportProject(HySEventObject csEvent)
        {
            // Module name used as the source in every log line of this method.
            string sModuleName = $"{nameof(McFileLibraryManager)}.{nameof(ExportProject)}";

            // ディレクトリ名
            HySString csDirectory = (HySString)csEvent.GetData();

            // HySSimulationDataContainerが格納されたHySDataLinkedList
            HySDataLinkedList csDataList = (HySDataLinkedList)csEvent.GetSubData();

            // 注意：本来であればここでプロジェクトを再生
            // 　　　⇒テーブル設計変更、他言語対応での暫定対応
            HySDataLinkedList csListPack = new HySDataLinkedList();

            // ロードされているプロジェクトデータからインスタンスを取得
            HySCommonDBA csDBA = GetProjectDataDBA();

            // Event data is the output file path and sub data is a list of HySID values. Example:
            // with IDs A, B and C where B is missing, A's container is collected, the lookup of B
            // fails, and the method returns false before any file is opened, so nothing is
            // written. An empty ID list skips the loop and writes an empty list.
            for (long i = 0; i < csDataList.GetCount(); i++)
            {
                // ID参照
                HySID csID = (HySID)csDataList.GetData(i);

                HySStockData csStock_Obj = null;
                // ロードされているプロジェクトデータからインスタンスを取得
                if (!csDBA.GetData(csID, out csStock_Obj))
                {
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_PROJ_EXPORT_NG}({BelvolorFileLibraryResources.STATEMENT_DATA_GET_NG})");

                    // NG notice for the export mode; if posting it also fails, that is only
                    // logged.
                    if (!PutEvent(csEvent,
                        HySEventObject.NOTICE_DB_NG,
                        McDefine.HYM_PRJDATA_EXPORT))
                    {
                        HySLog.LogOut(HySLog.ONLINE,
                            sModuleName,
                            $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_EXPRT})");
                    }

                    // Containers collected so far are dropped; nothing has been written yet.
                    return false;
                }

                // コンテナを取得
                HySSimulationDataContainer csContainer = (HySSimulationDataContainer)csStock_Obj.GetData();

                // 注意：本来であればここでプロジェクトを再生
                // 　　　⇒テーブル設計変更、他言語対応での暫定対応
                csListPack.AddLast(csContainer);
            }

            // 出力先ファイル設定
            HySFile csExportFile = new HySFile(csDirectory);

            // Opened for writing with the MK_DIR directory mode, unlike the NOT_MK_DIR mode used
            // when reading; any non-zero result from Open counts as failure.
            if (0 != csExportFile.Open(
                HySFile.OPEN_MODE.CREATE,
                HySFile.READ_WRITE_MODE.WRITE,
                HySFile.DIRECTORY_MODE.MK_DIR))
            {
                HySLog.LogOut(HySLog.ONLINE,
                    sModuleName,
                    $"{BelvolorFileLibraryResources.STATEMENT_PROJ_EXPORT_NG}{BelvolorFileLibraryResources.STATEMENT_FILE_OPEN_NG}");

                if (!PutEvent(csEvent,
                    HySEventObject.NOTICE_DB_NG,
                    McDefine.HYM_PRJDATA_EXPORT))
                {
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_EXPRT})");
                }

                return false;
            }

            // 出力ファイルに書き出し
            if (!csExportFile.DataWrite(csListPack))
            {
                // ファイル切断
                csExportFile.Close();

                // エクスポートファイル消去
                csExportFile.Delete();

                // Close and Delete have already run, so the output is removed whether or not the
                // NG notice below can be posted.
                HySLog.LogOut(HySLog.ONLINE,
                    sModuleName,
                    $"{BelvolorFileLibraryResources.STATEMENT_PROJ_EXPORT_NG}{BelvolorFileLibraryResources.STATEMENT_DATA_WRT_NG}");

                if (!PutEvent(csEvent,
                    HySEventObject.NOTICE_DB_NG,
                    McDefine.HYM_PRJDATA_EXPORT))
                {
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_EXPRT})");
                }

                return false;
            }

            // ファイル切断
            csExportFile.Close();

            // The file is closed before the OK notice is posted; if that notice cannot be posted,
            // the file is deleted and the export counts as failed.
            if (!PutEvent(csEvent,
                HySEventObject.NOTICE_DB_OK,
                McDefine.HYM_PRJDATA_EXPORT))
            {
                // エクスポートファイル消去
                csExportFile.Delete();

                HySLog.LogOut(HySLog.ONLINE,
                    sModuleName,
                    $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_NORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_EXPRT})");

                return false;
            }

            // Reached only when the file was written, closed and the OK notice was posted.
            return true;
        }

        //============================================================
        //              エクスポートファイルを開く
        //------------------------------------------------------------
        /// <summary>
        /// エクスポートファイルを開く
        /// </summary>
        //============================================================
        private bool OpenExportFile(HySEventObject csEvent)
        {
            // Everything below sits in one try block, so an exception anywhere, including a failed
            // cast of the event data, ends in the catch handler's NG notice.
            string sModuleName = $"{nameof(McFileLibraryManager)}.{nameof(OpenExportFile)}";

            try
            {
                // ディレクトリ名
                HySFile csExportFile = new HySFile((HySString)csEvent.GetData());

                // 入力ファイル設定
                if (0 != csExportFile.Open(
                    HySFile.OPEN_MODE.OPEN,
                    HySFile.READ_WRITE_MODE.READ,
                    HySFile.DIRECTORY_MODE.NOT_MK_DIR))
                {
                    // Opened for reading with NOT_MK_DIR; any non-zero result is treated as
                    // failure.
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_PROJ_IMPORT_NG}{BelvolorFileLibraryResources.STATEMENT_FILE_OPEN_NG}");

                    if (!PutEvent(csEvent,
                        HySEventObject.NOTICE_DB_NG,
                        McDefine.HYM_PRJDATA_IMPORT))
                    {
                        HySLog.LogOut(HySLog.ONLINE,
                            sModuleName,
                            $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT})");
                    }

                    return false;
                }

                // インポートファイルから読み込み
                HySDataLinkedList csDataList = csExportFile.DataRead() as HySDataLinkedList;

                // ファイル切断
                csExportFile.Close();

                // リストがNULLの場合、ファイルが正しく作られていないので、
                // エラーで返して、処理を終了する
                if (csDataList == null)
                {
                    // The file is already closed here, because Close runs right after DataRead and
                    // before this check; a read that yields anything other than a
                    // HySDataLinkedList becomes null through the 'as' cast and lands here.
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_PROJ_EXPORT_NG}{BelvolorFileLibraryResources.STATEMENT_FILE_FORMAT_NG}");

                    if (!PutEvent(csEvent,
                        HySEventObject.NOTICE_DB_NG,
                        McDefine.HYM_PRJDATA_IMPORT))
                    {
                        HySLog.LogOut(HySLog.ONLINE,
                            sModuleName,
                            $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT})");
                    }

                    return false;
                }

                // Follow-up mode: an import becomes HYM_PRJDATA_IMPORT_SET_ID, which ArbJob sends
                // to ImportProject, while a convert becomes HYM_PRJDATA_CONVERT_SET_ID, which
                // ArbJob leaves to the base class.
                long nModeNo = McDefine.HYM_PRJDATA_IMPORT_SET_ID;
                if (McDefine.HYM_PRJDATA_CONVERT == csEvent.GetSubEventNo())
                {
                    nModeNo = McDefine.HYM_PRJDATA_CONVERT_SET_ID;
                }

                // 次のプロセスを起動
                if ((!PutEvent(csEvent,
                        HySEventObject.CMND_DB_COMMON,
                        nModeNo,
                        csDataList)))
                {
                    // No success notice is posted in this method; for an import, the OK or NG
                    // notice comes from ImportProject after registration.
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT}({BelvolorFileLibraryResources.STATEMENT_ID_SET}))");

                    return false;
                }
            }
            catch (System.Exception e)
            {
                // NG notices in this method always use HYM_PRJDATA_IMPORT, even when the request
                // was a convert.
                HySLog.LogOut(HySLog.ONLINE,
                    sModuleName,
                    $"{BelvolorFileLibraryResources.STATEMENT_CATCH_EXCEPTION}:{e.Message}{e.StackTrace}");

                if (!PutEvent(csEvent,
                    HySEventObject.NOTICE_DB_NG,
                    McDefine.HYM_PRJDATA_IMPORT))
                {
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT})");
                }

                return (false);
            }

            // True means the follow-up command was posted, not that the import has finished.
            return true;
        }

        //============================================================
        //              プロジェクトインポート 
        //------------------------------------------------------------
        /// <summary>
        /// プロジェクトインポート 
        /// </summary>
        //============================================================
        private bool ImportProject(HySEventObject csEvent)
        {
            string sModuleName = $"{nameof(McFileLibraryManager)}.{nameof(ImportProject)}";

            // SimulationDataContainer が格納されたHySDataLinkedList
            HySDataLinkedList csDataList = (HySDataLinkedList)csEvent.GetData();

            // インポートデータを格納するリンクリスト
            // NG時に返すリストのため
            HySDataLinkedList csListGetDatas = new HySDataLinkedList();

            // データベースアクセスオブジェクト取得
            HySCommonDBA csDBA = GetProjectDataDBA();

            // The list is walked with its cursor, so it is reset to the first item before the loop
            // and advanced only after a container is registered.
            csDataList.SetCursorFirst();
            // Example: with containers X, Y and Z where registering Z fails, csListGetDatas holds
            // X and Y when the NG notice is sent, and X and Y are not removed from the repository
            // here.
            for (int i = 0; i < csDataList.GetCount(); i++)
            {
                // 設定されている格納データ（シミュレーションデータコンテナ）
                HySSimulationDataContainer csContainer = (HySSimulationDataContainer)csDataList.GetCursorData();

                // 格納先のリポジトリに登録するためのストックデータ
                HySStockData csStock_Data = new HySStockData(csContainer.GetSimKind(), ((HySContainer)csContainer).GetID());
                // The stock data is keyed by the container's sim kind and by the ID read from the
                // container itself through the HySContainer cast.
                csStock_Data.SetData(csContainer);

                // 格納
                if (!csDBA.RegisterNew(csStock_Data))
                {
                    HySLog.LogOut(HySLog.ONLINE,
                        sModuleName,
                        $"{BelvolorFileLibraryResources.STATEMENT_PROJ_IMPORT_NG}{BelvolorFileLibraryResources.STATEMENT_PROJ_REGIST_ERR}");

                    // The NG notice carries both the full input list and the list of containers
                    // already registered before the failure.
                    if (!PutEvent(csEvent,
                        HySEventObject.NOTICE_DB_NG,
                        McDefine.HYM_PRJDATA_IMPORT,
                        null,
                        csDataList,
                        csListGetDatas))
                    {
                        HySLog.LogOut(HySLog.ONLINE,
                            sModuleName,
                            $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_ABNORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT})");
                    }

                    return false;
                }

                // Added only after RegisterNew succeeds.
                csListGetDatas.AddLast(csContainer);
                csDataList.MoveCursorNext();
            }

            // The OK notice carries the input list.
            if (!PutEvent(csEvent,
                HySEventObject.NOTICE_DB_OK,
                McDefine.HYM_PRJDATA_IMPORT,
                csDataList))
            {
                HySLog.LogOut(HySLog.ONLINE,
                    sModuleName,
                    $"{BelvolorFileLibraryResources.STATEMENT_SEND_FAILURE}({BelvolorFileLibraryResources.STATEMENT_NORMAL_REPORT}{BelvolorFileLibraryResources.STATEMENT_PRJ_IMPORT})");

                return false;
            }

            return true;
        }
    }
}
