/*
 * Runs the simulator program end to end through xUnit, plus a few direct checks of construction,
 * library loading, convergence counting and mesh sizing. WithProgram builds a temporary home with
 * a model library list and a DI config, starts the system controller and gives each test the test
 * viewer and a wait function. The program tests build a small network with Project, AddModel and
 * Connect, then send create, construct and start commands through the viewer, and wait for each
 * notice before sending the next command. Results are read from the test sink's static table
 * through Received, from the result database, or from the data container. TestSimulatorFactory
 * keeps the simulator it made last in a static field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The simulator factory of the program, keeping the simulator it made last (the network a run built is reached through it).</summary>
    public class TestSimulatorFactory : McSimulatorFactory
    {
        /// <summary>
        /// A static field shared by every test in the process; each CreateSimulator call overwrites
        /// it, so only the simulator made last is reachable.
        /// </summary>
        public static McSimulator Last;
        /// <summary>
        /// The base result is cast to McSimulator, so a base factory returning any other simulator
        /// type throws InvalidCastException here instead of returning.
        /// </summary>
        public override MiteTro.HYSSOP.Interface.HSSimulator.HySSimulator CreateSimulator() { Last = (McSimulator)base.CreateSimulator(); return Last; }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another, which keeps static state such as
    /// the Last fields and the sink's received table from mixing between tests.
    /// </summary>
    [Collection("home")]
    public class SimulatorTests
    {
        /// <summary>
        /// Library ID for every test model and transfer property below; the Sink and Source kinds
        /// are looked up under it, as the library loading test checks.
        /// </summary>
        private static readonly HySID LIB = new HySID("Test.ModelLibrary");

        /// <summary>A home whose library list names the given model libraries (those built copied to home\ModelLibrary).</summary>
        private static TestHome LibraryHome(string sList = "# test library\nTestModelLibrary.dll\n")
        {
            // The config is tab-separated key = value lines: it names di.xml as the DI config and
            // makes the loader read the list file libs.txt from the ModelLibrary folder of the
            // home.
            TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n");
            // The folder has to exist before the copies below, since File.Copy does not create
            // folders.
            Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
            // The list is split on '\n' only, and only lines ending exactly in ".dll" are copied,
            // so the "# test library" comment line is skipped and a line left with a trailing '\r'
            // would be skipped too.
            foreach (string sName in sList.Split('\n').Where(s => s.EndsWith(".dll")))
            {
                // Libraries are looked for next to the test assembly.
                string sDll = Path.Combine(Path.GetDirectoryName(typeof(SimulatorTests).Assembly.Location), sName);
                // A listed library that is not found is not copied and raises no error here, so
                // the list can name a missing library, as NoSuchLibrary.dll in the loading test
                // does.
                if (File.Exists(sDll))
                {
                    // File.Copy without the overwrite flag throws if the target exists, so a
                    // library named twice in the list fails here.
                    File.Copy(sDll, csHome.Path_("ModelLibrary/" + sName));
                }
            }
            // The whole list is written unchanged, comment lines and missing names included, so
            // the loader sees every entry.
            csHome.Write("conf/libs.txt", sList);
            return csHome;
        }

        /// <summary>
        /// With dFactor 0, neither FACTOR nor SLEEP_MS is set, so dSleepMs is ignored and a factor
        /// of 0 cannot be passed; Sinks are made this way.
        /// </summary>
        private static McStructElement AddModel(McStructGroupElement csGroup, string sName, string sKind, double dFactor = 0, double dSleepMs = 0)
        {
            McStructElement csElm = csGroup.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            csElm.SetElementName(new HySString(sName));
            McCellModelPropertyInfo csProp = new McCellModelPropertyInfo(LIB, new HySObjectKind(sKind));
            if (dFactor != 0)
            {
                csProp.SetInfo("FACTOR", dFactor);
                csProp.SetInfo("SLEEP_MS", dSleepMs);
            }
            // The model info is keyed by the element's own ID, cast from HySIdentifier to HySID.
            csElm.SetModelInfo(new McModelInfo((HySID)csElm.GetID(), csProp, null));
            return csElm;
        }

        /// <summary>
        /// Note the parameter order: csToPort comes before csFromPort, the reverse of
        /// AddInternalConnection. Null ports join the elements themselves, and a relay port ID
        /// joins a group at that port.
        /// </summary>
        private static McStructConnection Connect(McStructGroupElement csGroup, McStructElement csFrom, McStructElement csTo, HySIdentifier csToPort = null, HySIdentifier csFromPort = null)
        {
            McStructConnection csCon = csGroup.AddInternalConnection(new HySID(""), csFrom.GetID(), csFromPort, csTo.GetID(), csToPort);
            // One pattern with ID "V" and transfer kind single cell serial, with a data
            // characteristic built with 1 and the name "value".
            McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("V"), McTranInfoDefine.SINGLE_CELL_SERIAL, "value");
            csPattern.SetCellDataCharacteristic(csPattern.CreateCellDataCharacteristic(1));
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.SINGLE_CELL_SERIAL);
            csProp.SetMaxRecordDataNum(10);
            // The same pattern is set for sending and receiving, so both ends of the connection
            // use one cell layout.
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            csCon.SetTranInfoPropertyInfo(csProp, null);
            return csCon;
        }

        /// <summary>Project P: Source (value = time x dFactor) to Sink, 0 s to dGoal s, 60 s step.</summary>
        private static HySSimulationDataContainer Project(string sID, double dGoal, double dFactor, double dSleepMs, out McStructElement csSink)
        {
            // Builds a two-element network, Source then Sink joined by one Connect. Only Source
            // gets the factor and sleep; start time is 0 and goal time is dGoal.
            McStructInfo csStruct = new McStructInfo();
            McStructElement csSource = AddModel(csStruct, "source", "Source", dFactor, dSleepMs);
            csSink = AddModel(csStruct, "sink", "Sink");
            Connect(csStruct, csSource, csSink);
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetID(new HySID(sID));
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
            csContainer.SetStartTime(new HySTime(0));
            csContainer.SetGoalTime(new HySTime(dGoal));
            return csContainer;
        }

        /// <summary>
        /// The library is found among the loaded assemblies by name and its sink table is read by
        /// reflection. First throws if the program has not loaded TestModelLibrary yet, so this is
        /// called only after a run.
        /// </summary>
        private static List<double[]> Received(McStructElement csSink)
        {
            Assembly csLib = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "TestModelLibrary");
            object csTable = csLib.GetType("MiteTro.Stubs.TestModelLibrary.McTestSink").GetField("Received").GetValue(null);
            // The copy is taken under a lock on the table object itself, and the copy is returned,
            // so callers can enumerate it without holding the lock. Each entry reads as v[0] time
            // and v[1] value.
            lock (csTable)
            {
                // The table is keyed by the element ID string; a sink that never received anything
                // has no key, and the indexer then throws KeyNotFoundException.
                return new List<double[]>(((Dictionary<string, List<double[]>>)csTable)[csSink.GetID().ToString()]);
            }
        }

        /// <summary>Runs csTest with the controller made from a DI config of a test viewer, the figure unity factory, the business procedure and the simulator.</summary>
        internal static void WithProgram(Action<TestViewer, Func<long, HySEventObject>> csTest, string sLibraryList = "TestModelLibrary.dll\n")
        {
            // The home and everything written into it last only for this using block, so the test
            // action and Run both happen inside it.
            using (TestHome csHome = LibraryHome(sLibraryList))
            {
                // Component comes from the static TestProgram import; the DI config wires the test
                // viewer, figure unity, business procedure and the simulator factory that keeps
                // its last simulator.
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(TestViewerFactory)) + Component(typeof(McFigureUnityFactory))
                    + Component(typeof(McBusiProcedureFactory)) + Component(typeof(TestSimulatorFactory)) + "</components>");
                // Initialize must succeed before WakeUp; TestViewerFactory.Last is read only after
                // both, so it holds the viewer of this program.
                HySSystemController csCtl = new HySSystemController();
                Assert.True(csCtl.Initialize());
                csCtl.WakeUp();
                TestViewer csViewer = TestViewerFactory.Last;
                // iSeen is captured by the wait function and kept between calls, so each wait
                // resumes after the last event it looked at. Events passed over while waiting for
                // one number are not found by a later wait.
                int iSeen = 0;
                // waits for the next event lEventNo the viewer gets (skipping others), fails after 10 s
                Func<long, HySEventObject> csWaitFor = lEventNo =>
                {
                    // 500 rounds of a 20 ms sleep give about 10 s, plus the time EventWatch takes
                    // in each round.
                    for (int i = 0; i < 500; i++)
                    {
                        // The viewer is polled each round, and events it has received since the
                        // last look are checked in order.
                        csViewer.EventWatch();
                        while (iSeen < csViewer.Received.Count)
                        {
                            HySEventObject csEvent = (HySEventObject)csViewer.Received[iSeen++];
                            if (csEvent.GetEventNo() == lEventNo)
                            {
                                return csEvent;
                            }
                        }
                        Thread.Sleep(20);
                    }
                    // The message lists every event received so far as hex event number / sub
                    // event number, to show what arrived instead.
                    throw new Xunit.Sdk.XunitException("no event " + lEventNo.ToString("x") + ", got " + string.Join(",", csViewer.Received.Select(e => e.GetEventNo().ToString("x") + "/" + ((HySEventObject)e).GetSubEventNo())));
                };
                // The test runs before Run; if an assertion throws, Run is never called and the
                // home is disposed by the using block.
                csTest(csViewer, csWaitFor);
                csCtl.Run();
            }
        }

        /// <summary>
        /// Commands go to the business procedure for the simulator kind, with the project ID as
        /// supplementary ID and optional data (null by default); PutEvent returning false fails the
        /// test at once.
        /// </summary>
        internal static void Send(TestViewer csViewer, long lEventNo, long lSubEventNo, string sPrjID, HySDataRoot csData = null)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetSuppID(new HySID(sPrjID));
            csEvent.SetData(csData);
            Assert.True(csViewer.PutEvent(csEvent));
        }

        /// <summary>
        /// Project P4 with source factor 1 and source2 factor 3, so sink2's values are three times
        /// sink1's: 60 x 3 = 180 and 120 x 3 = 360.
        /// </summary>
        [Fact]
        public void Program_HandsDataIntoAndOutOfAGroupThroughItsRelayPorts()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P4", 180, 1, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McStructElement csSource = csStruct.GetElementByUserName(new HySString("source"));
                // The default sink is removed so the group can take its place; csSink refers to
                // the removed element and is not used again.
                csStruct.RemoveElement(csSink.GetID());
                // source -> [relay in -> sink1 | source2 (x3) -> relay out] -> sink2
                McStructGroupElement csGroup = (McStructGroupElement)csStruct.AddElement(McDefine.SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE, new HySObjectKind());
                McStructPort csIn = csGroup.AddRelayPort(McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN, null);
                McStructPort csOut = csGroup.AddRelayPort(McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT, null);
                McStructElement csSink1 = AddModel(csGroup, "sink1", "Sink");
                McStructElement csSource2 = AddModel(csGroup, "source2", "Source", 3);
                // The IN connection runs from the relay in port to sink1; a null result would mean
                // the group refused the connection.
                Assert.NotNull(csGroup.AddExternalINConnection(new HySID(""), csIn.GetID(), csSink1.GetID(), null));
                // The OUT connection runs from source2 to the relay out port, so sink2 outside the
                // group gets source2's data, not the source's.
                Assert.NotNull(csGroup.AddExternalOUTConnection(new HySID(""), csSource2.GetID(), null, csOut.GetID()));
                McStructElement csSink2 = AddModel(csStruct, "sink2", "Sink");
                // csToPort is the relay in port: the outer connection ends at the group's in port.
                // The next line passes the relay out port as csFromPort instead.
                Connect(csStruct, csSource, csGroup, csIn.GetID());
                Connect(csStruct, csGroup, csSink2, null, csOut.GetID());

                // Commands are sent in order: create with the container, construct, wait for the
                // OK, start, then wait for completion before reading the sinks.
                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P4", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P4");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P4");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));
                Assert.Equal(new[] { 60.0, 60.0, 120.0 }, Received(csSink1).Select(v => v[1]));
                Assert.Equal(new[] { 180.0, 180.0, 360.0 }, Received(csSink2).Select(v => v[1]));
            });
        }

        /// <summary>
        /// Project P6: grouping the sink alone cuts the source to sink connection at a relay port,
        /// and Disband joins it back into the original connection object.
        /// </summary>
        [Fact]
        public void Structure_MakeGroupCutsCrossingConnectionsAtRelayPorts_AndDisbandJoinsThem()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P6", 180, 1, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                // The connection is taken before grouping, so the same object can be checked after
                // Disband.
                McStructConnection csCon = csStruct.GetConnection(0);
                HySDataLinkedList csList = new HySDataLinkedList();
                csList.AddLast(csSink);
                McStructGroupElement csGroup = csStruct.MakeGroup(new HySID(""), csList, McDefine.SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE, new HySObjectKind());
                // The group holds one element, one connection and one port: the sink, the piece
                // from the new relay port to the sink, and that port.
                Assert.Equal(new[] { 1L, 1L, 1L }, new[] { csGroup.GetElmCount(), csGroup.GetConnectionCount(), csGroup.GetPortCount() });

                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P6", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P6");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P6");
                // The completion notice is waited for but not asserted here, unlike the other
                // program tests.
                csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION);
                // The values match P4's sink1, which also got factor-1 data through a group's
                // relay in port.
                Assert.Equal(new[] { 60.0, 60.0, 120.0 }, Received(csSink).Select(v => v[1]));

                Assert.True(csStruct.Disband(csGroup.GetID()));
                HySIdentifier csFrom = null, csTo = null;
                // GetConnectionElement fills both IDs through ref, so they start as null.
                csCon.GetConnectionElement(ref csFrom, ref csTo);
                // After Disband there are two elements and one connection again, with the original
                // connection object at index 0 ending at the sink and the sink keeping one port.
                Assert.Equal(new[] { 2L, 1L }, new[] { csStruct.GetElmCount(), csStruct.GetConnectionCount() });
                Assert.Same(csCon, csStruct.GetConnection(0));
                Assert.Equal(csSink.GetID(), csTo);
                Assert.Equal(1, csSink.GetPortCount());
            });
        }

        /// <summary>
        /// Project P5: a plain save without a path fails, saving as new to a path succeeds, and
        /// restoring from that path brings back the project with its structure.
        /// </summary>
        [Fact]
        public void Program_SavesAProjectAndRestoresIt()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                McStructElement csSink;
                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P5", Project("P5", 180, 1, 0, out csSink));
                Send(csViewer, HySEventObject.CMND_SIMULATOR_SAVE, McDefine.BELVOLOR_FILE_SAVE, "P5");
                // Assert.Same compares references, so the NG notice must carry the very
                // ERR_SAVE_NO_FILE_PATH object.
                Assert.Same(McDefine.ERR_SAVE_NO_FILE_PATH, csWaitFor(HySEventObject.NOTICE_SIMULATION_NG).GetData());
                // The path is built under the home's temp folder with backslash separators.
                HySString csPath = new HySString(HySEnvInf.GetHomeDirectory().ToString() + "\\temp\\P5.cmprj");
                Send(csViewer, HySEventObject.CMND_SIMULATOR_SAVE, McDefine.BELVOLOR_FILE_SAVE_NEW, "P5", csPath);
                Assert.Equal(McDefine.BELVOLOR_FILE_SAVE_NEW, csWaitFor(HySEventObject.NOTICE_END_SIMULATOR_SAVE).GetSubEventNo());

                // The restore command has no supplementary ID, unlike Send; the project ID comes
                // from the file, and the test checks it is P5.
                HySEventObject csRestore = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SIMULATOR_RESTORE, McDefine.BELVOLOR_FILE_OPEN);
                csRestore.SetToSimKind(McDefine.SIMULATOR_KIND);
                csRestore.SetData(csPath);
                csViewer.PutEvent(csRestore);
                HySEventObject csRestored = csWaitFor(HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS);
                HySSimulationDataContainer csContainer = (HySSimulationDataContainer)csRestored.GetData();
                Assert.Equal(new HySID("P5"), csContainer.GetID());
                Assert.NotNull(((McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO)).GetElementByUserName(new HySString("sink")));
                // Construction succeeding on the restored project shows the saved structure is
                // complete enough to build.
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P5");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
            });
        }

        /// <summary>
        /// Project P7 with source factor 2, goal 300, and a data merge and result database output
        /// made by the system model factory instead of the test library.
        /// </summary>
        [Fact]
        public void Program_RunsSystemModels_TheResultDBOutputRegistersWhatTheDataMergeSends()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                // source (x 2) -> data merge -> result DB output, the system models made by the system model factory
                HySID csSys = McModelLibraryDefine.SYSTEM_MODEL_FACTORY;
                // The system model factory makes both property objects and the merge to output
                // connection property.
                McSystemModelFactory csFactory = new McSystemModelFactory();
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P7", 300, 2, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McStructElement csSource = csStruct.GetElementByUserName(new HySString("source"));
                csStruct.RemoveElement(csSink.GetID());
                McStructElement csMerge = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                McDataMergePropertyInfo csMergeProp = (McDataMergePropertyInfo)csFactory.CreateModelPropertyInfo(csSys, McModelLibraryDefine.HYM_MODEL_DATA_MERGE);
                // The merge's output is one cell of kind "value"; the merge connection is set to
                // take index 0 of the source.
                HySDataCharacteristicInCell csOutChara = new HySDataCharacteristicInCell(1);
                csOutChara.SetDataKind(0, "value", HySDataKindDefine.ANY_VALUE, "-");
                csMergeProp.SetOutputCellCharacteristic(csOutChara);
                csMergeProp.GetMergeConnection().SetIdx(0, 0, (HySID)csSource.GetID(), 0);
                csMerge.SetModelInfo(new McModelInfo((HySID)csMerge.GetID(), csMergeProp, null));
                McStructElement csOut = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                csOut.SetElementName(new HySString("result out"));
                McModelPropertyInfo csOutProp = (McModelPropertyInfo)csFactory.CreateModelPropertyInfo(csSys, McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT);
                // Thin-out 1 and store size 2 are set as long values; the comment above the query
                // traces what they keep.
                csOutProp.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY, 1L);
                csOutProp.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY, 2L);
                csOut.SetModelInfo(new McModelInfo((HySID)csOut.GetID(), csOutProp, null));
                Connect(csStruct, csSource, csMerge);
                // This connection is not made by Connect: its property comes from the system
                // factory and uses the merge's single cell serial send pattern.
                McStructConnection csCon = csStruct.AddInternalConnection(new HySID(""), csMerge.GetID(), null, csOut.GetID(), null);
                McCellArrayTranInfoPropertyInfo csConProp = (McCellArrayTranInfoPropertyInfo)csFactory.CreateTranInfoPropertyInfo(csSys, McTranInfoDefine.SINGLE_CELL_SERIAL);
                csConProp.SetSendTranInfoPattern(csMergeProp.GetSendPattern(McDataMergePropertyInfo.OUT_PTN_SINGLE_CELL_SERIAL));
                csCon.SetTranInfoPropertyInfo(csConProp, null);
                // The project name set here is what the result database keeps under PROJECT_NAME,
                // checked for each stored record below.
                McProjectInfData csPrjInfo = new McProjectInfData(new HySID("P7"), McDefine.SIMULATOR_KIND);
                csPrjInfo.SetProjectName(new HySString("merge run"));
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csPrjInfo);

                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P7", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P7");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P7");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));

                // steps 60..300 s; every other record kept (thin-out 1), registered two at a time, the rest at the end
                HySQueryCtlData csQuery = new HySQueryCtlData();
                // Results are searched by the output element's ID, so only what this output
                // registered is returned.
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID, typeof(HySID), HySQueryCompareMode.EQUALS, csOut.GetID()));
                HySStockDataList csList;
                Assert.True(new HySCalResultDataDBA().SearchList(csQuery, out csList));
                List<double[]> csValues = new List<double[]>();
                // Each stored record holds a time series; each entry is flattened into a (last
                // time, first cell's first value) pair.
                for (long i = 0; i < csList.GetCount(); i++)
                {
                    HySStockData csStock = (HySStockData)csList.GetData(i);
                    long lKeys = 0;
                    Assert.Equal("merge run", csStock.GetKeyInfo(ref lKeys).GetObject(HySCalResultDataQueryFieldNames.PROJECT_NAME).ToString());
                    HySTimeSeriesD1CellArrayData csSeries = (HySTimeSeriesD1CellArrayData)csStock.GetData();
                    for (long j = 0; j < csSeries.GetCount(); j++)
                    {
                        HySD1CellArrayData csRecord = (HySD1CellArrayData)csSeries.GetData(j);
                        csValues.Add(new[] { csRecord.GetLastTime().GetTime(), csRecord.GetCellData()[0].m_dData[0] });
                    }
                }
                // Two stored records: steps 60, 180 and 300 are kept; 60 and 180 are registered
                // together, and 300 is registered alone at the end.
                Assert.Equal(2, csList.GetCount());
                // the source sends time x 2, the merge hands it on
                Assert.Equal(new[] { 60.0, 180.0, 300.0 }, csValues.OrderBy(v => v[0]).Select(v => v[0]));
                // Both checks sort by time first, so the order of stored records and entries does
                // not matter; the values are twice the times.
                Assert.Equal(new[] { 120.0, 360.0, 600.0 }, csValues.OrderBy(v => v[0]).Select(v => v[1]));
            });
        }

        [Fact]
        public void Program_ConvergenceGroupRepeatsEachStepUntilItsInternalValuesRepeat()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                // source -> [convergence group: sink1, source2 (x 3) -> sink2]
                McStructElement csSink;
                // Project P8 with goal 120; the default sink is removed, and the group gets a
                // convergence control property from the system model factory.
                HySSimulationDataContainer csContainer = Project("P8", 120, 1, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                csStruct.RemoveElement(csSink.GetID());
                McStructGroupElement csGroup = (McStructGroupElement)csStruct.AddElement(McDefine.SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE, new HySObjectKind());
                MiteTro.BELVOLOR.Interface.Data.McPropertyInfoRoot csGroupProp = new McSystemModelFactory().CreateModelPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24);
                // Setting this model info on the group is what makes it repeat each step; source2
                // (factor 3) and sink2 are connected inside it.
                csGroup.SetModelInfo(new McModelInfo((HySID)csGroup.GetID(), csGroupProp, null));
                McStructElement csSource2 = AddModel(csGroup, "source2", "Source", 3);
                McStructElement csSink2 = AddModel(csGroup, "sink2", "Sink");
                Connect(csGroup, csSource2, csSink2);

                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P8", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P8");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P8");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));
                // each step runs twice: the second round sends what the first did (180 at 60 s, 360 at 120 s),
                // so the step has converged; in the second round the sink reads what the first round sent
                Assert.Equal(new[] { 0.0, 0.0, 60.0, 60.0 }, Received(csSink2).Select(v => v[0]));
                // Times 0, 0, 60, 60 give two rounds for each of the two steps, four records in
                // all.
                Assert.Equal(new[] { 0.0, 180.0, 180.0, 180.0 }, Received(csSink2).Select(v => v[1]));
            });
        }

        [Fact]
        public void Program_GraphMonitorKeepsTheReceivedValuesForTheMonitorUnderItsElementID()
        {
            WithProgram((csViewer, csWaitFor) =>
            {
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P9", 180, 2, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McStructElement csSource = csStruct.GetElementByUserName(new HySString("source"));
                csStruct.RemoveElement(csSink.GetID());
                McStructElement csGraph = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                McCellModelPropertyInfo csProp = (McCellModelPropertyInfo)new McSystemModelFactory().CreateModelPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.MODEL_SCREEN_OUT_LINES);
                csProp.SetInfo(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, 2L);
                csGraph.SetModelInfo(new McModelInfo((HySID)csGraph.GetID(), csProp, null));
                Connect(csStruct, csSource, csGraph);

                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P9", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P9");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P9");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));
                HySDataLinkedList csList = (HySDataLinkedList)csContainer.GetData(new HySString(csGraph.GetID().ToString()));
                HySTimeSeriesD1CellArrayData csSeries = (HySTimeSeriesD1CellArrayData)csList.GetFirstData();
                Assert.Equal(new[] { 0.0, 60.0, 120.0 }, Enumerable.Range(0, (int)csSeries.GetCount()).Select(i => csSeries.GetData(i).GetLastTime().GetTime()));
                Assert.Equal(new[] { 120.0, 120.0, 240.0 }, Enumerable.Range(0, (int)csSeries.GetCount()).Select(i => ((HySD1CellArrayData)csSeries.GetData(i)).GetCellData()[0].m_dData[0]));
            });
        }

        [Fact]
        public void ConvergenceRule_ARoundConvergesWhenNoValueMovedMoreThanTheError()
        {
            // Convergence error 0.5: a round converges only when no value moved more than 0.5 from
            // the previous round.
            McCnvrgncIterationInfoBase csInfo = new McCnvrgncIterationInfoBase();
            csInfo.SetConvergenceError(0.5);
            csInfo.StartStep();
            // The first round of a step has no previous values (null), so it does not converge
            // even with values present.
            Assert.False(csInfo.CountIteration(null, new[] { 1.0, 2.0 }));
            // 2.0 to 2.6 moves 0.6, more than 0.5, so the round does not converge.
            Assert.False(csInfo.CountIteration(new[] { 1.0, 2.0 }, new[] { 1.4, 2.6 }));
            // 1.4 to 1.0 moves 0.4 and 2.6 to 2.5 moves 0.1, both within 0.5, so it converges;
            // three rounds have been counted.
            Assert.True(csInfo.CountIteration(new[] { 1.4, 2.6 }, new[] { 1.0, 2.5 }));
            Assert.Equal(3, csInfo.GetIterationCount());
            csInfo.StartStep();
            // After StartStep, a first round with null previous values and an empty array
            // converges at once, unlike the null case with values above.
            Assert.True(csInfo.CountIteration(null, new double[0]));
        }

        /// <summary>A project simulation with the factory set of the listed libraries.</summary>
        private static McProjectSimulation Simulation(HySSimulationDataContainer csContainer)
        {
            // The factory set is built from the libraries listed in the current home, so the
            // environment must be initialized from that home first.
            return new McProjectSimulation(csContainer.GetID(), csContainer, new McInitFactoryBase().CreateModelFactorySet(), null);
        }

        [Fact]
        public void Construction_RecordsStructureErrors()
        {
            // Runs without the program: the environment is initialized from the library home, and
            // the project simulation is built directly.
            using (LibraryHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P3", 300, 1, 0, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McStructElement csSource = csStruct.GetElementByUserName(new HySString("source"));
                // An element of a kind the library does not have, to make construction record it.
                McStructElement csOther = AddModel(csStruct, "other", "NoSuchKind");
                // A connection with no transfer property, unlike the ones Connect makes, also
                // recorded as an error.
                McStructConnection csBare = csStruct.AddInternalConnection(new HySID("bare"), csSource.GetID(), null, csSink.GetID(), null);

                McProjectSimulation csSim = Simulation(csContainer);
                Assert.False(csSim.Construct());
                // The check data is read from the container after Construct and read again after
                // the second Construct without being fetched anew.
                McStructCheckData csCheck = (McStructCheckData)csContainer.GetData(McDefine.HYM_DATA_CHECK_INFO);
                // Both faulty items are recorded, element first, then the connection with ID
                // "bare".
                Assert.Equal(new[] { csOther.GetID().ToString(), "bare" },
                    Enumerable.Range(0, (int)csCheck.GetCheckDataCount()).Select(i => csCheck.GetCheckData(i).m_csID.ToString()));

                // a loop (sink back to source) is a structure error of the network
                csStruct.RemoveElement(csOther.GetID());
                // With both faulty items removed, the added sink to source connection makes a
                // loop; its one error is recorded under the structure's own ID.
                csStruct.DeleteConnection(csBare.GetID());
                Connect(csStruct, csSink, csSource);
                Assert.False(csSim.Construct());
                Assert.Equal(1, csCheck.GetCheckDataCount(McDefine.MessageLevel.Error));
                Assert.Equal(csStruct.GetID().ToString(), csCheck.GetCheckData(0).m_csID.ToString());
                // Initialize also returns false after the failed construction.
                Assert.False(csSim.Initialize());
            }
        }

        [Fact]
        public void LibraryLoading_AddsTheListedLibrariesFactories_AndSkipsWhatCannotBeLoaded()
        {
            // One listed library exists and one does not; only the existing one is copied into the
            // home.
            using (LibraryHome("TestModelLibrary.dll\nNoSuchLibrary.dll\n"))
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McInitFactoryBase csInit = new McInitFactoryBase();
                McModelFactorySet csSet = new McModelFactorySet();
                // LoadLibraries returns 1: the missing library is skipped, and loading goes on.
                Assert.Equal(1, csInit.LoadLibraries(csSet));
                // The loaded factory makes a Sink under LIB; an unknown kind gives null, not an
                // exception.
                Assert.NotNull(csSet.CreateCalModel(LIB, new HySObjectKind("Sink"), new HySID("x")));
                Assert.Null(csSet.CreateCalModel(LIB, new HySObjectKind("NoSuchKind"), new HySID("x")));
                // An assembly that loads but holds no model factory, here the one defining HySID,
                // gives null.
                Assert.Null(csInit.LoadLibrary(typeof(HySID).Assembly.Location));
            }
        }

        [Fact]
        public void GeoMeshTranInfo_ResetKeepsTheLongitudeByLatitudeMesh()
        {
            // SetDim(3, 2) sets a 3 by 2 mesh; ResetData must keep those lengths in that order for
            // the 2D transfer info.
            McGeoMeshTranInfoPropertyInfo csProp = new McGeoMeshTranInfoPropertyInfo(LIB, McTranInfoDefine.D2_GIS_MESH);
            csProp.SetDim(3, 2);
            McGeoDim2MeshTranInfo csMesh2 = new McGeoDim2MeshTranInfo(csProp);
            csMesh2.ResetData();
            Assert.Equal(new[] { 3, 2 }, new[] { csMesh2.GetMeshData().GetLength(0), csMesh2.GetMeshData().GetLength(1) });
            // The same property set with three sizes gives the 3D transfer info a 3 by 2 by 4
            // mesh.
            csProp.SetDim(3, 2, 4);
            McGeoDim3MeshTranInfo csMesh3 = new McGeoDim3MeshTranInfo(csProp);
            csMesh3.ResetData();
            Assert.Equal(new[] { 3, 2, 4 }, new[] { csMesh3.GetMeshData().GetLength(0), csMesh3.GetMeshData().GetLength(1), csMesh3.GetMeshData().GetLength(2) });
        }

        /// <summary>
        /// The result DB output's thin-out size lowered in a pause (online, Project P10) while it
        /// has skipped more steps than the new size: every step after the change is registered.
        /// </summary>
        [Fact]
        public void Program_ResultDBOutputThinOutLoweredInAPause_KeepsTheStepsAfterIt()
        {
            // Goal 1800 gives the 30 steps named above, and 100 ms sleep per source step slows the
            // run so the pause lands part-way through.
            WithProgram((csViewer, csWaitFor) =>
            {
                HySID csSys = McModelLibraryDefine.SYSTEM_MODEL_FACTORY;
                McSystemModelFactory csFactory = new McSystemModelFactory();
                McStructElement csSink;
                HySSimulationDataContainer csContainer = Project("P10", 1800, 1, 100, out csSink);
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McStructElement csSource = csStruct.GetElementByUserName(new HySString("source"));
                csStruct.RemoveElement(csSink.GetID());
                McStructElement csOut = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                // Builds a fresh output property with the given thin-out and store size 100, keyed
                // by the same element ID; used for the first setup and again for the change during
                // the pause.
                Func<long, McModelInfo> csOutInfo = lThinOut =>
                {
                    McModelPropertyInfo csProp = (McModelPropertyInfo)csFactory.CreateModelPropertyInfo(csSys, McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT);
                    csProp.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY, lThinOut);
                    csProp.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY, 100L);
                    return new McModelInfo((HySID)csOut.GetID(), csProp, null);
                };
                csOut.SetModelInfo(csOutInfo(100));
                Connect(csStruct, csSource, csOut);
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new McProjectInfData(new HySID("P10"), McDefine.SIMULATOR_KIND));

                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "P10", csContainer);
                Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "P10");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P10");
                // paused after the second of 30 steps or later: the first step is kept, the next skipped
                while (csWaitFor(HySEventObject.NOTICE_REPORT_SIMU_PROGRESS).GetSubEventNo() < 6)
                {
                }
                // The empty loop before this line consumes progress notices in order until one has
                // sub event number 6 or more, then the pause is sent.
                Send(csViewer, HySEventObject.CMND_SIMULATION_COMMON, McDefine.BELVOLOR_PROJECT_CALC_PAUSE, "P10");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_PAUSE_SIMULATION));
                HySEventObject csSet = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SIMULATION_COMMON, McDefine.MODEL_PROPERTY_SET);
                csSet.SetToSimKind(McDefine.SIMULATOR_KIND);
                csSet.SetSuppID(new HySID("P10"));
                // The new info has thin-out 0, and the element ID is the sub data, naming the
                // element to change; P7 shows thin-out 1 keeps every other step, and 0 keeps each
                // step.
                csSet.SetData(csOutInfo(0));
                csSet.SetSubData(csOut.GetID());
                Assert.True(csViewer.PutEvent(csSet));
                // The same start command resumes the paused project.
                Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "P10");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));

                HySQueryCtlData csQuery = new HySQueryCtlData();
                csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID, typeof(HySID), HySQueryCompareMode.EQUALS, csOut.GetID()));
                HySStockDataList csList;
                Assert.True(new HySCalResultDataDBA().SearchList(csQuery, out csList));
                List<double> csTimes = new List<double>();
                for (long i = 0; i < csList.GetCount(); i++)
                {
                    HySTimeSeriesD1CellArrayData csSeries = (HySTimeSeriesD1CellArrayData)((HySStockData)csList.GetData(i)).GetData();
                    csTimes.AddRange(Enumerable.Range(0, (int)csSeries.GetCount()).Select(j => csSeries.GetData(j).GetLastTime().GetTime()));
                }
                // Only the last three times are checked, after sorting; how many steps came
                // earlier depends on when the pause landed.
                Assert.Equal(new[] { 1680.0, 1740.0, 1800.0 }, csTimes.OrderBy(t => t).Skip(csTimes.Count - 3));
            });
        }
    }
}
