/*
 * Imports a project database file or a zipped portable archive, chosen by the user, into the data
 * home directory. ImportData shows a file dialog and hands a .prjdb file off as an event through
 * the viewer. An archive goes instead to ExpandPortableData, which finds the top-level group
 * folders among the archive entries, lets the user rename groups that clash with existing folders,
 * and extracts the entries under the chosen names. When any group was renamed, EditProjectFile
 * calls WriteProjectFile on each top-level .cmprj file in the renamed folders so the stored group
 * name matches. Results pass back as codes (1 done, 0 nothing done, -1 error, -2 no group found),
 * and ImportData turns them into a message box.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Mc-Portableデータインポートクラス
    /// </summary>
    public class McPortableDataImport
    {
        // クラス名
        static readonly string CLASS_NAME = "McPortableDataImport";
        /// <summary>
        /// Mc-Portableインポートファイル選択ダイアログ
        /// </summary>
        private static readonly string PORTABLE_IMPORT_DLG_TITLE = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_TITLE_IMPORT_PORTABLE");
        /// <summary>
        /// Archive filter for the import dialog, joined with the project DB filter below so the
        /// dialog offers both file types.
        /// </summary>
        private static readonly string PORTABLE_IMPORT_DLG_FILTER = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE");
        private static readonly string PRJDB_IMPORT_DLG_FILTER = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_FILTER_PRJDB");

        // メッセージボックスタイトル
        private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT");

        // Mc-Portableファイルのインポート完了
        private static string MSG_COMPLETE_IMPORT_PORTABLE = McMessage.GetString("MC_MSG_INFO_COMPLETE_IMPORT_PORTABLE");
        // Mc-Portableファイルのインポート失敗
        private static readonly string MSG_ERR_IMPORT_PORTABLE = McMessage.GetString("MC_MSG_ERROR_IMPORT_PORTABLE");
        // Mc-Portableファイルのインポート失敗(プロジェクトグループ無し)
        private static readonly string MSG_ERR_IMPORT_PORTABLE_NONDATA = McMessage.GetString("MC_MSG_ERROR_IMPORT_PORTABLE_NONDATA");

        // Mc-Portableビューア
        private HySViewer m_csViewer = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public McPortableDataImport()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csViewer">ビューア</param>
        public McPortableDataImport(HySViewer csViewer)
            : base()
        {
            // ImportData casts this viewer to HySDotNetViewer and sends events through it, so this
            // constructor must be used before ImportData is called.
            m_csViewer = csViewer;
        }

        /// <summary>
        /// Portableデータインポート処理
        /// </summary>
        public void ImportData()
        {
            // 処理結果判定フラグ(0:処理が選択された、1:完了、-1:エラー、-2:プロジェクトグループ無し)
            long lRet = 0;

            // ファイル選択ダイアログを表示
            System.Windows.Forms.OpenFileDialog oImportDlg = new System.Windows.Forms.OpenFileDialog();
            oImportDlg.Title = PORTABLE_IMPORT_DLG_TITLE;
            // Each filter string is a description|pattern pair, so joining two with another "|"
            // gives the dialog two selectable types.
            oImportDlg.Filter = PORTABLE_IMPORT_DLG_FILTER + "|" + PRJDB_IMPORT_DLG_FILTER;
            // Starts browsing in the data home directory, the same folder archives are later
            // extracted into.
            oImportDlg.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString(); // 規定でMc-Portableインポートは、プロジェクトDBのHome配下
            oImportDlg.RestoreDirectory = true;
            // On cancel, lRet stays 0 and none of the message boxes below is shown.
            if (oImportDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ((HySDotNetViewer)m_csViewer).GetMainForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // プロジェクトDBの場合
                if (oImportDlg.FileName.EndsWith(".prjdb"))
                {
                    // A .prjdb file is not unpacked here; its path is sent as a DB conversion
                    // request to the business-procedure object and the method returns without a
                    // result message.
                    HySString csProjectDbFile = new HySString(oImportDlg.FileName);
                    HySEventObject csImpotEventObj = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DB_COMMON);
                    csImpotEventObj.SetToSimKind(McDefine.SIMULATOR_KIND);
                    csImpotEventObj.SetSubEventNo(McDefine.HYM_PRJDATA_CONVERT);
                    csImpotEventObj.SetData(csProjectDbFile);
                    if (!m_csViewer.PutEvent(csImpotEventObj))
                    {
                        // A failed send is only logged; the user sees no message.
                        HySLog.LogOut(HySLog.ONLINE, "McPortableDataImport:ImportData", McDotNetViewerResources.STATEMENT_SEND_FAILURE);
                    }
                    return;
                }

                // Mc-Portableアーカイブの場合    

                // プロジェクトグループ名変換用のハッシュテーブル
                HySDataHashTable csProjectGroups = new HySDataHashTable();
                // Only filled on success, and only with groups whose name was changed, so an empty
                // table means no project files need rewriting.
                lRet = ExpandPortableData(oImportDlg.FileName, ref csProjectGroups);

                // プロジェクトグループの差分が発生したら、プロジェクトファイルを書き換え
                if (csProjectGroups.GetCount() > 0)
                {
                    // The archive result is replaced by the rewrite result, so a failed project
                    // file rewrite turns a completed import into an error message.
                    lRet = EditProjectFile(csProjectGroups);
                }

                ((HySDotNetViewer)m_csViewer).GetMainForm().Cursor = System.Windows.Forms.Cursors.Default;
            }

            // 完了
            if (1 == lRet)
            {
                // Reached for code 1, the only code that shows a completion message.
                System.Windows.Forms.MessageBox.Show(MSG_COMPLETE_IMPORT_PORTABLE, MSGBOX_TITLE);
            }
            // エラー
            else if (-1 == lRet)
            {
                System.Windows.Forms.MessageBox.Show(MSG_ERR_IMPORT_PORTABLE, MSGBOX_TITLE);
            }
            else if(-2 == lRet)
            {
                // Code -2 means the archive had no entry inside a group folder.
                System.Windows.Forms.MessageBox.Show(MSG_ERR_IMPORT_PORTABLE_NONDATA, MSGBOX_TITLE);
            }
        }

        /// <summary>
        /// Mc-Portableデータ展開処理(Mc-Portable展開先へはMc-Projectは展開しない)
        /// </summary>
        /// <param name="csFileName">インポートするファイル名</param>
        /// <param name="csNewProjectGroups">差分プロジェクトグループ</param>
        /// <returns>Mc-Portableインポート結果判定フラグ</returns>
        private long ExpandPortableData(string csFileName, ref HySDataHashTable csNewProjectGroups)
        {
            try
            {
                // Stays 1 unless an early return gives 0, -1 or -2.
                long lRet = 1;

                // プロジェクトグループ名に重複がないかチェック
                HySDataHashTable csImportProjectGrupHash = new HySDataHashTable(); // Mc-Portableインポートアーカイブ展開先で、重複するかもしれないProject グループのハッシュテーブル
                // Filled from the rename form; maps each original group name to the name chosen
                // for it.
                HySDataHashTable csChangeProjectGroups = new HySDataHashTable(); // 重複した時に、入力によって変更後のProjectグループ名のハッシュテーブル

                // アーカイブに含まれるデータベースのリストを取得
                HySDotNetZipExpander csZipExp = new HySDotNetZipExpander(new HySString(csFileName));
                // The entry list is walked twice: once to find group names and again after Read to
                // pick and rename the entries to extract.
                System.Collections.Generic.List<HySStringRoot> csPortableDBsList = csZipExp.GetAllEntryName();
                // 階層が２階層以上のファイルからProjectグループフォルダを取得し、プロジェクトグループ名の重複がないかチェック
                if (csPortableDBsList.Count > 0)
                {
                    foreach (HySString csTempString in csPortableDBsList)
                    {
                        // Only backslash separators are recognised; an entry without one gets -1
                        // and is skipped.
                        int posSlash = csTempString.IndexOf("\\");
                        // Needs at least two characters before the first backslash, so "AB\\x.db"
                        // gives group "AB" while a root-level file or a one-letter folder is
                        // ignored.
                        if (posSlash > 1)
                        {
                            HySString csProjectGroupName = new HySString(csTempString.ToString().Substring(0, posSlash));
                            // The first entry of each group decides its value; later entries of
                            // the same group are skipped.
                            if (null == csImportProjectGrupHash.GetObject(csProjectGroupName))
                            {
                                // A group whose folder already exists in data home gets a blank
                                // value, which the rename form receives as an empty name field to
                                // fill in.
                                if (System.IO.Directory.Exists(HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csProjectGroupName.ToString()))
                                {
                                    // プロジェクトグループ名が重複している場合は、プロジェクトグループ名変更の入力欄でブランクにしておく
                                    csImportProjectGrupHash.AddObject(csProjectGroupName, new HySString(""));
                                }
                                else
                                {
                                    // プロジェクトグループ名が重複していない場合は、変更前のプロジェクトグループ名を値に登録する
                                    csImportProjectGrupHash.AddObject(csProjectGroupName, csProjectGroupName);
                                }
                            }
                        }
                    }
                }
                // Projectグループが取得できなかった場合(おかしなアーカイブ、Portableアーカイブではない場合など)
                if (0 == csImportProjectGrupHash.GetCount())
                {
                    // No usable group folder was found, e.g. an archive holding only root-level
                    // files.
                    return -2;
                }

                // プロジェクトグループ名変更の入力ダイアログを開く
                ((HySDotNetViewer)m_csViewer).GetMainForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                McDotNetPortableGroupNameChangeForm csChangeGroupNameForm = new McDotNetPortableGroupNameChangeForm(csImportProjectGrupHash);
                // Cancelling returns 0, so nothing is extracted and ImportData shows no message.
                if (System.Windows.Forms.DialogResult.Cancel == csChangeGroupNameForm.ShowDialog())
                {
                    return 0;
                }
                ((HySDotNetViewer)m_csViewer).GetMainForm().Cursor = System.Windows.Forms.Cursors.Default;

                // プロジェクトグループ変更後の名前を取得
                csChangeProjectGroups = csChangeGroupNameForm.GetProjectGroupHash();

                // アーカイブ内のすべてのファイルを展開
                if (0 == csZipExp.Read())
                {
                    // Read returning 0 counts as success; any other value ends the import with -1
                    // at the else branch.
                    foreach (HySString csTempString in csPortableDBsList)
                    {
                        int posSlash = csTempString.IndexOf("\\");
                        if (posSlash > 1) // アーカイブの第1階層は、プロジェクトグループ(ベースまたは任意のフォルダ名)、第2階層はデータベースである
                        {
                            HySString csProjectGroupName = new HySString(csTempString.ToString().Substring(0, posSlash));
                            // A group missing from the form's table yields null, and its entries
                            // are not added as extraction targets.
                            HySString csNewProjectGroupName = (HySString)csChangeProjectGroups.GetObject(csProjectGroupName);
                            if (null != csNewProjectGroupName)
                            {
                                if (!csNewProjectGroupName.Equal(csProjectGroupName))
                                {
                                    // 展開先パス変換
                                    HySString csExtractPath1 = new HySString();
                                    // Copies the entry from the backslash onward, so
                                    // "OldGrp\\db\\a.dat" renamed to "NewGrp" becomes
                                    // "NewGrp\\db\\a.dat".
                                    csTempString.Substring(posSlash, ref csExtractPath1);
                                    // The entry is renamed in the expander's list and then
                                    // registered as a target under its new path.
                                    HySString csExtractPath2 = csNewProjectGroupName + csExtractPath1;
                                    // 展開ファイルリストの変換
                                    csZipExp.ChangeFileName(csTempString, csExtractPath2);
                                    // 展開ファイルに変換後プロジェクトグループ名用を追加
                                    csZipExp.AddTargetEntry(csExtractPath2);
                                }
                                else
                                {
                                    // 展開ファイルに変換前プロジェクトグループ名用を追加
                                    csZipExp.AddTargetEntry(csTempString);
                                }
                            }
                        }
                    }
                    // Extracts the registered targets into the data home directory, where group
                    // folders sit as direct subfolders.
                    csZipExp.EditExpand(HySEnvInf.GetDataHomeDirectory());
                    csZipExp.Dispose();
                }
                else
                {
                    return -1;
                }

                // プロジェクトグループハッシュ情報更新
                csNewProjectGroups.ClearAllObject();
                // Rebuilds the output table from the form's mapping, keeping only changed names:
                // {A→A, B→C} yields {B→C}.
                HySString csOldKey = null;
                HySString csNewValue = null;
                HySDataLinkedList csHashKeys = csChangeProjectGroups.GetKeyList();
                for (long lIndex = 0; csHashKeys.GetCount() > lIndex; lIndex++)
                {
                    csOldKey = (HySString)csHashKeys.GetData(lIndex);
                    csNewValue = (HySString)csChangeProjectGroups.GetObject(csOldKey);
                    if (!csOldKey.Equal(csNewValue))
                    {
                        csNewProjectGroups.AddObject(csOldKey, csNewValue);
                    }
                }

                return lRet;
            }
            catch (System.Exception ex)
            {
                // Any exception during scanning, the dialog or extraction is logged and reported
                // as a general error.
                HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "ExpandPortableData", McDotNetViewerResources.STATEMENT_COMPR_FILE_NG + System.Environment.NewLine + ex.ToString());
                return -1;
            }

        }

        /// <summary>
        /// プロジェクトグループ名変更に伴ってプロジェクトファイルの書き換え処理
        /// </summary>
        /// <returns>Mc-Portableインポート結果判定フラグ</returns>
        private long EditProjectFile(HySDataHashTable csNewProjectGroups)
        {
            // One failed file sets -1 but the loops go on, so the remaining project files are
            // still rewritten.
            long lRet = 1;
            // プロジェクト名のハッシュテーブルからキーのリストを取得
            HySDataLinkedList csHashCurrentKeys = csNewProjectGroups.GetKeyList();
            HySString csProjectGroupNameBefore = null;
            HySString csProjectGroupNameAfter = null;
            for (long lIndex1 = 0; csHashCurrentKeys.GetCount() > lIndex1; lIndex1++)
            {
                csProjectGroupNameBefore = (HySString)csHashCurrentKeys.GetData(lIndex1);
                // The lookup uses the new name because extraction has already placed the files
                // under it; only .cmprj files directly in that folder are rewritten, not those in
                // subfolders.
                csProjectGroupNameAfter = (HySString)csNewProjectGroups.GetObject(csProjectGroupNameBefore);

                // 変換されたプロジェクトグループ配下のプロジェクトファイルを書き換え
                foreach (string csTempString in System.IO.Directory.GetFiles(
                    HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csProjectGroupNameAfter.ToString(), 
                    "*.cmprj", System.IO.SearchOption.TopDirectoryOnly))
                {
                    HySString csTempHySString = new HySString(csTempString);
                    // WriteProjectFile returns 0 only when the file was read, changed and written
                    // back.
                    if (WriteProjectFile(csTempHySString, csProjectGroupNameAfter) != 0)
                    {
                        lRet = -1;
                    }
                }
            }
            return lRet;
        }

        /// <summary>
        /// プロジェクトファイル書き換え処理
        /// </summary>
        /// <param name="csFileName">プロジェクトファイル名</param>
        /// <param name="csNewProjectGroup">変更後のプロジェクトグループ名</param>
        /// <returns>成否フラグ(0:成功、-1:失敗)</returns>
        private long WriteProjectFile(HySString csFileName, HySString csNewProjectGroup)
        {
            // Starts as failure, so a file whose content is not a simulation data container
            // returns -1 without a log entry.
            long lRet = -1;
            HySSimulationDataContainer csSimDataContainer = null;
            HySFile csFile = new HySFile(csFileName);

            try
            {
                // プロジェクトファイルを読み込み
                if (0 != csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR))
                {
                    HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "WriteProjectFile", McDotNetViewerResources.STATEMENT_PROJ_FOPEN_NG + csFileName.ToString());
                    return lRet;
                }

                // The "as" cast yields null for any other stored type; the file is closed before
                // being reopened for writing.
                csSimDataContainer = csFile.DataRead() as HySSimulationDataContainer;
                csFile.Close();
                if (null != csSimDataContainer)
                {
                    // プロジェクトファイルのProject グループ名を、Mc-Portableインポートアーカイブ展開先で重複が発生した場合に、入力によって変更後のProject グループ名に変更する
                    McProjectInfData csProLib = (McProjectInfData)csSimDataContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO);
                    // The project name is read before the group change so the display name can be
                    // rebuilt from it.
                    HySString csProjectName = csProLib.GetProjectName();
                    csProLib.SetProjectGroupName(csNewProjectGroup);
                    // The display name is "<group>_<project>", e.g. group "NewGrp" and project
                    // "P1" give "NewGrp_P1".
                    csProLib.SetDispProjectName(csNewProjectGroup + "_" + csProjectName);
                    csSimDataContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csProLib);

                    // プロジェクトファイルを上書保存する
                    if (0 == csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR))
                    {
                        // Reopening in CREATE mode replaces the file content with the updated
                        // container.
                        csFile.DataWrite(csSimDataContainer);
                        csFile.Close();
                        lRet = 0;
                    }
                    else
                    {
                        HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "WriteProjectFile", McDotNetViewerResources.STATEMENT_PROJ_FOPEN_NG + csFileName.ToString());
                    }
                    csFile = null;
                }
            }
            catch (System.Exception ex)
            {
                // An exception can come after a successful open, for example from DataRead or the
                // McProjectInfData cast, so the handle is closed here before logging.
                if (null != csFile)
                {
                    csFile.Close();
                    csFile = null;
                }
                HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "WriteProjectFile", McDotNetViewerResources.STATEMENT_PROJ_UPDATE_ERR + System.Environment.NewLine + ex.ToString());
                lRet = -1;
            }

            return lRet;
        }
    }
}
