/*
 * Starts the import viewer's Windows Forms window, unless another process with the same name is
 * already running, and then ends the process with errorCode as the exit code. Two static helpers
 * share one log file at the home directory's log\HSToolImportViewer.log. StartLOG deletes that
 * file and writes a fresh startup line, opening it with MK_DIR. ErrorLOG appends timestamped lines
 * and opens with NOT_MK_DIR, where StartLOG passes MK_DIR.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.OptionImpl.HSToolImportViewer
{
    public class HSToolImportViewerProgram
    {
        /// <summary>
        /// Joined into home + "\log\" + name + extension, so a home of C:\H gives
        /// C:\H\log\HSToolImportViewer.log.
        /// </summary>
        private const string LOG_FILE_NAME = "HSToolImportViewer";
        private const string LOG_FILE_EXTENSION = ".log";

        /// <summary>
        /// このアプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int errorCode = 0;

            // 二重起動防止
            Process[] allProcesses = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // The result includes the current process, so a count above one means another process
            // with this name exists; that branch does nothing and goes straight to Exit.
            if (allProcesses.Length > 1)
            {
            }
            else
            {
                // Makes resource lookups use the same culture as formatting.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                // Blocks until the form closes.
                System.Windows.Forms.Application.Run(new HSToolImportViewerForm());
            }

            Environment.Exit(errorCode);
        }

        /// IO: エラーログ出力
        /// csClassNameAndMethodName エラー発生クラス・メソッド名
        /// csMsg エラー発生メッセージ
        /// 戻り値 なし
        public static void ErrorLOG(string csClassNameAndMethodName, string csMsg)
        {
            DateTime nowTime;

            // Timestamp text follows the current culture's date format.
            nowTime = DateTime.Now;

            string logPath = HySEnvInf.GetHomeDirectory().ToString();

            logPath += "\\log\\" + LOG_FILE_NAME + LOG_FILE_EXTENSION;

            HySFile file = new HySFile(logPath);
            // ファイルを追記モード、ロック、ディレクトリ削除禁止で開く。
            file.Open((HySFile.OPEN_MODE.APPEND)
                , (HySFile.READ_WRITE_MODE.WRITE)
                , (HySFile.DIRECTORY_MODE.NOT_MK_DIR));

            // 指定された文字列をファイルに書き込む。
            file.WriteText(nowTime.ToString() + " <" + csClassNameAndMethodName + ">  " + csMsg);

            // ファイルを閉じる。
            file.Close();

            return;
        }

        /// ログ開始情報の設定
        public static void StartLOG()
        {
            string logPath = HySEnvInf.GetHomeDirectory().ToString();

            logPath += "\\log\\" + LOG_FILE_NAME + LOG_FILE_EXTENSION;

            HySFile file = new HySFile(logPath);
            // ファイルを削除する。
            file.Delete();

            // ファイルを書き込みモード、ロック、ディレクトリ作成許可で開く。
            file.Open((HySFile.OPEN_MODE.CREATE)
                    , (HySFile.READ_WRITE_MODE.WRITE)
                    , (HySFile.DIRECTORY_MODE.MK_DIR));

            // 指定された文字列をファイルに書き込む。
            file.WriteText(DateTime.Now.ToString() + " << パッケージ入力画面起動 >>");

            // ファイルを閉じる。
            file.Close();

            return;
        }
    }
}
