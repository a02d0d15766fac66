using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.OptionImpl.HySToolExport
{
    /// <summary>
    /// Tool export program: packs an add-in tool project into a zip that the tool import reads.
    /// Started with arguments "&lt;project folder&gt; &lt;archive file&gt; [-os]" it exports and exits
    /// with the result code; started without (from the main window's menu) it asks for the project
    /// folder, the archive file and whether to add the sources, and shows the result.
    /// </summary>
    public class HySToolExportProgram
    {
        /// <summary>option: put the project's sources under VsToolProject\&lt;folder&gt;</summary>
        public const string OPTION_OUTPUT_SOURCE = "-os";

        private const string MSGBOX_TITLE = "Tool export";

        [STAThread]
        static int Main(string[] args)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
            HySEnvInf csEnv = new HySEnvInf(new HySString("MiteTro.cfg"));
            if (csEnv.Initialize() != 0)
            {
                return -999;
            }
            if (args.Length > 0)
            {
                if (args.Length < 2 || args.Length > 3 || (args.Length == 3 && args[2] != OPTION_OUTPUT_SOURCE))
                {
                    Console.Error.WriteLine("usage: HySToolExport.exe <project folder> <archive file> [" + OPTION_OUTPUT_SOURCE + "]");
                    return -999;
                }
                return ExportTool(args[0], args[1], args.Length == 3);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            return ExportToolByDialog();
        }

        /// <summary>
        /// Exports the project folder to the archive file (paths as typed; relative ones are taken from
        /// the current folder). Returns 0, or the converter's (-1 project folder, -2 archive path,
        /// -3 no tool DLL, -999) or the exporter's (-4, -5) error code.
        /// </summary>
        public static int ExportTool(string sProjectFolder, string sArchiveFile, bool bIsOutputSource)
        {
            HySToolExportInfo csExportInfo;
            int iRet = HySToolExportInfoConverter.ConvertToToolExportInfo(new HySString(HySFileUtility.FormatPath(sProjectFolder)),
                new HySString(HySFileUtility.FormatPath(sArchiveFile)), bIsOutputSource, out csExportInfo);
            if (iRet != 0)
            {
                return iRet;
            }
            return HySToolExporter.Export(csExportInfo);
        }

        /// <summary>Asks for the project folder, the archive file and the source option, exports and shows the result.</summary>
        private static int ExportToolByDialog()
        {
            string sHomeParent = System.IO.Directory.GetParent(HySEnvInf.GetHomeDirectory().ToString()).ToString();
            FolderBrowserDialog csFolderDialog = new FolderBrowserDialog();
            csFolderDialog.Description = "Select the tool project folder (with bin\\Release\\<folder name>*.dll).";
            csFolderDialog.SelectedPath = sHomeParent;
            if (csFolderDialog.ShowDialog() != DialogResult.OK)
            {
                return 0;
            }
            SaveFileDialog csFileDialog = new SaveFileDialog();
            csFileDialog.Title = "Tool package to write";
            csFileDialog.Filter = "Zip file (*.zip)|*.zip";
            csFileDialog.InitialDirectory = sHomeParent;
            csFileDialog.OverwritePrompt = false;
            csFileDialog.RestoreDirectory = true;
            if (csFileDialog.ShowDialog() != DialogResult.OK)
            {
                return 0;
            }
            bool bIsOutputSource = MessageBox.Show("Add the project's sources to the package?", MSGBOX_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            int iRet = ExportTool(csFolderDialog.SelectedPath, csFileDialog.FileName, bIsOutputSource);
            if (iRet == 0)
            {
                MessageBox.Show("The tool package has been written.", MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(GetErrorMessage(iRet) + " See the log.", MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iRet;
        }

        /// <summary>Text for an error code of ExportTool.</summary>
        private static string GetErrorMessage(int iErrorCode)
        {
            switch (iErrorCode)
            {
                case -1: return "The project folder does not exist or is not a valid path.";
                case -2: return "The package file already exists, or its folder or name is not valid.";
                case -3: return "No tool DLL (bin\\Release\\<project folder name>*.dll) was found.";
                case -4: return "The package could not be written.";
                case -5: return "A file to pack was not found.";
                default: return "The tool could not be exported.";
            }
        }

        /// <summary>Writes an error to the program's log (log\&lt;program&gt;.log).</summary>
        public static void ErrorLOG(string sClassNameAndMethodName, string sMsg)
        {
            HySLog.LogOut(HySLog.ONLINE, sClassNameAndMethodName, sMsg);
        }
    }
}
