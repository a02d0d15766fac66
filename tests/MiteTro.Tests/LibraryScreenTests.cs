using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Tools.BelvolorLibDelete;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The model editor as the main program makes it: the system controller with the viewer, the
    /// editor's job and screens (and the factories given) from a DI config, and the repository's
    /// menu. The events put are kept (Events) and handed on only by Deliver.
    /// </summary>
    internal sealed class Editor : IDisposable
    {
        private class Controller : HySSystemController
        {
            public readonly List<HySEventObject> Events = new List<HySEventObject>();
            public HySDotNetViewer Viewer { get { return (HySDotNetViewer)m_csViewer; } }
            public List<MiteTro.HYSSOP.Interface.HSBusiProc.HySBusiProcedure> BusiProcs { get { return m_csBusiProcList; } }
            public override bool PutEvent(HySSysEvent csEvent) { Events.Add((HySEventObject)csEvent); return true; }
        }

        private readonly Controller m_csCtl = new Controller();
        public readonly McDotNetViewerJob Job;

        /// <summary>Settings of an editor home (conf\di.xml, conf\menu.xml, libraries in ModelLibrary listed in conf\libs.txt).</summary>
        public const string SETTINGS = "LOG_LEVEL\t=\tTRIAL_RUN\nFILE_LOG_OUT\t=\tTRUE\nHYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\n"
            + "MENU_INI_FILENAME\t=\tmenu.xml\nBELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n";

        public Editor(TestHome csHome, params Type[] csFactories)
        {
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Editor).Assembly.Location), "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"), true);
            string sComponents = "";
            foreach (Type csType in new[] { typeof(HySDotNetViewerFactory), typeof(McDotNetViewerJobFactory), typeof(McDotNetScreenFactory) }.Concat(csFactories))
            {
                sComponents += "<component kind=\"K\" package=\"" + csType.Namespace + "\" class=\"" + csType.Name + "\" dll=\"" + csType.Assembly.Location + "\"/>";
            }
            csHome.Write("conf/di.xml", "<components>" + sComponents + "</components>");
            m_csCtl.SetSystemController(m_csCtl);
            Assert.True(m_csCtl.Initialize());
            Job = (McDotNetViewerJob)Viewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString());
            Viewer.GetMainForm().Show();
            // the main window's start-up notice is not followed here
            Events.Clear();
        }

        public HySDotNetViewer Viewer { get { return m_csCtl.Viewer; } }
        public List<HySEventObject> Events { get { return m_csCtl.Events; } }

        /// <summary>Chooses the editor's menu item lCallBackNo.</summary>
        public long Menu(long lCallBackNo)
        {
            return Viewer.MenuCallBack(lCallBackNo, McDefine.SIMULATOR_KIND.GetString(), false);
        }

        /// <summary>Hands the kept events (and those they give) to the viewer or the business procedures, oldest first.</summary>
        public void Deliver()
        {
            for (int i = 0; i < m_csCtl.Events.Count; i++)
            {
                HySEventObject csEvent = m_csCtl.Events[i];
                if (csEvent.To() == HySSysEvent.OBJID_VIEWER)
                {
                    Viewer.EventCallback(csEvent);
                    Viewer.EventWatch();
                }
                else if (csEvent.To() == HySSysEvent.OBJID_BUSIPROCEDURE)
                {
                    m_csCtl.BusiProcs.Where(b => csEvent.GetToSimKind() == null || b.EqualSimKind(csEvent.GetToSimKind())).ToList().ForEach(b => b.EventCallback(csEvent));
                }
            }
            m_csCtl.Events.Clear();
        }

        public void Dispose()
        {
            foreach (McDotNetModelCtlForm csForm in Application.OpenForms.OfType<McDotNetModelCtlForm>().ToList())
            {
                csForm.SetCloseScreenFlg();
            }
            Viewer.GetMainForm().Dispose();
            HySEnvInf.Terminate();
        }
    }

    /// <summary>
    /// Answers the modal windows an action opens, from a timer: a message box is answered Yes (else
    /// closed) and its text kept, a file or folder dialog gets the next path and OK; any other new
    /// form is handed to the step, once each time it comes on top again after an answer.
    /// </summary>
    internal static class Dialogs
    {
        public static List<string> Run(Action csAction, Action<Form> csStep, params string[] sPaths)
        {
            List<string> csTexts = new List<string>();
            Queue<string> csPaths = new Queue<string>(sPaths);
            HashSet<Form> csOld = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> csAnswered = new HashSet<Form>();
            HashSet<Form> csStepped = new HashSet<Form>();
            BindingFlags eAny = BindingFlags.NonPublic | BindingFlags.Instance;
            Timer csTimer = new Timer { Interval = 100 };
            csTimer.Tick += (s, e) =>
            {
                Form csTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !csOld.Contains(f));
                if (csTop == null || csAnswered.Contains(csTop) || csStepped.Contains(csTop))
                {
                    return;
                }
                FieldInfo csText = csTop.GetType().GetField("msgbox_text", eAny);
                FieldInfo csOwner = csTop.GetType().GetField("owner", eAny);
                object csDialog = (csOwner == null) ? null : csOwner.GetValue(csTop);
                if (csText != null)
                {
                    csTexts.Add((string)csText.GetValue(csTop));
                    csAnswered.Add(csTop);
                    csStepped.Clear();
                    if ((MessageBoxButtons)csTop.GetType().GetField("msgbox_buttons", eAny).GetValue(csTop) == MessageBoxButtons.YesNo)
                        csTop.GetType().GetMethod("YesClick", eAny).Invoke(csTop, new object[] { null, EventArgs.Empty });
                    else
                        csTop.Close();
                }
                else if (csDialog is FileDialog || csDialog is FolderBrowserDialog)
                {
                    csAnswered.Add(csTop);
                    csStepped.Clear();
                    string sPath = csPaths.Dequeue();
                    if (csDialog is FileDialog)
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", eAny).GetValue(csDialog)).Text = sPath;
                    else
                        ((FolderBrowserDialog)csDialog).SelectedPath = sPath;
                    MethodInfo csOK = (csDialog is FileDialog) ? typeof(FileDialog).GetMethod("OnClickOpenSaveButton", eAny) : typeof(FolderBrowserDialog).GetMethod("OnClickOKButton", eAny);
                    csTop.BeginInvoke(new Action(() => csOK.Invoke(csDialog, new object[] { null, EventArgs.Empty })));
                }
                else if (csStep != null)
                {
                    csStepped.Add(csTop);
                    csStep(csTop);
                }
            };
            csTimer.Start();
            try { csAction(); } finally { csTimer.Dispose(); }
            return csTexts;
        }

        /// <summary>Clicks the button of field sButton of csForm once the timer's tick is over.</summary>
        public static void Click(Form csForm, string sButton)
        {
            Button csButton = (Button)csForm.GetType().GetField(sButton, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csForm);
            csForm.BeginInvoke(new Action(() => csButton.PerformClick()));
        }
    }

    /// <summary>The model editor's library and data exchange side (part 008), each job from the editor's menu.</summary>
    public class LibraryScreenTests
    {
        private static void WriteProject(string sFile, string sGroup, string sName)
        {
            McProjectInfData csInf = new McProjectInfData(new HySID(sName + "ID"), McDefine.SIMULATOR_KIND);
            csInf.SetProjectGroupName(new HySString(sGroup));
            csInf.SetProjectName(new HySString(sName));
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
            HySFile csFile = new HySFile(sFile);
            Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR));
            Assert.True(csFile.DataWrite(csContainer));
            csFile.Close();
        }

        private static McProjectInfData ReadProject(string sFile)
        {
            HySFile csFile = new HySFile(sFile);
            csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
            HySSimulationDataContainer csContainer = (HySSimulationDataContainer)csFile.DataRead();
            csFile.Close();
            return (McProjectInfData)csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO);
        }

        /// <summary>
        /// A project file as the program writes it reads back; a file that holds another type (a
        /// FileInfo, written with BinaryFormatter, as another party could hand over) is refused.
        /// </summary>
        [Fact]
        public void ProjectFile_ReadsTheProgramsOwnData_RefusesAFileHoldingAnotherType()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "prj" + Guid.NewGuid().ToString("N") + ".cmprj");
            try
            {
                WriteProject(sFile, "G1", "P1");
                Assert.Equal("P1", ReadProject(sFile).GetProjectName().ToString());

                using (FileStream csStream = File.Create(sFile))
                {
                    new BinaryFormatter().Serialize(csStream, new FileInfo(sFile));
                }
                HySFile csFile = new HySFile(sFile);
                csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                try
                {
                    Assert.Throws<SerializationException>(() => csFile.DataRead());
                }
                finally
                {
                    csFile.Close();
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Project > Export project zips the checked project group as portable data; Project >
        /// Import project takes it into another data home where its name is taken: the user names
        /// it G1_2 (a taken name is refused first), its files land there and its project files get
        /// the new group name; the group already there is left alone.
        /// </summary>
        [Fact]
        public void PortableData_MakeThenImport_RenamesTheCollidingGroup()
        {
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            using (Editor csEditor = new Editor(csHome))
            {
                HySEnvInf.SetDataHomeDirectory(new HySString(csHome.Path_("dataA")));
                WriteProject(csHome.Path_("dataA") + "\\G1\\P1.cmprj", "G1", "P1");
                csHome.Write("dataA/G1/in/rain.csv", "1,2\n");
                string sZip = csHome.Path_("portable.zip");
                string[] sGroups = null;
                List<string> csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_PROJECT_EXPORT), f =>
                {
                    CheckedListBox csGroups = Field<CheckedListBox>(f, "ProjectGroup_List");
                    sGroups = csGroups.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    csGroups.SetItemChecked(0, true);
                    Dialogs.Click(f, "Make_Button");
                }, sZip);
                Assert.Equal(new[] { "G1" }, sGroups);
                Assert.Equal(new[] { "The portable data was made." }, csBoxes);

                HySEnvInf.SetDataHomeDirectory(new HySString(csHome.Path_("dataB")));
                string sOther = csHome.Write("dataB/G1/other.txt", "mine");
                Directory.CreateDirectory(csHome.Path_("dataB/Taken"));
                string[] sNames = { "Taken", "G1_2" };
                int iTry = 0;
                string sProposed = null;
                csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_PROJECT_IMPORT), f =>
                {
                    TextBox csBox = Field<List<TextBox>>(f, "m_csNewNameBoxList")[0];
                    sProposed = sProposed ?? csBox.Text;
                    csBox.Text = sNames[iTry++];
                    Dialogs.Click(f, "OK_Button");
                }, sZip);

                Assert.Equal("", sProposed);
                Assert.Equal(new[] { "A project group of that name already exists. (G1)", "The portable data was imported." }, csBoxes);
                Assert.Equal("1,2\n", File.ReadAllText(csHome.Path_("dataB/G1_2/in/rain.csv")));
                McProjectInfData csInf = ReadProject(csHome.Path_("dataB/G1_2/P1.cmprj"));
                Assert.Equal("G1_2", csInf.GetProjectGroupName().ToString());
                Assert.Equal("G1_2_P1", csInf.GetDispProjectName().ToString());
                Assert.Equal(new[] { sOther }, Directory.GetFileSystemEntries(csHome.Path_("dataB/G1")));
            }
        }

        /// <summary>
        /// Library > Delete library (asked first) takes the library chosen on the library screen
        /// off the list and marks it; the exit plan starts BelvolorLibDelete, which removes its DLL
        /// and its source folder. Library > Import library reserves a zip for the next start (its
        /// command line, the DLL names not listed yet; an installed one is overwritten when the user
        /// agrees).
        /// </summary>
        [Fact]
        public void LibraryMarks_DeleteAtExit_ImportAtNextStart()
        {
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            {
                string sDll = csHome.Write("ModelLibrary/RiverLib.dll", "x");
                string sKept = csHome.Write("ModelLibrary/OceanLib.dll", "x");
                string sSource = Path.GetDirectoryName(csHome.Write("ModelLibrary/Source/RiverLib/a.cs", "x"));
                string sOtherSource = Path.GetDirectoryName(csHome.Write("ModelLibrary/Source/OceanLib/a.cs", "x"));
                csHome.Write("conf/libs.txt", "# libraries\nRiverLib.dll\nOceanLib.dll\n");
                string sZip = csHome.Path_("new lib.zip");
                using (Ionic.Zip.ZipFile csZip = new Ionic.Zip.ZipFile())
                {
                    csZip.AddEntry("bin/OceanLib.dll", "y");
                    csZip.AddEntry("bin/NewLib.dll", "y");
                    csZip.Save(sZip);
                }
                using (Editor csEditor = new Editor(csHome))
                {
                    Assert.Equal(0, csEditor.Menu(McDefine.BELVOLOR_LIBRARY_SET));
                    McDotNetLibraryCtlScreen csScreen = (McDotNetLibraryCtlScreen)csEditor.Job.GetScreen(McDefine.SIMULATOR_KIND, new HySID(McDefine.LIBRARYSCREEN_ID));
                    ListBox csLibs = Field<ListBox>(Field<McDotNetLibraryCtlForm>(csScreen, "m_csForm"), "Library_ListBox");
                    csLibs.SelectedItem = "RiverLib.dll";
                    List<string> csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_HELP_CTL_LIB_DELETE), null);
                    Assert.Equal(2, csBoxes.Count);
                    Assert.EndsWith("RiverLib.dll", csBoxes[0]);
                    Assert.Equal(new[] { "OceanLib.dll" }, csLibs.Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Equal(new[] { "OceanLib.dll" }, McMdlLibInfoMng.ReadLibraryList());
                    Assert.Contains("BelvolorLibDelete.exe", File.ReadAllText(csHome.Path_("temp/exit.xml")));

                    csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_HELP_CTL_LIB_IMPORT), f =>
                    {
                        Field<TextBox>(f, "ArchiveFile_TextBox").Text = sZip;
                        Dialogs.Click(f, "Import_Button");
                    });
                    Assert.Equal(2, csBoxes.Count);
                    Assert.EndsWith("OceanLib.dll", csBoxes[0]);
                    Assert.Equal(new[] { "OceanLib.dll", "NewLib.dll" }, McMdlLibInfoMng.ReadLibraryList());
                    Assert.Equal("-i \"" + sZip + "\"", File.ReadAllText(csHome.Path_("temp/LibraryImportInfo")).Trim());
                }

                var csDone = TestHome.CloseMessageBoxes(() => new BelvolorLibDeleteProgram().DeleteLibrary());

                Assert.Equal(new[] { "The library was deleted." }, csDone);
                Assert.False(File.Exists(sDll));
                Assert.False(Directory.Exists(sSource));
                Assert.True(File.Exists(sKept));
                Assert.True(Directory.Exists(sOtherSource));
                Assert.False(File.Exists(csHome.Path_("temp/LibraryDeleteInfo.txt")));
            }
        }

        /// <summary>
        /// Library > Export library runs the tool of CUI_EXECUTE (belvolor.exe -a "project" "zip")
        /// on the project folder browsed to and the zip chosen, and tells its completion; Library >
        /// Import library reserves that zip, which the next start installs (belvolor.exe -i, as
        /// MiteTroMain runs temp\LibraryImportInfo), so its models are offered.
        /// </summary>
        [Fact]
        public void LibraryExport_ThenImportAtTheNextStart_FromTheMenu()
        {
            string sLibDll = typeof(MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.BelvolorStandardModelFactory).Assembly.Location;
            string sBin = Path.GetFullPath(Path.GetDirectoryName(sLibDll) + "/../../bin");
            using (TestHome csHome = new TestHome(Editor.SETTINGS + "CUI_EXECUTE\t=\t" + sBin + "/belvolor.exe\n"))
            {
                string sProject = csHome.Path_("Work/BelvolorStandardModel");
                Directory.CreateDirectory(sProject + "/bin/Release");
                File.Copy(sLibDll, sProject + "/bin/Release/" + Path.GetFileName(sLibDll));
                string sZip = csHome.Path_("out.zip");
                using (Editor csEditor = new Editor(csHome))
                {
                    int iStep = 0;
                    List<string> csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_HELP_CTL_LIB_EXPORT),
                        f => Dialogs.Click(f, (iStep++ == 0) ? "FolderRef_Button" : "Archive_Button"), sProject, sZip);
                    Assert.Equal(new[] { "The archive is complete." }, csBoxes);
                    Assert.Contains("bin\\" + Path.GetFileName(sLibDll), new HySDotNetZipExpander(new HySString(sZip)).GetAllEntryName().Select(s => s.ToString()));

                    csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_HELP_CTL_LIB_IMPORT), f =>
                    {
                        Field<TextBox>(f, "ArchiveFile_TextBox").Text = sZip;
                        Dialogs.Click(f, "Import_Button");
                    });
                    Assert.Equal(new[] { "The library import starts." }, csBoxes);
                }

                // the next start, with the tool in bin\
                foreach (string sFile in new[] { "belvolor.exe", "DotNetZip.dll", "MiteTro.HYSSOP.CoreImpl.dll", "MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.dll" })
                {
                    File.Copy(Path.Combine(sBin, sFile), csHome.Path_("bin/" + sFile));
                }
                List<string> csStart = TestHome.CloseMessageBoxes(() => McStartupLibraryImport.ImportLibrary(new HySFile("..\\temp\\LibraryImportInfo")));
                Assert.Equal(new[] { "The library import starts.", "The library import is complete." }, csStart);
                Assert.True(File.Exists(csHome.Path_("ModelLibrary/" + Path.GetFileName(sLibDll))));
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                try
                {
                    HySDataLinkedList csModels = new McInitFactoryBase().CreateModelFactorySet().GetCalModelInfoList();
                    Assert.Contains(Enumerable.Range(0, (int)csModels.GetCount()), i => ((MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo)csModels.GetData(i)).GetLibraryID().ToString() == "BelvolorStandardModelFactory");
                }
                finally
                {
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// Settings > Data folder offers the current data home, refuses a relative path, and on OK
        /// makes the folder the data home, keeps it in conf\MiteTroData.ini (DATAHOME, history
        /// DATAHOME01 first) and makes it.
        /// </summary>
        [Fact]
        public void DataFolder_FromTheMenu_KeepsTheFolderAndItsHistory()
        {
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            {
                string sOld = csHome.Path_("dataA");
                string sNew = csHome.Path_("dataB");
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=" + sOld + "\nDATAHOME01=" + sOld + "\n");
                using (Editor csEditor = new Editor(csHome))
                {
                    List<string> csOffered = new List<string>();
                    List<string> csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_SETTING_DATAFOLDER), f =>
                    {
                        ComboBox csFolder = Field<ComboBox>(f, "DataFolder_ComboBox");
                        csOffered.Add(csFolder.Text);
                        csFolder.Text = (csOffered.Count == 1) ? "relative" : sNew;
                        Dialogs.Click(f, "OK_Button");
                    });

                    Assert.Equal(sOld, csOffered[0]);
                    Assert.Equal(new[] { "The project folder path is wrong.", "The data folder was changed." }, csBoxes);
                    Assert.Equal(sNew, HySEnvInf.GetDataHomeDirectory().ToString());
                    Assert.True(Directory.Exists(sNew));
                    HySIniFile csIni = new HySIniFile(new HySString(csHome.Path_("conf/MiteTroData.ini")));
                    Assert.Equal(sNew, csIni.GetValue(new HySString("DATAHOME")).ToString());
                    Assert.Equal(sNew, csIni.GetValue(new HySString("DATAHOME01")).ToString());
                }
            }
        }

        /// <summary>
        /// Project > Export project with a checked group whose folder was removed after the
        /// dialog opened: the box says the portable data could not be made, and no archive is left.
        /// </summary>
        [Fact]
        public void PortableData_MakeOfARemovedGroup_SaysItFailed()
        {
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            using (Editor csEditor = new Editor(csHome))
            {
                HySEnvInf.SetDataHomeDirectory(new HySString(csHome.Path_("dataA")));
                WriteProject(csHome.Path_("dataA") + "\\G1\\P1.cmprj", "G1", "P1");
                string sZip = csHome.Path_("portable.zip");
                Exception csError = null;
                List<string> csBoxes = Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_PROJECT_EXPORT), f =>
                {
                    Directory.Delete(csHome.Path_("dataA/G1"), true);
                    Field<CheckedListBox>(f, "ProjectGroup_List").SetItemChecked(0, true);
                    Button csMake = Field<Button>(f, "Make_Button");
                    f.BeginInvoke(new Action(() =>
                    {
                        try { csMake.PerformClick(); } catch (Exception e) { csError = e; f.Close(); }
                    }));
                }, sZip);

                Assert.Null(csError);
                Assert.Equal(new[] { "The portable data could not be made." }, csBoxes);
                Assert.False(File.Exists(sZip));
            }
        }

        /// <summary>
        /// A start with two library imports reserved, the first of a zip that is gone: the second is
        /// installed, and the box says the import failed.
        /// </summary>
        [Fact]
        public void StartupLibraryImport_AnEarlierFailure_IsShown()
        {
            string sBin = Path.GetFullPath(Path.GetDirectoryName(typeof(Editor).Assembly.Location) + "/../../bin");
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            {
                foreach (string sFile in new[] { "belvolor.exe", "DotNetZip.dll", "MiteTro.HYSSOP.CoreImpl.dll", "MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.dll" })
                {
                    File.Copy(Path.Combine(sBin, sFile), csHome.Path_("bin/" + sFile));
                }
                string sZip = csHome.Path_("new lib.zip");
                using (Ionic.Zip.ZipFile csZip = new Ionic.Zip.ZipFile())
                {
                    csZip.AddEntry("bin/NewLib.dll", "y");
                    csZip.Save(sZip);
                }
                csHome.Write("temp/LibraryImportInfo", "-i \"" + csHome.Path_("gone.zip") + "\"\n-i \"" + sZip + "\"\n");

                List<string> csStart = TestHome.CloseMessageBoxes(() => McStartupLibraryImport.ImportLibrary(new HySFile("..\\temp\\LibraryImportInfo")));

                Assert.Equal(new[] { "The library import starts.", "The installation failed." }, csStart);
                Assert.True(File.Exists(csHome.Path_("ModelLibrary/NewLib.dll")));
            }
        }
    }
}
