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
            public readonly List<HySEventObject> Events = new List<HySEventObject>();
            public bool PutEvent(HySSysEvent csEvent) { Events.Add((HySEventObject)csEvent); return true; }
        }

        /// <summary>A water level result of 2 cells at t = 60 and 120 s (cell c value t/60 + 10 c).</summary>
        private static HySStockData Result(string sProject, long lDim1, HySTime csRunDate, HySObjectKind csKind = null)
        {
            HySStockData csData = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P1"));
            HySDataHashTable csKeys = new HySDataHashTable();
            csKeys.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString(sProject));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID("E" + sProject.Length + lDim1));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, HySDataKindDefine.D1_CELL_SERIAL);
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, new HySLong(lDim1));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE, csRunDate);
            csData.SetKeyInfo(csKeys);
            csData.SetDataKind(csKind ?? HySDataKindDefine.WATER_LEVEL);
            csData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
            HySTimeSeriesD1CellArrayData csSeries = new HySTimeSeriesD1CellArrayData(lDim1, 1);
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

        private static HySEventObject Request(HySID csID, long lSubEventNo)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON, lSubEventNo);
            csEvent.SetSuppID(csID);
            csEvent.SetData(HySDefine.DISP_FORM_SEARCH_CONDITION);
            return csEvent;
        }

        [Fact]
        public void LineGraphJob_SearchesByConditions_MakesGraphDataOfChosenRows_AndMakesALotPermanent()
        {
            using (TestHome csHome = new TestHome())
            {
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
                csOpen.SetData(HySDefine.DISP_FORM_LINE_GRAPH);
                Assert.True(csBP.EventCallback(csOpen));
                // on to the viewer with the screen's container, opening on the search condition form
                HySEventObject csShown = csCtl.Events[0];
                Assert.Equal(HySSysEvent.OBJID_VIEWER, csShown.To());
                HySContainer csContainer = (HySContainer)csShown.GetSubData();
                Assert.Equal(HySDefine.DISP_FORM_SEARCH_CONDITION, ((HySDataLinkedList)csShown.GetData()).GetData(1));
                HySDispBusiProcedureCtlInfo csCtlInfo = (HySDispBusiProcedureCtlInfo)csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS);
                HySID csID = csShown.GetSuppID();

                // rows as the search condition form writes them: type, project, kind, period, begin, end,
                // subject … manager, "", max number, data type, dim1, dim2, dim3
                HySDataLinkedList csRows = new HySDataLinkedList();
                csRows.AddLast(new HySString("Calc_Result_Data,River,Scalar_m_WaterLevel,Specification_Period,1970/01/01,1970/01/31,,,,,,,,50,HySTimeSeriesD1CellArrayData,!1,0,0"));
                csCtlInfo.SetQueryCondition(csRows);
                csCtl.Events.Clear();
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
                HySStockDataList csFound = (HySStockDataList)csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS);
                Assert.Equal(1, csFound.GetCount());   // "River A": B is out of the period and has 1 element, Basin is not a River
                Assert.Equal(new[] { HySDispDefine.NOTICE_DB_REQUEST_BUSY, HySDispDefine.NOTICE_DB_REQUEST_COMPLET, HySDispDefine.NOTICE_FROM_DISPLAY },
                    csCtl.Events.ConvertAll(e => e.GetSubEventNo()).ToArray());
                Assert.Equal(HySDefine.DISP_FORM_RESULT_SELECTION, ((HySDataLinkedList)csCtl.Events[2].GetData()).GetData(1));

                // the chosen row becomes one line per element
                csCtlInfo.GetIDList()[0] = new HySString("true");
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST)));
                HySDataLinkedList csGraphs = (HySDataLinkedList)csCtlInfo.GetPeculiarDataList(HySDefine.DISP_FORM_LINE_GRAPH);
                Assert.Equal(2, csGraphs.GetCount());
                HySGraphLineTimeSeries csLine = (HySGraphLineTimeSeries)csGraphs.GetData(1);
                Assert.Equal(new[] { 11.0, 12.0 }, new[] { csLine.GetData(0), csLine.GetData(1) });

                // permanent: the changed preserved period reaches the DB
                ((HySStockData)csFound.GetData(0)).SetPeservedPeriod(HySStockData.PeservedPeriod.PERMANENT);
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_LOT_INFO_UPDATE_REQUEST)));
                HySStockData csStored;
                Assert.True(csDBA.GetData(((HySStockData)csFound.GetData(0)).GetID(), out csStored));
                Assert.Equal(HySStockData.PeservedPeriod.PERMANENT, csStored.GetPeservedPeriod());

                // an element count of exactly 1, no period, at most 1 row; a request of an unknown screen is refused
                csRows = new HySDataLinkedList();
                csRows.AddLast(new HySString("Calc_Result_Data,,,,,,,,,,,,,1,,1,,"));
                csRows.AddLast(new HySString("Calc_Result_Data,a,,,,,,,,,,,,1,,,,"));
                csCtlInfo.SetQueryCondition(csRows);
                Assert.True(csBP.EventCallback(Request(csID, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
                csFound = (HySStockDataList)csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS);
                Assert.Equal(2, csFound.GetCount());
                Assert.False(csBP.EventCallback(Request(new HySID("other"), HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
            }
        }

        /// <summary>Opens a result screen of kind csKind, searches csRow, chooses every row found and returns the graph data.</summary>
        private static HySDataLinkedList Graphs(HySCommonDispBusiProcedure csBP, Controller csCtl, HySKind csKind, string sRow)
        {
            HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
            csOpen.SetData(csKind);
            csBP.EventCallback(csOpen);
            HySEventObject csShown = csCtl.Events[csCtl.Events.Count - 1];
            HySContainer csContainer = (HySContainer)csShown.GetSubData();
            HySDispBusiProcedureCtlInfo csCtlInfo = (HySDispBusiProcedureCtlInfo)csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS);
            HySDataLinkedList csRows = new HySDataLinkedList();
            csRows.AddLast(new HySString(sRow));
            csCtlInfo.SetQueryCondition(csRows);
            Assert.True(csBP.EventCallback(Request(csShown.GetSuppID(), HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST)));
            for (int i = 0; i < csCtlInfo.GetIDList().Count; i++) csCtlInfo.GetIDList()[i] = new HySString("true");
            HySStockDataList csFound = (HySStockDataList)csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS);
            Assert.True(csBP.EventCallback(Request(csShown.GetSuppID(), HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST)));
            return (HySDataLinkedList)csCtlInfo.GetPeculiarDataList(csKind);
        }

        [Fact]
        public void HydroRiverbedAndHQJobs_FromAnExternalCsvOrChosenResults()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Assert.True(new HySCalResultDataDBA().RegisterNew(Result("River A", 3, new HySTime(0))));
                Controller csCtl = new Controller();
                HySCommonDispBusiProcedure csBP = new HySCommonDispBusiProcedure();
                csBP.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csBP.SetController(csCtl);
                string sCalc = "Calc_Result_Data,River,,,,,,,,,,,,50,,!1,0,0";

                // hydro/hyetograph from an external CSV: one data set a column
                string sFlow = csHome.Write("flow.csv", "Time,Flow,Rain\n1970/01/01 00:01:00,11,0.5\n1970/01/01 00:02:00,12,0\n");
                HySDataLinkedList csHydros = Graphs(csBP, csCtl, HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH, "ExternalData," + sFlow);
                Assert.Equal(2, csHydros.GetCount());
                HySHydroHyetoData csHydro = (HySHydroHyetoData)csHydros.GetData(0);
                HySGraphLineTimeSeries csLine = (HySGraphLineTimeSeries)csHydro.GetTimeSeriesGraph(csHydro.GetTimeSeriesGraphIDList()[0]);
                Assert.Equal(new[] { 11.0, 12.0 }, new[] { csLine.GetData(0), csLine.GetData(1) });

                // riverbed: one longitudinal line a time step over the 3 elements
                HySRiverbedSerialData csBed = (HySRiverbedSerialData)Graphs(csBP, csCtl, HySDefine.DISP_FORM_RIVERBED_SHAPE, sCalc).GetData(0);
                Assert.Equal(2, csBed.GetCount());
                Assert.Equal(new[] { 2.0, 12.0, 22.0 }, ((HySGraphLineLaneKilo)csBed.GetData(1)).GetDataDim());

                // H-Q from an external CSV named by an external data row
                string sCsv = csHome.Write("hq.csv", "Value,Q\n1.5,100\n2.5,300\n");
                HySHQData csHQ = (HySHQData)Graphs(csBP, csCtl, HySDefine.DISP_FORM_HQ_GRAPH, "ExternalData," + sCsv).GetData(0);
                HySGraphHQ csPairs = csHQ.GetHQGraph(csHQ.GetHQGraphIDList()[0]);
                Assert.Equal(new[] { 2.0, 300.0 }, new[] { csPairs.GetH(1), csPairs.GetQ(1) });
            }
        }

        [Fact]
        public void MeshKmlJob_ChosenTwoDimMeshResultToOneKmlFileATimeStep()
        {
            using (TestHome csHome = new TestHome("LOG_LEVEL\t=\tTRIAL_RUN\nMESH_RANGE\t=\trange.txt\n"))
            {
                csHome.Write("conf/range.txt", "1.0 = 128\n5.0 = 255\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 1, 1, 1);
                csMesh.SetLocation(139.0, 140.0, 35.0, 36.0);
                foreach (double dTime in new[] { 0.0, 60.0 })
                {
                    HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
                    csRec.SetTime(new HySTime(dTime));
                    csRec.GetMeshData()[0, 0].m_dData = new[] { 2.0 };
                    csMesh.AddData(csRec);
                }
                HySStockData csData = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P1"));
                HySDataHashTable csKeys = new HySDataHashTable();
                csKeys.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString("Mesh"));
                csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID("M1"));
                csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, HySDataKindDefine.D2_GIS_MESH_SERIAL);
                csData.SetKeyInfo(csKeys);
                csData.SetDataKind(HySDataKindDefine.WATER_LEVEL);
                csData.SetData(csMesh);
                Assert.True(new HySCalResultDataDBA().RegisterNew(csData));

                Controller csCtl = new Controller();
                HySCommonDispBusiProcedure csBP = new HySCommonDispBusiProcedure();
                csBP.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csBP.SetController(csCtl);
                Graphs(csBP, csCtl, HySDefine.DISP_FORM_GIS2D_MESH, "Calc_Result_Data,Mesh,,,,,,,,,,,,50,HySGeoDim2MeshSerialData,,,0");
                HySEventObject csKml = Request(new HySID(HySDefine.DISP_FORM_GIS2D_MESH.GetString()), HySDispDefine.NOTICE_KML_OUTPUT_REQUEST);
                csKml.SetSubData(new HySString(csHome.Path_("mesh.kml")));
                csCtl.Events.Clear();
                Assert.True(csBP.EventCallback(csKml));
                Assert.Contains(HySDispDefine.NOTICE_KML_OUTPUT_COMPLET, csCtl.Events.ConvertAll(e => e.GetSubEventNo()));
                Assert.True(System.IO.File.Exists(csHome.Path_("mesh_19700101 00-00-00.kml")));
                Assert.Contains("<color>FF0000FF</color>", System.IO.File.ReadAllText(csHome.Path_("mesh_19700101 00-01-00.kml")));
            }
        }
    }
}
