/*
 * Exports a real add-in with the tool export classes and installs the archive through the import
 * window, then unpacks handmade archives with the importer directly. The install test checks
 * home's bin, ToolIcon and ToolManual folders, a source folder beside home, and the XML in
 * SystemData/AddinTools that lists what was installed. CheckOverWrite is called before and after
 * the install, and its result turns from no duplicate to duplicate. The window's archive box and
 * its private Install handler are reached by reflection, and message boxes are closed and their
 * texts returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel;
using MiteTro.HYSSOP.OptionImpl.HSToolImportViewer;
using MiteTro.HYSSOP.OptionImpl.HySToolExport;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HSToolImporterTests
    {
        /// <summary>
        /// Tab-separated settings lines; icons and manuals land in the ToolIcon and ToolManual
        /// folders under home.
        /// </summary>
        private const string SETTINGS = "TOOL_ICON_FILE_PATH\t=\t\\ToolIcon\nTOOL_MANUAL_FOLDER\t=\t\\ToolManual\n";

        /// <summary>The import window with the archive path filled in (as the file dialog does).</summary>
        private static HSToolImportViewerForm Form(string sArchive)
        {
            HSToolImportViewerForm csForm = new HSToolImportViewerForm();
            ((TextBox)typeof(HSToolImportViewerForm).GetField("ArchiveFileFullPath_TextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csForm)).Text = sArchive;
            return csForm;
        }

        /// <summary>Runs the window's Install button handler, closing its message boxes; returns their texts.</summary>
        private static string[] Install(HSToolImportViewerForm csForm)
        {
            MethodInfo csInstall = typeof(HSToolImportViewerForm).GetMethod("Install", BindingFlags.NonPublic | BindingFlags.Instance);
            // Invokes the handler with a null sender; a failure inside it surfaces as a
            // TargetInvocationException.
            return TestHome.CloseMessageBoxes(() => csInstall.Invoke(csForm, new object[] { null, EventArgs.Empty })).ToArray();
        }

        /// <summary>
        /// The CSV add-in (017) exported with the tool export's classes installs into home: bin, icon
        /// and manual under home, the sources beside it in ..\Source\HYSSOP\AddInSysTools, and
        /// SystemData\AddinTools\&lt;dll&gt;.xml lists them ([F] files, [D] the source folder). Then the
        /// overwrite check finds the installed files.
        /// </summary>
        [Fact]
        public void Install_ImportsAnExportedTool_AndRefusesToOverwriteIt()
        {
            string sDll = Path.GetFileName(typeof(HsAddinExcelDriveJobFactory).Assembly.Location);
            string sName = Path.GetFileNameWithoutExtension(sDll);
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                // The source folder lies outside the test home, so the finally block deletes it.
                string sSource = Path.GetFullPath(Path.Combine(csHome.Home, "..", "Source", "HYSSOP", "AddInSysTools", sName));
                try
                {
                    csHome.Write("conf/CMPStdExe.ini", "CMP_STD_EXE=MiteTroMain.exe\n");
                    // The importer writes its list XML here, so the folder is created first.
                    Directory.CreateDirectory(csHome.Path_("SystemData/AddinTools"));
                    new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                    // Project folder with ToolIcon, ToolManual, a source file and bin/Release
                    // holding the add-in's own DLL, so the export has a real assembly to package.
                    string sProject = csHome.Home + "\\Work\\" + sName;
                    csHome.Write("Work/" + sName + "/ToolIcon/Csv.ico", "i");
                    csHome.Write("Work/" + sName + "/ToolManual/Csv.pdf", "m");
                    csHome.Write("Work/" + sName + "/Job.cs", "s");
                    Directory.CreateDirectory(sProject + "/bin/Release");
                    File.Copy(typeof(HsAddinExcelDriveJobFactory).Assembly.Location, sProject + "/bin/Release/" + sDll);
                    string sZip = csHome.Home + "\\Csv.zip";
                    HySToolExportInfo csInfo;
                    // The converter and the exporter each return 0 when the archive has been
                    // written to sZip.
                    Assert.Equal(0, HySToolExportInfoConverter.ConvertToToolExportInfo(new HySString(sProject), new HySString(sZip), true, out csInfo));
                    Assert.Equal(0, HySToolExporter.Export(csInfo));

                    // Before the install no target file exists, so the check finds no duplicate.
                    Assert.Equal(HSToolImportViewerForm.NO_DUPLICATE, Form(sZip).CheckOverWrite());
                    Assert.Equal(new[] { "Restart MiteTro to use the installed tool." }, Install(Form(sZip)));

                    foreach (string sFile in new[] { "bin/" + sDll, "ToolIcon/Csv.ico", "ToolManual/Csv.pdf" })
                    {
                        Assert.True(File.Exists(csHome.Path_(sFile)), sFile);
                    }
                    Assert.Equal("s", File.ReadAllText(Path.Combine(sSource, "Job.cs")));
                    XElement csTool = XDocument.Load(csHome.Path_("SystemData/AddinTools/" + sName + ".xml")).Root.Element("tool");
                    Assert.Equal(sDll, (string)csTool.Attribute("dll"));
                    // the factory gives no tool information, so the DLL name stands as the tool name
                    Assert.Equal(sDll, (string)csTool.Attribute("name"));
                    Assert.Equal(HySFileUtility.FormatPath(sZip), (string)csTool.Attribute("package"));
                    string sHome = HySEnvInf.GetHomeDirectory().ToString();
                    // The three [F] lines name the files copied into home, in this order; the [D]
                    // line names the source folder, reached from home through a .. segment.
                    Assert.Equal(new[] { "[F]" + sHome + "\\bin\\" + sDll, "[F]" + sHome + "\\ToolIcon\\Csv.ico", "[F]" + sHome + "\\ToolManual\\Csv.pdf",
                        "[D]" + sHome + "\\..\\Source\\HYSSOP\\AddInSysTools\\" + sName },
                        csTool.Elements("filepath").Select(e => (string)e.Attribute("name")).ToArray());

                    // now a target exists: the check blocks the install; an unreadable archive fails it
                    Assert.Equal(HSToolImportViewerForm.DUPLICATE_FILENAME, Form(sZip).CheckOverWrite());
                    // A file that is not a zip cannot be listed, so the check returns FAILED
                    // rather than a duplicate result.
                    Assert.Equal(HSToolImportViewerForm.FAILED, Form(csHome.Write("bad.zip", "x")).CheckOverWrite());
                }
                finally
                {
                    // Removes the source folder even when an assertion fails.
                    if (Directory.Exists(sSource)) Directory.Delete(sSource, true);
                }
            }
        }

        /// <summary>
        /// Entries with a .. segment are dropped (nothing is written outside the folders); a package
        /// without bin\*.dll is refused (-3) before anything is written; an unreadable one is -1.
        /// </summary>
        [Fact]
        public void Import_DropsParentEntries_AndRefusesPackagesWithoutADll()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                HSToolImportViewerProgram.StartLOG();
                Directory.CreateDirectory(csHome.Path_("SystemData/AddinTools"));
                string sZip = csHome.Path_("t.zip");
                using (ZipFile csZip = new ZipFile())
                {
                    // bin/Fake.dll gives the package its required DLL; the next two entries climb
                    // out through .., and Other is a folder the importer does not take.
                    csZip.AddEntry("bin/Fake.dll", "x");
                    csZip.AddEntry("bin/../evil.txt", "x");
                    csZip.AddEntry("ToolIcon/../../evil2.txt", "x");
                    csZip.AddEntry("Other/skip.txt", "x");
                    csZip.Save(sZip);
                }
                // Returns 0 although some entries were dropped: only the DLL is extracted and
                // listed.
                Assert.Equal(0, new HSToolImporter().Import(new HySString(sZip)));
                Assert.True(File.Exists(csHome.Path_("bin/Fake.dll")));
                Assert.False(File.Exists(csHome.Path_("evil.txt")));
                // The ../../ entry would have landed beside home, and nothing is written there.
                Assert.False(File.Exists(Path.Combine(csHome.Home, "..", "evil2.txt")));
                Assert.False(Directory.Exists(csHome.Path_("Other")));
                // The list XML takes the DLL's name, Fake.xml, and names only the one extracted
                // file.
                Assert.Equal(new[] { "[F]" + HySEnvInf.GetHomeDirectory() + "\\bin\\Fake.dll" },
                    XDocument.Load(csHome.Path_("SystemData/AddinTools/Fake.xml")).Descendants("filepath").Select(e => (string)e.Attribute("name")).ToArray());

                using (ZipFile csZip = new ZipFile())
                {
                    csZip.AddEntry("ToolIcon/a.ico", "x");
                    csZip.Save(csHome.Path_("nodll.zip"));
                }
                Assert.Equal(-3, new HSToolImporter().Import(new HySString(csHome.Path_("nodll.zip"))));
                // A package refused with -3 leaves even its allowed icon entry unextracted.
                Assert.False(File.Exists(csHome.Path_("ToolIcon/a.ico")));
                // A file that is not a zip gives -1.
                Assert.Equal(-1, new HSToolImporter().Import(new HySString(csHome.Write("bad.zip", "not a zip"))));
            }
        }
    }
}
