using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The model editor's project side (part 008) that is in the build so far.</summary>
    public class McDotNetViewerJobTests
    {
        private static T Field<T>(object csObj, string sName)
        {
            return (T)csObj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csObj);
        }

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
    }
}
