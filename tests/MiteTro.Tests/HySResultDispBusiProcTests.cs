/*
 * Registers three water level results in the calculation result DB, opens a line graph screen
 * through the common display business procedure, then sets search conditions on it and sends list
 * requests. Controller records every event the procedure puts; the first is the reply to the
 * opening, and its container, control info and screen ID are what the later requests work on, so
 * the screen must be opened before any request. Result builds each stock record with project,
 * element, data type, size and run date keys, and Request builds a list request aimed at one
 * screen ID.
 */
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySResultDispBusiProcTests
    {
        /// <summary>Keeps what the business procedure sends.</summary>
        private class Controller : HySControllerRoot
        {
            /// <summary>
            /// Events in the order they were put; the test reads index 0 as the reply to opening
            /// the screen.
            /// </summary>
            public readonly List<HySEventObject> Events = new List<HySEventObject>();
            /// <summary>
            /// Casts every event to HySEventObject and returns true for each one.
            /// </summary>
            public bool PutEvent(HySSysEvent csEvent) { Events.Add((HySEventObject)csEvent); return true; }
        }

        /// <summary>A water level result of 2 cells at t = 60 and 120 s (cell c value t/60 + 10 c).</summary>
        private static HySStockData Result(string sProject, long lDim1, HySTime csRunDate, HySObjectKind csKind = null)
        {
            HySStockData csData = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P1"));
            HySDataHashTable csKeys = new HySDataHashTable();
            csKeys.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString(sProject));
            // The element ID is made from the project name's length and the cell count: "River A"
            // with 2 cells gives "E72", "River B" with 1 gives "E71", "Basin" with 2 gives "E52".
            csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID("E" + sProject.Length + lDim1));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, HySDataKindDefine.D1_CELL_SERIAL);
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, new HySLong(lDim1));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE, csRunDate);
            csData.SetKeyInfo(csKeys);
            // With no kind given the record is a water level; all three records in this test use
            // that default.
            csData.SetDataKind(csKind ?? HySDataKindDefine.WATER_LEVEL);
            csData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
            HySTimeSeriesD1CellArrayData csSeries = new HySTimeSeriesD1CellArrayData(lDim1, 1);
            // Two steps; cell c holds t / 60 + 10 c, so at t = 120 cell 1 holds 2 + 10 = 12.
            foreach (double dTime in new[] { 60.0, 120.0 })
            {
                HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
                csRec.SetTime(new HySTime(dTime));
                for (long c = 0; c < lDim1; c++) csRec.GetCell(c).m_dData[0] = dTime / 60 + 10 * c;
                csSeries.AddData(csRec);
            }
            csData.SetData(csSeries);
            return csData;
        }

        /// <summary>
        /// A display request of sub-event lSubEventNo addressed to screen csID, carrying the search
        /// condition form as its data.
        /// </summary>
        private static HySEventObject Request(HySID csID, long lSubEventNo)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON, lSubEventNo);
            csEvent.SetSuppID(csID);
            csEvent.SetData(HySDefine.DISP_FORM_SEARCH_CONDITION);
            return csEvent;
        }

        /// <summary>
        /// The condition rows of a result screen: project by part of the name, data kind, the run
        /// date in the row's period, an element count of 1 ("1") or more ("!1"), at most the row's
        /// maximum number; a request of an unknown screen is refused.
        /// </summary>
        [Fact]
        public void SearchConditions_PeriodElementCountAndMaximum_UnknownScreenRefused()
        {
            using (TestHome csHome = new TestHome())
            {
                // Loads MiteTro.cfg from the test home before any DBA is made.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                HySCommonDBA csDBA = new HySCalResultDataDBA();
                Assert.True(csDBA.RegisterNew(Result("River A", 2, new HySTime(86400 * 10))));   // 1970/01/11
                Assert.True(csDBA.RegisterNew(Result("River B", 1, new HySTime(86400 * 40))));   // 1970/02/10
                Assert.True(csDBA.RegisterNew(Result("Basin", 2, new HySTime(86400 * 10))));

                Controller csCtl = new Controller();
                HySCommonDispBusiProcedure csBP = new HySCommonDispBusiProcedure();
                csBP.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csBP.SetController(csCtl);
                HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                // The screen asked for is the line graph.
                csOpen.SetData(HySDefine.DISP_FORM_LINE_GRAPH);
                Assert.True(csBP.EventCallback(csOpen));
                // The reply's sub data is the container holding the control info, and its supp ID
                // is the opened screen's ID used by each request.
                HySEventObject csShown = csCtl.Events[0];
                HySContainer csContainer = (HySContainer)csShown.GetSubData();
                HySDispBusiProcedureCtlInfo csCtlInfo = (HySDispBusiProcedureCtlInfo)csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS);
                HySID csID = csShown.GetSuppID();

                // rows as the search condition form writes them: type, project, kind, period, begin, end,
                // subject … manager, "", max number, data type, dim1, dim2, dim3
                HySDataLinkedList csRows = new HySDataLinkedList();
                // Project containing "River", water level kind, run date from 1970/01/01 to
                // 1970/01/31, at most 50 records, one-dimensional cell series with more than one
                // element ("!1").
                csRows.AddLast(new HySString("Calc_Result_Data,River,Scalar_m_WaterLevel,Specification_Period,1970/01/01,1970/01/31,,,,,,,,50,HySTimeSeriesD1CellArrayData,!1,0,0"));
                csCtlInfo.SetQueryCondition(csRows);
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
                Assert.Equal(1, ((HySStockDataList)csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS)).GetCount());   // "River A": B is out of the period and has 1 element, Basin is not a River

                csRows = new HySDataLinkedList();
                // Two rows, each capped at one record by its maximum of 1: the first asks for
                // exactly one element, the second for a project name containing "a"; together they
                // give 2.
                csRows.AddLast(new HySString("Calc_Result_Data,,,,,,,,,,,,,1,,1,,"));
                csRows.AddLast(new HySString("Calc_Result_Data,a,,,,,,,,,,,,1,,,,"));
                csCtlInfo.SetQueryCondition(csRows);
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
                Assert.Equal(2, ((HySStockDataList)csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS)).GetCount());
                // A request for an ID other than the opened screen's makes EventCallback return
                // false.
                Assert.False(csBP.EventCallback(Request(new HySID("other"), HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
            }
        }
    }
}
