/*
 * Lets the user choose an archive with a file dialog, checks whether any of its tool files would
 * land on files already present under the home directory, and then passes the archive path to
 * HSToolImporter. The constructor loads environment settings and starts logging. SelectFile fills
 * the read-only path box and enables Install, so Install can be pressed only after a file has been
 * chosen. Install first calls CheckOverWrite, which lists the archive entries, maps them to target
 * paths and returns one of three status codes. A failure or a duplicate shows a message and closes
 * the form; otherwise the import runs, its result is reported, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.IO;

using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.OptionImpl.HSToolImportViewer.Properties;
using MiteTro.HYSSOP.Interface.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;

namespace MiteTro.HYSSOP.OptionImpl.HSToolImportViewer
{
    /// <summary>
    /// HSToolImportViewerフォームクラス
    /// </summary>
    public partial class HSToolImportViewerForm : Form
    {
        /// <summary>
        /// ファイル選択用ダイアログタイトル
        /// </summary>
        private static readonly string ARCHIVE_DLG_TITLE = Properties.HSToolImportViewerResources.ResourceManager.GetString("FILE_DLG_TITLE_SELECT_ARCHIVE");
        /// <summary>
        /// ファイル選択用ダイアログフィルター文字列
        /// </summary>
        private static readonly string ACRHIVE_DLG_FILTER = Properties.HSToolImportViewerResources.ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE");
        /// <summary>
        /// メッセージボックスタイトル
        /// </summary>
        private static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_MITETRO");
        /// <summary>
        /// ツール定義ファイル作成完了メッセージ
        /// </summary>
        private static readonly string MSG_COMPLETE_CREATE_TOOL_INFO_FILE = MiteTro.HYSSOP.OptionImpl.HSToolImportViewer.Properties.HSToolImportViewerResources.ResourceManager.GetString("MSG_INFO_RESTARTUP");
        /// <summary>
        /// ツールインストールエラーメッセージ
        /// </summary>
        private static readonly string MSG_ERR_TOOL_INSTALL = Properties.HSToolImportViewerResources.ResourceManager.GetString("MSG_ERROR_INSTALL");
        /// <summary>
        /// ツールインストール エラーメッセージ 同一名のツールが存在しています。
        /// </summary>
        private static readonly string MSG_ERR_TOOL_OVERWRITE = Properties.HSToolImportViewerResources.ResourceManager.GetString("MSG_ERR_TOOL_OVERWRITE");
        /// <summary>
        /// ツールインストール　警告メッセージ同一名のツールが存在しています。
        /// </summary>
        private static readonly string MSG_STOP_TOOL_OVERWRITE = Properties.HSToolImportViewerResources.ResourceManager.GetString("MSG_STOP_TOOL_OVERWRITE");

        /// <summary>
        /// Return codes of CheckOverWrite, which Install compares against. This one means no mapped
        /// entry already exists on disk.
        /// </summary>
        public static readonly long NO_DUPLICATE = 0;
        /// <summary>
        /// At least one mapped archive entry already exists under the home directory; the check
        /// stops at the first one found.
        /// </summary>
        public static readonly long DUPLICATE_FILENAME = 1;
        /// <summary>
        /// Any exception while reading the archive or checking entries.
        /// </summary>
        public static readonly long FAILED = -1;
        
        /// <summary>
        /// 環境情報クラス
        /// </summary>
        private HySEnvInf m_csEnvInf;


        /// <summary>
        /// アーカイブ内エントリ名リスト
        /// </summary>
        private List<HySStringRoot> m_csEntryList = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HSToolImportViewerForm()
        {
            InitializeComponent();
            // Stays disabled until SelectFile gets an OK from the dialog, so Install never runs
            // with an empty path box.
            Install_Button.Enabled = false;

            // The environment settings are loaded without logging first, and logging is started
            // afterwards.
            m_csEnvInf = new HySEnvInf(new HySString("MiteTro.cfg"));
            m_csEnvInf.InitializeNoLog();

            HSToolImportViewerProgram.StartLOG();
        }

        /// <summary>
        /// 「参照ボタン」押下時イベント
        /// </summary>
        private void SelectFile(object sender, EventArgs e)
        {
            //ファイル検索・選択ダイアログで選択したファイルをZipファイルパス欄に設定する
            OpenFileDialog csDialog = new OpenFileDialog();

            csDialog.Title = ARCHIVE_DLG_TITLE;
            csDialog.Filter = ACRHIVE_DLG_FILTER;
            // Opens one level above the home directory, as computed by CreateSelectFolderFullPath.
            csDialog.InitialDirectory = CreateSelectFolderFullPath();
            // Makes the dialog restore the process's current directory when it closes, so choosing
            // a file does not change it.
            csDialog.RestoreDirectory = true;

            // Cancelling leaves the current path and the Install button state unchanged.
            if (csDialog.ShowDialog() == DialogResult.OK)
            {
                // The text box is read-only, so this dialog is the only way shown here that sets
                // the path used by Install and CheckOverWrite.
                ArchiveFileFullPath_TextBox.Text = csDialog.FileName;

                Install_Button.Enabled = true;
            }
        }

        /// <summary>
        /// 「ツールインストールボタン」押下時イベント
        /// </summary>
        private void Install(object sender, EventArgs e)
        {
            long nRet = NO_DUPLICATE;

            // Runs before any import, so existing files are never overwritten by this form.
            nRet = CheckOverWrite();

            if (nRet == FAILED)
            {
               DialogResult res = MessageBox.Show(
                    MSG_ERR_TOOL_OVERWRITE,
                    MSGBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

               if (res == DialogResult.OK)
                {
                    // When OK is returned, the form closes and no import is attempted.
                    this.Close();
                    return;
                }
            }
            else if(nRet == DUPLICATE_FILENAME)
            {
                DialogResult res = MessageBox.Show(
                     MSG_STOP_TOOL_OVERWRITE,
                     MSGBOX_TITLE,
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1);

                if (res == DialogResult.OK)
                {
                    // Same as the failure case: the import is skipped, with a warning icon instead
                    // of an error icon.
                    this.Close();
                    return;
                }
            }

            //HSToolImporterクラスのインスタンス化
            var importer = new HSToolImporter();

            //ツールインポートを開始し、戻り値が0の場合は完了通知を表示
            //上記戻り値が0以外の場合はインストールエラーの通知を表示
            if (importer.Import(new HySString(HySFileUtility.FormatPath(ArchiveFileFullPath_TextBox.Text))) == 0)
            {
                // Import returning 0 counts as success; the message shown is the restart notice.
                DialogResult res = MessageBox.Show(
                    MSG_COMPLETE_CREATE_TOOL_INFO_FILE,
                    MSGBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Any non-zero result from Import is reported as an install error. In both cases
                // the form closes afterwards.
                DialogResult res = MessageBox.Show(
                    MSG_ERR_TOOL_INSTALL,
                    MSGBOX_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
            
            //インストール画面のクローズ
            Close();
        }

        /// <summary>
        /// 「キャンセルボタン」押下時イベント
        /// </summary>
        private void Cancel(object sender, EventArgs e)
        {
            //インストール画面のクローズ
            Close();
        }

        /// <summary>
        /// ツールファイル選択時初期パス作成メソッド
        /// </summary>
        private string CreateSelectFolderFullPath()
        {
            //HomeDir格納用変数
            HySString csHomeDirPath;

            //環境情報から得られるHomeDirパスを取得する
            csHomeDirPath = HySEnvInf.GetHomeDirectory();

            //変数csHomeDirPathの親ディレクトリのフルパスを設定する
            DirectoryInfo csFolderPath = Directory.GetParent(csHomeDirPath.ToString());

            // Example: if the home directory is C:\App\Home, the dialog starts in C:\App.
            return csFolderPath.ToString();
        }

        /// <summary>
        /// ヘルプジャンプボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpJump_button_Click(object sender, EventArgs e)
        {
            // ヘルプナビゲータ起動用メソッドを実行
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_TOOL_0004, null);
        }

        /// <summary>
        /// Reads the entry names of the archive in the path box and, for entries under bin\,
        /// ToolIcon\, ToolManual\ or VsToolProject\, builds the file path they would have under the
        /// home directory. It returns DUPLICATE_FILENAME for the first such file that exists,
        /// NO_DUPLICATE if none exist or the archive has no entries, and FAILED if anything throws.
        /// </summary>
        public long CheckOverWrite()
        {
            long nRet = NO_DUPLICATE;
            
            
            HySString csFilePath = new HySString(ArchiveFileFullPath_TextBox.Text);

            try
            {
                // 解凍クラスのインスタンス生成
                // (当該パラメータには、対象のアーカイブファイルのフルパスを指定する)
                HySExpander expander = new HySDotNetZipExpander(csFilePath);
                //アーカイブ内のエントリ名リストを取得し、展開先に同名のファイルが既に存在しないかチェック
                m_csEntryList = expander.GetAllEntryName();
                // The entry list is also kept in m_csEntryList.
                List<HySStringRoot> itemList = m_csEntryList;
                HySFile csTargetFile = null;
                
                for (int i = 0; i < itemList.Count; i++)
                {
                    // The cast throws if an entry is not a HySString, and the catch then turns
                    // that into FAILED.
                    HySString filestr = (HySString)itemList[i];

                    // The prefixes match only backslash separators, and entries with any other
                    // prefix are ignored.
                    bool bin = filestr.ToString().StartsWith("bin\\");
                    bool icon = filestr.ToString().StartsWith("ToolIcon\\");
                    bool manual = filestr.ToString().StartsWith("ToolManual\\");
                    
                    bool Project = filestr.ToString().StartsWith("VsToolProject\\");
                    if (bin || icon || manual || Project)
                    {
                        if (Project)
                        {
                            // For a VsToolProject entry the first backslash is at index 13, so the
                            // test below always passes for these entries.
                            int nIndex = filestr.IndexOf("\\");

                            if (nIndex > 1)
                            {
                                HySString csPath = new HySString();
                                // The first path segment is dropped and the rest is placed under
                                // the source tree. Example: VsToolProject\Foo\a.cs becomes
                                // ..\Source\HYSSOP\AddInSysTools\Foo\a.cs.
                                filestr.Substring((nIndex + 1), ref csPath);
                                filestr = new HySString("..\\Source\\HYSSOP\\AddInSysTools\\") + csPath;
                            }
                        }

                        // Example: with home C:\App\Home, the entry bin\x.dll is checked at
                        // C:\App\Home\bin\x.dll, and a project entry at
                        // C:\App\Home\..\Source\HYSSOP\AddInSysTools\Foo\a.cs.
                        csTargetFile = new HySFile(HySEnvInf.GetHomeDirectory().ToString() +"\\"+ filestr.ToString());

                        if (csTargetFile.Exist())
                        {
                            nRet = DUPLICATE_FILENAME;
                            // A single existing file is enough to block the install, so the
                            // remaining entries are not checked.
                            break;
                        }
                
                        csTargetFile = null;
                    }
                }
            }
            catch
            {
                 // Every exception, from opening the archive to building the paths, ends up here,
                 // with no detail kept.
                 nRet = FAILED;
            }
            return nRet;
        }

    }
}
