using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl
{
    /// <summary>
    /// Model library information of the model editor, kept in files under home:
    /// the library list conf\&lt;BELVOLOR_MODEL_LIBRARY_LIST&gt; (one DLL file name a line, loaded by
    /// McInitFactoryBase from the library folder BELVOLOR_MODEL_LIBRARY_FOLDER, here \ModelLibrary,
    /// where belvolor.exe -i installs), the import reservations temp\LibraryImportInfo (one
    /// belvolor.exe command line a line, run at the next start) and the deletion marks
    /// temp\LibraryDeleteInfo.txt (one file or folder of the library folder a line, deleted by
    /// BelvolorLibDelete.exe after exit).
    /// </summary>
    public class McMdlLibInfoMng
    {
        /// <summary>import reservations, under home</summary>
        public static readonly string LIBRARY_IMPORT_INFO_FILE = "\\temp\\LibraryImportInfo";
        /// <summary>deletion marks, under home</summary>
        public static readonly string LIBRARY_DELETE_INFO_FILE = "\\temp\\LibraryDeleteInfo.txt";
        /// <summary>folder of the libraries' sources, in the library folder</summary>
        public static readonly string SOURCE_FOLDER = "Source";

        /// <summary>The library list file, or null when BELVOLOR_MODEL_LIBRARY_LIST is not set.</summary>
        public static string GetLibraryListPath()
        {
            object csList = HySEnvInf.GetEnvInf(McInitFactoryBase.LIBRARY_LIST_KEY);
            if (csList == null)
            {
                return null;
            }
            return HySEnvInf.GetHomeDirectory().ToString() + "\\conf\\" + csList.ToString();
        }

        /// <summary>The DLL file names of the library list (comments and blank lines left out).</summary>
        public static List<string> ReadLibraryList()
        {
            List<string> csNames = new List<string>();
            string sPath = GetLibraryListPath();
            if (sPath == null || !File.Exists(sPath))
            {
                return csNames;
            }
            foreach (string sLine in File.ReadAllLines(sPath))
            {
                string sName = sLine.Trim();
                if (sName != "" && !sName.StartsWith("#"))
                {
                    csNames.Add(sName);
                }
            }
            return csNames;
        }

        /// <summary>The installed libraries: the names of the library list.</summary>
        public static McLibraryInstallInfoData CreateLibraryInstallInfoData()
        {
            McLibraryInstallInfoData csInfo = new McLibraryInstallInfoData();
            foreach (string sName in ReadLibraryList())
            {
                csInfo.AddLibraryName(sName);
            }
            return csInfo;
        }

        /// <summary>
        /// Reserves the import of a library zip at the next start: the line -i "zip" is appended to
        /// temp\LibraryImportInfo and its DLL names to the library list (those not listed yet).
        /// False (logged) when a file cannot be written or the list key is not set.
        /// </summary>
        public static bool ReserveLibraryImport(string sZip, List<string> csDllNames)
        {
            string sListPath = GetLibraryListPath();
            if (sListPath == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McMdlLibInfoMng", "ReserveLibraryImport", "no " + McInitFactoryBase.LIBRARY_LIST_KEY + " setting");
                return false;
            }
            try
            {
                AppendLine(HySEnvInf.GetHomeDirectory().ToString() + LIBRARY_IMPORT_INFO_FILE, "-i \"" + sZip + "\"");
                McLibraryInstallInfoData csInstalled = CreateLibraryInstallInfoData();
                foreach (string sDll in csDllNames)
                {
                    if (!csInstalled.IsInstalled(sDll))
                    {
                        AppendLine(sListPath, sDll);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McMdlLibInfoMng", "ReserveLibraryImport", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Marks a library for deletion after exit: its DLL and each Source\&lt;project&gt; folder of the
        /// library folder whose name the DLL name holds go to temp\LibraryDeleteInfo.txt, and the DLL
        /// leaves the library list (it is not loaded any more). False (logged) when a file cannot be
        /// written.
        /// </summary>
        public static bool MarkLibraryDelete(string sDllName)
        {
            try
            {
                string sHome = HySEnvInf.GetHomeDirectory().ToString();
                string sMarks = sHome + LIBRARY_DELETE_INFO_FILE;
                AppendLine(sMarks, sDllName);
                string sSource = new McInitFactoryBase().GetLibraryFolder() + "\\" + SOURCE_FOLDER;
                if (Directory.Exists(sSource))
                {
                    string sDllBody = Path.GetFileNameWithoutExtension(sDllName);
                    foreach (string sDir in Directory.GetDirectories(sSource))
                    {
                        string sProject = Path.GetFileName(sDir);
                        if (sDllBody.IndexOf(sProject, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            AppendLine(sMarks, SOURCE_FOLDER + "\\" + sProject);
                        }
                    }
                }
                string sListPath = GetLibraryListPath();
                if (sListPath != null && File.Exists(sListPath))
                {
                    List<string> csLines = new List<string>(File.ReadAllLines(sListPath));
                    csLines.RemoveAll(s => string.Equals(s.Trim(), sDllName, StringComparison.OrdinalIgnoreCase));
                    File.WriteAllLines(sListPath, csLines.ToArray());
                }
                return true;
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McMdlLibInfoMng", "MarkLibraryDelete", e.ToString());
                return false;
            }
        }

        /// <summary>The DLL file name of the library with ID csLibraryID in the program's factory set, or "" when it is not loaded.</summary>
        public static string GetLibraryDllName(HySID csLibraryID)
        {
            McModelFactorySet csSet = McModelFactorySet.g_McModelFactorySet;
            McModelFactory csFactory = (csSet == null) ? null : csSet.GetModelFactory(csLibraryID);
            return (csFactory == null) ? "" : Path.GetFileName(csFactory.GetType().Assembly.Location);
        }

        /// <summary>
        /// The models a project uses, one entry per library and model kind, with the number of its
        /// elements using it (groups are walked down), its library's DLL, factory ID and namespace,
        /// and the creator and summary of the library catalogue. Empty without structure.
        /// </summary>
        public static List<McProjectModelInfo> CreateProjectModelList(McStructInfo csStructInfo)
        {
            List<McProjectModelInfo> csList = new List<McProjectModelInfo>();
            if (csStructInfo != null)
            {
                AddModels(csStructInfo, csList);
            }
            return csList;
        }

        /// <summary>Counts the models of the group's elements into csList.</summary>
        private static void AddModels(McStructGroupElement csGroup, List<McProjectModelInfo> csList)
        {
            for (long lIdx = 0; lIdx < csGroup.GetElmCount(); lIdx++)
            {
                McStructElement csElement = csGroup.GetElement(lIdx);
                McModelInfo csModel = csElement.GetModelInfo();
                if (csModel != null && csModel.GetLibraryID() != null && csModel.GetModelKind() != null)
                {
                    string sFactoryID = csModel.GetLibraryID().ToString();
                    string sName = (csModel.GetModelName() == null) ? "" : csModel.GetModelName().ToString();
                    McProjectModelInfo csInfo = csList.Find(c => c.m_sFactoryID == sFactoryID && c.m_sModelName == sName);
                    if (csInfo == null)
                    {
                        csInfo = CreateModelInfo(csModel);
                        csList.Add(csInfo);
                    }
                    csInfo.m_lUsedNumber++;
                }
                McStructGroupElement csSubGroup = csElement as McStructGroupElement;
                if (csSubGroup != null)
                {
                    AddModels(csSubGroup, csList);
                }
            }
        }

        /// <summary>A list entry of the model, from its library.</summary>
        private static McProjectModelInfo CreateModelInfo(McModelInfo csModel)
        {
            McProjectModelInfo csInfo = new McProjectModelInfo();
            csInfo.m_sModelName = (csModel.GetModelName() == null) ? "" : csModel.GetModelName().ToString();
            csInfo.m_sFactoryID = csModel.GetLibraryID().ToString();
            csInfo.m_sDLLName = GetLibraryDllName(csModel.GetLibraryID());
            McModelFactorySet csSet = McModelFactorySet.g_McModelFactorySet;
            McModelFactory csFactory = (csSet == null) ? null : csSet.GetModelFactory(csModel.GetLibraryID());
            if (csFactory != null)
            {
                csInfo.m_sNameSpace = csFactory.GetType().Namespace;
                HySDataLinkedList csCatalogue = csFactory.GetCalModelInfoList();
                for (long lIdx = 0; csCatalogue != null && lIdx < csCatalogue.GetCount(); lIdx++)
                {
                    McModelInfo csEntry = csCatalogue.GetData(lIdx) as McModelInfo;
                    if (csEntry != null && csModel.GetModelKind().Equals(csEntry.GetModelKind()))
                    {
                        csInfo.m_csCreator = csEntry.GetCreatorInf() ?? "";
                        csInfo.m_csSummary = csEntry.GetSummaryInf() ?? "";
                        break;
                    }
                }
            }
            return csInfo;
        }

        /// <summary>Appends a line to a text file (made with its folder when missing).</summary>
        private static void AppendLine(string sPath, string sLine)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            string sText = File.Exists(sPath) ? File.ReadAllText(sPath) : "";
            if (sText.Length > 0 && !sText.EndsWith("\n"))
            {
                sText += Environment.NewLine;
            }
            File.WriteAllText(sPath, sText + sLine + Environment.NewLine);
        }
    }
}
