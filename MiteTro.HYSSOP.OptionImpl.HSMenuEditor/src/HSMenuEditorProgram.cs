/*
 * Starts the menu editor. When no other process with the same name is running, it sets the UI
 * culture, enables visual styles and runs the editor form until closed. The process then exits
 * with code 0; a second launch exits at once without showing a window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    /// <summary>
    /// メニューエディタメイン
    /// </summary>
    public class HSMenuEditorProgram
    {
        /// <summary>
        /// メイン
        /// </summary>
        /// <param name="args">引数</param>
        [STAThread]
        static void Main(string[] args)
        {
            int retCode = 0;

            // 重複起動のチェック
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length <= 1)
            {
                // 現在のカルチャを指定(.exeが起動するカルチャで画面表示)
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;

                // アプリケーションのVisualスタイルの有効
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // メニューエディタの実行
                Application.Run(new HSMenuEditorForm());
            }

            Environment.Exit(retCode);
        }
    }
}
