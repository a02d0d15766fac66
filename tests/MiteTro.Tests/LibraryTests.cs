/*
 * Tests for the model library tool, the library delete program and the file-based library
 * manager's project database export and import. Each test works inside a TestHome.
 * McLibraryCui.Run packs a built model project into a zip and installs the zip into ModelLibrary,
 * and its return codes are checked for each kind of bad argument or archive. The delete program
 * removes what temp/LibraryDeleteInfo.txt lists. The database test calls ArbJob directly with
 * events built by Request, and reads the manager's answers from the Controller subclass, which
 * records every event the manager puts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ionic.Zip;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager;
using MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Tools.Belvolor;
using MiteTro.BELVOLOR.Tools.BelvolorLibDelete;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSLibraryMng;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so every test in the "home"
    /// collection gets the shared home state to itself.
    /// </summary>
    [Collection("home")]
    public class LibraryTests
    {
        /// <summary>Keeps the events a library manager puts.</summary>
        private class Controller : HySControllerRoot
        {
            /// <summary>
            /// Events are kept in the order PutEvent receives them, so Last() is the newest notice.
            /// </summary>
            public readonly List<HySEventObject> Events = new List<HySEventObject>();
            /// <summary>
            /// Every event is cast to HySEventObject, so any other HySSysEvent implementation would
            /// throw InvalidCastException here; the event is always accepted by returning true.
            /// </summary>
            public bool PutEvent(HySSysEvent csEvent) { Events.Add((HySEventObject)csEvent); return true; }
        }

        /// <summary>A model library project folder Work\BelvolorStandardModel with its built DLL, another DLL and a source.</summary>
        private static string MakeProject(TestHome csHome)
        {
            // The assembly that defines BelvolorStandardModelFactory serves as the project's built
            // output, so the import test can load a real model library.
            string sLibDll = typeof(BelvolorStandardModelFactory).Assembly.Location;
            string sProject = csHome.Path_("Work/BelvolorStandardModel");
            Directory.CreateDirectory(sProject + "/bin/Release");
            File.Copy(sLibDll, sProject + "/bin/Release/" + Path.GetFileName(sLibDll));
            // Other.dll holds only the text "x" and is not a loadable assembly; the export test
            // expects it to be left out of the archive, with only the model DLL under bin/.
            File.WriteAllText(sProject + "/bin/Release/Other.dll", "x");
            csHome.Write("Work/BelvolorStandardModel/src/Model.cs", "class A {}");
            // The obj cache is also absent from the archive entries expected by the export test;
            // only the src file is packed, under Source/BelvolorStandardModel/.
            csHome.Write("Work/BelvolorStandardModel/obj/x.cache", "x");
            return sProject;
        }

        [Fact]
        public void LibraryExport_ThenImport_InstallsTheLibraryWhoseKindsAreOffered()
        {
            using (TestHome csHome = new TestHome())
            {
                // HySEnvInf is initialized with MiteTro.cfg before McLibraryCui runs.
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                string sProject = MakeProject(csHome);
                string sZip = csHome.Path_("BelvolorStandardModel.zip");

                // as the export form builds the command line
                Assert.Equal(0, McLibraryCui.Run(new[] { "-a", HySFileUtility.FormatPath(sProject), HySFileUtility.FormatPath(sZip), "-os" }));
                // Entry names are sorted ordinally so the check does not depend on the order in
                // which the archive stores them; exactly two entries are expected.
                using (ZipFile csZip = ZipFile.Read(sZip))
                {
                    Assert.Equal(new[] { "Source/BelvolorStandardModel/src/Model.cs", "bin/MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll" },
                        csZip.Entries.Select(e => e.FileName).OrderBy(s => s, System.StringComparer.Ordinal).ToArray());
                }

                // a line of ..\temp\LibraryImportInfo
                Assert.Equal(0, McLibraryCui.Run(new[] { "-i", sZip }));
                // Import places the DLL directly in ModelLibrary and the source tree under
                // ModelLibrary/Source.
                string sInstalled = csHome.Path_("ModelLibrary/MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll");
                Assert.True(File.Exists(csHome.Path_("ModelLibrary/Source/BelvolorStandardModel/src/Model.cs")));
                // The installed copy is loaded and its creator type is found by name; the true
                // argument makes GetType throw, not return null, when the type is missing.
                System.Type csCreator = Assembly.LoadFrom(sInstalled).GetType("MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE", true);
                McModelFactory csFactory = (McModelFactory)csCreator.GetMethod("CreateFactory").Invoke(System.Activator.CreateInstance(csCreator), null);
                // CreateFactory takes no arguments, hence the null; the factory must offer at
                // least one calculation model.
                Assert.True(csFactory.GetCalModelInfoList().GetCount() > 0);
            }
        }

        [Fact]
        public void LibraryTool_ErrorCodes()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).Initialize();
                string sProject = MakeProject(csHome);
                string sZip = csHome.Path_("a.zip");
                // Write returns the path of the file it wrote, so its directory Work/Empty/src is
                // a folder with a source file but no built DLL.
                string sEmpty = Path.GetDirectoryName(csHome.Write("Work/Empty/src/a.cs", "x"));

                // Each call breaks one thing: no arguments, no archive path, an unknown option -x,
                // a project folder that does not exist, a relative archive path, a project with no
                // binary, a property project folder that does not exist, and a property project
                // with no binary.
                Assert.Equal((int)McCLibrariyExportErrCode.SYNTAX_COMMAND, McLibraryCui.Run(new string[0]));
                Assert.Equal((int)McCLibrariyExportErrCode.SYNTAX_COMMAND, McLibraryCui.Run(new[] { "-a", sProject }));
                Assert.Equal((int)McCLibrariyExportErrCode.INVALID_OPTION, McLibraryCui.Run(new[] { "-a", sProject, sZip, "-x" }));
                Assert.Equal((int)McCLibrariyExportErrCode.INVALIDPATH_PRJFOLDER, McLibraryCui.Run(new[] { "-a", sProject + "X", sZip }));
                Assert.Equal((int)McCLibrariyExportErrCode.INVALIDPATH_ARCHIVE_FILE, McLibraryCui.Run(new[] { "-a", sProject, "a.zip" }));
                Assert.Equal((int)McCLibrariyExportErrCode.NOT_FOUND_BIN_FILE, McLibraryCui.Run(new[] { "-a", sEmpty, sZip }));
                Assert.Equal((int)McCLibrariyExportErrCode.INVALIDPATH_PRPTYPRJ_FOLDER, McLibraryCui.Run(new[] { "-a", sProject, sZip, "--property-project", sEmpty + "X" }));
                Assert.Equal((int)McCLibrariyExportErrCode.NOT_FOUND_PRPTYPRJ_BIN_FILE, McLibraryCui.Run(new[] { "-a", sProject, sZip, "--property-project", sEmpty }));
                // None of the failed exports left an archive behind.
                Assert.False(File.Exists(sZip));

                // sZip does not exist yet, so the input path is invalid.
                Assert.Equal(McLibraryCui.IMPORT_INVALIDPATH_INPUT_FILE, McLibraryCui.Run(new[] { "-i", sZip }));
                // A text file named .zip cannot be read as an archive.
                Assert.Equal(McLibraryCui.IMPORT_FAILURE_FILE_INPUT, McLibraryCui.Run(new[] { "-i", csHome.Write("bad.zip", "not a zip") }));
                // A valid zip that holds only a ToolIcon entry is rejected as an unsupported
                // archive.
                using (ZipFile csZip = new ZipFile())
                {
                    csZip.AddEntry("ToolIcon/a.ico", "x");
                    csZip.Save(sZip);
                }
                Assert.Equal(McLibraryCui.IMPORT_NON_SUPARCHIVE, McLibraryCui.Run(new[] { "-i", sZip }));
            }
        }

        [Fact]
        public void LibraryDelete_RemovesTheMarkedLibraries_AndTheMarks()
        {
            using (TestHome csHome = new TestHome())
            {
                string sDll = csHome.Write("ModelLibrary/A.dll", "x");
                string sKept = csHome.Write("ModelLibrary/B.dll", "x");
                string sSource = Path.GetDirectoryName(csHome.Write("ModelLibrary/Source/A/a.cs", "x"));
                // The list names one entry per line, relative to ModelLibrary: a DLL and a Source
                // subfolder written with a backslash.
                string sList = csHome.Write("temp/LibraryDeleteInfo.txt", "A.dll\nSource\\A\n");

                // CloseMessageBoxes runs the deletion and returns the texts of the message boxes
                // it closed.
                var csBoxes = TestHome.CloseMessageBoxes(() => new BelvolorLibDeleteProgram().DeleteLibrary());

                Assert.False(File.Exists(sDll));
                Assert.False(Directory.Exists(sSource));
                // B.dll is not listed, so it stays; the list file itself is removed after the
                // successful run.
                Assert.True(File.Exists(sKept));
                Assert.False(File.Exists(sList));
                Assert.Equal(new[] { "The library was deleted." }, csBoxes);

                // The only listed entry, C.dll, does not exist, so the run fails with a message
                // and writes a "not found [" line to the first log file.
                csHome.Write("temp/LibraryDeleteInfo.txt", "C.dll\n");
                csBoxes = TestHome.CloseMessageBoxes(() => new BelvolorLibDeleteProgram().DeleteLibrary());
                Assert.Equal(new[] { "The library could not be deleted." }, csBoxes);
                Assert.Contains("not found [", File.ReadAllText(Directory.GetFiles(csHome.Path_("log"))[0]));
            }
        }

        /// <summary>
        /// The project DB export writes the listed records to a file (ArbJob); Library > Database
        /// import sends the file chosen to the business procedure, whose library manager reads it
        /// and registers its projects as new records.
        /// </summary>
        [Fact]
        public void ProjectDB_ExportThenImport_ThroughArbJob()
        {
            // The Editor collects the events its menu sends in Events, and Deliver passes them on
            // to the business procedure and library manager factories it was given.
            using (TestHome csHome = new TestHome(Editor.SETTINGS))
            using (Editor csEditor = new Editor(csHome, typeof(MiteTro.BELVOLOR.CoreImpl.BusiProc.McBusiProcedureFactory), typeof(McFileLibraryManagerFactory)))
            {
                // A single project record P1 is registered so that the export has a record to
                // write.
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetID(new HySID("P1"));
                csContainer.SetSimKind(McDefine.SIMULATOR_KIND);
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new HySString("river"));
                HySStockData csStock = new HySStockData(McDefine.SIMULATOR_KIND, new HySID("P1"));
                csStock.SetData(csContainer);
                Assert.True(new McFileProjectDataDBA().RegisterNew(csStock));

                HySLibraryMngFactory csFactory = new McFileLibraryManagerFactory();
                HySLibraryMng csMng = csFactory.CreateLibraryManager();
                Controller csCtl = new Controller();
                csMng.SetController(csCtl);
                string sFile = HySFileUtility.FormatPath(csHome.Path_("temp/river.prjdb"));
                // The request carries the target file as data and the IDs to export as sub data.
                HySEventObject csEvent = Request(McDefine.HYM_PRJDATA_EXPORT, new HySString(sFile));
                HySDataLinkedList csIDs = new HySDataLinkedList();
                csIDs.AddLast(csStock.GetID());
                csEvent.SetSubData(csIDs);

                // export: the file, then NOTICE_DB_OK back to the viewer
                Assert.True(csMng.ArbJob(csEvent));
                Assert.True(File.Exists(sFile));
                HySEventObject csNotice = csCtl.Events.Last();
                Assert.Equal(new long[] { HySSysEvent.OBJID_VIEWER, HySSysEvent.NOTICE_DB_OK, McDefine.HYM_PRJDATA_EXPORT },
                    new[] { csNotice.To(), csNotice.GetEventNo(), csNotice.GetSubEventNo() });

                // import from the menu: the request goes to the business procedure, the manager reads the file and
                // hands it back (HYM_PRJDATA_IMPORT_SET_ID), the second call registers it and tells the viewer
                Dialogs.Run(() => csEditor.Menu(McDefine.BELVOLOR_DB_IMPORT), null, sFile);
                HySEventObject csRequest = csEditor.Events.Single();
                Assert.Equal(new long[] { HySSysEvent.OBJID_BUSIPROCEDURE, HySSysEvent.CMND_DB_COMMON, McDefine.HYM_PRJDATA_IMPORT },
                    new[] { csRequest.To(), csRequest.GetEventNo(), csRequest.GetSubEventNo() });
                Assert.Equal(sFile, csRequest.GetData().ToString());
                // Delivering the queued request runs the import; afterwards the DB holds two
                // records, P1 and the record read back from the file as a new one.
                csEditor.Deliver();
                HySStockDataList csAll;
                Assert.True(new McFileProjectDataDBA().SearchList(new HySQueryCtlData(), out csAll));
                Assert.Equal(2, csAll.GetCount());

                // a missing ID, or a file that is not an export, gives NOTICE_DB_NG
                csIDs.AddLast(new HySID("nothing"));
                File.Delete(sFile);
                Assert.False(csMng.ArbJob(csEvent));
                Assert.False(File.Exists(sFile));
                Assert.Equal(HySSysEvent.NOTICE_DB_NG, csCtl.Events.Last().GetEventNo());
                // A file whose content is not an export fails the import.
                Assert.False(csMng.ArbJob(Request(McDefine.HYM_PRJDATA_IMPORT, new HySString(csHome.Write("temp/x.prjdb", "x")))));
                Assert.Equal(HySSysEvent.NOTICE_DB_NG, csCtl.Events.Last().GetEventNo());
            }
        }

        /// <summary>
        /// Builds an event as the viewer sends it: addressed to the business procedure with
        /// CMND_DB_COMMON, from the viewer, for the BELVOLOR simulator kind; callers add sub data
        /// themselves.
        /// </summary>
        private static HySEventObject Request(long lMode, HySDataRoot csData)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySSysEvent.CMND_DB_COMMON, lMode);
            csEvent.SetFrom(HySSysEvent.OBJID_VIEWER);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetData(csData);
            return csEvent;
        }
    }
}
