using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The result and GIS jobs from the main window's menu, through the system controller, the display business procedure, the display job and the forms.</summary>
    [Collection("home")]
    public class HySResultFormsTests
    {
        private static TestController Start(TestHome csHome)
        {
            csHome.Write("conf/di.xml", "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(HySCommonDispBusiProcedureFactory))
                + Component(typeof(HySDispScreenFactory)) + Component(typeof(HySDispViewFormFactory)) + "</components>");
            csHome.Write("conf/menu.xml", "<menulist><mainmenu></mainmenu></menulist>");
            Directory.CreateDirectory(csHome.Path_("temp"));
            TestController csCtl = new TestController();
            csCtl.SetSystemController(csCtl);
            csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
            Assert.True(csCtl.Initialize());
            Assert.True(csCtl.WakeUp());
            return csCtl;
        }

        /// <summary>Hands the viewer its queued events and runs the forms until a form of type T is open.</summary>
        private static T Pump<T>(HySDotNetViewer csViewer) where T : Form
        {
            for (int i = 0; i < 200; i++)
            {
                csViewer.EventWatch();
                Application.DoEvents();
                T csForm = Application.OpenForms.OfType<T>().LastOrDefault();
                if (csForm != null)
                {
                    return csForm;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException(typeof(T).Name);
        }

        private static object Field(object csObj, string sName)
        {
            return csObj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csObj);
        }

        private static void Click(object csForm, string sButton)
        {
            ((Button)Field(csForm, sButton)).PerformClick();
        }

        private static HySStockData LineResult(string sProject)
        {
            HySStockData csData = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P1"));
            HySDataHashTable csKeys = new HySDataHashTable();
            csKeys.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString(sProject));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID(sProject));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, HySDataKindDefine.D1_CELL_SERIAL);
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, new HySLong(1));
            csData.SetKeyInfo(csKeys);
            csData.SetDataKind(HySDataKindDefine.WATER_LEVEL);
            csData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
            HySTimeSeriesD1CellArrayData csSeries = new HySTimeSeriesD1CellArrayData(1, 1);
            foreach (double dTime in new[] { 0.0, 60.0, 120.0 })
            {
                HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
                csRec.SetTime(new HySTime(dTime));
                csRec.GetCell(0).m_dData[0] = dTime / 10;
                csSeries.AddData(csRec);
            }
            csData.SetData(csSeries);
            return csData;
        }

        [Fact]
        public void LineGraphJob_SearchSelectDisplayAndMakePermanent_FromTheMenu()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"))
            {
                TestController csCtl = Start(csHome);
                HySDotNetViewer csViewer = csCtl.Viewer;
                try
                {
                    HySCommonDBA csDBA = new HySCalResultDataDBA();
                    Assert.True(csDBA.RegisterNew(LineResult("River A")));
                    Assert.Equal(0, csViewer.MenuCallBack(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH, HySDefine.COMMON_DISP_BUSIPROCEDURE.GetString(), false));
                    HySDotNetSearchConditionForm csSearch = Pump<HySDotNetSearchConditionForm>(csViewer);

                    // an empty condition grid searches every single-element result; the conditions are kept
                    Click(csSearch, "SearchSelectButton");
                    HySDotNetResultSelectionForm csResult = Pump<HySDotNetResultSelectionForm>(csViewer);
                    Assert.True(File.Exists(csHome.Path_("temp/SearchCondition.xml")));
                    DataGridView csGrid = (DataGridView)Field(csResult, "ResultDataGridView");
                    Assert.Equal(1, csGrid.RowCount);
                    Assert.Equal("River A", csGrid["ProjectName", 0].Value);

                    csGrid["DisplayCheckFlag", 0].Value = true;
                    Click(csResult, "SearchSelectButton");
                    HySReportGraphForm csGraph = Pump<HySReportGraphForm>(csViewer);
                    Assert.NotNull(csGraph);

                    csGrid["PermanentRepositoryFlag", 0].Value = true;
                    Click(csResult, "PermanentButton");
                    HySStockData csStored = null;
                    for (int i = 0; i < 100; i++)
                    {
                        csViewer.EventWatch();
                        Application.DoEvents();
                        HySStockDataList csAll;
                        csDBA.SearchList(new HySQueryCtlData(), out csAll);
                        csStored = (HySStockData)csAll.GetData(0);
                        if (csStored.GetPeservedPeriod() == HySStockData.PeservedPeriod.PERMANENT) break;
                        Thread.Sleep(50);
                    }
                    Assert.Equal(HySStockData.PeservedPeriod.PERMANENT, csStored.GetPeservedPeriod());
                }
                finally
                {
                    foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray()) csForm.Dispose();
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>A free TCP port on the loopback.</summary>
        internal static int FreePort()
        {
            var csListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            csListener.Start();
            int iPort = ((System.Net.IPEndPoint)csListener.LocalEndpoint).Port;
            csListener.Stop();
            return iPort;
        }

        [Fact]
        public void GISJob_BaseMapAndTwoDimMeshFileOnTheGISViewer_FromTheMenu()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"))
            {
                int iPort = FreePort();
                csHome.Write("conf/DioVista.ini", "DIOVISTA_PATH=\\bin\\none.exe\nDIOVISTA_HOST=127.0.0.1\nDIOVISTA_PORT=" + iPort + "\n");
                foreach (string sFile in new[] { "GISLegendAny.xml", "GISLegendWaterLevel.xml" })
                {
                    csHome.Write("SystemData/GISLegendInf/" + sFile, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../SystemData/GISLegendInf/" + sFile)));
                }
                string sRecord = csHome.Path_("gis.txt");
                Process csStub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GisViewerStub.exe") + "\" \"" + sRecord + "\" " + iPort)
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
                Assert.Equal("ready", csStub.StandardOutput.ReadLine());
                TestController csCtl = Start(csHome);
                HySDotNetViewer csViewer = csCtl.Viewer;
                try
                {
                    // a .d2gis file of a 2 × 1 mesh, depth 0 and 1.5 m, one step
                    HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 2, 1, 1);
                    csMesh.GetCellDataCharacteristic().SetDataKind(0, "depth", HySDataKindDefine.WATER_LEVEL, "m");
                    csMesh.SetLocation(139.0, 140.0, 35.0, 35.5);
                    HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
                    csRec.SetTime(new HySTime(3600));
                    csRec.GetMeshData()[0, 0].m_dData = new[] { 0.0 };
                    csRec.GetMeshData()[1, 0].m_dData = new[] { 1.5 };
                    csMesh.AddData(csRec);
                    string sD2gis = csHome.Path_("mesh.d2gis");
                    HySFile csFile = new HySFile(sD2gis);
                    csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                    csMesh.CSVHeaderWrite(csFile);
                    csMesh.CSVDataAppend(csFile, csRec);
                    csFile.Close();

                    Assert.Equal(0, csViewer.MenuCallBack(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE, HySDefine.COMMON_DISP_BUSIPROCEDURE.GetString(), false));
                    HySGISResultDispCtlForm csCtlForm = Pump<HySGISResultDispCtlForm>(csViewer);
                    Assert.NotNull(Application.OpenForms.OfType<HySGISMapForm>().FirstOrDefault());

                    // open the file: one row per value of a cell; tick it and display it on the map
                    MethodInfo csOpen = typeof(HySGISResultDispCtlForm).GetMethod("CreateDataSelectTable", BindingFlags.NonPublic | BindingFlags.Instance);
                    Assert.True((bool)csOpen.Invoke(csCtlForm, new object[] { new HySString(sD2gis) }));
                    DataGridView csGrid = (DataGridView)Field(csCtlForm, "DataSelectGridView");
                    Assert.Equal(1, csGrid.RowCount);
                    csGrid[0, 0].Value = true;
                    typeof(HySGISResultDispCtlForm).GetMethod("DispMapCallBack", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csCtlForm, new object[] { null, EventArgs.Empty });

                    string sKml = csHome.Path_("temp/GIS2DMesh.kml");
                    string[] sLines = null;
                    for (int i = 0; i < 100 && (sLines == null || sLines.Length < 2); i++)
                    {
                        Thread.Sleep(50);
                        if (File.Exists(sRecord)) sLines = File.ReadAllLines(sRecord);
                    }
                    Assert.Equal(new[] { "BASEMAP", "OPEN " + sKml }, sLines);
                    string sText = File.ReadAllText(sKml);
                    Assert.Contains("<when>1970-01-01T01:00:00Z</when>", sText);
                    Assert.Contains("<color>00FFD2A0</color>", sText);   // 0 m: water level legend, transparent
                    Assert.Contains("<color>B4FF5000</color>", sText);   // 1.5 m: alpha 180, blue 255, green 80, red 0
                    Assert.Contains("139.5,35,0 140,35,0 140,35.5,0 139.5,35.5,0 139.5,35,0", sText);
                }
                finally
                {
                    csStub.StandardInput.Close();
                    HySGISDispBaseMapScreen.SendToGISViewer("QUIT");
                    csStub.WaitForExit(5000);
                    foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray()) csForm.Dispose();
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }
    }
}
