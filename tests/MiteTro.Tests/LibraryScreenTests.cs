using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Tools.BelvolorLibDelete;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The model editor's library and data exchange side (part 008): portable data, library marks, data folder.</summary>
    public class LibraryScreenTests
    {
        private const string SETTINGS = "LOG_LEVEL\t=\tTRIAL_RUN\nFILE_LOG_OUT\t=\tTRUE\nMENU_INI_FILENAME\t=\tmenu.xml\n"
            + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n";

        /// <summary>A viewer with a main window only (portable import puts its cursor there).</summary>
        private class FormViewer : HySDotNetViewer
        {
            public FormViewer() { m_csMainForm = new HySDotNetMainForm(this); }
        }

        /// <summary>A viewer with a main window that keeps the events put to it.</summary>
        private class RecordingViewer : FormViewer
        {
            public List<HySEventObject> Events = new List<HySEventObject>();
            public override bool PutEvent(MiteTro.HYSSOP.Interface.HSData.HySSysEvent csEvent) { Events.Add((HySEventObject)csEvent); return true; }
        }

        /// <summary>A screen standing in for the model screen.</summary>
        private class ModelScreen : HySDotNetScreen
        {
            public override bool EventCallback(MiteTro.HYSSOP.Interface.HSData.HySSysEvent csEvent) { return true; }
        }

        private static T Field<T>(object csObj, string sName)
        {
            return (T)csObj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csObj);
        }

        private static object Call(object csObj, string sName, object[] csArgs)
        {
            return csObj.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csObj, csArgs);
        }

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
        /// A project group zipped as portable data goes into another data home where its name is
        /// taken: the user names it G1_2 (a taken name is refused first), its files land there and
        /// its project files get the new group name; the group already there is left alone.
        /// </summary>
        [Fact]
        public void PortableData_MakeThenImport_RenamesTheCollidingGroup()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                csHome.Write("conf/menu.xml", "<menulist><mainmenu></mainmenu></menulist>");
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                try
                {
                    HySEnvInf.SetDataHomeDirectory(new HySString(csHome.Path_("dataA")));
                    WriteProject(csHome.Path_("dataA") + "\\G1\\P1.cmprj", "G1", "P1");
                    csHome.Write("dataA/G1/in/rain.csv", "1,2\n");
                    string sZip = csHome.Path_("portable.zip");
                    McDotNetPortableDataMakeForm csMake = new McDotNetPortableDataMakeForm();
                    CheckedListBox csGroups = Field<CheckedListBox>(csMake, "ProjectGroup_List");
                    Assert.Equal(new[] { "G1" }, csGroups.Items.Cast<object>().Select(o => o.ToString()));
                    csGroups.SetItemChecked(0, true);
                    Assert.Equal(0L, Call(csMake, "MakePortableData", new object[] { new HySString(sZip) }));

                    HySEnvInf.SetDataHomeDirectory(new HySString(csHome.Path_("dataB")));
                    string sOther = csHome.Write("dataB/G1/other.txt", "mine");
                    Directory.CreateDirectory(csHome.Path_("dataB/Taken"));
                    McPortableDataImport csImport = new McPortableDataImport(new FormViewer());
                    List<string> csBoxes = new List<string>();
                    Timer csTimer = new Timer { Interval = 100 };
                    string[] sNames = { "Taken", "G1_2" };
                    int iTry = 0;
                    string sProposed = null;
                    csTimer.Tick += (s, e) =>
                    {
                        foreach (Form csForm in Application.OpenForms)
                        {
                            FieldInfo csText = csForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (csText != null)
                            {
                                csBoxes.Add((string)csText.GetValue(csForm));
                                csForm.Close();
                                return;
                            }
                        }
                        McDotNetPortableGroupNameChangeForm csNames = Application.OpenForms.OfType<McDotNetPortableGroupNameChangeForm>().FirstOrDefault();
                        if (csNames != null && csNames.Visible && iTry < sNames.Length && iTry == csBoxes.Count)
                        {
                            TextBox csBox = Field<List<TextBox>>(csNames, "m_csNewNameBoxList")[0];
                            sProposed = sProposed ?? csBox.Text;
                            csBox.Text = sNames[iTry++];
                            Button csOK = Field<Button>(csNames, "OK_Button");
                            csNames.BeginInvoke(new Action(() => csOK.PerformClick()));
                        }
                    };
                    csTimer.Start();
                    object[] csArgs = { sZip, new HySDataHashTable() };
                    try
                    {
                        Assert.Equal(1L, Call(csImport, "ExpandPortableData", csArgs));
                        Assert.Equal(1L, Call(csImport, "EditProjectFile", new object[] { csArgs[1] }));
                    }
                    finally
                    {
                        csTimer.Dispose();
                    }

                    Assert.Equal("", sProposed);
                    Assert.Equal(new[] { "A project group of that name already exists. (G1)" }, csBoxes);
                    Assert.Equal("1,2\n", File.ReadAllText(csHome.Path_("dataB/G1_2/in/rain.csv")));
                    McProjectInfData csInf = ReadProject(csHome.Path_("dataB/G1_2/P1.cmprj"));
                    Assert.Equal("G1_2", csInf.GetProjectGroupName().ToString());
                    Assert.Equal("G1_2_P1", csInf.GetDispProjectName().ToString());
                    Assert.Equal(new[] { sOther }, Directory.GetFileSystemEntries(csHome.Path_("dataB/G1")));
                }
                finally
                {
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// A library marked for deletion leaves the library list, and BelvolorLibDelete removes its
        /// DLL and its source folder after exit; an import reservation adds the zip's command line
        /// and the DLL names not listed yet.
        /// </summary>
        [Fact]
        public void LibraryMarks_DeleteAtExit_ImportAtNextStart()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                string sDll = csHome.Write("ModelLibrary/RiverLib.dll", "x");
                string sKept = csHome.Write("ModelLibrary/OceanLib.dll", "x");
                string sSource = Path.GetDirectoryName(csHome.Write("ModelLibrary/Source/RiverLib/a.cs", "x"));
                string sOtherSource = Path.GetDirectoryName(csHome.Write("ModelLibrary/Source/OceanLib/a.cs", "x"));
                string sList = csHome.Write("conf/libs.txt", "# libraries\nRiverLib.dll\nOceanLib.dll\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                try
                {
                    Assert.True(McMdlLibInfoMng.MarkLibraryDelete("RiverLib.dll"));
                    Assert.Equal(new[] { "OceanLib.dll" }, McMdlLibInfoMng.ReadLibraryList());
                    Assert.True(McMdlLibInfoMng.ReserveLibraryImport("/z/new lib.zip", new List<string> { "OceanLib.dll", "NewLib.dll" }));
                    Assert.Equal(new[] { "OceanLib.dll", "NewLib.dll" }, McMdlLibInfoMng.ReadLibraryList());
                    Assert.Equal("-i \"/z/new lib.zip\"", File.ReadAllText(csHome.Path_("temp/LibraryImportInfo")).Trim());
                }
                finally
                {
                    HySEnvInf.Terminate();
                }

                var csBoxes = TestHome.CloseMessageBoxes(() => new BelvolorLibDeleteProgram().DeleteLibrary());

                Assert.Equal(new[] { "The library was deleted." }, csBoxes);
                Assert.False(File.Exists(sDll));
                Assert.False(Directory.Exists(sSource));
                Assert.True(File.Exists(sKept));
                Assert.True(Directory.Exists(sOtherSource));
                Assert.False(File.Exists(csHome.Path_("temp/LibraryDeleteInfo.txt")));
            }
        }

        /// <summary>
        /// The library screen lists the listed libraries and their models; set sends the chosen
        /// model to the model screen last active (HYM_ELEMENT_MODEL_SET with the model), release
        /// sends HYM_LIBRARY_DATA_CANCEL; the model screen's tab change shows that tab.
        /// </summary>
        [Fact]
        public void LibraryScreen_SetsAndReleasesTheChosenModelOnTheModelScreen()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                csHome.Write("conf/menu.xml", "<menulist><mainmenu></mainmenu></menulist>");
                csHome.Write("conf/libs.txt", "TestModelLibrary.dll\n");
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(LibraryScreenTests).Assembly.Location), "TestModelLibrary.dll"), csHome.Path_("ModelLibrary/TestModelLibrary.dll"));
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                RecordingViewer csViewer = new RecordingViewer();
                try
                {
                    new MiteTro.BELVOLOR.CoreImpl.FigureUnity.McInitFactoryBase().CreateModelFactorySet();
                    csViewer.GetMainForm().Show();
                    ModelScreen csModelScreen = new ModelScreen();
                    csModelScreen.SetID(new HySID("P1"));
                    HySDotNetForm csModelForm = new HySDotNetForm { MdiParent = csViewer.GetMainForm() };
                    csModelForm.SetScreen(csModelScreen);
                    McDotNetLibraryCtlScreen csScreen = new McDotNetLibraryCtlScreen();
                    csScreen.SetViewer(csViewer);
                    csScreen.SetSimKind(McDefine.SIMULATOR_KIND);
                    csScreen.SetID(new HySID(McDefine.LIBRARYSCREEN_ID));
                    csScreen.Initialize();
                    csModelForm.Show();
                    csScreen.ShowScreen();
                    Application.DoEvents();

                    McDotNetLibraryCtlForm csForm = Field<McDotNetLibraryCtlForm>(csScreen, "m_csForm");
                    Assert.Equal(new[] { "TestModelLibrary.dll" }, Field<ListBox>(csForm, "Library_ListBox").Items.Cast<object>().Select(o => o.ToString()));
                    ListView csModels = Field<ListView[]>(csForm, "m_csModelListViews")[0];
                    // the system models come first, then the library's
                    List<ListViewItem> csLibModels = csModels.Items.Cast<ListViewItem>().Where(i => i.SubItems[2].Text == "TestModelLibrary.dll").ToList();
                    Assert.Equal(new[] { "Source", "Sink" }, csLibModels.Select(i => i.Text));
                    csLibModels[1].Selected = true;
                    csViewer.Events.Clear();

                    csScreen.MenuCallBack(McDefine.BELVOLOR_LIBRARY_SET);
                    csScreen.MenuCallBack(McDefine.BELVOLOR_LIBRARY_RELEASE);
                    Assert.Equal(new[] { McDefine.HYM_ELEMENT_MODEL_SET, McDefine.HYM_LIBRARY_DATA_CANCEL }, csViewer.Events.Select(e => e.GetSubEventNo()));
                    Assert.True(csViewer.Events.All(e => e.GetEventNo() == HySEventObject.CMND_DISPLY_COMMON && e.GetSuppID().ToString() == "P1"));
                    Assert.Equal("Sink", ((MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo)csViewer.Events[0].GetData()).GetModelName().ToString());

                    csScreen.EventCallback(new HySEventObject(HySEventObject.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, McDefine.HYM_MODEL_LIBRARY_TAB3_CHANGE));
                    Assert.Equal(2, csForm.GetSelectedTab());
                }
                finally
                {
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// The library export form runs the tool of CUI_EXECUTE (belvolor.exe -a "project" "zip")
        /// and tells its completion; the zip holds the project's library DLL.
        /// </summary>
        [Fact]
        public void LibraryExportForm_RunsTheToolIntoAZip()
        {
            string sLibDll = typeof(MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.BelvolorStandardModelFactory).Assembly.Location;
            string sTool = Path.GetFullPath(Path.GetDirectoryName(sLibDll) + "/../../bin/belvolor.exe");
            using (TestHome csHome = new TestHome("CUI_EXECUTE\t=\t" + sTool + "\n"))
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                string sProject = csHome.Path_("Work/BelvolorStandardModel");
                Directory.CreateDirectory(sProject + "/bin/Release");
                File.Copy(sLibDll, sProject + "/bin/Release/" + Path.GetFileName(sLibDll));
                McDotNetLibraryExportForm csForm = new McDotNetLibraryExportForm();
                Field<TextBox>(csForm, "ProjectFolderFullPath_TextBox").Text = sProject;
                string sZip = csHome.Path_("out.zip");
                MethodInfo csArchive = csForm.GetType().GetMethod("Archive", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);

                Assert.Equal(new[] { "The archive is complete." }, TestHome.CloseMessageBoxes(() => csArchive.Invoke(csForm, new object[] { sZip })));
                Assert.Contains("bin\\" + Path.GetFileName(sLibDll), new HySDotNetZipExpander(new HySString(sZip)).GetAllEntryName().Select(s => s.ToString()));
                HySEnvInf.Terminate();
            }
        }

        /// <summary>
        /// The data folder form offers the current data home, refuses a relative path, and on OK
        /// makes the folder the data home, keeps it in conf\MiteTroData.ini (DATAHOME, history
        /// DATAHOME01 first) and makes it.
        /// </summary>
        [Fact]
        public void DataFolder_SetKeepsTheFolderAndItsHistory()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                string sOld = csHome.Path_("dataA");
                string sNew = csHome.Path_("dataB");
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=" + sOld + "\nDATAHOME01=" + sOld + "\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                try
                {
                    McDotNetDataFolderSetForm csForm = new McDotNetDataFolderSetForm();
                    csForm.Show();
                    ComboBox csFolder = Field<ComboBox>(csForm, "DataFolder_ComboBox");
                    Assert.Equal(sOld, csFolder.Text);
                    Button csOK = Field<Button>(csForm, "OK_Button");

                    csFolder.Text = "relative";
                    Assert.Equal(new[] { "The project folder path is wrong." }, TestHome.CloseMessageBoxes(() => csOK.PerformClick()));
                    Assert.Equal(sOld, HySEnvInf.GetDataHomeDirectory().ToString());

                    csFolder.Text = sNew;
                    Assert.Equal(new[] { "The data folder was changed." }, TestHome.CloseMessageBoxes(() => csOK.PerformClick()));
                    Assert.Equal(sNew, HySEnvInf.GetDataHomeDirectory().ToString());
                    Assert.True(Directory.Exists(sNew));
                    HySIniFile csIni = new HySIniFile(new HySString(csHome.Path_("conf/MiteTroData.ini")));
                    Assert.Equal(sNew, csIni.GetValue(new HySString("DATAHOME")).ToString());
                    Assert.Equal(sNew, csIni.GetValue(new HySString("DATAHOME01")).ToString());
                }
                finally
                {
                    HySEnvInf.Terminate();
                }
            }
        }
    }
}
