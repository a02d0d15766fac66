/*
 * Reads a text file of argument lines and runs belvolor.exe once per line, waiting for each
 * process, then reports the outcome in Windows Forms message boxes. ImportLibrary drives the flow
 * in order: a start dialog, then reading every line through the list overload of
 * ReadLibraryImportInfo, then running each line through ExecuteLibraryImport, then one completion
 * or error dialog whose text comes from GetCUIResultErrorMessage. ExecuteLibraryImport and
 * ExecuteLibraryImportCUI both build their process settings with CreateProcessStartInfo. All
 * methods share the message texts, which are looked up once into static fields when the class is
 * first used. If the file cannot be opened or closed, no command runs.
 */
using System.Collections.Generic;
using System.Diagnostics;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// McStartupLibraryImport は、スタートアップ項目で指定したライブラリをインポートするクラスです。
    /// </summary>
    public class McStartupLibraryImport
    {
        /// <summary>
        /// Message Box の Caption
        /// </summary>
        private static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_LIBRARY_REGISUT_SUPPORT");

        /// <summary>
        /// Message Box に出力するメッセージ文
        /// </summary>
        private static readonly string MSG_START_MESSAGE = McMessage.GetString("MC_MSG_INFO_IMPORT_LIBRARY_START");

        /// <summary>
        /// Message Box に出力するメッセージ文
        /// </summary>
        private static readonly string MSG_INFO_COMPLETE_IMPORT = McMessage.GetString("MC_MSG_COMPLETE_LIBRARY_IMPORT");

        /// <summary>
        /// MessageBox に出力するメッセージ文
        /// </summary>
        private static readonly string MSG_ERR_LIBRARY_INSTALL = McMessage.GetString("MC_MSG_ERROR_INSTALL");

        /// <summary>
        /// MessageBoxに出力するメッセージ文
        /// </summary>
        private readonly static string MSG_ERR_READ_FILE = McMessage.GetString("MC_MSG_ERROR_READ_LIBRARY_FILE");

        /// <summary>
        /// ライブラリをインポートするメソッドです。
        /// </summary>
        /// <param name="libraryImportInfoFile">ライブラリをインポートする情報が記述されているファイル</param>
        public static void ImportLibrary(HySFile libraryImportInfoFile)
        {
            // Any exception in the sequence, whether from a dialog, from reading or from the loop,
            // lands in the catch below and ends in the generic install-error dialog instead of
            // propagating.
            try
            {
                //メッセージ呼出し（インポートを開始します）
                System.Windows.Forms.MessageBox.Show(MSG_START_MESSAGE, MSGBOX_TITLE,
                   System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Information);

                // ライブラリインポート情報取得
                List<HySString> libraryImportInfo = new List<HySString>();
                // The whole file is read before any process starts, so a failed open or close
                // returns -1 here and nothing is executed.
                if (ReadLibraryImportInfo(libraryImportInfoFile, ref libraryImportInfo) != 0)
                {
                    //メッセージ呼出し（ファイル読み込み時エラーメッセージ）
                    System.Windows.Forms.MessageBox.Show(MSG_ERR_READ_FILE, MSGBOX_TITLE,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    // Returning here skips the completion dialog, so the user sees only the start
                    // message and the read-error message.
                    return;
                }

                // Hymcoの終了コード
                int retBelvolor = 0;
                // Hymco実行処理
                for(int i = 0; i < libraryImportInfo.Count; i++) 
                {
                    // retBelvolor keeps the first failure code, so the message shown below reflects
                    // any failed command line. With an empty list it stays 0 and the completion
                    // message is shown.
                    int retLine = ExecuteLibraryImport(libraryImportInfo[i]);
                    // ExecuteLibraryImport returns only 0 or -1, so retBelvolor ends as 0 or -1. A
                    // failed line does not stop the loop, and every later line still runs.
                    if (retBelvolor == 0)
                    {
                        // Only -1 can arrive here, so GetCUIResultErrorMessage later falls to its
                        // default. For example, a line whose process exits with 7 still yields the
                        // generic install error, not the input-file message.
                        retBelvolor = retLine;
                    }
                }

                // Hymcoの終了コードのチェック
                if (retBelvolor == 0)
                {
                    // 【正常】
                    // メッセージ呼出し（スタートアップインポート完了）
                    System.Windows.Forms.MessageBox.Show(MSG_INFO_COMPLETE_IMPORT, MSGBOX_TITLE,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    //【不正常】
                    //メッセージ呼出し（スタートアップインポートの不正常終了）
                    System.Windows.Forms.MessageBox.Show(GetCUIResultErrorMessage(retBelvolor), MSGBOX_TITLE,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch
            {
                //メッセージ呼出し（インポートの際に不正常終了）
                System.Windows.Forms.MessageBox.Show(MSG_ERR_LIBRARY_INSTALL, MSGBOX_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// あるテキストファイルの内容を読込む関数
        /// </summary>
        /// <param name="libraryImportInfoFile">ライブラリをインポートする情報が記述されているファイル</param>
        /// <returns>テキストの内容</returns>
        private static long ReadLibraryImportInfo(HySFile libraryImportInfoFile, out HySString libraryImportInfo)
        {
            // An out parameter must be set before any return, so every failure path leaves the
            // caller an empty HySString.
            libraryImportInfo = new HySString();

            //ファイルを開く
            if (libraryImportInfoFile.Open(HySFile.OPEN_MODE.OPEN, 
                                          HySFile.READ_WRITE_MODE.READ,
                                          HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
            {
                return -1;
            }

            HySString value = new HySString();
            // One ReadText call supplies the whole result. Only a negative return counts as
            // failure; a zero return still goes on to close the file and succeed.
            if (libraryImportInfoFile.ReadText(ref value) < 0)
            {
                return -1;
            }

            //ファイルを閉じる
            if (libraryImportInfoFile.Close() != 0)
            {
                return -1;
            }

            // The caller gets the read text only after the close has succeeded.
            libraryImportInfo = value;

            // The result is 0 on success and -1 when the open, read or close fails.
            return 0;
        }

        /// <summary>
        /// ライブラリインポートのcuiの資源情報(パス情報)が記述されている
        /// ファイルの値を取得するメソッドです.
        /// </summary>
        /// <param name="libraryImportInfoFile">ライブラリをインポートする情報が記述されているファイル</param>
        /// <param name="libraryImportInfo">ライブラリをインポートする資源情報のリスト</param>
        /// <returns>ライブラリインポート資源のパス情報</returns>
        private static long ReadLibraryImportInfo(HySFile libraryImportInfoFile, ref List<HySString> libraryImportInfo)
        {
            //ファイルを開く
            if (libraryImportInfoFile.Open(HySFile.OPEN_MODE.OPEN,
                                          HySFile.READ_WRITE_MODE.READ,
                                          HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
            {
                // An open failure returns before anything is added, so the caller's list is left
                // as it was passed.
                return -1;
            }

            // One buffer is reused for every ReadText call in the loop below.
            HySString value = new HySString();
            // Reading goes on until ReadText returns 0, and every nonzero result is taken as one
            // more line.
            while (libraryImportInfoFile.ReadText(ref value) != 0)
            {
                // Each line gets a new HySString built from its text, so list entries are separate
                // objects from the reused buffer.
                HySString temp = new HySString(value.ToString());
                // Lines are appended, so entries already in the list stay ahead of the file's
                // lines; ImportLibrary passes an empty list.
                libraryImportInfo.Add(temp);
            }

            //ファイルを閉じる
            if (libraryImportInfoFile.Close() != 0)
            {
                // Lines already read stay in the list when the close fails and -1 is returned.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// ライブラリインポートのCUIコマンドを実行するメソッドです.
        /// </summary>
        /// <param name="commnadLine">ライブラリインポートのCUIコマンドを実行する引数情報</param>
        private static void ExecuteLibraryImportCUI(HySString commnadLine)
        {
            // Unlike ExecuteLibraryImport, this method shows a dialog for its one command and
            // passes the real exit code on, so codes 3, 7, 8, 9 and 10 produce their specific
            // messages.
            try
            {
                // プロセス実行パラメータ
                ProcessStartInfo psi = CreateProcessStartInfo(commnadLine);

                // belvolor.exeの実行
                Process process = Process.Start(psi);

                //プロセスの終了を待つ
                process.WaitForExit();
                
                // 処理が終了したら戻り値（終了コード）を取得する
                int retval = process.ExitCode;
                // The exit code alone decides the message. Output is not redirected in
                // CreateProcessStartInfo.
                if (retval == 0)
                {
                    //【正常】
                    /* メッセージ呼出し（ライブラリインポートの完了） */
                    System.Windows.Forms.MessageBox.Show(MSG_INFO_COMPLETE_IMPORT,
                        MSGBOX_TITLE,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                    );
                }
                else
                {
                    //【不正常】
                    /* メッセージ呼出し（ライブラリインポートの不正常終了） */
                    System.Windows.Forms.MessageBox.Show(GetCUIResultErrorMessage(retval),
                        MSGBOX_TITLE,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error
                    );

                    // The method returns nothing, so a caller learns the outcome only from the
                    // dialog.
                    return;
                }
            }
            //ライブラリインポートで不正常終了
            catch
            {
                //メッセージ呼出し（インポートの際に不正常終了）
                System.Windows.Forms.MessageBox.Show(MSG_ERR_LIBRARY_INSTALL, MSGBOX_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ライブラリインポートのCUIコマンドを実行するメソッドです
        /// </summary>
        /// <param name="commnadLine">スタートアップ項目を実行する引数情報</param>
        /// <returns>Hymcoコンソルの終了コード</returns>
        private static int ExecuteLibraryImport(HySString commnadLine)
        {
            // -1 is the single failure value. Nonzero exit codes and exceptions are all folded
            // into it, so the specific code never reaches the caller.
            int ret = -1;
            // WaitForExit blocks the calling thread until belvolor.exe exits, so the lines run
            // strictly one after another in file order.
            try
            {
                // Each command line is passed as the whole argument string to belvolor.exe, which is
                // found through the normal process search since no directory is given.
                ProcessStartInfo psi = CreateProcessStartInfo(commnadLine);

                // belvolor.exeの実行
                Process process = Process.Start(psi);

                //プロセスの終了を待つ
                process.WaitForExit();

                // Only exit code 0 counts as success; for example, exit code 8 becomes -1 here.
                if (process.ExitCode == 0)
                {
                    // 【正常】
                    return 0;
                }
                else
                {
                    return ret;
                }
            }
            //ライブラリインポートで不正常終了
            catch
            {
                // Exceptions such as Process.Start failing to find belvolor.exe end here as -1
                // instead of propagating.
                return ret;
            }
        }

        /// <summary>
        /// プロセスの起動情報を作成します．
        /// </summary>
        /// <param name="commandLine">hymcoプロセスへのコマンドライン</param>
        /// <returns>プロセスの起動情報</returns>
        private static ProcessStartInfo CreateProcessStartInfo(HySString commandLine)
        {
            // プロセス実行パラメータ
            ProcessStartInfo psi = new ProcessStartInfo()
            {
                //belvolor.exeの実行指定
                FileName = "belvolor.exe",

                //実行時にコマンドウィンドウを非表示にする
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = false,
                RedirectStandardOutput = false,
                RedirectStandardError = false,

                //belvolor.exeのCUI引数指定情報の指定
                Arguments = commandLine.ToString()
            };

            // UseShellExecute is false. Standard output and error are not redirected.
            return psi;
        }

        /// <summary>
        /// 結果値に応じたエラーメッセージを取得する関数
        /// </summary>
        /// <param name="result">コマンドの結果値</param>
        /// <returns>エラーメッセージ</returns>
        private static string GetCUIResultErrorMessage(int result)
        {
            // The install error is the fallback for every code not listed below, including the -1
            // that ExecuteLibraryImport returns.
            string message = MSG_ERR_LIBRARY_INSTALL;

            // For example, result 9 selects the invalid-path message, while result 4 keeps the
            // install error.
            switch (result)
            {
                //【不正常】引数エラー([HY-3]エラー)
                case 3:
                    message = McMessage.GetString("MC_MSG_ERROR_COMMAND_SYNTAX");
                    break;
                //【不正常】入力ファイルエラー([HY-7]エラー)
                case 7:
                    message = McMessage.GetString("MC_MSG_ERROR_FILE_INPUT");
                    break;
                //【不正常】ファイルアクセスエラー([HY-8]エラー)
                case 8:
                    message = McMessage.GetString("MC_MSG_ERROR_FILE_ACCESS");
                    break;
                // 【不正常】不正なパス
                case 9:
                    message = McMessage.GetString("MC_MSG_ERROR_INPUT_FILE_PATH");
                    break;
                // 【不正常】非スパアーカイブのファイルの場合
                case 10:
                    message = McMessage.GetString("MC_MSG_ERROR_NON_SUPARCHIVE");
                    break;
                default:
                    break;
            }
            // The result is never null, because message starts as the install-error text and each
            // case only replaces it.
            return message;
        }
    }
}
