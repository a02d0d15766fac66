/*
 * Builds display data as the display business procedure keeps it for element E1, feeds it two
 * calculation steps and shows it in a HySDotNetMoniterForm, then checks how the form fixes the
 * left axis maximum. MonitorData returns the container and, through its out parameter, the series
 * inside it; Step adds records to that same series, so the steps must be added after MonitorData
 * and before the form is given the container. The test sets the minimum, then a maximum below it,
 * then ticks the fixed-maximum box, and reads the result both from the box and from the drawing
 * object.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The monitor window of a calculation (HySMoniterScreen with HySDotNetMoniterForm, made by the display factories).</summary>
    [Collection("home")]
    public class HySMonitorTests
    {
        /// <summary>Display data of element E1 as the display business procedure keeps it: one line graph of 3 cells, water level [m].</summary>
        private static HySDataContainer MonitorData(out HySTimeSeriesD1CellArrayData csSeries)
        {
            HySDataContainer csContainer = new HySDataContainer(new HySID("Prj"));
            HySDispBusiProcedureCtlInfo csCtlInfo = new HySDispBusiProcedureCtlInfo(HySDefine.DISP_FORM_MONITER);
            csContainer.SetData(HySDispDefine.DISPCTL_INFO_KEYS, csCtlInfo);
            // One instance with one linked list; the entries go in the order shown (graph type,
            // cell characteristic, cell count, series), with the series last.
            HySDispInstanceCommon csInstance = new HySDispInstanceCommon(1);
            HySDataLinkedList csList = csInstance.GetDataLinkedListArray()[0];
            csList.AddLast(HySMoniterScreen.LINE_GRAPH_D1_CELL_SERIAL);
            HySDataCharacteristicInCell csChara = new HySDataCharacteristicInCell(1);
            csChara.SetDataKind(0, "Water level", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
            csList.AddLast(csChara);
            csList.AddLast(new HySString("3"));
            // 3 cells of 1 value each, matching the "3" entry and the single data kind above.
            csSeries = new HySTimeSeriesD1CellArrayData(3, 1);
            csList.AddLast(csSeries);
            // Keyed by kind "E1", the same text as the ID the form is given in the test.
            csCtlInfo.SetPeculiarDataList(new HySObjectKind("E1"), csInstance);
            return csContainer;
        }

        /// <summary>One calculation step: cell i holds 100 i + t / 60 at t seconds.</summary>
        private static void Step(HySTimeSeriesD1CellArrayData csSeries, double dTime)
        {
            HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
            csRec.SetTime(new HySTime(dTime));
            // Cell i gets 100 i + t / 60; at t = 150000 that is 2500, 2600 and 2700 for cells 0, 1
            // and 2.
            for (long i = 0; i < 3; i++) csRec.GetCell(i).m_dData[0] = 100 * i + dTime / 60;
            csSeries.AddData(csRec);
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
            // 150000 / 60 = 2500, which is cell 0's value at this step and the left maximum
            // expected below.
            Step(csSeries, 150000);
            using (HySDotNetMoniterForm csForm = new HySDotNetMoniterForm())
            {
                csForm.SetID(new HySID("E1"));
                csForm.SetDispResultData(csData);
                csForm.Initialize();
                csForm.Show();
                // Runs the queued window messages so the form's load and layout are done before
                // its fields are read.
                Application.DoEvents();
                HySDotNetDrawMonitor csDraw = Field<HySDotNetDrawMonitor>(csForm, "m_csDrawMonitor");
                Assert.Equal(2500, csDraw.GetLeftSetMax());

                // The minimum is set first, so the maximum of 500 is already below it when the box
                // is ticked.
                Field<NumericUpDown>(csForm, "YLeftMinScaleNumericUpDown").Value = 1000;
                NumericUpDown csMax = Field<NumericUpDown>(csForm, "YLeftScaleNumericUpDown");
                csMax.Value = 500;
                // Ticking fixes the maximum; the box is moved to 1001, one above the minimum of
                // 1000.
                Field<CheckBox>(csForm, "YLeftScaleCheckBox").Checked = true;
                Assert.Equal(1001m, csMax.Value);
                Assert.Equal(1000, csDraw.GetLeftSetMin());
                Assert.Equal(1001, csDraw.GetLeftSetMax());
            }
        }
    }
}
