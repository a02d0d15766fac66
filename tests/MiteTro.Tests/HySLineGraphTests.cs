using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySLineGraphTests
    {
        private static readonly DateTime START = new DateTime(2026, 7, 1, 0, 0, 0);

        /// <summary>A 1-D CSV series file: one line every 10 minutes from START, values from csValue(line).</summary>
        private static string Csv(TestHome csHome, string sName, string sLabels, int iLines, Func<int, double[]> csValue)
        {
            StringBuilder csText = new StringBuilder("HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, " + sLabels + "\n");
            for (int i = 0; i < iLines; i++)
            {
                csText.Append(START.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                foreach (double d in csValue(i))
                {
                    csText.Append(",").Append(d.ToString(CultureInfo.InvariantCulture));
                }
                csText.Append("\n");
            }
            return csHome.Write("data/" + sName, csText.ToString());
        }

        /// <summary>Tools > Line graph of CSV files: the line graph window of the program's line graph job.</summary>
        private static HySDotNetLineGraphForm OpenWindow(ProgramRun csRun)
        {
            csRun.Menu(HySEvGrphDefine.HYSDOTNETLINEGRAPH_DISP_SCREEN);
            return csRun.Form<HySDotNetLineGraphForm>(f => !f.IsDisposed);
        }

        /// <summary>Runs one of the form's "open file" buttons, answering its file dialog with sPath; returns the messages it showed.</summary>
        private static List<string> OpenFile(ProgramRun csRun, HySDotNetLineGraphForm csForm, string sAxis, string sPath)
        {
            int iBefore = csRun.Messages.Count;
            csRun.Answer = f => AnswerFileDialog(f, sPath);
            typeof(HySDotNetLineGraphForm).GetMethod(sAxis + "_Open_File_Dialog_button_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csForm, new object[] { null, EventArgs.Empty });
            csRun.Until(() => true);
            return csRun.Messages.Skip(iBefore).ToList();
        }

        /// <summary>Ticks data column iData of file iRow (default the first) of an axis's grid, as a click on its check box does.</summary>
        private static void Tick(HySDotNetLineGraphForm csForm, string sAxis, int iData, int iRow = 0)
        {
            DataGridView csGrid = Field<DataGridView>(csForm, sAxis + "_DataGridView");
            int iColumn = 2 * iData + 1;
            csGrid.CurrentCell = csGrid[iColumn, iRow];
            csGrid[iColumn, iRow].Value = true;
            typeof(HySDotNetLineGraphForm).GetMethod(sAxis + "_DataGridView_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(csForm, new object[] { csGrid, new DataGridViewCellEventArgs(iColumn, iRow) });
        }

        /// <summary>
        /// Tools > Line graph of CSV files: two files opened and their columns ticked give one series
        /// a column (values in their minute slots) over the data's span; the left axis runs in whole
        /// steps around its data, its lines in colours of their own; a file that is no time series
        /// CSV is refused with the program's message. Closing saves the files and ticks; a window
        /// opened again restores them, leaving out a file gone meanwhile.
        /// </summary>
        [Fact]
        public void LineGraphJob_DrawsTwoFilesOnTheAxes_AndRestoresThemInTheNextWindow()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sLevel = Csv(csRun.Home, "level.csv", "A, B", 7, i => new[] { 0.5 * i + 0.4, 3.2 - 0.5 * i });
                string sFlow = Csv(csRun.Home, "flow.csv", "Q", 7, i => new[] { 5.0 * i + 2 });
                HySDotNetLineGraphForm csForm = OpenWindow(csRun);
                Assert.Empty(csForm.m_WaterLevelItems);
                Assert.Empty(OpenFile(csRun, csForm, "Left_Axis", sLevel));
                Tick(csForm, "Left_Axis", 0);
                Tick(csForm, "Left_Axis", 1);
                Assert.Empty(OpenFile(csRun, csForm, "Right_Axis_Line", sFlow));
                Tick(csForm, "Right_Axis_Line", 0);

                Assert.Equal(START, csForm.m_DtStart);
                Assert.Equal(START.AddHours(1), csForm.m_DtEnd);
                Assert.Equal(2, csForm.m_WaterLevelItems.Length);
                Assert.Equal(61, csForm.m_WaterLevelItems[0].Count);
                Assert.Equal(1.4f, csForm.m_WaterLevelItems[0][20].WaterLevel, 4);
                Assert.Equal(2.2f, csForm.m_WaterLevelItems[1][20].WaterLevel, 4);
                Assert.Equal(HySEvViewDefine.g_InvalidValue2, csForm.m_WaterLevelItems[0][15].WaterLevel);
                Assert.Equal(32f, csForm.m_FlowMeterItems[0][60].FlowMeter);
                // left: data 0.2 .. 3.4 -> 0 .. 4 in steps of 1; right: flow 2 .. 32 and the (empty) bar axis's 0 .. 9 -> 0 .. 32
                Assert.Equal(new[] { 0f, 4f, 1f }, new[] { Field<float>(csForm, "m_WaterLevelMinY"), Field<float>(csForm, "m_WaterLevelMaxY"), Field<float>(csForm, "m_WaterLevelSepY") });
                Assert.Equal(new[] { 0f, 32f }, new[] { Field<float>(csForm, "m_FlowMeterMinY"), Field<float>(csForm, "m_FlowMeterMaxY") });
                HySEvLegendList csLegend = Field<HySEvLegendList>(csForm, "legendList1");
                Assert.NotEqual(csLegend.GetLegend("LA0", sLevel).ToArgb(), csLegend.GetLegend("LA1", sLevel).ToArgb());
                Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE") },
                    OpenFile(csRun, csForm, "Right_Axis_Bar", csRun.Home.Write("data/text.csv", "Time,V\n2026/07/01 00:00,1\n")));

                csForm.Close();
                csForm = OpenWindow(csRun);
                Assert.Equal(2, csForm.m_WaterLevelItems.Length);
                Assert.Single(csForm.m_FlowMeterItems);
                Assert.Equal(32f, csForm.m_FlowMeterItems[0][60].FlowMeter);
                csForm.Close();

                // a window opened now finds the flow file gone: only the level file comes back
                File.Delete(sFlow);
                csForm = OpenWindow(csRun);
                Assert.Equal(2, csForm.m_WaterLevelItems.Length);
                Assert.Empty(csForm.m_FlowMeterItems);
            }
        }

        /// <summary>
        /// Saved settings with several files ticked on each axis, the first file of each axis gone
        /// before the window opens again: every tick of the files left comes back, on its file's
        /// new row.
        /// </summary>
        [Fact]
        public void LineGraph_RestoresTheTicksOfTheFilesLeft_WhenAnEarlierFileIsGone()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string[] sLevel = new[] { "l1.csv", "l2.csv", "l3.csv" }.Select((s, n) => Csv(csRun.Home, s, "H", 7, i => new[] { n + 1.0 })).ToArray();
                string[] sFlow = new[] { "q1.csv", "q2.csv" }.Select((s, n) => Csv(csRun.Home, s, "Q", 7, i => new[] { 10.0 * (n + 1) })).ToArray();
                string[] sRain = new[] { "r1.csv", "r2.csv" }.Select((s, n) => Csv(csRun.Home, s, "R", 7, i => new[] { n + 1.0 })).ToArray();
                HySDotNetLineGraphForm csForm = OpenWindow(csRun);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Empty(OpenFile(csRun, csForm, "Left_Axis", sLevel[i]));
                    Tick(csForm, "Left_Axis", 0, i);
                }
                for (int i = 0; i < 2; i++)
                {
                    Assert.Empty(OpenFile(csRun, csForm, "Right_Axis_Line", sFlow[i]));
                    Tick(csForm, "Right_Axis_Line", 0, i);
                    Assert.Empty(OpenFile(csRun, csForm, "Right_Axis_Bar", sRain[i]));
                }
                Tick(csForm, "Right_Axis_Bar", 0, 1);
                Assert.Equal(3, csForm.m_WaterLevelItems.Length);
                Assert.Equal(2, csForm.m_FlowMeterItems.Length);
                Assert.Single(csForm.m_RainfallItems);
                csForm.Close();

                File.Delete(sLevel[0]);
                File.Delete(sFlow[0]);
                File.Delete(sRain[0]);
                csForm = OpenWindow(csRun);
                Assert.Equal(new[] { 2f, 3f }, csForm.m_WaterLevelItems.Select(c => c[0].WaterLevel));
                Assert.Equal(new[] { 20f }, csForm.m_FlowMeterItems.Select(c => c[0].FlowMeter));
                Assert.Equal(new[] { sRain[1] }, csForm.m_RainfallItems.Select(c => c.FileName));
                DataGridView csGrid = Field<DataGridView>(csForm, "Left_Axis_DataGridView");
                Assert.Equal(new object[] { true, true }, new[] { csGrid[1, 0].Value, csGrid[1, 1].Value });
            }
        }

        /// <summary>An axis group takes at most 8 files and a file at most 90,000 records.</summary>
        [Fact]
        public void LineGraph_OpenFile_Limits()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                HySDotNetLineGraphForm csForm = OpenWindow(csRun);
                for (int i = 0; i < 8; i++)
                {
                    Assert.Empty(OpenFile(csRun, csForm, "Left_Axis", Csv(csRun.Home, "f" + i + ".csv", "V", 3, n => new[] { (double)n })));
                }
                Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_OVER_READ_FILES") },
                    OpenFile(csRun, csForm, "Left_Axis", Csv(csRun.Home, "f8.csv", "V", 3, n => new[] { (double)n })));

                Assert.Empty(OpenFile(csRun, csForm, "Right_Axis_Line", Csv(csRun.Home, "max.csv", "V", 90000, n => new[] { 1.0 })));
                Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_OVER_RECODE_SIZE") },
                    OpenFile(csRun, csForm, "Right_Axis_Line", Csv(csRun.Home, "over.csv", "V", 90001, n => new[] { 1.0 })));
                Assert.Equal(8, Field<int>(csForm, "m_LeftAxisReadDataNum"));
                Assert.Equal(1, Field<int>(csForm, "m_RightAxisLineReadDataNum"));
            }
        }
        /// <summary>A monitor form that records what the screen does with it.</summary>
        private class TestMonitorForm : HySMoniterFormIF
        {
            public static List<TestMonitorForm> Made = new List<TestMonitorForm>();
            public HySIdentifier ID;
            public HySKind FromKind;
            public long Number;
            public HySContainer Data;
            public int Shown, Closed;
            public void SetScreen(HySScreen csScreen) { }
            public void SetID(HySIdentifier csID) { ID = csID; }
            public HySIdentifier GetID() { return ID; }
            public void Initialize() { }
            public void Terminate() { }
            public void Show() { Shown++; }
            public void Hide() { }
            public void Renew() { }
            public void Close() { Closed++; }
            public void InitiateScreen() { }
            public bool EventCallback(HySSysEvent csEvent) { return true; }
            public HySViewFormBaseIF Clone() { TestMonitorForm csNew = new TestMonitorForm(); Made.Add(csNew); return csNew; }
            public void SetFromSimKind(HySKind csKind) { FromKind = csKind; }
            public HySKind GetFromSimKind() { return FromKind; }
            public void SetFormNumber(long lNumber) { Number = lNumber; }
            public long GetFormNumber() { return Number; }
            public void SetDispResultData(HySContainer csContainer) { Data = csContainer; }
        }

        /// <summary>A viewer that keeps the events the screen sends.</summary>
        private class TestViewer : HySViewer
        {
            public List<HySEventObject> Sent = new List<HySEventObject>();
            public bool PutEvent(HySSysEvent csEvent) { Sent.Add((HySEventObject)csEvent); return true; }
            public void SetController(HySControllerRoot csCtl) { }
            public void SetFactoryMng(HySFactoryMng csFactoryMng) { }
            public bool Initialize() { return true; }
            public void Run() { }
            public bool Terminate() { return true; }
            public bool EventCallback(HySSysEvent csEvent) { return true; }
            public HySViewerJob GetViewerJob(HySString csKind) { return null; }
        }

        private static HySEventObject Display(long lSubEvent, string sElement)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, lSubEvent);
            csEvent.SetResponseInfo(new HySID(sElement));
            csEvent.SetSubData(new HySObjectKind("Sim"));
            return csEvent;
        }

        /// <summary>
        /// The monitor screen opens one form per response ID (a copy of its template form, given the
        /// calculation's display data and the asking simulator's kind); a second request for the ID
        /// shows the same form again. Closing one ID closes its form and tells the simulator; a later
        /// request opens a new one. A form handed over after the template is used for the next new
        /// ID with the lowest free form number. The close command closes all and asks the viewer to
        /// close the screen.
        /// </summary>
        [Fact]
        public void MonitorScreen_OneFormPerResponseID()
        {
            TestMonitorForm.Made.Clear();
            TestViewer csViewer = new TestViewer();
            HySMoniterScreen csScreen = new HySMoniterScreen();
            csScreen.SetID(new HySID("Model1"));
            csScreen.SetSimKind(new HySObjectKind("Sim"));
            csScreen.SetViewer(csViewer);
            TestMonitorForm csTemplate = new TestMonitorForm();
            csScreen.SetViewForm(csTemplate);
            HySDataContainer csData = new HySDataContainer(new HySID("C"));
            HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN);
            csOpen.SetSubData(csData);
            csScreen.SetDispEventData(csOpen);

            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E2"));
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            Assert.Equal(2, TestMonitorForm.Made.Count);
            TestMonitorForm csE1 = TestMonitorForm.Made[0];
            Assert.Equal(new[] { "E1", "E2" }, TestMonitorForm.Made.Select(f => f.ID.ToString()));
            Assert.Equal(new[] { 2, 1 }, TestMonitorForm.Made.Select(f => f.Shown));
            Assert.Same(csData, csE1.Data);
            Assert.Equal("Sim", csE1.FromKind.ToString());

            csScreen.EventCallback(Display(HySDispDefine.NOTICE_SCREEN_CLOSE, "E1"));
            Assert.Equal(1, csE1.Closed);
            HySEventObject csNotice = csViewer.Sent.Single();
            Assert.Equal(HySEventObject.NOTICE_DISPLY_OK, csNotice.GetEventNo());
            Assert.Equal(HySDispDefine.NOTICE_SCREEN_CLOSE, csNotice.GetSubEventNo());
            Assert.Equal("E1", csNotice.GetSuppID().ToString());
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            Assert.Equal(3, TestMonitorForm.Made.Count);

            TestMonitorForm csHeld = new TestMonitorForm();
            TestMonitorForm.Made[1].Number = 2;
            csScreen.SetViewForm(csHeld);
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E3"));
            Assert.Equal("E3", csHeld.ID.ToString());
            Assert.Equal(1, csHeld.Number);

            csScreen.EventCallback(new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN));
            Assert.Equal(1, csTemplate.Closed);
            Assert.Equal(new[] { 1, 1, 1 }, TestMonitorForm.Made.Skip(1).Select(f => f.Closed).Concat(new[] { csHeld.Closed }));
            HySEventObject csClose = csViewer.Sent.Last();
            Assert.Equal(HySEventObject.CMND_CLOSE_SCREEN, csClose.GetEventNo());
            Assert.Equal("Model1", csClose.GetSuppID().ToString());
            Assert.Equal(HySDefine.DISP_FORM_MONITER, csClose.GetData());
        }

        /// <summary>
        /// The line graph window's settings: manual water level bounds whose maximum is not above
        /// the minimum are refused, and Cancel then leaves the window's bounds as they were.
        /// </summary>
        [Fact]
        public void LineGraphSettings_RefusedBoundsAreNotKept()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                HySDotNetLineGraphForm csForm = OpenWindow(csRun);
                HySEvViewDefine csDefine = Field<HySEvViewDefine>(csForm, "m_csDefine");
                float[] fBefore = { csDefine.g_WaterLevel_MaxY, csDefine.g_WaterLevel_MinY };
                bool bRefused = false;
                csRun.Answer = f =>
                {
                    if (!(f is HySEvSetForm))
                    {
                        return false;
                    }
                    Field<RadioButton>(f, "YA_Manual_rbtn").Checked = true;
                    Field<TextBox>(f, "txtWaterLevel_MaxY").Text = "2";
                    Field<TextBox>(f, "txtWaterLevel_MinY").Text = "5";
                    Field<Button>(f, "btnSetGraph").PerformClick();
                    bRefused = !f.IsDisposed;
                    Field<Button>(f, "CancelBtn").PerformClick();
                    return true;
                };
                Field<Button>(csForm, "btnSetGraph").PerformClick();
                Assert.True(bRefused);
                Assert.Equal(fBefore, new[] { csDefine.g_WaterLevel_MaxY, csDefine.g_WaterLevel_MinY });
            }
        }
    }
}
