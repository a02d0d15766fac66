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

namespace MiteTro.Tests
{
    /// <summary>The result and GIS jobs from the main window's menu, through the system controller, the display business procedure, the display job and the forms.</summary>
    [Collection("home")]
    public class HySResultFormsTests
    {
        private static string Component(Type csType)
        {
            return "<component kind=\"K\" package=\"" + csType.Namespace + "\" class=\"" + csType.Name + "\" dll=\"" + csType.Assembly.Location + "\"/>";
        }

        private class TestController : HySSystemController
        {
            public HySDotNetViewer Viewer { get { return (HySDotNetViewer)m_csViewer; } }
        }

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
    }
}
