/*
 * Tests the file-based project database's search over the metadata of one registered project. It
 * also offers a reflection helper that other tests use to reach a viewer job's model control
 * screens. The search test registers project P1, named "river" in group G, then counts matches
 * through a lambda that builds a one-entry, metadata-only query on each call. Counts are checked
 * for a part of the name, an empty manager field, registration-day ranges bounded by today and
 * yesterday, and the period type. The "home" collection keeps it from running in parallel with the
 * other tests in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager;
using MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The project data base's search rules (the editor's project jobs are in EditorTests), and
    /// the job's model control screens for other tests.
    /// </summary>
    [Collection("home")]
    public class McDotNetProjectJobTests
    {
        /// <summary>The job's model control screens.</summary>
        internal static McDotNetModelCtlScreen[] Models(McDotNetViewerJob csJob)
        {
            // GetScreenList is non-public and declared on HySDotNetViewerJob, so it is fetched
            // from that base type by reflection and invoked on the given job with no arguments.
            // Its result is used only as a non-generic IEnumerable.
            System.Collections.IEnumerable csList = (System.Collections.IEnumerable)typeof(HySDotNetViewerJob)
                .GetMethod("GetScreenList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csJob, null);
            // OfType skips any screen that is not a model control screen, so a job with none
            // yields an empty array rather than failing.
            return csList.OfType<McDotNetModelCtlScreen>().ToArray();
        }

        /// <summary>
        /// The project data base's search rules: text by part, registration day on/before/after
        /// (a day's end taken in), period type from the project's start and end times.
        /// </summary>
        [Fact]
        public void ProjectDataBaseSearchRules()
        {
            using (TestHome csHome = new TestHome())
            {
                // The environment is read from MiteTro.cfg in the test home before any project
                // data is made, and no log is started.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McProjectInfData csInf = new McProjectInfData(new HySID("P1"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("G"));
                csInf.SetProjectName(new HySString("river"));
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                // The stock is keyed by the project's own ID, so the stored record and csInf share
                // the ID P1.
                HySStockData csStock = new HySStockData(McDefine.SIMULATOR_KIND, csInf.GetProjectID());
                csStock.SetData(csContainer);
                McFileProjectDataDBA csDBA = new McFileProjectDataDBA();
                // The later check against csToday relies on RegisterNew leaving the registration
                // date at today's 00:00.
                Assert.True(csDBA.RegisterNew(csStock));
                DateTime csNow = DateTime.Now;
                // This is midnight of the current local day. Yesterday is one day of 86400 seconds
                // earlier.
                HySTime csToday = HySCalendar.CreateTime(csNow.Year, csNow.Month, csNow.Day, 0, 0, 0);
                HySTime csYesterday = csToday - new HySTime(86400);
                // Each call builds a fresh query whose single entry takes its type from the value,
                // so an HySTime[] pair becomes a day range. A failed search fails the test rather
                // than counting as zero.
                Func<HySString, object, HySQueryCompareMode, long> csCount = (csField, csValue, eMode) =>
                {
                    HySQueryCtlData csQuery = new HySQueryCtlData();
                    csQuery.SetIsMetaDataOnly(true);
                    csQuery.SetQueryEntryData(new HySQueryEntryData(csField, csValue.GetType(), eMode, csValue));
                    HySStockDataList csFound;
                    Assert.True(csDBA.SearchList(csQuery, out csFound));
                    return csFound.GetCount();
                };
                Assert.Equal(1, csCount(McProjectQueryFieldNames.PROJECT_NAME, new HySString("ive"), HySQueryCompareMode.PARTMATCH));
                Assert.Equal(0, csCount(McProjectQueryFieldNames.MANAGER_NAME, new HySString("a"), HySQueryCompareMode.PARTMATCH));
                // A [today, today] range still finds a project registered during today, because
                // the end day is taken to its end.
                Assert.Equal(1, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new[] { csToday, csToday }, HySQueryCompareMode.EQUALS));
                // A null lower bound leaves the range open at the start, so "on or before
                // yesterday" finds nothing. The reverse pair, "on or after yesterday", finds the
                // project.
                Assert.Equal(0, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new HySTime[] { null, csYesterday }, HySQueryCompareMode.EQUALS));
                Assert.Equal(1, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new HySTime[] { csYesterday, null }, HySQueryCompareMode.EQUALS));
                Assert.Equal(csToday.GetTime(), csInf.GetRegistDate().GetTime());
                // No start or end time is set on the project, so its period type is NOTHING and a
                // DEVELOP_NOW search finds nothing.
                Assert.Equal(1, csCount(McProjectQueryFieldNames.MODEL_PERIOD_TYPE, McProjectInfData.ModelPeriodType.NOTHING, HySQueryCompareMode.PARTMATCH));
                Assert.Equal(0, csCount(McProjectQueryFieldNames.MODEL_PERIOD_TYPE, McProjectInfData.ModelPeriodType.DEVELOP_NOW, HySQueryCompareMode.PARTMATCH));
            }
        }
    }
}
