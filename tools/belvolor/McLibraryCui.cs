using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSTools;

namespace MiteTro.BELVOLOR.Tools.Belvolor
{
    /// <summary>
    /// The library command line tool (belvolor.exe).
    /// <c>-a &lt;project folder&gt; &lt;zip&gt; [--property-project &lt;folder&gt;] [-os]</c> packs a model
    /// library project into a zip: <c>bin\&lt;dll&gt;</c> for each DLL in the project's bin\Release
    /// (and the property project's) whose name holds its folder's name, with -os also
    /// <c>Source\&lt;folder&gt;\…</c> (the projects' files without bin and obj); exit code 0 or a
    /// McCLibrariyExportErrCode.
    /// <c>-i &lt;zip&gt;</c> installs such a zip into the library folder &lt;home&gt;\ModelLibrary:
    /// <c>bin\X</c> becomes <c>ModelLibrary\X</c>, <c>Source\…</c> <c>ModelLibrary\Source\…</c> (files
    /// replaced); exit code 0 or one of the IMPORT_* codes.
    /// </summary>
    public class McLibraryCui
    {
        /// <summary>library folder, under home</summary>
        public static readonly string LIBRARY_FOLDER = @"\ModelLibrary";
        /// <summary>zip folder of the library DLLs</summary>
        public static readonly string ENTRY_BIN = "bin";
        /// <summary>zip folder of the sources (-os)</summary>
        public static readonly string ENTRY_SOURCE = "Source";

        /// <summary>import: wrong command</summary>
        public const int IMPORT_SYNTAX_COMMAND = 3;
        /// <summary>import: the zip cannot be read</summary>
        public const int IMPORT_FAILURE_FILE_INPUT = 7;
        /// <summary>import: a library file cannot be written</summary>
        public const int IMPORT_FAILURE_ACCESS_FILE = 8;
        /// <summary>import: the zip does not exist</summary>
        public const int IMPORT_INVALIDPATH_INPUT_FILE = 9;
        /// <summary>import: the zip holds no bin\*.dll (not a library archive)</summary>
        public const int IMPORT_NON_SUPARCHIVE = 10;

        /// <summary>Runs the command saArgs; returns the exit code.</summary>
        public static int Run(string[] saArgs)
        {
            if (saArgs.Length == 2 && saArgs[0] == "-i")
            {
                return Import(saArgs[1]);
            }
            if (saArgs.Length < 3 || saArgs[0] != "-a")
            {
                return (int)McCLibrariyExportErrCode.SYNTAX_COMMAND;
            }
            string sPropertyProject = null;
            bool bSource = false;
            for (int iArg = 3; iArg < saArgs.Length; iArg++)
            {
                if (saArgs[iArg] == "-os")
                {
                    bSource = true;
                }
                else if (saArgs[iArg] == "--property-project")
                {
                    if (iArg + 1 >= saArgs.Length)
                    {
                        return (int)McCLibrariyExportErrCode.SYNTAX_COMMAND;
                    }
                    sPropertyProject = saArgs[++iArg];
                }
                else
                {
                    return (int)McCLibrariyExportErrCode.INVALID_OPTION;
                }
            }
            return Export(saArgs[1], saArgs[2], sPropertyProject, bSource);
        }

        /// <summary>Packs the project sProject (and sPropertyProject when not null) into the zip sZip.</summary>
        public static int Export(string sProject, string sZip, string sPropertyProject, bool bSource)
        {
            sProject = sProject.TrimEnd(HySFileUtility.SEPARATOR);
            if (!Directory.Exists(sProject))
            {
                return (int)McCLibrariyExportErrCode.INVALIDPATH_PRJFOLDER;
            }
            HySString csZip = new HySString(sZip);
            if (!HySFileUtility.EnableFileFullPath(csZip) || !Directory.Exists(Path.GetDirectoryName(sZip)))
            {
                return (int)McCLibrariyExportErrCode.INVALIDPATH_ARCHIVE_FILE;
            }
            List<KeyValuePair<HySStringRoot, HySStringRoot>> csEntryList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();
            if (!AddLibraryDll(sProject, csEntryList))
            {
                return (int)McCLibrariyExportErrCode.NOT_FOUND_BIN_FILE;
            }
            if (sPropertyProject != null)
            {
                sPropertyProject = sPropertyProject.TrimEnd(HySFileUtility.SEPARATOR);
                if (!Directory.Exists(sPropertyProject))
                {
                    return (int)McCLibrariyExportErrCode.INVALIDPATH_PRPTYPRJ_FOLDER;
                }
                if (!AddLibraryDll(sPropertyProject, csEntryList))
                {
                    return (int)McCLibrariyExportErrCode.NOT_FOUND_PRPTYPRJ_BIN_FILE;
                }
            }
            if (bSource)
            {
                AddSource(sProject, csEntryList);
                if (sPropertyProject != null)
                {
                    AddSource(sPropertyProject, csEntryList);
                }
            }
            try
            {
                HySArchiver csArchiver = new HySDotNetZipArchiver();
                csArchiver.AddEntry(csEntryList);
                csArchiver.Archive(csZip);
            }
            catch (ZipException e)
            {
                return Failed(sZip, e, (int)McCLibrariyExportErrCode.FAILURE_ZIP_WRITE);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return Failed(sZip, e, (int)McCLibrariyExportErrCode.FAILURE_ACCESS_FILE);
            }
            return 0;
        }

        /// <summary>Installs the library zip sZip into the library folder.</summary>
        public static int Import(string sZip)
        {
            if (!File.Exists(sZip))
            {
                return IMPORT_INVALIDPATH_INPUT_FILE;
            }
            HySDotNetZipExpander csExpander = new HySDotNetZipExpander(new HySString(sZip));
            try
            {
                List<HySStringRoot> csNameList = csExpander.GetAllEntryName();
                csExpander.Read();
                bool bDll = false;
                foreach (HySStringRoot csName in csNameList)
                {
                    string sName = csName.ToString();
                    string sBin = ENTRY_BIN + HySFileUtility.SEPARATOR;
                    if (sName.StartsWith(sBin) && sName.Length > sBin.Length && sName.IndexOf(HySFileUtility.SEPARATOR, sBin.Length) < 0)
                    {
                        bDll |= sName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase);
                        HySString csNewName = new HySString(sName.Substring(sBin.Length));
                        csExpander.ChangeFileName(csName, csNewName);
                        csExpander.AddTargetEntry(csNewName);
                    }
                    else if (sName.StartsWith(ENTRY_SOURCE + HySFileUtility.SEPARATOR))
                    {
                        csExpander.AddTargetEntry(csName);
                    }
                }
                if (!bDll)
                {
                    return IMPORT_NON_SUPARCHIVE;
                }
                try
                {
                    csExpander.EditExpand(new HySString(HySEnvInf.GetHomeDirectory().ToString() + LIBRARY_FOLDER));
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McLibraryCui", "Import", sZip + ": " + e.ToString());
                    return IMPORT_FAILURE_ACCESS_FILE;
                }
            }
            catch (Exception e) when (e is ZipException || e is IOException)
            {
                HySLog.LogOut(HySLog.ONLINE, "McLibraryCui", "Import", sZip + ": " + e.ToString());
                return IMPORT_FAILURE_FILE_INPUT;
            }
            finally
            {
                csExpander.Dispose();
            }
            return 0;
        }

        /// <summary>Adds bin\&lt;dll&gt; for each DLL of sProject\bin\Release whose name holds the folder's name; false when there is none.</summary>
        private static bool AddLibraryDll(string sProject, List<KeyValuePair<HySStringRoot, HySStringRoot>> csEntryList)
        {
            string sFolder = Path.GetFileName(sProject.Replace(HySFileUtility.SEPARATOR, Path.DirectorySeparatorChar));
            string sRelease = sProject + @"\bin\Release";
            if (!Directory.Exists(sRelease))
            {
                return false;
            }
            bool bFound = false;
            HySDataLinkedList csFileList = HySFileUtility.GetFiles(new HySString(sRelease));
            for (long lIdx = 0; lIdx < csFileList.GetCount(); lIdx++)
            {
                HySString csFile = (HySString)csFileList.GetData(lIdx);
                string sName = HySFileUtility.GetFileName(csFile).ToString();
                if (csFile.ToString().Length == sRelease.Length + 1 + sName.Length
                    && sName.Contains(sFolder) && sName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                {
                    csEntryList.Add(new KeyValuePair<HySStringRoot, HySStringRoot>(new HySString(ENTRY_BIN + HySFileUtility.SEPARATOR + sName), csFile));
                    bFound = true;
                }
            }
            return bFound;
        }

        /// <summary>Adds Source\&lt;folder&gt;\… for the files of sProject outside its bin and obj folders.</summary>
        private static void AddSource(string sProject, List<KeyValuePair<HySStringRoot, HySStringRoot>> csEntryList)
        {
            string sFolder = Path.GetFileName(sProject.Replace(HySFileUtility.SEPARATOR, Path.DirectorySeparatorChar));
            HySDataLinkedList csFileList = HySFileUtility.GetFiles(new HySString(sProject));
            for (long lIdx = 0; lIdx < csFileList.GetCount(); lIdx++)
            {
                HySString csFile = (HySString)csFileList.GetData(lIdx);
                string sRelative = csFile.ToString().Substring(sProject.Length + 1);
                if (sRelative.StartsWith(@"bin\") || sRelative.StartsWith(@"obj\"))
                {
                    continue;
                }
                csEntryList.Add(new KeyValuePair<HySStringRoot, HySStringRoot>(
                    new HySString(ENTRY_SOURCE + HySFileUtility.SEPARATOR + sFolder + HySFileUtility.SEPARATOR + sRelative), csFile));
            }
        }

        /// <summary>Logs e, removes a partly written zip and returns lCode.</summary>
        private static int Failed(string sZip, Exception e, int lCode)
        {
            HySLog.LogOut(HySLog.ONLINE, "McLibraryCui", "Export", sZip + ": " + e.ToString());
            if (File.Exists(sZip))
            {
                File.Delete(sZip);
            }
            return lCode;
        }
    }
}
