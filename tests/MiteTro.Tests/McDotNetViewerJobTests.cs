using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The model editor (part 008): project file dialog, viewer job and model control screen.</summary>
    [Collection("home")]
    public class McDotNetViewerJobTests
    {
        [Fact]
        public void ProjectFileDialogOpensASavedProjectOfItsGroup()
        {
            using (TestHome csHome = new TestHome())
            {
                // a project file as the editor saves it: <data home>\<group>\<project>.cmprj holding the data container
                string sDataHome = csHome.Path_("data");
                McProjectInfData csInf = new McProjectInfData(new HySID("P1ID"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("G1"));
                csInf.SetProjectName(new HySString("P1"));
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                HySFile csFile = new HySFile(sDataHome + "\\G1\\P1.cmprj");
                Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR));
                Assert.True(csFile.DataWrite(csContainer));
                csFile.Close();
                Directory.CreateDirectory(Path.Combine(sDataHome, "G2"));

                McDotNetProjectFileDialog csDlg = new McDotNetProjectFileDialog(new HySString(sDataHome), new HySString("G1"), null);
                csDlg.Show();
                Assert.Equal(new[] { "G1", "G2" }, Field<ListBox>(csDlg, "ProjectGroup_ListBox").Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s));
                ListBox csFiles = Field<ListBox>(csDlg, "ProjectFile_ListBox");
                Assert.Contains("P1.cmprj", csFiles.Items.Cast<object>().Select(o => o.ToString()));
                csFiles.SelectedItem = "P1.cmprj";
                Field<Button>(csDlg, "Open_button").PerformClick();

                Assert.Equal(DialogResult.OK, csDlg.DialogResult);
                Assert.Equal("G1", csDlg.GetProjectGroupName().ToString());
                Assert.Equal("P1", csDlg.GetProjectName().ToString());
                // the file named by the dialog reads back as the saved project
                HySFile csRead = new HySFile(csDlg.FileName);
                csRead.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                HySSimulationDataContainer csBack = (HySSimulationDataContainer)csRead.DataRead();
                csRead.Close();
                Assert.Equal("G1", ((McProjectInfData)csBack.GetData(McDefine.HYM_DATA_PROJECT_INFO)).GetProjectGroupName().ToString());
            }
        }

        /// <summary>
        /// The viewer made from a DI config with the editor's job and screen factories has the
        /// editor's job; the job shows a model control screen, which draws the structure of the
        /// data container it gets (elements and lines) and answers the container's receipt.
        /// </summary>
        [Fact]
        public void ViewerJobShowsAModelScreenThatDrawsTheProjectStructure()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"))
            {
                // the repository's menu (with the editor's items)
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(McDotNetViewerJobTests).Assembly.Location), "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(McDotNetViewerJobFactory))
                    + Component(typeof(McDotNetScreenFactory)) + "</components>");
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                try
                {
                    McDotNetViewerJob csJob = csCtl.Viewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString()) as McDotNetViewerJob;
                    Assert.NotNull(csJob);
                    HySEventObject csShow = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN);
                    csShow.SetSuppID(new HySID("P1ID"));
                    csShow.SetData(new HySObjectKind(McDefine.HYM_MODELCTL_SCREEN));
                    McDotNetModelCtlScreen csScreen = csJob.CmndShowScreen(csShow) as McDotNetModelCtlScreen;
                    Assert.NotNull(csScreen);
                    Assert.Same(csScreen, csJob.GetScreen(new HySString("P1ID")));

                    // a project of two connected elements
                    McGraphicsManager csMng = new McGraphicsManager();
                    csMng.SetStructInfo(new McStructInfo());
                    McGraphicsElement a = csMng.AddElement(McDefine.SymbolDrawKind.SingleInOut, new HySObjectKind("Model"));
                    McGraphicsElement b = csMng.AddElement(McDefine.SymbolDrawKind.SingleInOut, new HySObjectKind("Model"));
                    Assert.NotNull(csMng.CreateNewConnection(a.GetID(), b.GetID()));
                    McProjectInfData csInf = new McProjectInfData(new HySID("P1ID"), McDefine.SIMULATOR_KIND);
                    csInf.SetProjectGroupName(new HySString("G1"));
                    csInf.SetProjectName(new HySString("P1"));
                    HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                    csContainer.SetID(new HySID("P1ID"));
                    csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csMng.GetStructInfo());
                    csContainer.SetData(McDefine.HYM_DATA_CHECK_INFO, new McStructCheckData());
                    csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                    csContainer.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
                    HySEventObject csSend = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT, McDefine.HYM_DATACONTAINER_SEND);
                    csSend.SetData(csContainer);
                    Assert.True(csScreen.EventCallback(csSend));

                    McDotNetModelCtlForm csForm = Field<McDotNetModelCtlForm>(csScreen, "m_csModelCtlForm");
                    Assert.Equal(2, csForm.GetGraphicsManager().GetElementList().Count);
                    Assert.Single(csForm.GetGraphicsManager().GetLineList());
                    Assert.Equal("P1", csScreen.GetProjectName().ToString());
                    Assert.Equal(2, csForm.GetStructInfo().GetElmCount());

                    // the edit menu goes through the viewer to the job's active screen
                    HySEventObject csActive = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_BROADCAST_SCREEN);
                    csActive.SetSuppID(new HySID("P1ID"));
                    csJob.AllScreenStatusSet(csActive);
                    Assert.Same(csScreen, csJob.GetActiveScreen());
                    Assert.Equal(0, csCtl.Viewer.MenuCallBack(McDefine.BELVOLOR_EDIT_SELECTALL, McDefine.SIMULATOR_KIND.GetString(), false));
                    // both elements and their line
                    Assert.Equal(3, csForm.GetGraphicsManager().GetSelectionList().Count);
                    Field<McDotNetModelCtlForm>(csScreen, "m_csModelCtlForm").SetCloseScreenFlg();
                }
                finally
                {
                    csCtl.Viewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }
    }
}
