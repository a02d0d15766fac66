using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the GIS mesh test data generator (McGISTest2DMeshDataGenerateModel).
    /// </summary>
    [Serializable]
    public class McGISTest2DMeshDataGenerateInfo : McCalInfo
    {
        /// <summary>Mesh count in latitude (property m_lLatDim).</summary>
        public long m_lLatDim = 30;
        /// <summary>Mesh count in longitude (property m_lLonDim).</summary>
        public long m_lLonDim = 40;
        /// <summary>Centre latitude [degree] (property dLatCenter).</summary>
        public double m_dLatCenter = 35.5;
        /// <summary>Centre longitude [degree] (property dLonCenter).</summary>
        public double m_dLonCenter = 138.0;
        /// <summary>Extent in latitude [degree] (property dLatWidth).</summary>
        public double m_dLatWidth = 0.11;
        /// <summary>Extent in longitude [degree] (property dLonWidth).</summary>
        public double m_dLonWidth = 0.12;
        /// <summary>Number of data fusions so far.</summary>
        public long m_lSendCount = 0;

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            McGISTest2DMeshDataGenerateInfo csRet = new McGISTest2DMeshDataGenerateInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo.</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McGISTest2DMeshDataGenerateInfo csOrg = csOrgInfo as McGISTest2DMeshDataGenerateInfo;
            if (csOrg == null)
            {
                return false;
            }
            m_lLatDim = csOrg.m_lLatDim;
            m_lLonDim = csOrg.m_lLonDim;
            m_dLatCenter = csOrg.m_dLatCenter;
            m_dLonCenter = csOrg.m_dLonCenter;
            m_dLatWidth = csOrg.m_dLatWidth;
            m_dLonWidth = csOrg.m_dLonWidth;
            m_lSendCount = csOrg.m_lSendCount;
            return true;
        }
    }

    /// <summary>
    /// Test data generator for 2-D GIS mesh output (system debugging): a mesh of m_lLonDim x m_lLatDim
    /// cells around the centre, sent each step with flow, stage and rainfall. At the n-th data fusion
    /// (n from 1) cell [lon i, lat j] gets flow n + i + j, stage 0.1 * (i + j) and rainfall 10 in the
    /// longitude column i = (n - 1) mod m_lLonDim (a rain band moving east one column a step), else 0.
    /// </summary>
    public class McGISTest2DMeshDataGenerateModel : McForecastModelBase
    {
        /// <summary>Rainfall of the rain band [mm/h].</summary>
        private const double RAIN = 10.0;

        /// <summary>Calculation state (m_csCalInfo, bound in SetProperty).</summary>
        private McGISTest2DMeshDataGenerateInfo m_csGenInf = null;

        /// <summary>The generator has no inputs: any input is an error.</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            for (long lCnt = 0; lCnt < lInputDataNum; lCnt++)
            {
                csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                    Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + csInputCellData[lCnt].GetUpperElementID().ToString() + ")");
            }
            return lInputDataNum == 0;
        }

        /// <summary>
        /// Each output must hold the mesh (at least m_lLonDim x m_lLatDim cells of 3 values); the
        /// mesh's bounds (centre -/+ half the extent) are set on it.
        /// </summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool blRet = true;
            if (lOutputDataNum == 0)
            {
                csErrorInf.AddCheckWarningData(GetID(), McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND, Resources.STATEMENT_NO_SND_PORT);
            }
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lValueNum = 0;
                csOutputCellData[lCnt].GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lValueNum);
                if (lDim1 < m_csGenInf.m_lLonDim || lDim2 < m_csGenInf.m_lLatDim)
                {
                    csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                        Resources.STATEMENT_CELLDIM_TOO_SHORT_S + csOutputCellData[lCnt].GetLowerElementID().ToString() + ")");
                    blRet = false;
                }
                if (lValueNum < 3)
                {
                    csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                        Resources.STATEMENT_VAL_NUM_SHORT_S + csOutputCellData[lCnt].GetLowerElementID().ToString() + ")");
                    blRet = false;
                }
                csOutputCellData[lCnt].SetLocation(
                    m_csGenInf.m_dLatCenter - m_csGenInf.m_dLatWidth / 2, m_csGenInf.m_dLonCenter - m_csGenInf.m_dLonWidth / 2,
                    m_csGenInf.m_dLatCenter + m_csGenInf.m_dLatWidth / 2, m_csGenInf.m_dLonCenter + m_csGenInf.m_dLonWidth / 2);
            }
            return blRet;
        }

        /// <summary>Starts the count of data fusions at 0.</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_csGenInf.m_lSendCount = 0;
            return true;
        }

        /// <summary>Nothing to calculate: the data are made when they are sent.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return 0;
        }

        /// <summary>Fills the mesh of every output (see the class summary).</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            m_csGenInf.m_lSendCount++;
            long lRainLon = (m_csGenInf.m_lSendCount - 1) % m_csGenInf.m_lLonDim;
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                HySCellData[,] csCells = csOutputCellData[lCnt].PrepareSendCellD2();
                for (long lLon = 0; lLon < m_csGenInf.m_lLonDim; lLon++)
                {
                    for (long lLat = 0; lLat < m_csGenInf.m_lLatDim; lLat++)
                    {
                        csCells[lLon, lLat].m_dData[0] = m_csGenInf.m_lSendCount + lLon + lLat;
                        csCells[lLon, lLat].m_dData[1] = 0.1 * (lLon + lLat);
                        csCells[lLon, lLat].m_dData[2] = (lLon == lRainLon) ? RAIN : 0.0;
                    }
                }
            }
            return 0;
        }

        /// <summary>Takes the step time, the mesh counts, centre and extent from the property.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            m_csGenInf = (McGISTest2DMeshDataGenerateInfo)m_csCalInfo;
            McCellModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropertyInfo != null)
            {
                m_csDltTime = new HySTime(csPropertyInfo.GetStepTime());
                csPropertyInfo.GetInfo("m_lLatDim", ref m_csGenInf.m_lLatDim);
                csPropertyInfo.GetInfo("m_lLonDim", ref m_csGenInf.m_lLonDim);
                csPropertyInfo.GetInfo("dLatCenter", ref m_csGenInf.m_dLatCenter);
                csPropertyInfo.GetInfo("dLonCenter", ref m_csGenInf.m_dLonCenter);
                csPropertyInfo.GetInfo("dLatWidth", ref m_csGenInf.m_dLatWidth);
                csPropertyInfo.GetInfo("dLonWidth", ref m_csGenInf.m_dLonWidth);
            }
            return true;
        }
    }
}
