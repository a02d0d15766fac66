using System;
using System.Threading;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.OptionImpl.HSDIConfEditor
{
    /// <summary>
    /// DI config editor program: shows DIConfEditorForm and owns its log.
    /// </summary>
    public class HSDIConfEditorProgram
    {
        [STAThread]
        private static void Main()
        {
            // Resource lookups follow CurrentUICulture, so it is set before the form reads them.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            Application.EnableVisualStyles();
            Application.Run(new DIConfEditorForm());
            HySEnvInf.Terminate();
        }

        /// <summary>
        /// Starts the log from LOG_LEVEL, CONSOLE_LOG_OUT and FILE_LOG_OUT of MiteTro.cfg
        /// (log\HSDIConfEditor.log when file output is on).
        /// </summary>
        public static void startLOG()
        {
            HySEnvInf csEnvInf = new HySEnvInf(new HySString("MiteTro.cfg"));
            csEnvInf.Initialize();
        }

        /// <summary>
        /// Writes an error line: where it happened and what.
        /// </summary>
        /// <param name="sMethod">class.method</param>
        /// <param name="sMessage">message</param>
        public static void ErrorLOG(string sMethod, string sMessage)
        {
            HySLog.LogOut(HySLog.ONLINE, sMethod, sMessage);
        }
    }
}
