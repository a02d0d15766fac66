using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Tools.BelvolorLibDelete
{
    /// <summary>
    /// Deletes the model libraries the library screen marked for deletion, once MiteTroMain has
    /// ended (first step of the exit plan ..\temp\exit.xml). The marks are the lines of
    /// temp\LibraryDeleteInfo.txt: each names a file (a library DLL) or a folder in the library
    /// folder &lt;home&gt;\ModelLibrary.
    /// </summary>
    public class BelvolorLibDeleteProgram
    {
        /// <summary>list of the marked libraries, under home</summary>
        public static readonly string DELETE_INFO_FILE = @"\temp\LibraryDeleteInfo.txt";
        /// <summary>library folder, under home</summary>
        public static readonly string LIBRARY_FOLDER = @"\ModelLibrary";

        [STAThread]
        private static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            new BelvolorLibDeleteProgram().DeleteLibrary();
        }

        /// <summary>
        /// Deletes each marked entry (a folder with its contents), then the list. Without a list
        /// nothing is shown; otherwise a completion box, or an error box when an entry was not
        /// found or could not be deleted (each logged).
        /// </summary>
        public void DeleteLibrary()
        {
            string sTitle = McMessage.GetString("MC_MSG_TITLE_LIBDELETE_DLG");
            HySEnvInf csEnv = new HySEnvInf(new HySString("MiteTro.cfg"));
            try
            {
                csEnv.Initialize();
                string sHome = HySEnvInf.GetHomeDirectory().ToString();
                HySFile csList = new HySFile(sHome + DELETE_INFO_FILE);
                if (!csList.Exist())
                {
                    return;
                }
                if (csList.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
                {
                    HySLog.LogOut(HySLog.ONLINE, "BelvolorLibDeleteProgram", "DeleteLibrary", "cannot open " + sHome + DELETE_INFO_FILE);
                    MessageBox.Show(McMessage.GetString("MC_MSG_ERR_DELETE_LIBRARY"), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool bFailed = false;
                HySString csLine = new HySString("");
                while (csList.ReadText(ref csLine) != 0)
                {
                    string sName = csLine.ToString().Trim();
                    if (sName.Length == 0)
                    {
                        continue;
                    }
                    string sPath = sHome + LIBRARY_FOLDER + HySFileUtility.SEPARATOR + sName;
                    try
                    {
                        if (File.Exists(sPath))
                        {
                            File.Delete(sPath);
                        }
                        else if (Directory.Exists(sPath))
                        {
                            Directory.Delete(sPath, true);
                        }
                        else
                        {
                            HySLog.LogOut(HySLog.ONLINE, "BelvolorLibDeleteProgram", "DeleteLibrary", "not found [" + sPath + "]");
                            bFailed = true;
                        }
                    }
                    catch (Exception e)
                    {
                        HySLog.LogOut(HySLog.ONLINE, "BelvolorLibDeleteProgram", "DeleteLibrary", "delete failed [" + sPath + "] " + e.Message);
                        bFailed = true;
                    }
                }
                csList.Close();
                csList.Delete();
                if (bFailed)
                {
                    MessageBox.Show(McMessage.GetString("MC_MSG_ERR_DELETE_LIBRARY"), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(McMessage.GetString("MC_MSG_INFO_COMPLETE_DELETE_LIBRARY"), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "BelvolorLibDeleteProgram", "DeleteLibrary", e.ToString());
                MessageBox.Show(McMessage.GetString("MC_MSG_ERR_DELETE_LIBRARY"), sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                HySEnvInf.Terminate();
            }
        }
    }
}
