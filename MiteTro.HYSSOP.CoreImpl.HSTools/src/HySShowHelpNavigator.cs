/*
 * Maps a help message code to a keyword stored in the HySHelpKeyResources resource table and opens
 * the operation manual at that keyword's section. ShowHelpNavigator calls GetNavigatorKey first.
 * It builds the manual path and calls Help.ShowHelp only when a non-empty keyword comes back, so
 * any failed or empty lookup ends quietly with no help shown. The static readonly fields at the
 * end are the codes callers pass in, and each one's text is the resource name that gets looked up.
 * Nothing is stored between calls; the environment values are read anew on every call that finds a
 * keyword.
 */
using System.Windows.Forms;

using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// ヘルプナビゲーター
    /// </summary>
    public class HySShowHelpNavigator : HySRoot
    {
        /// <summary>
        /// プロジェクトのヘルプメッセージコードを受け取り、ナビゲーターのキーワードを返す。
        /// </summary>
        /// <param name="MsgCode">メッセージコード</param>
        /// <returns>ナビゲーターのキーワード</returns>
        static public string GetNavigatorKey(HySString MsgCode)
        {
            // Starts as null so an entry that is missing from the resources gives the same result
            // as one that is found empty or not at all.
            string retStr = null;
            try
            {
                // The code's text is the resource name. ResourceManager.GetString looks it up for
                // the current UI culture, falls back to the neutral resources, and returns null
                // when no entry has that name.
                retStr = Properties.HySHelpKeyResources.ResourceManager.GetString(MsgCode.ToString());
            }
            catch
            {
                // Any exception here returns null, the same as an unknown code. That includes a
                // null MsgCode making ToString throw, or the resource set itself not being found.
                // Callers therefore cannot tell these cases apart from a missing entry.
                return null;
            }
            // Result is the keyword text, possibly empty, or null; ShowHelpNavigator treats both
            // null and empty as no help.
            return retStr;
        }

        /// <summary>
        /// プロジェクトのヘルプメッセージコードを受け取る
        /// </summary>
        /// <param name="MsgCode">メッセージコード</param>
        /// <param name="csParent">親としてのコントロール</param>
        static public void ShowHelpNavigator(HySString MsgCode, Control csParent)
        {
            // The lookup runs before anything else, so unknown codes never read the environment
            // settings or touch the help viewer.
            string strKey = GetNavigatorKey(MsgCode);
            // A null or zero-length keyword skips the whole block; the method returns without
            // showing anything and without reporting the failure to the caller or to csParent.
            if (strKey != null && strKey.Length > 0)
            {
                // The manual file name is read from the environment setting
                // OPERATION_MANUAL_FILENAME only after a keyword was found. The home and culture
                // directories are read in the same call below, so all three come from the
                // environment at the moment help is requested.
                HySString OperatinManualFile = HySEnvInf.GetEnvInf(new HySString("OPERATION_MANUAL_FILENAME"));
                // The manual opens at the keyword's section (file://<manual>#<keyword>; the manual
                // has a section per keyword, its id) through the plain form of ShowHelp, which
                // starts the help viewer under Mono too (Mono's keyword form starts nothing).
                // The help file path is home directory + "\help\" + culture directory + manual
                // file name, with no separator added between the culture directory and the file
                // name, so the separator has to come from one of those two values. For example a
                // home of C:\App, a culture directory of "ja\" and a file name of "manual.chm"
                // give C:\App\help\ja\manual.chm. A new Control is passed as the parent here
                // instead of csParent, so the help window is not owned by the calling screen.
                Help.ShowHelp(new System.Windows.Forms.Control(), "file://" + HySEnvInf.GetHomeDirectory().ToString() + "\\help\\" + HySEnvInf.GetCultureDirectory().ToString() + OperatinManualFile.ToString() + "#" + strKey);                             
            }
        }
        #region メッセージコード確定
        /// <summary>
        /// Each field's text equals its own field name; for example, NAV_MSG_PROJECT_0001 holds
        /// "NAV_MSG_PROJECT_0001". GetNavigatorKey uses that text as the resource name, so changing
        /// the text without renaming the matching resource entry makes the code find no keyword.
        /// </summary>
        public static readonly HySString NAV_MSG_PROJECT_0001 = new HySString("NAV_MSG_PROJECT_0001");
        public static readonly HySString NAV_MSG_PROJECT_0002 = new HySString("NAV_MSG_PROJECT_0002");
        public static readonly HySString NAV_MSG_PROJECT_0003 = new HySString("NAV_MSG_PROJECT_0003");
        public static readonly HySString NAV_MSG_PROJECT_0004 = new HySString("NAV_MSG_PROJECT_0004");
        public static readonly HySString NAV_MSG_PROJECT_0005 = new HySString("NAV_MSG_PROJECT_0005");
        public static readonly HySString NAV_MSG_PROJECT_0006 = new HySString("NAV_MSG_PROJECT_0006");
        public static readonly HySString NAV_MSG_PROJECT_0007 = new HySString("NAV_MSG_PROJECT_0007");
        public static readonly HySString NAV_MSG_PROJECT_0008 = new HySString("NAV_MSG_PROJECT_0008");
        public static readonly HySString NAV_MSG_PROJECT_0009 = new HySString("NAV_MSG_PROJECT_0009");
        public static readonly HySString NAV_MSG_PROJECT_0010 = new HySString("NAV_MSG_PROJECT_0010");
        public static readonly HySString NAV_MSG_PROJECT_0011 = new HySString("NAV_MSG_PROJECT_0011");
        public static readonly HySString NAV_MSG_PROJECT_0012 = new HySString("NAV_MSG_PROJECT_0012");
        public static readonly HySString NAV_MSG_PROJECT_0013 = new HySString("NAV_MSG_PROJECT_0013");
        /// <summary>
        /// The prefixes (PROJECT, LIBRARY, MODEL and so on) have no effect in this class:
        /// GetNavigatorKey treats every code alike, by its full text, and nothing here checks
        /// numbering or order.
        /// </summary>
        public static readonly HySString NAV_MSG_LIBRARY_0001 = new HySString("NAV_MSG_LIBRARY_0001");
        public static readonly HySString NAV_MSG_LIBRARY_0002 = new HySString("NAV_MSG_LIBRARY_0002");
        public static readonly HySString NAV_MSG_LIBRARY_0003 = new HySString("NAV_MSG_LIBRARY_0003");
        public static readonly HySString NAV_MSG_MODEL_0001 = new HySString("NAV_MSG_MODEL_0001");
        public static readonly HySString NAV_MSG_MODEL_0002 = new HySString("NAV_MSG_MODEL_0002");
        public static readonly HySString NAV_MSG_MODEL_0003 = new HySString("NAV_MSG_MODEL_0003");
        public static readonly HySString NAV_MSG_MODEL_0004 = new HySString("NAV_MSG_MODEL_0004");
        public static readonly HySString NAV_MSG_MODEL_0005 = new HySString("NAV_MSG_MODEL_0005");
        public static readonly HySString NAV_MSG_MODEL_0006 = new HySString("NAV_MSG_MODEL_0006");
        public static readonly HySString NAV_MSG_MODEL_0007 = new HySString("NAV_MSG_MODEL_0007");
        public static readonly HySString NAV_MSG_MODEL_0008 = new HySString("NAV_MSG_MODEL_0008");
        public static readonly HySString NAV_MSG_MODEL_0009 = new HySString("NAV_MSG_MODEL_0009");
        public static readonly HySString NAV_MSG_MODEL_0010 = new HySString("NAV_MSG_MODEL_0010");
        public static readonly HySString NAV_MSG_MODEL_0011 = new HySString("NAV_MSG_MODEL_0011");
        public static readonly HySString NAV_MSG_MODEL_0012 = new HySString("NAV_MSG_MODEL_0012");
        public static readonly HySString NAV_MSG_MODEL_0013 = new HySString("NAV_MSG_MODEL_0013");
        public static readonly HySString NAV_MSG_MODEL_0014 = new HySString("NAV_MSG_MODEL_0014");
        public static readonly HySString NAV_MSG_MODEL_0015 = new HySString("NAV_MSG_MODEL_0015");
        public static readonly HySString NAV_MSG_MODEL_0016 = new HySString("NAV_MSG_MODEL_0016");
        public static readonly HySString NAV_MSG_MODEL_0017 = new HySString("NAV_MSG_MODEL_0017");
        public static readonly HySString NAV_MSG_MODEL_0018 = new HySString("NAV_MSG_MODEL_0018");
        public static readonly HySString NAV_MSG_MODEL_0019 = new HySString("NAV_MSG_MODEL_0019");
        public static readonly HySString NAV_MSG_MODEL_0020 = new HySString("NAV_MSG_MODEL_0020");
        public static readonly HySString NAV_MSG_MODEL_0021 = new HySString("NAV_MSG_MODEL_0021");
        public static readonly HySString NAV_MSG_MODEL_0022 = new HySString("NAV_MSG_MODEL_0022");
        public static readonly HySString NAV_MSG_MODEL_0023 = new HySString("NAV_MSG_MODEL_0023");
        public static readonly HySString NAV_MSG_MODEL_0024 = new HySString("NAV_MSG_MODEL_0024");
        public static readonly HySString NAV_MSG_MODEL_0025 = new HySString("NAV_MSG_MODEL_0025");
        /// <summary>
        /// Being static readonly, each field is created once when the class is initialized, and
        /// every caller passes the same instance for a given code.
        /// </summary>
        public static readonly HySString NAV_MSG_REPORT_0001 = new HySString("NAV_MSG_REPORT_0001");
        public static readonly HySString NAV_MSG_REPORT_0002 = new HySString("NAV_MSG_REPORT_0002");
        public static readonly HySString NAV_MSG_REPORT_0003 = new HySString("NAV_MSG_REPORT_0003");
        public static readonly HySString NAV_MSG_REPORT_0004 = new HySString("NAV_MSG_REPORT_0004");
        public static readonly HySString NAV_MSG_REPORT_0005 = new HySString("NAV_MSG_REPORT_0005");
        public static readonly HySString NAV_MSG_REPORT_0006 = new HySString("NAV_MSG_REPORT_0006");
        public static readonly HySString NAV_MSG_REPORT_0007 = new HySString("NAV_MSG_REPORT_0007");
        public static readonly HySString NAV_MSG_REPORT_0008 = new HySString("NAV_MSG_REPORT_0008");
        public static readonly HySString NAV_MSG_REPORT_0009 = new HySString("NAV_MSG_REPORT_0009");
        public static readonly HySString NAV_MSG_REPORT_0010 = new HySString("NAV_MSG_REPORT_0010");
        public static readonly HySString NAV_MSG_REPORT_0011 = new HySString("NAV_MSG_REPORT_0011");
        public static readonly HySString NAV_MSG_REPORT_0012 = new HySString("NAV_MSG_REPORT_0012");
        public static readonly HySString NAV_MSG_REPORT_0013 = new HySString("NAV_MSG_REPORT_0013");
        public static readonly HySString NAV_MSG_REPORT_0014 = new HySString("NAV_MSG_REPORT_0014");
        public static readonly HySString NAV_MSG_REPORT_0015 = new HySString("NAV_MSG_REPORT_0015");
        public static readonly HySString NAV_MSG_REPORT_0016 = new HySString("NAV_MSG_REPORT_0016");
        public static readonly HySString NAV_MSG_REPORT_0017 = new HySString("NAV_MSG_REPORT_0017");
        public static readonly HySString NAV_MSG_RSD_0001 = new HySString("NAV_MSG_RSD_0001");
        public static readonly HySString NAV_MSG_RSD_0002 = new HySString("NAV_MSG_RSD_0002");
        public static readonly HySString NAV_MSG_RSD_0003 = new HySString("NAV_MSG_RSD_0003");
        public static readonly HySString NAV_MSG_RSD_0004 = new HySString("NAV_MSG_RSD_0004");

        /// <summary>
        /// Gaps between groups are layout only; fields after a blank line are declared and looked
        /// up the same way as the rest.
        /// </summary>
        public static readonly HySString NAV_MSG_JPRIVER_0001 = new HySString("NAV_MSG_JPRIVER_0001");
        public static readonly HySString NAV_MSG_JPRIVER_0002 = new HySString("NAV_MSG_JPRIVER_0002");
        public static readonly HySString NAV_MSG_JPRIVER_0003 = new HySString("NAV_MSG_JPRIVER_0003");
        public static readonly HySString NAV_MSG_MODELGEN_0001 = new HySString("NAV_MSG_MODELGEN_0001");
        public static readonly HySString NAV_MSG_MODELGEN_0002 = new HySString("NAV_MSG_MODELGEN_0002");
        public static readonly HySString NAV_MSG_MODELGEN_0003 = new HySString("NAV_MSG_MODELGEN_0003");
        public static readonly HySString NAV_MSG_MODELGEN_0004 = new HySString("NAV_MSG_MODELGEN_0004");

        /// <summary>
        /// A code added here with no resource entry behaves as unknown. For example, a new
        /// NAV_MSG_RWD_0007 makes GetNavigatorKey return null, and ShowHelpNavigator then returns
        /// without opening the manual.
        /// </summary>
        public static readonly HySString NAV_MSG_RWD_0001 = new HySString("NAV_MSG_RWD_0001");
        public static readonly HySString NAV_MSG_RWD_0002 = new HySString("NAV_MSG_RWD_0002");
        public static readonly HySString NAV_MSG_RWD_0003 = new HySString("NAV_MSG_RWD_0003");
        public static readonly HySString NAV_MSG_RWD_0004 = new HySString("NAV_MSG_RWD_0004");
        public static readonly HySString NAV_MSG_RWD_0005 = new HySString("NAV_MSG_RWD_0005");
        public static readonly HySString NAV_MSG_RWD_0006 = new HySString("NAV_MSG_RWD_0006");

        /// <summary>
        /// ResourceManager lookups are case sensitive unless IgnoreCase is set, which is not done
        /// here. The resource name must therefore match the field text exactly, including the
        /// upper-case prefix and the zero-padded number.
        /// </summary>
        public static readonly HySString NAV_MSG_TOOL_0001 = new HySString("NAV_MSG_TOOL_0001");
        public static readonly HySString NAV_MSG_TOOL_0002 = new HySString("NAV_MSG_TOOL_0002");
        public static readonly HySString NAV_MSG_TOOL_0003 = new HySString("NAV_MSG_TOOL_0003");
        public static readonly HySString NAV_MSG_TOOL_0004 = new HySString("NAV_MSG_TOOL_0004");
        public static readonly HySString NAV_MSG_TOOL_0005 = new HySString("NAV_MSG_TOOL_0005");
        public static readonly HySString NAV_MSG_TOOL_0006 = new HySString("NAV_MSG_TOOL_0006");
        /// <summary>
        /// Last defined code. Any keyword returned for these codes is appended after "#" in the
        /// manual URL unchanged, so it must match a section id in the manual file as written.
        /// </summary>
        public static readonly HySString NAV_MSG_TOOL_0007 = new HySString("NAV_MSG_TOOL_0007");
        #endregion
    }
}
