/*
 * Tests the tool exporter that packs a tool project folder into a zip. MakeHome writes settings
 * naming the icon and manual folders, plus conf/CMPStdExe.ini listing standard executables. It
 * then loads the settings with InitializeNoLog so the exporter can read them. The export test
 * builds a project tree with WriteFiles and compares the archive's entry names, with and without
 * sources. The converter test checks each error code that the export info conversion returns.
 */
using System.Collections.Generic;
using System.Linq;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HySToolExport;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySToolExportTests
    {
        private const string SETTINGS = "TOOL_ICON_FILE_PATH\t=\t\\ToolIcon\nTOOL_MANUAL_FOLDER\t=\t\\ToolManual\n";

        /// <summary>A home with the settings and conf\CMPStdExe.ini, its settings read.</summary>
        private static TestHome MakeHome()
        {
            TestHome csHome = new TestHome(SETTINGS);
            // HSToolDelete.exe is listed as a standard executable. The export test expects it left
            // out of bin while Helper.exe is packed.
            csHome.Write("conf/CMPStdExe.ini", "CMP_STD_EXE=MiteTroMain.exe,HSToolDelete.exe\n");
            new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
            return csHome;
        }

        private static void WriteFiles(TestHome csHome, string sFolder, params string[] saFiles)
        {
            foreach (string sFile in saFiles)
            {
                csHome.Write(sFolder + "/" + sFile, "x");
            }
        }

        [Fact]
        public void ExportTool_WritesTheLayoutTheToolImportReads()
        {
            using (TestHome csHome = MakeHome())
            {
                WriteFiles(csHome, "Work/MeasurePackage", "bin/Release/MeasurePackage.dll", "bin/Release/Other.dll",
                    "bin/Release/Helper.exe", "bin/Release/HSToolDelete.exe", "obj/Debug/x.cache", "ToolIcon/MeasurePackage.ico",
                    "ToolIcon/readme.txt", "ToolManual/Manual.pdf", "Tool.cs", "Properties/AssemblyInfo.cs");
                string sZip = csHome.Home + "\\Tool.zip";

                // The true flag asks for the sources to be packed as well; 0 means success.
                Assert.Equal(0, HySToolExportProgram.ExportTool(csHome.Home + "\\Work\\MeasurePackage", sZip, true));

                List<HySStringRoot> csEntries = new HySDotNetZipExpander(new HySString(sZip)).GetAllEntryName();
                // Only the DLL named after the folder goes into bin. Other.dll and the standard
                // HSToolDelete.exe are left out. The top-level ToolIcon keeps only
                // MeasurePackage.ico, while the source copy under VsToolProject keeps readme.txt
                // too. bin and obj appear in the source copy only as empty folder entries.
                Assert.Equal(new[] {
                    "bin\\Helper.exe", "bin\\MeasurePackage.dll", "ToolIcon\\MeasurePackage.ico", "ToolManual\\Manual.pdf",
                    "VsToolProject\\MeasurePackage\\Tool.cs", "VsToolProject\\MeasurePackage\\Properties\\AssemblyInfo.cs",
                    "VsToolProject\\MeasurePackage\\ToolIcon\\MeasurePackage.ico", "VsToolProject\\MeasurePackage\\ToolIcon\\readme.txt",
                    "VsToolProject\\MeasurePackage\\ToolManual\\Manual.pdf",
                    "VsToolProject\\MeasurePackage\\bin\\", "VsToolProject\\MeasurePackage\\obj\\" },
                    csEntries.Select(e => e.ToString()).ToArray());

                // without -os only the tool itself is packed
                Assert.Equal(0, HySToolExportProgram.ExportTool(csHome.Home + "\\Work\\MeasurePackage", csHome.Home + "\\NoSrc.zip", false));
                // Without sources the four entries are the two binaries, the icon and the manual.
                Assert.Equal(4, new HySDotNetZipExpander(new HySString(csHome.Home + "\\NoSrc.zip")).GetAllEntryName().Count);
            }
        }

        [Fact]
        public void ConvertToToolExportInfo_GivesTheErrorCodes()
        {
            using (TestHome csHome = MakeHome())
            {
                WriteFiles(csHome, "Work/MeasurePackage", "bin/Release/MeasurePackage.dll");
                // NoDll has an exe and a DLL not named after its folder, so it lacks the tool DLL
                // that code -3 checks for.
                WriteFiles(csHome, "Work/NoDll", "bin/Release/Helper.exe", "bin/Release/Other.dll");
                // Old.zip is created so that naming it as the archive gives -2.
                csHome.Write("Old.zip", "x");
                HySString csProject = new HySString(csHome.Home + "\\Work\\MeasurePackage");
                HySToolExportInfo csInfo;

                // -1: no project folder
                Assert.Equal(-1, HySToolExportInfoConverter.ConvertToToolExportInfo(new HySString(csHome.Home + "\\Work\\None"), new HySString(csHome.Home + "\\a.zip"), false, out csInfo));
                // -2: archive exists, its folder is missing, its name is not a file name
                Assert.Equal(-2, HySToolExportInfoConverter.ConvertToToolExportInfo(csProject, new HySString(csHome.Home + "\\Old.zip"), false, out csInfo));
                Assert.Equal(-2, HySToolExportInfoConverter.ConvertToToolExportInfo(csProject, new HySString(csHome.Home + "\\None\\a.zip"), false, out csInfo));
                Assert.Equal(-2, HySToolExportInfoConverter.ConvertToToolExportInfo(csProject, new HySString(csHome.Home + "\\a?.zip"), false, out csInfo));
                // -3: no DLL named after the project folder in bin\Release (an .exe alone is not enough)
                Assert.Equal(-3, HySToolExportInfoConverter.ConvertToToolExportInfo(new HySString(csHome.Home + "\\Work\\NoDll"), new HySString(csHome.Home + "\\a.zip"), false, out csInfo));
                // -999: no project path
                Assert.Equal(-999, HySToolExportInfoConverter.ConvertToToolExportInfo(null, new HySString(csHome.Home + "\\a.zip"), false, out csInfo));
                // After the -999 case the out parameter is null.
                Assert.Null(csInfo);

                // A valid project and a new archive name give 0, with one binary path:
                // MeasurePackage.dll.
                Assert.Equal(0, HySToolExportInfoConverter.ConvertToToolExportInfo(csProject, new HySString(csHome.Home + "\\a.zip"), false, out csInfo));
                Assert.Equal(1, csInfo.GetBinaryFullpathList().GetCount());
            }
        }
    }
}
