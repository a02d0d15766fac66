using System;

using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Detritus (dead bodies and faeces). Each step it gathers the excretion and death sent by the
    /// living kinds (EXCRETION_DEATH), lets its particles sink towards the seabed (Stokes speed
    /// from size and density; the aggregated share of the particle's size band sinks one layer
    /// at once), and is eaten by its predators (PREDATION) in proportion to their requests.
    /// </summary>
    public class MzOceanDetritus : MzOceanModelElement
    {
        /// <summary>calculation info of the detritus</summary>
        protected MzOceanDetritusCalInfo m_csDtrtsInf;

        /// <summary>EXCRETION_DEATH connections received from the living kinds</summary>
        protected McPatternRdvSndTranInfoPair m_csRcvExcretionDeathCnnct = new();

        /// <summary>
        /// Sorts the connections (base) and keeps the receiving EXCRETION_DEATH connections.
        /// </summary>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
            m_csRcvExcretionDeathCnnct = PrepareRcvPattern(MzOceanBaseDefine.EXCRETION_DEATH);
            return bRet;
        }

        /// <summary>
        /// Reads the layer masses, particle size and density of the initial info.
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
            McInitialInfo csInDt = csInitialData as McInitialInfo;
            if (csInDt != null)
            {
                csInDt.GetInfo("m_dDtrtsSize", ref m_csDtrtsInf.m_dDtrtsSize);
                csInDt.GetInfo("m_dDcty", ref m_csDtrtsInf.m_dDcty);
            }
            m_csDtrtsInf.m_dBulkDensity = m_csDtrtsInf.m_dDcty;
            m_csDtrtsInf.d_NowTotalMass = 0.0;
            for (int i = 0; i < m_csDtrtsInf.m_lLayerNumber; i++)
            {
                m_csDtrtsInf.m_TotalReqedPredationMass[i] = 0.0;
                m_csDtrtsInf.d_NowTotalMass += m_csDtrtsInf.m_TotalSelfMass[i];
            }
            m_csDtrtsInf.d_PreTotalMass = m_csDtrtsInf.d_NowTotalMass;
            return bRet;
        }

        /// <summary>
        /// Reads the capture probability (per day) and the aggregation ratios (per day) of the
        /// three size bands, and turns them into shares of one step.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            bool bRet = base.SetProperty(csCellMdlPropertyInfo);
            m_csDtrtsInf = (MzOceanDetritusCalInfo)m_csCalInfo;
            McCellModelPropertyInfo csPrptyInf = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPrptyInf != null)
            {
                csPrptyInf.GetInfo("m_CapturedRatio", ref m_csDtrtsInf.m_CapturedRatio);
                csPrptyInf.GetInfo("m_AggregationRatio10", ref m_csDtrtsInf.m_AggregationRatio10);
                csPrptyInf.GetInfo("m_AggregationRatio100", ref m_csDtrtsInf.m_AggregationRatio100);
                csPrptyInf.GetInfo("m_AggregationRatio1000", ref m_csDtrtsInf.m_AggregationRatio1000);

                double dDay = m_csDltTime.TotalSec() / MzOceanBaseDefine.ONEDAY_SEC;
                m_csDtrtsInf.m_CapturedRatio = 1 - Math.Pow(1 - m_csDtrtsInf.m_CapturedRatio, dDay);
                m_csDtrtsInf.m_AggregationRatio10 = 1 - Math.Pow(1 - m_csDtrtsInf.m_AggregationRatio10, dDay);
                m_csDtrtsInf.m_AggregationRatio100 = 1 - Math.Pow(1 - m_csDtrtsInf.m_AggregationRatio100, dDay);
                m_csDtrtsInf.m_AggregationRatio1000 = 1 - Math.Pow(1 - m_csDtrtsInf.m_AggregationRatio1000, dDay);
            }
            return bRet;
        }

        /// <summary>
        /// Receives the predators' requests and the excretion and death of the living kinds.
        /// </summary>
        protected override void ReceiveData()
        {
            ClearAllCalValue();
            ReceiveReqPREDATION();
            ReceiveEXCRETION_DEATH();
        }

        /// <summary>
        /// Adds the received excretion and death to the layers; the particle size and density
        /// become the mass-weighted means of what is held and what arrives.
        /// </summary>
        protected virtual void ReceiveEXCRETION_DEATH()
        {
            m_csDtrtsInf.d_TotalIN = 0.0;
            for (int i = 0; i < m_csRcvExcretionDeathCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] tmp = m_csRcvExcretionDeathCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (tmp == null)
                {
                    continue;
                }
                for (int j = 0; j < m_csDtrtsInf.m_lLayerNumber; j++)
                {
                    double dExt = tmp[j].m_dData[0];
                    double dDth = tmp[j].m_dData[4];
                    double dOld = m_csDtrtsInf.m_TotalSelfMass[j];
                    double dSum = dOld + dExt + dDth;
                    if (dSum > 0.0 && dExt + dDth > 0.0)
                    {
                        m_csDtrtsInf.m_dLayerSize[j] = (m_csDtrtsInf.m_dLayerSize[j] * dOld + tmp[j].m_dData[2] * dExt + tmp[j].m_dData[6] * dDth) / dSum;
                        m_csDtrtsInf.m_dLayerDcty[j] = (m_csDtrtsInf.m_dLayerDcty[j] * dOld + tmp[j].m_dData[3] * dExt + tmp[j].m_dData[7] * dDth) / dSum;
                    }
                    m_csDtrtsInf.m_TotalSelfMass[j] = dSum;
                    m_csDtrtsInf.m_EatenMass[j] += dExt + dDth;
                    m_csDtrtsInf.d_TotalIN += dExt + dDth;
                }
            }
        }

        /// <summary>
        /// Clears the masses received in the last step.
        /// </summary>
        protected override void ClearAllCalValue()
        {
            base.ClearAllCalValue();
            for (int i = 0; i < m_csDtrtsInf.m_lLayerNumber; i++)
            {
                m_csDtrtsInf.m_EatenMass[i] = 0.0;
            }
        }

        /// <summary>
        /// Sinking, then capture by the predators; adds the layers to the ocean column totals.
        /// </summary>
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            CalSinking();
            CalCapture();

            MzOceanAreaColumnModelCalInfo csColumn = GetOceanAreaColumnCalInfo();
            m_csDtrtsInf.d_TotalOUT = 0.0;
            m_csDtrtsInf.d_NowTotalMass = 0.0;
            for (int i = 0; i < m_csDtrtsInf.m_lLayerNumber; i++)
            {
                m_csDtrtsInf.d_TotalOUT += m_csDtrtsInf.m_dCapturedMass[i];
                m_csDtrtsInf.d_NowTotalMass += m_csDtrtsInf.m_TotalSelfMass[i];
                if (csColumn != null)
                {
                    csColumn.m_TotalSelfMass[i] += m_csDtrtsInf.m_TotalSelfMass[i];
                }
            }
            return 0;
        }

        /// <summary>
        /// Moves mass down one layer: the aggregated share (by size band) and the share the
        /// particles cover at their Stokes speed within the step (at most all). The seabed layer
        /// keeps what reaches it.
        /// </summary>
        protected virtual void CalSinking()
        {
            double dStep = m_csDltTime.TotalSec();
            double dLayerTop = 0.0;
            for (int i = 0; i < m_csDtrtsInf.m_lLayerNumber - 1; i++)
            {
                double dMass = m_csDtrtsInf.m_TotalSelfMass[i];
                double dLength = m_csDtrtsInf.m_dLayerLength[i];
                m_csDtrtsInf.m_dSinkMass[i] = 0.0;
                if (dMass > 0.0)
                {
                    double dSize = m_csDtrtsInf.m_dLayerSize[i];
                    double dV = DroppingV(dLayerTop + dLength / 2, dSize / 2, m_csDtrtsInf.m_dLayerDcty[i]);
                    double dShare = (dV > 0.0) ? Math.Min(1.0, dV * dStep / dLength) : 0.0;
                    double dAggr = AggregationRatio(dSize);
                    double dSink = dMass * (dAggr + (1 - dAggr) * dShare);
                    m_csDtrtsInf.m_dSinkMass[i] = dSink;
                    m_csDtrtsInf.m_TotalSelfMass[i] -= dSink;
                    double dBelow = m_csDtrtsInf.m_TotalSelfMass[i + 1];
                    m_csDtrtsInf.m_dLayerSize[i + 1] = (m_csDtrtsInf.m_dLayerSize[i + 1] * dBelow + dSize * dSink) / (dBelow + dSink);
                    m_csDtrtsInf.m_dLayerDcty[i + 1] = (m_csDtrtsInf.m_dLayerDcty[i + 1] * dBelow + m_csDtrtsInf.m_dLayerDcty[i] * dSink) / (dBelow + dSink);
                    m_csDtrtsInf.m_TotalSelfMass[i + 1] += dSink;
                }
                dLayerTop += dLength;
            }
        }

        /// <summary>
        /// Aggregation share of one step for a particle size in mm: below 10 μm, below 100 μm,
        /// below 1 mm; none for larger particles.
        /// </summary>
        protected virtual double AggregationRatio(double dSize)
        {
            if (dSize < 0.01) return m_csDtrtsInf.m_AggregationRatio10;
            if (dSize < 0.1) return m_csDtrtsInf.m_AggregationRatio100;
            if (dSize < 1.0) return m_csDtrtsInf.m_AggregationRatio1000;
            return 0.0;
        }

        /// <summary>
        /// Sends the captured detritus to the predators and the debug values.
        /// </summary>
        protected override void SendData()
        {
            SendPREDATION(m_csDtrtsInf.m_dCapturedMass, 0.1, 0.005);
            SendDEBUG();
            double dCheck = m_csDtrtsInf.d_NowTotalMass - m_csDtrtsInf.d_PreTotalMass - (m_csDtrtsInf.d_TotalIN - m_csDtrtsInf.d_TotalOUT);
            McLog.DebugOut("MzOceanDetritus", "SendData", "デトリタス総量チェック:" + dCheck.ToString());
            m_csDtrtsInf.d_PreTotalMass = m_csDtrtsInf.d_NowTotalMass;
        }

        /// <summary>
        /// Debug values per layer: mass, CO2, O2, carbon.
        /// </summary>
        protected virtual void SendDEBUG()
        {
            for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csCell = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (csCell == null)
                {
                    break;
                }
                for (int j = 0; j < m_csDtrtsInf.m_lLayerNumber; j++)
                {
                    csCell[j].m_dData[0] = m_csDtrtsInf.m_TotalSelfMass[j];
                    csCell[j].m_dData[1] = m_csDtrtsInf.m_CO2[j];
                    csCell[j].m_dData[2] = m_csDtrtsInf.m_O2[j];
                    csCell[j].m_dData[3] = m_csDtrtsInf.m_C[j];
                }
            }
        }
    }
}
