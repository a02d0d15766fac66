using System;
using System.Drawing;
using System.IO;
using System.Linq;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The expansion model library (009): two-way links in the program, and its pattern rules.</summary>
    [Collection("home")]
    public class ExpansionModelTests
    {
        /// <summary>
        /// A two-way link placed in the program as Program starts it: the ocean sample nutrient and
        /// phytoplankton (027, models on McInterCnnctModel) joined by a 1-D two-way connection,
        /// its patterns (photosynthesis nutrient use) chosen on the two-way transfer data screen,
        /// the nutrient sending its layers to a debug CSV output (026); built and run to the goal:
        /// the phytoplankton's requests reached the nutrient.
        /// </summary>
        [Fact]
        public void TwoWayLinkPlacedAndRun()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Ocean", "link");
                Point pN = new Point(100, 100), pP = new Point(400, 100), pNOut = new Point(100, 300);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.FERTILIZER_KIND.ToString(), pN);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.PHYTOPLANKTONS_KIND.ToString(), pP);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.DEBUG_CSV_OUT_KIND.ToString(), pNOut);
                EditorTests.Release(csRun, csForm);
                EditorTests.Connect(csForm, pN, pP);
                EditorTests.Connect(csForm, pN, pNOut);
                // the phytoplankton receives two two-way flows: photosynthesis CO2 absorption, then nutrient use
                DeveloperSampleTests.Transfer(csRun, csForm, pN, pP, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL, new[] { "Dimensional1", "7" }, 1, 2);
                DeveloperSampleTests.Transfer(csRun, csForm, pN, pNOut, McTranInfoDefine.D1_CELL_SERIAL, new[] { "Dimensional1", "7" });
                DeveloperSampleTests.Settings(csRun, csForm, pNOut, DeveloperSampleTests.Rows(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "nutrient.csv"));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => DeveloperSampleTests.Status(csRun) == "link:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => DeveloperSampleTests.Status(csRun) == "link:Calculation complete");

                // the nutrient's N of each layer, after each 4-hour step: it gives what is asked of
                // it (asked 1e-8 of its own in every layer), so it loses only that where there are
                // no phytoplankton (layers 3 to 6) and more where their requests came up the link
                double[][] dN = File.ReadAllLines(csRun.Home.Path_("Data/Ocean/nutrient.csv")).Skip(4).Take(2)
                    .Select(l => l.Split(',').Skip(1).Take(7).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToArray();
                for (int i = 3; i < 7; i++)
                {
                    Assert.Equal(1e-8, dN[0][i] - dN[1][i], 12);
                }
                Assert.True(dN[0][1] - dN[1][1] > 1e-7, "requests of the phytoplankton reached the nutrient");
            }
        }

        [Fact]
        public void CheckMutualElmTran_TellsTheTwoWayPatternAndItsDirections()
        {
            McMutualTranInfoPattern csPattern = McExpansionModelFactory.CreateMutualTranInfo(
                "heat", new HySID("HEAT"), McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL, "heat down", "heat up");

            Assert.Equal(-1, McExpansionModelFactory.CheckMutualElmTran(csPattern));
            Assert.Equal(1, McExpansionModelFactory.CheckMutualElmTran(csPattern.GetDwnPattern()));
            Assert.Equal(2, McExpansionModelFactory.CheckMutualElmTran(csPattern.GetUpPattern()));
            Assert.Equal("F)_HEAT", csPattern.GetDwnPattern().GetPatternID().ToString());
            Assert.Equal(HySDefine.InterpolateType.Non, csPattern.GetUpPattern().GetInterpolateType());
            Assert.Equal(0, McExpansionModelFactory.CheckMutualElmTran(
                new McTranInfoPattern(new HySID("HEAT"), McTranInfoDefine.D1_CELL_SERIAL, "one way")));
            Assert.Equal(-99, McExpansionModelFactory.CheckMutualElmTran(null));
        }

        [Fact]
        public void CreateMutualTranInfo_GivesSubPatternsOnlyToTheOneDimensionalKind()
        {
            McMutualTranInfoPattern csSingle = McExpansionModelFactory.CreateMutualTranInfo(
                "s", new HySID("S"), McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL, "d", "u");

            Assert.NotNull(csSingle);
            Assert.Null(csSingle.GetDwnPattern());
            Assert.Null(McExpansionModelFactory.CreateMutualTranInfo(
                "x", new HySID("X"), McTranInfoDefine.D1_CELL_SERIAL, "d", "u"));
        }
    }
}
