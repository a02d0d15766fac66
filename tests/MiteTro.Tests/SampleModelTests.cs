/*
 * Builds calculation elements of the developer sample library through its factory, connects an
 * upper and a lower element in a subsystem group, and runs that group step by step. Element fills
 * each element from the factory. Tran joins a send pattern to a receive pattern. Run owns the
 * group, its times and the data pool setup, and can change an element between steps. The kinematic
 * wave tests then recompute the explicit depth and velocity update by hand and compare it with the
 * river's calculation info.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The developer sample library's (024) calculation models made through its factory and run in a subsystem (its CSV and transfer data models: DeveloperSampleTests).</summary>
    public class SampleModelTests
    {
        /// <summary>
        /// Shared by every helper and test, so the models, properties and patterns all come from
        /// the same library and factory.
        /// </summary>
        private static readonly HySID LIB = McModelSampleDefine.SAMPLE_MODEL_LIB;
        private static readonly McModelFactory Factory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper");

        /// <summary>An element with the factory's model, state, (edited) property and initial values.</summary>
        private static McCalElement Element(string sID, HySObjectKind csKind, Action<McCellModelPropertyInfo> csEdit = null)
        {
            McCalElement csElm = new McCalElement(new HySID(sID));
            csElm.SetCalModel(Factory.CreateCalModel(LIB, csKind, new HySID(sID)));
            csElm.SetCalInfo(Factory.CreateCalInfo(LIB, csKind, new HySID(sID)));
            McCellModelPropertyInfo csProp = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, csKind);
            // The edit runs on the factory's default property before the model takes it, so only
            // the keys a test names differ from the defaults.
            csEdit?.Invoke(csProp);
            csElm.GetCalModel().SetProperty(csProp);
            csElm.PresetInitializeData(Factory.CreateModelInitialInfo(LIB, csKind));
            return csElm;
        }

        /// <summary>Transfer data from pattern csSend of csUpperKind to pattern csRecv of csLowerKind (lDim cells).</summary>
        private static McTranInfo Tran(HySObjectKind csUpperKind, HySID csSend, HySObjectKind csLowerKind, HySID csRecv, long lDim)
        {
            McCellModelPropertyInfo csUp = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, csUpperKind);
            McCellModelPropertyInfo csLow = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, csLowerKind);
            // The transfer data kind comes from the upper model's send pattern, so the receive
            // pattern of the lower model must accept that kind.
            McTranInfoPattern csSendPtn = (McTranInfoPattern)csUp.GetSendPattern(csSend);
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, csSendPtn.GetTranInfoKind());
            csProp.SetDim(lDim);
            csProp.SetMaxRecordDataNum(10);
            csProp.SetSendTranInfoPattern(csSendPtn);
            csProp.SetReceiveTranInfoPattern(csLow.GetReceivePattern(csRecv));
            // A single-cell serial send pattern gets single-cell transfer data; any other kind
            // gets the 1-D cell array kind, with lDim cells.
            McTranInfo csTran = McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csSendPtn.GetTranInfoKind())
                ? (McTranInfo)new McTimeSeriesSingleCellTranInfo(csProp) : new McTimeSeriesD1CellArrayTranInfo(csProp);
            csTran.SetProperty(csProp);
            return csTran;
        }

        /// <summary>Runs csUpper -> csLower over csTran for iSteps steps of dStep seconds (csBeforeStep(i) before step i); false when a check fails.</summary>
        private static bool Run(McCalElement csUpper, McCalElement csLower, McTranInfo csTran, double dStep, int iSteps, double dStart = 0, Action<int> csBeforeStep = null)
        {
            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            csCtl.SetProperty(new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM));
            csGroup.AddElement(csLower);
            csGroup.AddElement(csUpper);
            // The connection runs from csUpper to csLower, so the lower element receives what the
            // upper one sends each step.
            csGroup.AddConnection(new HySID("C"), csUpper, csLower, csTran);
            HySTime csStep = new HySTime(dStep);
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csUpper, csLower })
            {
                // The group and both elements share one step, so one group step is one step of
                // each model.
                csElm.SetDeltaTime(csStep);
            }
            csGroup.SetStartTime(new HySTime(dStart));
            csGroup.SetSimulationTime(new HySTime(dStart));
            // For example, a 72 s step over 3 steps from 0 gives a goal of 216 s.
            csGroup.SetSimuGoalTime(new HySTime(dStart + dStep * iSteps));
            McStructErrorInfo csErrors = new McStructCheckData();
            // The && stops at the first failing Prepare, so later elements are not prepared, and
            // csErrors gathers the messages.
            if (!(csGroup.Prepare(ref csErrors) && csUpper.Prepare(ref csErrors) && csLower.Prepare(ref csErrors)))
            {
                return false;
            }
            // The data pool gets the group's start, goal and step before the data types are
            // registered and before the group is checked and initialized.
            McTranInfoDataPool.SetSimInfo("", new HySTime(dStart), new HySTime(dStart + dStep * iSteps), csStep);
            ((McTimeSeriesD1CellArrayTranInfo)csTran).SetUpperElmTimeStep();
            McTranInfoDataPool.RegisterDataType("");
            if (!csGroup.IsAbleToCalculate(ref csErrors) || !csGroup.SimInitialize())
            {
                return false;
            }
            for (int i = 0; i < iSteps; i++)
            {
                csBeforeStep?.Invoke(i);
                // A clone is passed by ref, so the object handed to SetNextTargetTime is not the
                // model's own time.
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                // A calculation that returns anything else fails the test here instead of making
                // Run return false.
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                csGroup.GainSimulationTime();
            }
            return true;
        }

        /// <summary>Basin hydrograph Qb + (Qp - Qb)(t e^(1-t))^c, t in days.</summary>
        private static double BasinQ(double dSec, double dQb, double dQp, double dC)
        {
            // dSec is in seconds and t is in days. At t = 1 the bracket is 1, so Q = Qp. At 72 s,
            // t ≈ 0.000833 and the bracket ≈ 0.00226, so with Qb 200, Qp 2000 and c 1, Q ≈ 204.07.
            double dT = dSec / 86400.0;
            return dQb + (dQp - dQb) * Math.Pow(dT * Math.Exp(1 - dT), dC);
        }

        [Fact]
        public void KinematicWave_FedByTheBasin_GivesTheOutflowAndDepthOfItsEquations()
        {
            McCalElement csBasin = Element("B", McModelSampleDefine.BASIN, p => p.SetInfo("m_dCp", 1.0));
            McCalElement csRiver = Element("R", McModelSampleDefine.KINEMATIC_WAVE_KIND,
                p => { p.SetInfo("m_lCelNumber", 3L); p.SetInfo("m_dLength", 300.0); });
            McTranInfo csTran = Tran(McModelSampleDefine.BASIN, McModelSampleDefine.OUT_PATTERN_BOTTOM,
                McModelSampleDefine.KINEMATIC_WAVE_KIND, McModelSampleDefine.IN_PATTERN_TOP, 1);
            Assert.True(Run(csBasin, csRiver, csTran, 72, 3));

            // The equations: Manning depth at the upstream end from the inflow per width,
            // h_i -= dt (5/3 v_i (h_i - h_i-1) / dx), v = h^(2/3) S^(1/2) / n, Q = v h W.
            double dN = 0.03, dS = 0.0005, dW = 200, dDx = 100, dDt = 72, dQ0 = 0.1;
            // The Manning depth for a flow per width q is (n² q² / S)^0.3. With q = 0.1 this gives
            // h ≈ 0.30, and v = q / h.
            double dH0 = Math.Pow(dN * dN * dQ0 * dQ0 / dS, 0.3);
            double[] dH = { dH0, dH0, dH0 }, dV = { dQ0 / dH0, dQ0 / dH0, dQ0 / dH0 };
            // Inflow at each step start: the basin's initial value, then its flow at 72 s and 144 s.
            foreach (double dQin in new[] { 0.01, BasinQ(72, 200, 2000, 1), BasinQ(144, 200, 2000, 1) })
            {
                double dUp = dQin / dW;
                // All new depths are computed from the previous step's depths and velocities
                // before any is stored. Updating in place would feed cell i the new depth of cell
                // i-1.
                double[] dNew = new double[3];
                dNew[0] = Math.Pow(dN * dN * dUp * dUp / dS, 0.3);
                for (int i = 1; i < 3; i++)
                {
                    dNew[i] = dH[i] - dDt * (5.0 / 3 * dV[i] * (dH[i] - dH[i - 1]) / dDx);
                }
                for (int i = 0; i < 3; i++)
                {
                    dH[i] = dNew[i];
                    dV[i] = Math.Pow(dH[i], 2.0 / 3) * Math.Sqrt(dS) / dN;
                }
            }
            McSampleKinematicWaveCalInfo csInf = (McSampleKinematicWaveCalInfo)csRiver.GetCalInfo();
            Assert.Equal(dH[2], csInf.m_dH[2], 9);
            Assert.Equal(dV[2] * dH[2] * dW, csInf.m_dQ[2], 6);
            // The rising inflow has not reached the last cell after three steps, so the downstream
            // flow stays below the upstream flow.
            Assert.True(csInf.m_dQ[2] > 0 && csInf.m_dQ[2] < csInf.m_dQ[0]);
        }

        [Fact]
        public void KinematicWave_CellsAddedOnline_StartAsSetUpAndAreCalculated()
        {
            // After two steps of three cells the online property adds two cells of the same length
            // (depth 1, at rest); the run goes on with five.
            McCalElement csBasin = Element("B", McModelSampleDefine.BASIN, p => p.SetInfo("m_dCp", 1.0));
            McCalElement csRiver = Element("R", McModelSampleDefine.KINEMATIC_WAVE_KIND,
                p => { p.SetInfo("m_lCelNumber", 3L); p.SetInfo("m_dLength", 300.0); });
            McTranInfo csTran = Tran(McModelSampleDefine.BASIN, McModelSampleDefine.OUT_PATTERN_BOTTOM,
                McModelSampleDefine.KINEMATIC_WAVE_KIND, McModelSampleDefine.IN_PATTERN_TOP, 1);
            McCellModelPropertyInfo csOnline = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            csOnline.SetInfo("m_lCelNumber", 5L);
            csOnline.SetInfo("m_dLength", 500.0);
            // The callback runs before step index 2, so steps 0 and 1 use three cells and steps 2
            // and 3 use five.
            Assert.True(Run(csBasin, csRiver, csTran, 72, 4, 0, i => { if (i == 2) csRiver.GetCalModel().SetOnlineProperty(csOnline); }));

            double dN = 0.03, dS = 0.0005, dW = 200, dDx = 100, dDt = 72, dQ0 = 0.1;
            double dH0 = Math.Pow(dN * dN * dQ0 * dQ0 / dS, 0.3);
            // The two added cells start at depth 1 with v 0, so in their first step they keep
            // depth 1. Their velocity then becomes sqrt(0.0005)/0.03 ≈ 0.745.
            double[] dH = { dH0, dH0, dH0, 1, 1 }, dV = { dQ0 / dH0, dQ0 / dH0, dQ0 / dH0, 0, 0 };
            double[] dQin = { 0.01, BasinQ(72, 200, 2000, 1), BasinQ(144, 200, 2000, 1), BasinQ(216, 200, 2000, 1) };
            for (int iStep = 0; iStep < 4; iStep++)
            {
                // The online length 500 over 5 cells keeps dx at 100, so one dDx serves both
                // phases.
                int iCells = (iStep < 2) ? 3 : 5;
                double dUp = dQin[iStep] / dW;
                double[] dNew = new double[iCells];
                dNew[0] = Math.Pow(dN * dN * dUp * dUp / dS, 0.3);
                for (int i = 1; i < iCells; i++)
                {
                    dNew[i] = dH[i] - dDt * (5.0 / 3 * dV[i] * (dH[i] - dH[i - 1]) / dDx);
                }
                for (int i = 0; i < iCells; i++)
                {
                    dH[i] = dNew[i];
                    dV[i] = Math.Pow(dH[i], 2.0 / 3) * Math.Sqrt(dS) / dN;
                }
            }
            McSampleKinematicWaveCalInfo csInf = (McSampleKinematicWaveCalInfo)csRiver.GetCalInfo();
            // The river's flow array grows to the online cell count.
            Assert.Equal(5, csInf.m_dQ.Length);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(dH[i], csInf.m_dH[i], 9);
                Assert.Equal(dV[i] * dH[i] * dW, csInf.m_dQ[i], 6);
            }
        }

        [Fact]
        public void KinematicWave_OneCellPassesTheInflowOnAndAChannelWithoutInputIsAnError()
        {
            // The upstream cell takes the Manning depth of the inflow, so its flow is the inflow.
            McCalElement csBasin = Element("B", McModelSampleDefine.BASIN, p => p.SetInfo("m_dCp", 1.0));
            // One cell has only the upstream end. Its depth is the Manning depth of q = Qin / W,
            // so v h W = Qin.
            McCalElement csRiver = Element("R", McModelSampleDefine.KINEMATIC_WAVE_KIND, p => p.SetInfo("m_lCelNumber", 1L));
            McTranInfo csTran = Tran(McModelSampleDefine.BASIN, McModelSampleDefine.OUT_PATTERN_BOTTOM,
                McModelSampleDefine.KINEMATIC_WAVE_KIND, McModelSampleDefine.IN_PATTERN_TOP, 1);
            Assert.True(Run(csBasin, csRiver, csTran, 72, 2));
            // After two steps the inflow of the last step is the basin's flow at 72 s.
            Assert.Equal(BasinQ(72, 200, 2000, 1), ((McSampleKinematicWaveCalInfo)csRiver.GetCalInfo()).m_dQ[0], 6);

            McCalElement csAlone = Element("A", McModelSampleDefine.KINEMATIC_WAVE_KIND);
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csAlone.Prepare(ref csErrors));
            // The unconnected river prepares without error but is refused for calculation, and the
            // refusal leaves at least one error-level message.
            Assert.False(csAlone.IsAbleToCalculate(ref csErrors));
            Assert.True(((McStructCheckData)csErrors).GetCheckDataCount(McDefine.MessageLevel.Error) > 0);
        }

        [Fact]
        public void KinematicWave_LateralInflowIntoTheFirstCell_IsTakenOnlyInItsStep()
        {
            // Without an upstream input the first cell runs dry; the lateral inflow into it
            // raises the second cell by dt q / dx in each step, q being that step's inflow.
            McCalElement csBasin = Element("B", McModelSampleDefine.BASIN, p => p.SetInfo("m_dCp", 1.0));
            McCalElement csRiver = Element("R", McModelSampleDefine.KINEMATIC_WAVE_KIND,
                p => { p.SetInfo("m_lCelNumber", 2L); p.SetInfo("m_dLength", 200.0); p.SetInfo("m_inLQ", 0L); });
            McTranInfo csTran = Tran(McModelSampleDefine.BASIN, McModelSampleDefine.OUT_PATTERN_BOTTOM,
                McModelSampleDefine.KINEMATIC_WAVE_KIND, McModelSampleDefine.IN_PATTERN_LATERAL, 1);
            Assert.True(Run(csBasin, csRiver, csTran, 72, 3));

            double dN = 0.03, dS = 0.0005, dW = 200, dDx = 100, dDt = 72, dQ0 = 0.1;
            double dH0 = Math.Pow(dN * dN * dQ0 * dQ0 / dS, 0.3);
            double[] dH = { dH0, dH0 }, dV = { dQ0 / dH0, dQ0 / dH0 };
            foreach (double dQin in new[] { 0.01, BasinQ(72, 200, 2000, 1), BasinQ(144, 200, 2000, 1) })
            {
                // Each step uses only that step's inflow. Nothing carries over, because the
                // lateral term is not added to any stored depth but the second cell's.
                double dNew1 = dH[1] - dDt * (5.0 / 3 * dV[1] * (dH[1] - dH[0]) / dDx - dQin / dW / dDx);
                // The first step still sees the initial depth dH0 in cell 0; after it, cell 0 is
                // dry, with depth and velocity 0.
                dH[0] = 0;
                dH[1] = dNew1;
                dV[0] = 0;
                dV[1] = Math.Pow(dH[1], 2.0 / 3) * Math.Sqrt(dS) / dN;
            }
            Assert.Equal(dH[1], ((McSampleKinematicWaveCalInfo)csRiver.GetCalInfo()).m_dH[1], 9);
        }
    }
}
