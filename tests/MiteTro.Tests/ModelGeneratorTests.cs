/*
 * Sets up a temporary home with a configuration file, a menu file, a model library folder of three
 * library assemblies, a list of those libraries and a component list, then starts a test
 * controller on it. It then drives the model editor's generator form through its private fields
 * and a private handler: it picks the example chain generator, sets four elements and a common
 * generation data file, and starts construction. It waits for the generated project to open by
 * pumping the viewer's events and the message queue. It checks the project's group, structure,
 * element position and property file, then has the simulator construct and initialise it. Message
 * boxes shown along the way are collected, so the completion message is checked after the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The model generation from the model editor (008's generator form, 007's generation controller, the example generator).</summary>
    [Collection("home")]
    public class ModelGeneratorTests
    {
        /// <summary>
        /// Model > Model generator opens the generator form; the example chain generator, picked
        /// with 4 elements (a common generation data screen adds a file setting) and a structure file of group Gen, makes a network that opens as a
        /// project (4 sample elements, 3 connections with their transfer data) which the
        /// simulator builds and initialises.
        /// </summary>
        [Fact]
        public void GeneratorFormMakesAChainNetworkThatOpensAsAProjectTheSimulatorBuilds()
        {
            // The home's configuration holds tab-separated key = value lines. The component list,
            // menu and library list names refer to files written into conf below, and the model
            // library folder is the ModelLibrary folder created below.
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                string sBin = Path.GetDirectoryName(typeof(ModelGeneratorTests).Assembly.Location);
                // The menu is taken from the conf folder two levels above the folder of the test
                // binaries.
                File.Copy(Path.Combine(sBin, "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                // The same names are copied into ModelLibrary and written, one per line, into
                // libs.txt, so the library list and the folder agree.
                string[] sLibs = { "MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.dll", "ModelGeneratorExample.dll", "MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB.dll" };
                foreach (string sLib in sLibs)
                {
                    File.Copy(Path.Combine(sBin, sLib), csHome.Path_("ModelLibrary/" + sLib));
                }
                csHome.Write("conf/libs.txt", string.Join("\n", sLibs) + "\n");
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                // The component list names each factory type through Component, which builds the
                // entry for one type.
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(McDotNetViewerJobFactory))
                    + Component(typeof(McDotNetScreenFactory)) + Component(typeof(McFigureUnityFactory)) + Component(typeof(McBusiProcedureFactory))
                    + Component(typeof(TestSimulatorFactory)) + "</components>");
                // the screen libraries of this home's list are loaded afresh
                MiteTro.BELVOLOR.CoreImpl.Model.McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
                // The controller is set as its own system controller before Initialize, and
                // Initialize must succeed before WakeUp starts it.
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                csCtl.WakeUp();
                try
                {
                    McDotNetViewerJob csJob = (McDotNetViewerJob)csCtl.Viewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString());
                    // Polls up to 500 times at 20 ms each, about 10 seconds, pumping the viewer's
                    // events and the WinForms queue on each pass. It asserts the condition at the
                    // end, so a timeout fails the test instead of going on with a null screen.
                    Action<Func<bool>> csUntil = csDone =>
                    {
                        for (int i = 0; i < 500 && !csDone(); i++)
                        {
                            csCtl.Viewer.EventWatch();
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.True(csDone());
                    };
                    // Every step that can raise a message box runs inside this block, and the
                    // texts it returns are checked after it.
                    System.Collections.Generic.List<string> csBoxes = TestHome.CloseMessageBoxes(() =>
                    {
                        csCtl.Viewer.MenuCallBack(McDefine.BELVOLOR_TOOL_MODEL_GENERATOER, McDefine.SIMULATOR_KIND.GetString(), true);
                        McDotNetModelGenerateCtlScreen csScreen = null;
                        // The generator screen opens through the viewer's event handling after the
                        // menu call, so it is polled for by its screen id.
                        csUntil(() => (csScreen = csJob.GetScreen(new HySString(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID)) as McDotNetModelGenerateCtlScreen) != null);
                        McDotNetModelGenerateCtlForm csForm = Field<McDotNetModelGenerateCtlForm>(csScreen, "m_csForm");

                        // pick the example generator: its setting (number of elements) is listed
                        ComboBox csCombo = Field<ComboBox>(csForm, "comboBox1");
                        Assert.Contains("Chain of transfer samples", csCombo.Items.Cast<object>().Select(o => o.ToString()));
                        csCombo.SelectedIndex = csCombo.Items.IndexOf("Chain of transfer samples");
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted in
                        // WinForms, so the form's handler is invoked directly to load the
                        // generator's settings.
                        typeof(McDotNetModelGenerateCtlForm).GetMethod("comboBox1_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(csForm, new object[] { csCombo, EventArgs.Empty });
                        DataGridView csFiles = Field<DataGridView>(csForm, "FileListGridView");
                        Assert.Equal("Number of elements", csFiles.Rows[0].Cells[0].Value);
                        // The generator's first setting row takes the number of elements; with 4
                        // elements the chain below has 4 elements and 3 connections.
                        csFiles.Rows[0].Cells[1].Value = "4";
                        // Creates the Gen folder under the data home, where the structure file set
                        // in textBox1 is written.
                        Directory.CreateDirectory(HySEnvInf.GetDataHomeDirectory().ToString() + "/Gen");
                        // the common generation data screens (023) are listed; one sets its file into the request's settings
                        ListBox csDataScreens = Field<ListBox>(csForm, "listBox1");
                        // The first of the ten listed common data screens is opened, and its
                        // setting form is found among the open forms.
                        Assert.Equal(10, csDataScreens.Items.Count);
                        csDataScreens.SelectedIndex = 0;
                        Field<Button>(csForm, "DispMDGSetScreen").PerformClick();
                        McMdlGenInfSettingScreen csSetting = Application.OpenForms.OfType<McMdlGenInfSettingForm>().Single().GetScreen() as McMdlGenInfSettingScreen;
                        Assert.True(csSetting.SetData("dem.csv"));
                        // Setting dem.csv adds a second row to the file grid. The names are
                        // sorted, so the check does not depend on row order.
                        Assert.Equal(new[] { "Generation data 1", "Number of elements" }, csFiles.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).OrderBy(t => t));
                        csSetting.CloseScreen();
                        Field<TextBox>(csForm, "textBox1").Text = HySEnvInf.GetDataHomeDirectory().ToString() + "\\Gen\\chain.xml";
                        Field<Button>(csForm, "ModelConstructionStart").PerformClick();

                        // the generated network opens as a project of group Gen, name chain
                        McDotNetModelCtlScreen csModel = null;
                        // The project screen appears before its data container is set, so the wait
                        // covers both.
                        csUntil(() => (csModel = McDotNetProjectJobTests.Models(csJob).FirstOrDefault()) != null && Field<HySSimulationDataContainer>(csModel, "m_csDataContainer") != null);
                        Assert.Equal("chain", csModel.GetProjectName().ToString());
                        HySSimulationDataContainer csContainer = Field<HySSimulationDataContainer>(csModel, "m_csDataContainer");
                        // The project group comes from the Gen folder of the structure file, and
                        // the name checked above comes from chain.xml.
                        Assert.Equal("Gen", ((McProjectInfData)csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO)).GetProjectGroupName().ToString());
                        McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                        Assert.Equal(4, csStruct.GetElmCount());
                        Assert.Equal(3, csStruct.GetConnectionCount());
                        Assert.Equal("sample1", csStruct.GetElement(0).GetElementName().ToString());
                        Assert.NotNull(csStruct.GetElement(3).GetModelInfo().GetPropertyInfo());
                        // drawn where the generator placed it
                        long lX = 0, lY = 0;
                        csStruct.GetElement(1).GetPosition(ref lX, ref lY);
                        // The second element keeps the position the generator gave it, (230, 120).
                        Assert.Equal(new long[] { 230, 120 }, new[] { lX, lY });
                        // Generation writes a property file named after the structure file with
                        // _Property added.
                        Assert.True(File.Exists(HySEnvInf.GetDataHomeDirectory().ToString() + "/Gen/chain_Property.xml"));

                        // the simulator builds and initialises it
                        MiteTro.BELVOLOR.CoreImpl.Simulator.McProjectSimulation csSim = TestSimulatorFactory.Last.GetProjectSimulation(csContainer.GetID());
                        // Construct must succeed before Initialize is called on the same project
                        // simulation.
                        Assert.True(csSim.Construct());
                        Assert.True(csSim.Initialize());
                    });
                    Assert.Contains(csBoxes, s => s.Contains("The model generation is complete."));
                }
                finally
                {
                    // Runs even when an assertion fails, so the main form is disposed and the
                    // environment is terminated before the next test in the home collection.
                    csCtl.Viewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }
    }
}
