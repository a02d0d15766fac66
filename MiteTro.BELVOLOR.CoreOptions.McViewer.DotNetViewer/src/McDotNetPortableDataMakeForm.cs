/*
 * Lists the subfolders of the data home directory as checkable items and, when Make is pressed,
 * packs every directory and file beneath the checked ones into a zip file chosen in a save dialog.
 * ExportData drives the flow: it calls MakePortableData, which gathers paths with GetFileList,
 * turns them into entry names with CreateTargetEntry and writes the archive, then returns a
 * numeric code that ExportData maps to a message. GetFileList and CreateTargetEntry both rely on
 * the data home path, so the entry names line up with the folder names shown in the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using Ionic.Zip;
using System.Windows.Forms;
using System.IO;


namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer {
	/// <summary>
	/// ポータブルデータ作成画面の実装クラス。
	/// </summary>
	public partial class McDotNetPortableDataMakeForm : HySDotNetForm {
		/// <summary>
		/// WIN32 API関連クラス名
		/// </summary>
		private static readonly string CLASS_NAME = "McDotNetPortableDataMakeForm";
		/// <summary>
		/// プロジェクト作成 保存ファイルダイアログタイトル
		/// </summary>
		private static readonly string PORTABLE_MAKE_DLG_TITLE = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_TITLE_MAKE_PORTABLE");
		/// <summary>
		/// プロジェクト作成 保存ファイルダイアログの表示フィルタ
		/// </summary>
		private static readonly string PORTABLE_SAVE_DLG_FILTER = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE");
		/// <summary>
		/// メッセージボックスのタイトル
		/// </summary>
		private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT");
		/// <summary>
		/// 完了メッセージ
		/// </summary>
		private static string MSG_COMPLETE_MAKE_PORTABLE = McMessage.GetString("MC_MSG_INFO_COMPLETE_MAKE_PORTABLE");
		/// <summary>
		/// 容量オーバーメッセージ
		/// </summary>
		private static readonly string MSG_WARNING_SIZEOVER_PORTABLE = McMessage.GetString("MC_MSG_WARNING_SIZEOVER_PORTABLE");
		/// <summary>
		/// ファイル数オーバーメッセージ
		/// </summary>
		private static readonly string MSG_WARNING_COUNTOVER_PORTABLE = McMessage.GetString("MC_MSG_WARNING_COUNTOVER_PORTABLE");
		/// <summary>
		/// ポータブルデータ作成エラーメッセージ
		/// </summary>
		private static readonly string MSG_ERR_MAKE_PORTABLE = McMessage.GetString("MC_MSG_ERROR_MAKE_PORTABLE");
		/// <summary>
		/// チェックボックス未チェックメッセージ
		/// </summary>
		private static string MSG_CHK_INMPUT_MAKE_PORTABLE = McMessage.GetString("MC_MSG_CHECK_INMPUT_MAKE_PORTABLE");

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public McDotNetPortableDataMakeForm() {
			// InitializeComponent must run first because it creates ProjectGroup_List, which
			// LoadFolderList fills.
			InitializeComponent();
			this.LoadFolderList();
		}

		/// <summary>
		/// プロジェクトグループリストを最新の状態に更新する
		/// </summary>
		private void LoadFolderList() {
			try {
				// When the data home is null or does not exist, the list stays empty, and pressing
				// Make only shows the "nothing checked" message.
				HySString csDataHomeFullpath = HySEnvInf.GetDataHomeDirectory();
				if (csDataHomeFullpath != null) {
					DirectoryInfo FolderListRoot = new DirectoryInfo(csDataHomeFullpath.ToString());
					if (FolderListRoot.Exists) {
						foreach (DirectoryInfo di in FolderListRoot.GetDirectories()) {
							// Only the folder name is stored, not its full path; GetFileList
							// rebuilds the path by joining the data home, a backslash and this
							// name.
							this.ProjectGroup_List.Items.Add(di.Name);
						}
					}
				}
			} catch (Exception ex) {
				// Any exception is logged and swallowed, so the form still opens with whatever
				// names were added before the failure.
				HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "LoadFolderList", McDotNetViewerResources.STATEMENT_DIR_DSP_EXCEP + Environment.NewLine + ex.ToString());
			}
		}

		/// <summary>
		/// ポータブルデータを作成する。
		/// </summary>
		/// <param name="sender">生成元</param>
		/// <param name="e">イベント</param>
		private void ExportData(object sender, EventArgs e) {
			long lRet = 0;
			string csProjectName = "ProjectData";
			// Stops before the save dialog when no folder is checked, so MakePortableData never
			// sees an empty selection.
			if (this.ProjectGroup_List.CheckedItems.Count == 0) {
				MessageBox.Show(MSG_CHK_INMPUT_MAKE_PORTABLE, MSGBOX_TITLE);
				return;
			}
			SaveFileDialog SaveDlg = new SaveFileDialog();
			SaveDlg.FileName = csProjectName + ".zip";
			SaveDlg.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString();
			SaveDlg.Title = PORTABLE_MAKE_DLG_TITLE;
			SaveDlg.Filter = PORTABLE_SAVE_DLG_FILTER;
			SaveDlg.RestoreDirectory = true;
			if (SaveDlg.ShowDialog() == DialogResult.OK) {
				HySString csFileFullPath = new HySString(SaveDlg.FileName);
				this.Cursor = Cursors.WaitCursor;
				// The archive is built on the UI thread, so the wait cursor is the only sign of
				// progress until the call returns.
				lRet = this.MakePortableData(csFileFullPath);
				this.Cursor = Cursors.Default;
				// Codes -1 and -2 both fall through to the generic error message.
				if (lRet == 0) {
					MessageBox.Show(MSG_COMPLETE_MAKE_PORTABLE, MSGBOX_TITLE);
				} else if (lRet == -3) {
					MessageBox.Show(MSG_WARNING_COUNTOVER_PORTABLE, MSGBOX_TITLE);
				} else if (lRet == -4) {
					MessageBox.Show(MSG_WARNING_SIZEOVER_PORTABLE, MSGBOX_TITLE);
				} else {
					MessageBox.Show(MSG_ERR_MAKE_PORTABLE, MSGBOX_TITLE);
				}
				// The form closes after any result once a file name was confirmed; if the dialog
				// is cancelled, the form stays open.
				this.Close();
				return;
			}
		}

		/// <summary>
		/// 画面を閉じる
		/// </summary>
		/// <param name="sender">生成元</param>
		/// <param name="e">イベント</param>
		private void Cancel(object sender, EventArgs e) {
			this.Close();
			return;
		}


		/// <summary>
		///ポータブルを作成
		/// </summary>
		/// <param name="csFileFullPath">ファイルフルパス</param>
		///<returns>実行結果　0:成功/-1,-2:失敗/-3:ファイル数オーバー/-4:容量オーバー</returns>
		private long MakePortableData(HySString csFileFullPath) {

			try {

				HySDataLinkedList FileList = this.GetFileList();
				long count = FileList.GetCount();
				// The count includes directories as well as files. A selection of 65535 or more
				// returns -3 before anything is written, so no file is left to delete.
				if (count >= 65535) {
					HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "MakePortableData", McDotNetViewerResources.STATEMENT_PORTAL_FILE_OVER + count.ToString() + "csFileFullPath:" + csFileFullPath.ToString());
					return -3;
				}
				// The data home path passed here must be the same prefix that GetFileList used to
				// build the paths; CreateTargetEntry strips it by length.
				List<KeyValuePair<HySStringRoot, HySStringRoot>> FileEntryPairList = CreateTargetEntry(HySEnvInf.GetDataHomeDirectory(), FileList);
				HySDotNetZipArchiver OutputZip = new HySDotNetZipArchiver();
				OutputZip.AddEntry(FileEntryPairList);
				OutputZip.Archive(csFileFullPath);
				//ファイルが作成された場合、その容量を見る
				FileInfo zipInfo = new FileInfo(csFileFullPath.ToString());
				long size = zipInfo.Length;
				// The check runs only after the archive is written, so an archive at or above
				// int.MaxValue bytes stays on disk while -4 is returned.
				if (size >= 2147483647) {
					HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "MakePortableData", McDotNetViewerResources.STATEMENT_PORTAL_SIZE_OVER + size.ToString() + "csFileFullPath:" + csFileFullPath.ToString());
					return -4;
				}
			} catch (ZipException e) {
				// Only ZipException, IOException and UnauthorizedAccessException are handled here;
				// they remove any partial archive before logging, while other exceptions propagate
				// to ExportData.
				DeleteFile(csFileFullPath);
				HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "MakePortableData", McDotNetViewerResources.STATEMENT_PORTAL_EXCEP + e.ToString() + "csFileFullPath:" + csFileFullPath.ToString());
				return -1;
			} catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) {
				DeleteFile(csFileFullPath);
				HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "MakePortableData", McDotNetViewerResources.STATEMENT_PORTAL_EXCEP + e.ToString() + " csFileFullPath:" + csFileFullPath.ToString());
				return -2;
			}
			return 0;
		}
		/// <summary>
		/// ファイルの検索
		/// </summary>
		/// <returns>HySDataLinkedList </returns>
		private HySDataLinkedList GetFileList() {
			HySDataLinkedList FileList = new HySDataLinkedList();
			for (int i = 0; i < this.ProjectGroup_List.Items.Count; i++) {
				if (this.ProjectGroup_List.GetItemChecked(i)) {
					//検索対象パス
					string csSearchPath = HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + this.ProjectGroup_List.Items[i].ToString();
					//検索対象ディレクトリ取得
					string[] DirList = Directory.GetDirectories(csSearchPath, "*", SearchOption.AllDirectories);
					//検索対象ファイル取得
					string[] FileArray = Directory.GetFiles(csSearchPath, "*", SearchOption.AllDirectories);
					//リストに登録
					foreach (string dir in DirList) {
						FileList.AddLast(new HySString(dir));
					}
					//リストに登録
					foreach (string file in FileArray) {
						FileList.AddLast(new HySString(file));
					}
				}
			}
			return FileList;
		}
		/// <summary>
		/// OutPutZipのエントリを形成する。
		/// </summary>
		/// <param name="projectFolderFullpath">基準フォルダのフルパス</param>
		/// <param name="fileList">対象ファイルのフルパス</param>
		/// <returns>エントリ名とフルパスの組のリスト</returns>
		private static List<KeyValuePair<HySStringRoot, HySStringRoot>> CreateTargetEntry(HySString projectFolderFullpath, HySDataLinkedList fileList) {
			List<KeyValuePair<HySStringRoot, HySStringRoot>> FileEntryPairList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();
			HySString entryPath = new HySString();
			HySString rootPath = new HySString();
			for (int num = 0; num < fileList.GetCount(); num++) {
				rootPath = (HySString)fileList.GetData(num);
				// Each path must begin with the data home path; the extra 1 removes the separator.
				// Example: home "C:\Data" (7 chars) and path "C:\Data\P1\a.txt" give Remove(0, 8),
				// so the entry name is "P1\a.txt". The pair stores the entry name as the key and
				// the full path as the value.
				entryPath = new HySString(rootPath.ToString().Remove(0, projectFolderFullpath.ToString().Length + 1));
				KeyValuePair<HySStringRoot, HySStringRoot> FileListPair = new KeyValuePair<HySStringRoot, HySStringRoot>(entryPath, rootPath);
				FileEntryPairList.Add(FileListPair);
			}
			return FileEntryPairList;
		}
		/// <summary>
		/// ファイルが存在する場合、削除する。
		/// </summary>
		/// <param name="fileFullPath">ファイルフルパス</param>
		private static void DeleteFile(HySString fileFullPath) {
			// The existence check means a failure that happened before Archive created the file
			// does not lead to a delete of a path that is not there.
			if (HySFileUtility.ExistFile(fileFullPath)) {
				HySFileUtility.Delete(fileFullPath);
			}
		}
		/// <summary>
		/// ヘルプジャンプ画面遷移
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">E</param>
		private void HelpJump_button_Click(object sender, EventArgs e) {
			// Opens the help navigator at a fixed topic constant, with no extra argument.
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_PROJECT_0009, null);
		}
	}
}
