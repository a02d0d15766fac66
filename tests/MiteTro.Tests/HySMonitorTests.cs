using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The monitor window of a calculation (HySMoniterScreen with HySDotNetMoniterForm, made by the display factories).</summary>
    [Collection("home")]
    public class HySMonitorTests
    {
        private class TestController : HySSystemController
        {
            public HySDotNetViewer Viewer { get { return (HySDotNetViewer)m_csViewer; } }
        }

        private static string Component(Type csType)
        {
            return "<component kind=\"K\" package=\"" + csType.Namespace + "\" class=\"" + csType.Name + "\" dll=\"" + csType.Assembly.Location + "\"/>";
        }

        private static T Field<T>(object csObj, string sName)
        {
            for (Type t = csObj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo csField = t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (csField != null) return (T)csField.GetValue(csObj);
            }
            throw new MissingFieldException(sName);
        }

        /// <summary>Display data of element E1 as the display business procedure keeps it: one line graph of 3 cells, water level [m].</summary>
        private static HySDataContainer MonitorData(out HySTimeSeriesD1CellArrayData csSeries)
        {
            HySDataContainer csContainer = new HySDataContainer(new HySID("Prj"));
            HySDispBusiProcedureCtlInfo csCtlInfo = new HySDispBusiProcedureCtlInfo(HySDefine.DISP_FORM_MONITER);
            csContainer.SetData(HySDispDefine.DISPCTL_INFO_KEYS, csCtlInfo);
            HySDispInstanceCommon csInstance = new HySDispInstanceCommon(1);
            HySDataLinkedList csList = csInstance.GetDataLinkedListArray()[0];
            csList.AddLast(HySMoniterScreen.LINE_GRAPH_D1_CELL_SERIAL);
            HySDataCharacteristicInCell csChara = new HySDataCharacteristicInCell(1);
            csChara.SetDataKind(0, "Water level", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
            csList.AddLast(csChara);
            csList.AddLast(new HySString("3"));
            csSeries = new HySTimeSeriesD1CellArrayData(3, 1);
            csList.AddLast(csSeries);
            csCtlInfo.SetPeculiarDataList(new HySObjectKind("E1"), csInstance);
            return csContainer;
        }

        /// <summary>One calculation step: cell i holds 100 i + t / 60 at t seconds.</summary>
        private static void Step(HySTimeSeriesD1CellArrayData csSeries, double dTime)
        {
            HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
            csRec.SetTime(new HySTime(dTime));
            for (long i = 0; i < 3; i++) csRec.GetCell(i).m_dData[0] = 100 * i + dTime / 60;
            csSeries.AddData(csRec);
        }

        private static HySEventObject Event(long lTo, long lEventNo, long lSubEventNo, HySDataRoot csSubData)
        {
            HySEventObject csEvent = new HySEventObject(lTo, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            csEvent.SetData(HySDefine.DISP_FORM_MONITER);
            csEvent.SetSuppID(new HySID("Prj"));
            csEvent.SetResponseInfo(new HySID("E1"));
            csEvent.SetSubData(csSubData);
            return csEvent;
        }

        /// <summary>Hands the viewer its events and runs the forms until bDone holds (about 10 s at most).</summary>
        private static void Pump(HySDotNetViewer csViewer, Func<bool> bDone)
        {
            for (int i = 0; i < 200 && !bDone(); i++)
            {
                csViewer.EventWatch();
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(bDone());
        }

        /// <summary>
        /// The display job makes the monitor screen and its form through the display factories
        /// (CMND_DISP_SCREEN of DISP_FORM_MONITER with the display data), a window opens for the
        /// element on NOTICE_FROM_DISPLAY (its cell selector sized by the data's cell count), and
        /// after the calculation-start notice its table follows the records as the calculation
        /// adds them.
        /// </summary>
        [Fact]
        public void MonitorWindow_FollowsTheCalculation()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"))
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
                HySDotNetViewer csViewer = csCtl.Viewer;
                try
                {
                    HySTimeSeriesD1CellArrayData csSeries;
                    HySDataContainer csData = MonitorData(out csSeries);
                    csViewer.PutEvent(Event(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN, 0, csData));
                    object csJob = csViewer.GetViewerJob(HySDefine.COMMON_DISP_BUSIPROCEDURE.GetString());
                    Pump(csViewer, () => csJob.GetType().GetMethod("GetScreen").Invoke(csJob, new object[] { HySDefine.COMMON_DISP_BUSIPROCEDURE, new HySID("Prj"), HySDefine.DISP_FORM_MONITER }) is HySMoniterScreen);
                    csViewer.PutEvent(Event(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_FROM_DISPLAY, new HySObjectKind("BELVOLOR")));
                    HySDotNetMoniterForm csForm = null;
                    Pump(csViewer, () => (csForm = Application.OpenForms.OfType<HySDotNetMoniterForm>().FirstOrDefault()) != null);
                    Assert.EndsWith(" E1", csForm.Text);
                    Assert.Equal(3, Field<TrackBar>(csForm, "CellSelectTrackBar").Maximum);

                    Step(csSeries, 0);
                    Step(csSeries, 600);
                    HySEventObject csStart = Event(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_ACTIVE_EVENT, null);
                    csStart.SetResponseInfo(null);
                    csViewer.PutEvent(csStart);
                    Field<Button>(csForm, "TableChange").PerformClick();
                    DataGridView csTable = Field<DataGridView>(csForm, "LineTableDataGridView");
                    Pump(csViewer, () => csTable.RowCount == 2);
                    Assert.Equal("Water level [m]", csTable.Columns[1].HeaderText);

                    Step(csSeries, 1200);
                    Pump(csViewer, () => csTable.RowCount == 3);
                    Assert.Equal("1970/01/01 00:20:00", csTable[0, 2].Value);
                    Assert.Equal("20", csTable[1, 2].Value);
                }
                finally
                {
                    foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray()) csForm.Dispose();
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// Fixing the left maximum keeps it above the minimum in use: with a minimum of 1000 and a
        /// maximum box of 500 the box becomes 1001, and the axis runs from 1000 to 1001.
        /// </summary>
        [Fact]
        public void MonitorWindow_FixedMaximumStaysAboveTheMinimum()
        {
            HySTimeSeriesD1CellArrayData csSeries;
            HySDataContainer csData = MonitorData(out csSeries);
            Step(csSeries, 0);
            Step(csSeries, 150000);
            using (HySDotNetMoniterForm csForm = new HySDotNetMoniterForm())
            {
                csForm.SetID(new HySID("E1"));
                csForm.SetDispResultData(csData);
                csForm.Initialize();
                csForm.Show();
                Application.DoEvents();
                HySDotNetDrawMonitor csDraw = Field<HySDotNetDrawMonitor>(csForm, "m_csDrawMonitor");
                Assert.Equal(2500, csDraw.GetLeftSetMax());

                Field<NumericUpDown>(csForm, "YLeftMinScaleNumericUpDown").Value = 1000;
                NumericUpDown csMax = Field<NumericUpDown>(csForm, "YLeftScaleNumericUpDown");
                csMax.Value = 500;
                Field<CheckBox>(csForm, "YLeftScaleCheckBox").Checked = true;
                Assert.Equal(1001m, csMax.Value);
                Assert.Equal(1000, csDraw.GetLeftSetMin());
                Assert.Equal(1001, csDraw.GetLeftSetMax());
            }
        }
    }
}
