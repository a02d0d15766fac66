/*
 * Collects a project folder, an optional property-model project folder and options from the user,
 * then runs an external command-line export tool that writes them into a zip archive. Each folder
 * picker remembers its last choice in its own text file under the home directory's temp folder.
 * m_bPropertyFormFlg tells the shared dialog factory which of those files to read, so it must be
 * set before CreateFolderBlowseDialog is called. Every change to a path or to the property
 * checkbox goes through UpdateArchiveButtonState, which keeps Archive disabled until the needed
 * paths are filled. On Archive, a save dialog picks the zip path, arguments are built from the
 * current control state, the tool's exit code is mapped to a message, and the form closes; a
 * nested helper shows the folder dialog while polling its tree so the preselected folder is
 * scrolled into view.
 */
using System;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	/// <summary>
	/// ライブラリー書き出しフォームクラスです。
	/// </summary>
	public class McDotNetLibraryExportForm : HySDotNetForm
	{
		/// <summary>
		/// Released in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// クラス名を示す定数
		/// </summary>
		private static readonly string CLASS_NAME = "McDotNetLibraryExportForm";	
		/// <summary>
		/// プロジェクトフォルダ入力テキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox ProjectFolderFullPath_TextBox;
		/// <summary>
		/// プロジェクトフォルダ参照ボタン
		/// </summary>
		private System.Windows.Forms.Button FolderRef_Button;
		/// <summary>
		/// アーカイブボタン
		/// </summary>
		private System.Windows.Forms.Button Archive_Button;
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private System.Windows.Forms.Button Cancel_Button;
		/// <summary>
		/// ライブラリー書出しフォームラベル
		/// </summary>
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// "アーカイブ書き出しフォーム参照"のファイルダイアログ表示タイトル
		/// </summary>
		private static readonly string ARCHIVE_SAVE_DLG_TITLE = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_TITLE_SAVE_ARCHIVE");
		/// <summary>
		/// "アーカイブ書き出しフォーム参照"のファイルダイアログ表示フィルター
		/// </summary>
		private static readonly string ACRHIVE_SAVE_DLG_FILTER = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE");
		/// <summary>
		/// "プロジェクトフォルダ参照"のフォルダブラウザダイアログ表示タイトル
		/// </summary>
		private static readonly string FOLDER_REF_DLG_DESCRIPTION = McDotNetViewerResources.ResourceManager.GetString("FILE_DLG_SELECT_PROJFLD");
		/// <summary>
		/// メッセージボックスタイトルを示す定数
		/// </summary>
		private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_LIBRARY_REGISUT_SUPPORT");
		/// <summary>
		/// 選択フォルダにある依存関係を含むライブラリーをアーカイブしました。を示す定数
		/// </summary>
		private static string MSG_COMPLETE_LIBRARY_EXPORT = McMessage.GetString("MC_MSG_INFO_COMPLETE_ARCHIVE");
		/// <summary>
		/// 選択フォルダにある依存関係を含むライブラリーのアーカイブ処理に失敗しました。を示す定数
		/// </summary>
		private static readonly string MSG_ERR_LIBRARY_EXPORT = McMessage.GetString("MC_MSG_ERROR_ARCHIVE");
		/// <summary>
		/// 開発用ソースを含めるチェックボックス
		/// </summary>
		private System.Windows.Forms.CheckBox IncludeDevSourceCheckBox;
		/// <summary>
		/// ヘルプジャンプボタン
		/// </summary>
		private System.Windows.Forms.Button HelpJump_button;
		/// <summary>
		/// プロパティ用モデルプロジェクトフォルダ参照ボタン
		/// </summary>
		private System.Windows.Forms.Button PropertyProjectFolderRef_Button;
		/// <summary>
		/// プロパティ用モデルプロジェクトフォルダラベル
		/// </summary>
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// プロパティ用モデルプロジェクトフォルダ入力テキストボックス
		/// </summary>
		private System.Windows.Forms.TextBox PropertyProjectFolderFullpath_TextBox;
		/// <summary>
		/// プロパティ用モデルプロジェクトを含めるチェックボックス
		/// </summary>
		private System.Windows.Forms.CheckBox IncludePropertyPrjCheckBox;
		/// <summary>
		/// プロパティ用モデルプロジェクトフォルダ情報グループボックス
		/// </summary>
		private System.Windows.Forms.GroupBox PropertyProjectInfoGroupBox;
		/// <summary>
		/// 選択プロジェクトフォルダラベル
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// プロパティ用モデルプロジェクトフォルダを指すフラグ(プロパティ用モデルプロジェクトフォルダ：true/プロジェクトフォルダ：false)
		/// </summary>
		private bool m_bPropertyFormFlg;

        #region 定数定義
        /// <summary>
        /// フォルダブラウザダイアログを強制的に操作する際に必要な定数を示したクラスです。
        /// </summary>
        public static class FolderBrowserLauncher
        {
            /// <summary>
            /// Matched exactly against the caption of the open folder dialog; if no window has this
            /// caption, every poll fails and the retries run out.
            /// </summary>
            private const string _topLevelSearchString = "フォルダーの参照";
            /// <summary>
            /// Control ID passed to GetDlgItem on the dialog window to reach the child that hosts
            /// the folder tree.
            /// </summary>
            private const int _dlgItemBrowseControl = 0;
            /// <summary>
            /// Control ID looked up inside that child to reach the tree view itself.
            /// </summary>
            private const int _dlgItemTreeView = 100;

            /// <summary>
            /// Base of the tree-view message range; each message below is an offset from it.
            /// </summary>
            private const int TV_FIRST = 0x1100; //from CommCtrl.h
            private const int TVM_SELECTITEM = TV_FIRST + 11; //from CommCtrl.h
            private const int TVM_GETNEXTITEM = TV_FIRST + 10; //from CommCtrl.h
            private const int TVM_GETITEM = TV_FIRST + 12; //from CommCtrl.h
            private const int TVM_ENSUREVISIBLE = TV_FIRST + 20; //from CommCtrl.h

            /// <summary>
            /// Flags for TVM_GETNEXTITEM; TVGN_CARET asks for the currently selected item.
            /// </summary>
            private const int TVGN_ROOT = 0x0; //from CommCtrl.h
            private const int TVGN_NEXT = 0x1; //from CommCtrl.h
            private const int TVGN_CHILD = 0x4; //from CommCtrl.h
            private const int TVGN_FIRSTVISIBLE = 0x5; //from CommCtrl.h
            private const int TVGN_NEXTVISIBLE = 0x6; //from CommCtrl.h
            private const int TVGN_CARET = 0x9; //from CommCtrl.h

            /// <summary>
            /// Win32 imports used to find the dialog window, walk to its child controls and send it
            /// tree-view messages.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
            private static extern IntPtr FindWindow(string lpClassName, string LpWindowName);
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);
            [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

            /// <summary>
            /// Shows dlg modally while a WinForms timer, which ticks on the UI thread during the
            /// modal loop, polls for the dialog's tree view and scrolls its selected item into
            /// view; returns whatever ShowDialog returns.
            /// </summary>
            public static DialogResult ShowFolderBrowser(FolderBrowserDialog dlg, IWin32Window parent)
            {
                DialogResult result = DialogResult.Cancel;
                // Up to 10 polls at 10 ms each, so roughly a tenth of a second is spent looking
                // for the tree before the keystroke branch runs.
                int retries = 10;
                using (var t = new Timer())
                {
                    t.Tick += (s, a) =>
                    {
                        if (retries > 0)
                        {
                            --retries;
                            // A null class name means only the caption is compared.
                            var topLevel = FindWindow(null, _topLevelSearchString);
                            if (topLevel != IntPtr.Zero)
                            {
                                var shellTreeView = GetDlgItem(topLevel, _dlgItemBrowseControl);
                                if (shellTreeView != IntPtr.Zero)
                                {
                                    var folderTreeView = GetDlgItem(shellTreeView, _dlgItemTreeView);
                                    if (folderTreeView != IntPtr.Zero)
                                    {
                                        // A zero result means no item is selected yet, so this
                                        // tick does nothing further and the next tick tries again.
                                        var sel = SendMessage(folderTreeView, TVM_GETNEXTITEM, new System.IntPtr(TVGN_CARET), System.IntPtr.Zero);
                                        if (sel != IntPtr.Zero)
                                        {
                                            // Scrolls the selected item into view; zeroing retries
                                            // and stopping the timer ensure the keystroke branch
                                            // below never runs after a success.
                                            SendMessage(folderTreeView, TVM_ENSUREVISIBLE, System.IntPtr.Zero, sel);
                                            retries = 0;
                                            t.Stop();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached only after all 10 polls failed; the timer is stopped first
                            // so the keys are sent once: focus is tabbed twice, then the selection
                            // is moved down two and back up two.
                            t.Stop();
                            SendKeys.Send("{TAB}{TAB}{DOWN}{DOWN}{UP}{UP}");
                        }
                    };
                    // Ticks only fire while ShowDialog below pumps messages.
                    t.Interval = 10;
                    // the scrolling calls user32, which only Windows has (under Mono the tree shows the folder itself)
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        t.Start();
                    }
                    // Blocks until the user closes the dialog; the using block then disposes the
                    // timer whether or not it was stopped.
                    result = dlg.ShowDialog(parent);
                }
                return result;
            }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public McDotNetLibraryExportForm()		
		{
			// Both start disabled because no project folder is chosen yet and the property
			// checkbox starts unchecked, matching what UpdateArchiveButtonState and
			// IncludePropertyPrj_CheckedChanged would set.
			InitializeComponent();
			Archive_Button.Enabled = false;
			PropertyProjectInfoGroupBox.Enabled = false;
		}

		/// <summary>
		/// フォルダ参照ボタンクリック時の処理
		/// </summary>
		private void ReferFolder(object sender, System.EventArgs e)
		{
			// Must be cleared before CreateFolderBlowseDialog so the dialog restores from
			// SavePath.txt rather than the property-project file.
			m_bPropertyFormFlg = false;
			FolderBrowserDialog dialog = CreateFolderBlowseDialog();

			if(FolderBrowserLauncher.ShowFolderBrowser(dialog, this) == DialogResult.OK)
			{
				// A cancelled dialog skips this block, leaving the text box, the saved file and
				// the button state untouched.
				ProjectFolderFullPath_TextBox.Text = dialog.SelectedPath;

				//フォルダ参照で選択したパスの情報をテキストに出力し次回参照時に保持する。
				string selectPath = dialog.SelectedPath;
				// Written to home\temp\SavePath.txt, creating the temp folder if needed, so the
				// next main-folder dialog opens at this choice.
				HySFile fileInfo = new HySFile(HySEnvInf.GetHomeDirectory().ToString() + HySFileUtility.SEPARATOR + @"temp" + HySFileUtility.SEPARATOR + "SavePath.txt");
				fileInfo.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR);
				fileInfo.WriteText(selectPath);
				fileInfo.Close();

				// The text box is read-only, so this handler is where its value changes and the
				// button state has to be re-evaluated.
				UpdateArchiveButtonState();
			}
		}

		/// <summary>
		/// プロパティ用モデルプロジェクトを含めるチェックボックスチェック変更時の処理です
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void IncludePropertyPrj_CheckedChanged(object sender, System.EventArgs e)
		{
			//プロパティ用モデルプロジェクトが含める場合、プロパティ用モデルプロジェクトフォルダ情報のフォルダ参照テキストボックス及びボタンの活性化し、含めない場合は非活性とする
			if (IncludePropertyPrjCheckBox.Checked == true)
			{
				// Disabling the group box disables the reference button inside it, so the property
				// path cannot be changed while unchecked; the text keeps its value.
				PropertyProjectInfoGroupBox.Enabled = true;
			}
			else
			{
				PropertyProjectInfoGroupBox.Enabled = false;
			}

			// Rechecking matters both ways: checking with an empty property path disables Archive,
			// while unchecking re-enables it if the main folder is set.
			UpdateArchiveButtonState();
		}

		/// <summary>
		/// プロパティ用プロジェクトフォルダ参照ボタンクリック時の処理
		/// </summary>
		private void ReferPropertyProjectFolder(object sender, System.EventArgs e)
		{
			// Set so the dialog factory restores from SavePath_Property.txt, keeping this picker's
			// last folder separate from the main one.
			m_bPropertyFormFlg = true;
			FolderBrowserDialog dialog = CreateFolderBlowseDialog();

			if(FolderBrowserLauncher.ShowFolderBrowser(dialog, this) == DialogResult.OK)
			{
				PropertyProjectFolderFullpath_TextBox.Text = dialog.SelectedPath;

				//フォルダ参照で選択したパスの情報をテキストに出力し次回参照時に保持する。
				string selectPath = dialog.SelectedPath;
				// Same persistence as ReferFolder, but to SavePath_Property.txt.
				HySFile fileInfo = new HySFile(HySEnvInf.GetHomeDirectory().ToString() + HySFileUtility.SEPARATOR + @"temp" + HySFileUtility.SEPARATOR + "SavePath_Property.txt");
				fileInfo.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR);
				fileInfo.WriteText(selectPath);
				fileInfo.Close();

				UpdateArchiveButtonState();
			}
		}

		/// <summary>
		/// アーカイブボタンクリック時の処理
		/// </summary>
		private void Archive(object sender, System.EventArgs e)
		{
			// Suggested zip name; for a drive root GetProjectName returns "", so the suggestion is
			// just ".zip".
			string projectName = GetProjectName();

			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.FileName = projectName + ".zip";
			// Opens in the parent of the home directory; RestoreDirectory puts the process working
			// directory back after the dialog closes.
			saveDialog.InitialDirectory = CreateSelectFolderFullPath();
			saveDialog.Title = ARCHIVE_SAVE_DLG_TITLE;
			saveDialog.Filter = ACRHIVE_SAVE_DLG_FILTER;
			saveDialog.RestoreDirectory = true;

			if(saveDialog.ShowDialog() == DialogResult.OK)
			{
				// Archive(string) also closes the form in its finally block; a cancelled save
				// dialog keeps the form open so the user can change options.
				Archive(saveDialog.FileName);
				Close();
			}
		}

		/// <summary>
		/// キャンセルボタンクリック時の処理
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void Cancel(object sender, System.EventArgs e)
		{
			// Closes without running the tool; path files already written by the pickers remain
			// for the next session.
			Close();
		}

        /// <summary>
        /// アーカイブ処理を行います。
        /// </summary>
        /// <param name="archiveFileFullPath">アーカイブファイルのフルパス</param>
        private void Archive(string archiveFileFullPath)
        {
            // Any exception from starting the process or reading its streams, such as no
            // executable at the CUI_EXECUTE path, is logged with the full command line and shown
            // as the generic export error.
            try
            {
                //プロセスを起動します
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(CreateProcessStartInfo(archiveFileFullPath));
                //ライブラリー書き出しツールからのアウトプットを取得します
                System.Text.StringBuilder standardErrOut = new System.Text.StringBuilder();
                // Standard error is collected asynchronously on another thread, hence the lock,
                // while standard output is read to the end on this thread; draining both pipes at
                // once keeps the tool from stalling on a full buffer.
                process.ErrorDataReceived += (s, a) => { if (a.Data != null) { lock (standardErrOut) { standardErrOut.AppendLine(a.Data); } } };
                process.BeginErrorReadLine();
                // ReadToEnd returns only when the tool closes its output; WaitForExit below then
                // also waits for the asynchronous error reads to finish.
                System.Text.StringBuilder standardOutput = new System.Text.StringBuilder(process.StandardOutput.ReadToEnd());
                //プロセスの終了まで待機します
                process.WaitForExit();
                //プロセスの戻り値を取得します
                int iResult = process.ExitCode;
                // 正常終了した場合は完了メッセージ表示
                if (iResult == 0)
                {
                    // Exit code 0 is the only success case.
                    MessageBox.Show(MSG_COMPLETE_LIBRARY_EXPORT, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // 異常終了した場合はエラーメッセージ出力
                else
                {
                    // The captured output is logged only on failure; on success it is discarded.
                    MessageBox.Show(GetCUIResultErrorMessage(iResult), MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "Archive",
                        McDotNetViewerResources.STATEMENT_STANDARD_OUT + standardOutput.ToString() + "\r\n" + McDotNetViewerResources.STATEMENT_STANDARD_ERR_OUT + standardErrOut.ToString());
                }
            }
            catch (Exception ex)
            {
                ExceptionalCase("Archive", McDotNetViewerResources.STATEMENT_LIBINFO_OUTPUT_ERR + CreateCommandLine(archiveFileFullPath) + Environment.NewLine + ex.ToString());
            }
            finally
            {
				// Runs on success, on a non-zero exit and on an exception alike, so the form
				// closes after every attempt.
				Close();
			}
        }

		/// <summary>
		/// アーカイブ対象プロジェクトのプロジェクト名を取得します。
		/// </summary>
		/// <returns>プロジェクト名</returns>
		private string GetProjectName()
		{
			// Derives the zip's default name from the last path element. With a backslash
			// separator, "C:\work\ProjA" gives "ProjA"; "C:\work\ProjA\" ends in an empty element,
			// so the one before it, "ProjA", is used; "C:\" returns "" early.
			string projectName = "";

			string projectFullPath = ProjectFolderFullPath_TextBox.Text;
			// ドライブのルートが選択された場合はプロジェクト名を空とする
			if(projectFullPath.EndsWith(@":\") == true)
			{
				return projectName;
			}

			string[] pathElement = projectFullPath.Split(HySFileUtility.SEPARATOR);
			if(pathElement[pathElement.Length - 1] == "")
			{
				projectName = pathElement[pathElement.Length - 2];
			}
			else
			{
				projectName = pathElement[pathElement.Length - 1];
			}
			return projectName;
		}

		/// <summary>
		/// ライブラリー書き出しCUI実行ファイルのフルパスを作成します。
		/// </summary>
		/// <returns>ライブラリー書き出しCUI実行ファイルのフルパス</returns>
		private string CreateLibraryExportCuiFullPath()
		{
			// The tool's path comes from the CUI_EXECUTE environment setting rather than being
			// built here.
			return HySEnvInf.GetEnvInf("CUI_EXECUTE").ToString();
		}

		/// <summary>
		/// ライブラリー書き出しCUIのコマンドラインを作成します。
		/// </summary>
        /// <param name="archiveFileFullPath">アーカイブファイルのフルパス</param>
		/// <returns>ライブラリー書き出しCUIのコマンドライン</returns>
		private string CreateCommandLine(string archiveFileFullPath)
		{
			// Produces -a "<project>" "<zip>" [--property-project "<property project>"] [-os],
			// e.g. -a "C:\p\ProjA" "D:\out\ProjA.zip" -os when only the source option is checked;
			// the quotes keep paths with spaces as single arguments.
			System.Text.StringBuilder commandLine = new System.Text.StringBuilder();
			commandLine.Append("-a");
			commandLine.Append(" ");
			commandLine.Append("\"" + HySFileUtility.FormatPath(ProjectFolderFullPath_TextBox.Text) + "\"");
			commandLine.Append(" ");
			commandLine.Append("\"" + HySFileUtility.FormatPath(archiveFileFullPath) + "\"");

			//プロパティ用モデルプロジェクトを含む場合、そのオプションとプロジェクトフォルダの指定をCUIに行う
			if (IncludePropertyPrjCheckBox.Checked == true)
			{
				// Reached only when checked; from the normal click flow Archive is enabled in that
				// state only if the property path is non-empty.
				commandLine.Append(" ");
				commandLine.Append("--property-project");
				commandLine.Append(" ");
				commandLine.Append("\"" + HySFileUtility.FormatPath(PropertyProjectFolderFullpath_TextBox.Text) + "\"");
			}

			if(IncludeDevSourceCheckBox.Checked == true)
			{
				commandLine.Append(" ");
				// Added when the development-source checkbox is ticked.
				commandLine.Append("-os");
			}
			return commandLine.ToString();
		}


		/// <summary>
		/// プロセス情報を生成します。
		/// </summary>
        /// <param name="archiveFileFullPath">アーカイブファイルのフルパス</param>
		/// <returns>プロセス情報</returns>
		private System.Diagnostics.ProcessStartInfo CreateProcessStartInfo(string archiveFileFullPath)
		{
			// プロセスの開始情報を作成
			return new System.Diagnostics.ProcessStartInfo
			{
				FileName = CreateLibraryExportCuiFullPath(),	// 実行モジュール名(フルパス)
				CreateNoWindow = true,							// コンソール・ウィンドウを開かない
				UseShellExecute = false,						// シェル機能を使用しない
				RedirectStandardInput = false,					// 標準入力をリダイレクトしない
				RedirectStandardOutput = true,					// 標準出力をリダイレクトする
				RedirectStandardError = true,					// 標準エラー出力をリダイレクトする
				Arguments = CreateCommandLine(archiveFileFullPath),	// コマンドラインオプション
			};
		}

		/// <summary>
        /// 選択フォルダ(ディレクトリ)の絶対パスを作成します。
        /// </summary>
		/// <returns>選択フォルダの絶対パス</returns>
		private string CreateSelectFolderFullPath()
		{
			// Parent of the home directory, e.g. "C:\app\home" gives "C:\app"; used as the save
			// dialog's starting folder.
			return System.IO.Directory.GetParent(HySEnvInf.GetHomeDirectory().ToString()).ToString();
		}

		/// <summary>
		/// 例外発生時の処理です。
		/// </summary>
		/// <param name="methodName">メソッド名</param>
		/// <param name="message">メッセージ</param>
		private void ExceptionalCase(string methodName, string message)
		{
			// Full details go only to the log; the user sees the generic export-failure message.
			HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, methodName, message);
			MessageBox.Show(MSG_ERR_LIBRARY_EXPORT, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		

		/// <summary>
		/// 「R.ヘルプジャンプ」ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void HelpJump_button_Click(object sender, System.EventArgs e)
		{
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_LIBRARY_0003, null);
		}
		
		/// <summary>
		/// フォルダブラウザダイアログ作成
		/// </summary>
		/// <returns>フォルダブラウザダイアログ</returns>
		private FolderBrowserDialog CreateFolderBlowseDialog()
		{
			// Each call builds a new dialog; which saved path it restores depends on
			// m_bPropertyFormFlg as set by the caller just before.
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			folderDialog.Description = FOLDER_REF_DLG_DESCRIPTION;

			//保存したパスファイルからフォルダ参照を開く時のパスを設定する。
			HySString homeDirectory = HySEnvInf.GetHomeDirectory();
			string txtPath = "";
			if (m_bPropertyFormFlg == false)
			{
				txtPath = homeDirectory.ToString() + HySFileUtility.SEPARATOR + @"temp" + HySFileUtility.SEPARATOR + "SavePath.txt";
			}
			else
			{
				txtPath = homeDirectory.ToString() + HySFileUtility.SEPARATOR + @"temp" + HySFileUtility.SEPARATOR + "SavePath_Property.txt";
			}
			HySFile fileInfo = new HySFile(txtPath);

			// With no saved file yet, the dialog starts at the desktop instead.
			if (fileInfo.Exist() == true)
			{
				//保存していたパスファイルを読み込む
				fileInfo.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
				string selectPath = null;
				// Whatever text the file holds becomes SelectedPath.
				fileInfo.ReadText(ref selectPath);
				fileInfo.Close();

				//前回参照を開いたパスをフォルダブラウザダイアログの起動パスの初期値に設定する。
				folderDialog.SelectedPath = selectPath;
			}
			else
			{
				//フォルダブラウザダイアログの初期フォルダをデスクトップに設定する。
				folderDialog.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			}

			// Without the new-folder button, only existing folders can be picked.
			folderDialog.ShowNewFolderButton = false;

			return folderDialog;
		}

		/// <summary>
		/// "アーカイブ"ボタンのEnabled状態を、「プロジェクトフォルダ」の
		/// パス情報の有無によって変更します。
		/// </summary>
		protected void UpdateArchiveButtonState()
		{
			//「プロジェクトフォルダ」が未入力の場合、
			if (ProjectFolderFullPath_TextBox.Text == "")
			{
				//"アーカイブ"ボタンを押下不能にする
				Archive_Button.Enabled = false;
			}
			//「プロジェクトフォルダ」に内容が入力されている場合、
			else
			{
				//プロパティ用モデルプロジェクトを含めるのチェックが入っている場合
				if (IncludePropertyPrjCheckBox.Checked == true)
				{
					//プロパティ用モデルプロジェクトフォルダが未入力の場合、
					if (PropertyProjectFolderFullpath_TextBox.Text == "")
					{
						Archive_Button.Enabled = false;
					}
					//プロパティ用モデルプロジェクトフォルダに内容が入力されている場合はボタンの活性化
					else
					{
						Archive_Button.Enabled = true;
					}

				}
				//プロパティ用モデルプロジェクトを含めるのチェックが入っていない場合は入力状態によらずボタンを活性化
				else
				{
					Archive_Button.Enabled = true;
				}
			}
		}

		/// <summary>
		/// ライブラリー書き出しCUIの終了コードからメッセージを作成します。
		/// </summary>
		/// <param name="result">ライブラリー書き出しCUIの終了コード</param>
		/// <returns>メッセージ</returns>
		private string GetCUIResultErrorMessage(int result)
		{
			// Exit codes without a case, including unknown values, keep the generic
			// archive-failure message.
			string buff = MSG_ERR_LIBRARY_EXPORT;
			switch (result)
			{
				// Each case casts the tool's error enumeration to int to compare it with the
				// process exit code, so the enum values must match the codes the tool returns.
				case (int)McCLibrariyExportErrCode.INVALID_OPTION:
					buff = McMessage.GetString("MC_MSG_ERROR_OPTION");
					break;
				case (int)McCLibrariyExportErrCode.INVALIDPATH_ARCHIVE_FILE:
					buff = McMessage.GetString("MC_MSG_ERROR_ARCHIVE_FILE_PATH");
					break;
				case (int)McCLibrariyExportErrCode.SYNTAX_COMMAND:
					buff = McMessage.GetString("MC_MSG_ERROR_COMMAND_SYNTAX");
					break;
				case (int)McCLibrariyExportErrCode.NOT_FOUND_BIN_FILE:
					buff = McMessage.GetString("MC_MSG_ERROR_NOT_BIN_FILE");
					break;
				case (int)McCLibrariyExportErrCode.NOT_FOUND_ICON_FILE:
					buff = McMessage.GetString("MC_MSG_ERROR_NOT_MODELICON_FILE");
					break;
				case (int)McCLibrariyExportErrCode.INVALIDPATH_PRJFOLDER:
					buff = McMessage.GetString("MC_MSG_ERROR_PROJECT_FOLDER_PATH");
					break;
				case (int)McCLibrariyExportErrCode.FAILURE_ZIP_WRITE:
					buff = McMessage.GetString("MC_MSG_ERROR_FILE_INPUT");
					break;
				case (int)McCLibrariyExportErrCode.FAILURE_ACCESS_FILE:
					buff = McMessage.GetString("MC_MSG_ERROR_FILE_ACCESS");
					break;
				case (int)McCLibrariyExportErrCode.INVALIDPATH_PRPTYPRJ_FOLDER:
					buff = McMessage.GetString("MC_MSG_ERROR_PRPTYPRJ_FLDPATH");
					break;
				case (int)McCLibrariyExportErrCode.NOT_FOUND_PRPTYPRJ_BIN_FILE:
					buff = McMessage.GetString("MC_MSG_ERROR_NOT_PRPTYPRJ_BIN_FILE");
					break;
				default:
					break;
			}
			return buff;
		}

		/// <summary>
		/// リソースの後始末をします
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue。そうでない場合はfalse。</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only when called with disposing true; the base
			// cleanup runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetLibraryExportForm));
			this.ProjectFolderFullPath_TextBox = new System.Windows.Forms.TextBox();
			this.FolderRef_Button = new System.Windows.Forms.Button();
			this.Archive_Button = new System.Windows.Forms.Button();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.IncludeDevSourceCheckBox = new System.Windows.Forms.CheckBox();
			this.HelpJump_button = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.PropertyProjectFolderFullpath_TextBox = new System.Windows.Forms.TextBox();
			this.PropertyProjectFolderRef_Button = new System.Windows.Forms.Button();
			this.IncludePropertyPrjCheckBox = new System.Windows.Forms.CheckBox();
			this.PropertyProjectInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.PropertyProjectInfoGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ProjectFolderFullPath_TextBox
			// 
			this.ProjectFolderFullPath_TextBox.AccessibleDescription = null;
			this.ProjectFolderFullPath_TextBox.AccessibleName = null;
			resources.ApplyResources(this.ProjectFolderFullPath_TextBox, "ProjectFolderFullPath_TextBox");
			this.ProjectFolderFullPath_TextBox.BackgroundImage = null;
			this.ProjectFolderFullPath_TextBox.Font = null;
			this.ProjectFolderFullPath_TextBox.Name = "ProjectFolderFullPath_TextBox";
			this.ProjectFolderFullPath_TextBox.ReadOnly = true;
			// 
			// FolderRef_Button
			// 
			this.FolderRef_Button.AccessibleDescription = null;
			this.FolderRef_Button.AccessibleName = null;
			resources.ApplyResources(this.FolderRef_Button, "FolderRef_Button");
			this.FolderRef_Button.BackgroundImage = null;
			this.FolderRef_Button.Font = null;
			this.FolderRef_Button.Name = "FolderRef_Button";
			this.FolderRef_Button.UseVisualStyleBackColor = true;
			this.FolderRef_Button.Click += new System.EventHandler(this.ReferFolder);
			// 
			// Archive_Button
			// 
			this.Archive_Button.AccessibleDescription = null;
			this.Archive_Button.AccessibleName = null;
			resources.ApplyResources(this.Archive_Button, "Archive_Button");
			this.Archive_Button.BackgroundImage = null;
			this.Archive_Button.Font = null;
			this.Archive_Button.Name = "Archive_Button";
			this.Archive_Button.UseVisualStyleBackColor = true;
			this.Archive_Button.Click += new System.EventHandler(this.Archive);
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.AccessibleDescription = null;
			this.Cancel_Button.AccessibleName = null;
			resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
			this.Cancel_Button.BackgroundImage = null;
			this.Cancel_Button.Font = null;
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// IncludeDevSourceCheckBox
			// 
			this.IncludeDevSourceCheckBox.AccessibleDescription = null;
			this.IncludeDevSourceCheckBox.AccessibleName = null;
			resources.ApplyResources(this.IncludeDevSourceCheckBox, "IncludeDevSourceCheckBox");
			this.IncludeDevSourceCheckBox.BackgroundImage = null;
			this.IncludeDevSourceCheckBox.Font = null;
			this.IncludeDevSourceCheckBox.Name = "IncludeDevSourceCheckBox";
			this.IncludeDevSourceCheckBox.UseVisualStyleBackColor = true;
			// 
			// HelpJump_button
			// 
			this.HelpJump_button.AccessibleDescription = null;
			this.HelpJump_button.AccessibleName = null;
			resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
			this.HelpJump_button.BackgroundImage = null;
			this.HelpJump_button.Font = null;
			this.HelpJump_button.Name = "HelpJump_button";
			this.HelpJump_button.UseVisualStyleBackColor = true;
			this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// PropertyProjectFolderFullpath_TextBox
			// 
			this.PropertyProjectFolderFullpath_TextBox.AccessibleDescription = null;
			this.PropertyProjectFolderFullpath_TextBox.AccessibleName = null;
			resources.ApplyResources(this.PropertyProjectFolderFullpath_TextBox, "PropertyProjectFolderFullpath_TextBox");
			this.PropertyProjectFolderFullpath_TextBox.BackgroundImage = null;
			this.PropertyProjectFolderFullpath_TextBox.Font = null;
			this.PropertyProjectFolderFullpath_TextBox.Name = "PropertyProjectFolderFullpath_TextBox";
			this.PropertyProjectFolderFullpath_TextBox.ReadOnly = true;
			// 
			// PropertyProjectFolderRef_Button
			// 
			this.PropertyProjectFolderRef_Button.AccessibleDescription = null;
			this.PropertyProjectFolderRef_Button.AccessibleName = null;
			resources.ApplyResources(this.PropertyProjectFolderRef_Button, "PropertyProjectFolderRef_Button");
			this.PropertyProjectFolderRef_Button.BackgroundImage = null;
			this.PropertyProjectFolderRef_Button.Font = null;
			this.PropertyProjectFolderRef_Button.Name = "PropertyProjectFolderRef_Button";
			this.PropertyProjectFolderRef_Button.UseVisualStyleBackColor = true;
			this.PropertyProjectFolderRef_Button.Click += new System.EventHandler(this.ReferPropertyProjectFolder);
			// 
			// IncludePropertyPrjCheckBox
			// 
			this.IncludePropertyPrjCheckBox.AccessibleDescription = null;
			this.IncludePropertyPrjCheckBox.AccessibleName = null;
			resources.ApplyResources(this.IncludePropertyPrjCheckBox, "IncludePropertyPrjCheckBox");
			this.IncludePropertyPrjCheckBox.BackgroundImage = null;
			this.IncludePropertyPrjCheckBox.Font = null;
			this.IncludePropertyPrjCheckBox.Name = "IncludePropertyPrjCheckBox";
			this.IncludePropertyPrjCheckBox.UseVisualStyleBackColor = true;
			this.IncludePropertyPrjCheckBox.CheckedChanged += new System.EventHandler(this.IncludePropertyPrj_CheckedChanged);
			// 
			// PropertyProjectInfoGroupBox
			// 
			this.PropertyProjectInfoGroupBox.AccessibleDescription = null;
			this.PropertyProjectInfoGroupBox.AccessibleName = null;
			resources.ApplyResources(this.PropertyProjectInfoGroupBox, "PropertyProjectInfoGroupBox");
			this.PropertyProjectInfoGroupBox.BackgroundImage = null;
			this.PropertyProjectInfoGroupBox.Controls.Add(this.PropertyProjectFolderRef_Button);
			this.PropertyProjectInfoGroupBox.Controls.Add(this.PropertyProjectFolderFullpath_TextBox);
			this.PropertyProjectInfoGroupBox.Controls.Add(this.label2);
			this.PropertyProjectInfoGroupBox.Font = null;
			this.PropertyProjectInfoGroupBox.Name = "PropertyProjectInfoGroupBox";
			this.PropertyProjectInfoGroupBox.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// McDotNetLibraryExportForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.IncludePropertyPrjCheckBox);
			this.Controls.Add(this.PropertyProjectInfoGroupBox);
			this.Controls.Add(this.HelpJump_button);
			this.Controls.Add(this.IncludeDevSourceCheckBox);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.Archive_Button);
			this.Controls.Add(this.FolderRef_Button);
			this.Controls.Add(this.ProjectFolderFullPath_TextBox);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "McDotNetLibraryExportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.PropertyProjectInfoGroupBox.ResumeLayout(false);
			this.PropertyProjectInfoGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
