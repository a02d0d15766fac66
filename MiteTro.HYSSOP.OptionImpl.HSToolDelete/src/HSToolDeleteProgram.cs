/*
 * Runs once as a Windows Forms program that deletes tool files and directories listed in a text
 * file, then reports the outcome in a message box. Main copies the current culture into the UI
 * culture, Initialize reloads the dialog strings under that culture, and DeleteTool does the work.
 * DeleteTool initializes the environment from MiteTro.cfg and reads temp\ToolDeleteInfo.txt under
 * the directory returned by HySEnvInf.GetHomeDirectory. Each line of that list names a file or a
 * directory to remove, and any problem is logged without stopping the loop. The list file is then
 * deleted, and the program shows either a warning or a completion message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSToolDelete.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSToolDelete
{
    public class HSToolDeleteProgram
    {
        /// <summary>
        /// Initialize assigns these again after Main has set the UI culture, so the text shown
        /// comes from lookups made under that culture.
        /// </summary>
        private static string TOOLDELETE_DLG_TITLE = HSToolDeleteResource.MSG_TITLE_TOOLDELETE_DLG;
        private static string MSG_INFO_COMPLETE_DELETE_TOOL = HSToolDeleteResource.MSG_INFO_COMPLETE_DELETE_TOOL;
        private static string MSG_WARNING_DELETE_TOOL = HSToolDeleteResource.MSG_WARNING_DELETE_TOOL;
        private static string MSG_ERR_DELETE_TOOL = HSToolDeleteResource.MSG_ERR_DELETE_TOOL;

        /// <summary>
        /// This is the length of both prefixes, "[F]" and "[D]", and it is used to strip the prefix
        /// from a line before the path is used.
        /// </summary>
        private static readonly int TOOL_KIND_LEN = 3;
        private static readonly string 	TOOL_KIND_FILE = "[F]";
        private static readonly string 	TOOL_KIND_DIR  = "[D]";

        [STAThread]
        private static void Main()
        {
            try
            {
                // This must run before Initialize, because ResourceManager lookups follow the
                // thread's UI culture.
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture; 
                HSToolDeleteProgram pgmToolDel = new HSToolDeleteProgram();
                pgmToolDel.Initialize();
                pgmToolDel.DeleteTool();
            }
            catch
            {
            }
        }
        private void Initialize()
        {
            TOOLDELETE_DLG_TITLE = HSToolDeleteResource.MSG_TITLE_TOOLDELETE_DLG;
            MSG_INFO_COMPLETE_DELETE_TOOL = HSToolDeleteResource.MSG_INFO_COMPLETE_DELETE_TOOL;
            MSG_WARNING_DELETE_TOOL = HSToolDeleteResource.MSG_WARNING_DELETE_TOOL;
            MSG_ERR_DELETE_TOOL = HSToolDeleteResource.MSG_ERR_DELETE_TOOL;
        }
        public void DeleteTool()
        {
            // This flag is set by any failed, missing or unrecognized entry, and at the end it
            // chooses the warning dialog over the completion dialog.
            bool bResultDel = false;

            HySString szBuff = new HySString("");

            HySEnvInf envHome = new HySEnvInf(new HySString("MiteTro.cfg"));
            List<DirectoryInfo> listTempDirs = new List<DirectoryInfo>();
            try
            {
                //初期化
                envHome.Initialize();

                HySString szDeleteInfPath = HySEnvInf.GetHomeDirectory();
                HySString szTempFilePath = szDeleteInfPath + @"\temp\ToolDeleteInfo.txt";
                HySFile fileDeleteInf = new HySFile(szTempFilePath);
                // When there is no list file, no dialog is shown and control goes straight to
                // HySEnvInf.Terminate.
                if (fileDeleteInf.Exist())
                {
                    // A non-zero result means the open failed; the list is then neither processed
                    // nor deleted.
                    if (fileDeleteInf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ_WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
                    {
                        HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_FOPEN_NG + szTempFilePath);
                        MessageBox.Show(MSG_ERR_DELETE_TOOL, TOOLDELETE_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // ReadText returns 0 to end the loop, and szBuff holds one line on each
                        // pass.
                        while (fileDeleteInf.ReadText(ref szBuff) != 0)
                        {
                            long nResultDel = 0;
                            if(szBuff.ToString().StartsWith(TOOL_KIND_FILE))
                            {
                                // For example, "[F]tool\a.dll" becomes "tool\a.dll" once its first
                                // three characters are removed.
                                szBuff.Remove(0, TOOL_KIND_LEN);
                                HySFile fileDel = new HySFile(szBuff);
                                if (fileDel.Exist())
                                {
                                    nResultDel = fileDel.Delete();
                                    // Only a return of -1 from Delete counts as a failure; other
                                    // results are treated as success.
                                    if (nResultDel == -1)
                                    {
                                        HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_DELETE_NG);
                                        bResultDel = true;
                                    }
                                }
                                else
                                {
                                    // An [F] path that is missing as a file but exists as a
                                    // directory is skipped without a log entry; a path that exists
                                    // as neither is logged as not found.
                                    if (!Directory.Exists(szBuff.ToString()))
                                    {
                                        HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_DELETED_NO + "[" + szBuff.ToString() + "]");
                                        bResultDel = true;
                                    }
                                }
                                fileDel = null;
                            }
                            else if (szBuff.ToString().StartsWith(TOOL_KIND_DIR))
                            {
                                szBuff.Remove(0, TOOL_KIND_LEN);
                                if (Directory.Exists(szBuff.ToString()))
                                {
                                    try
                                    {
                                        // The delete is recursive, and its exception is caught
                                        // here so that the remaining lines are still processed.
                                        Directory.Delete(szBuff.ToString(), true);
                                    }
                                    catch
                                    {
                                        HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_DELETE_NG);
                                        bResultDel = true;
                                    }
                                }
                                else
                                {
                                    HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_DELETED_NO + "[" + szBuff.ToString() + "]");
                                    bResultDel = true;
                                }
                            }
                            else
                            {
                                // Any line without a known prefix, a blank line included, is
                                // logged with its text and counts as a failure.
                                HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_DEL_INFO_NG + "[" + szBuff.ToString() + "]");
                                bResultDel = true;
                            }
                        }
                        // The list is closed before it is deleted, and it is removed even when
                        // some entries failed, so a later run finds no list.
                        fileDeleteInf.Close();
                        fileDeleteInf.Delete();
                        if (bResultDel == true)
                        {
                            MessageBox.Show(MSG_WARNING_DELETE_TOOL, TOOLDELETE_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(MSG_INFO_COMPLETE_DELETE_TOOL, TOOLDELETE_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception raised by initialization or while reading the list ends the loop,
                // and its full text is logged on a new line after the statement.
                HySLog.LogOut(HySLog.ONLINE, "HSToolDeleteProgram", "DeleteTool", HSToolDeleteResource.STATEMENT_EXCEPT_DEL_PROC + Environment.NewLine + e.ToString());
                MessageBox.Show(MSG_ERR_DELETE_TOOL, TOOLDELETE_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //-- 終了処理 -----------------------------------------------------
            HySEnvInf.Terminate();
            envHome = null;
        }
    }
}
