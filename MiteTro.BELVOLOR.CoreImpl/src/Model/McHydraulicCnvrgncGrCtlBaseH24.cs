using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// Convergence group (hydraulics, 24-hour runs): each step of the group is calculated again
    /// and again until the values on the connections between its members stop changing. Before
    /// the first round every member gets InitialDataFusionForConvergentCalculation with the
    /// convergence error and its model's state is memorized; each round restores the members'
    /// model states, runs every member over the step (as a model group does), then merges the
    /// data of every member (data fusion at the iteration end). The step has converged when no
    /// value of the last record on an internal connection differs by more than the convergence
    /// error from the round before (a group without internal connections converges in one
    /// round); after the maximum number of rounds the step ends unconverged and is logged. The
    /// rounds, limit and error are kept in the group's McCnvrgncIterationInfoBase.
    /// </summary>
    public class McHydraulicCnvrgncGrCtlBaseH24 : McSubSystemCtl
    {
        /// <summary>
        /// One group step: rounds until converged or the maximum number of rounds.
        /// </summary>
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            McCnvrgncIterationInfoBase csInfo = m_csCalInfo as McCnvrgncIterationInfoBase;
            if (csInfo == null)
            {
                McLog.DebugOut(m_csSimTime, m_csElement.GetID(), "McHydraulicCnvrgncGrCtlBaseH24", "Calculate", BelvolorImplResources.STATEMENT_BAD_MCCONVERGENEINFO);
                return McDefine.CALCULATION_ABEND_RETURN;
            }
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.InitialDataFusionForConvergentCalculation(csInfo.GetConvergenceError());
                }
                csMember.GetCalModel().Memorize();
            }
            csInfo.StartStep();
            double[] dPrevious = null;
            long lRet = McDefine.CALCULATION_NORMAL_RETURN;
            while (true)
            {
                if (csInfo.GetIterationCount() > 0)
                {
                    foreach (McElement csMember in m_csElementList)
                    {
                        csMember.GetCalModel().Remember();
                    }
                }
                lRet = base.Calculate(ref csInputDataList);
                if (lRet != McDefine.CALCULATION_NORMAL_RETURN || m_lStatus != McGrElementCtl.CALCULATION_STATE)
                {
                    return lRet;
                }
                foreach (McElement csMember in m_csElementList)
                {
                    long lFusion = csMember.DataFusion();
                    if (lFusion != McDefine.CALCULATION_NORMAL_RETURN)
                    {
                        return lFusion;
                    }
                }
                double[] dValues = GetInternalValues();
                if (csInfo.CountIteration(dPrevious, dValues))
                {
                    break;
                }
                if (csInfo.GetIterationCount() >= csInfo.GetMaxIterationCount())
                {
                    McLog.DebugOut(m_csSimTime, m_csElement.GetID(), "McHydraulicCnvrgncGrCtlBaseH24", "Calculate",
                        BelvolorImplResources.STATEMENT_NOT_CONVERGED + " (" + csInfo.GetIterationCount().ToString() + ")");
                    break;
                }
                dPrevious = dValues;
            }
            return lRet;
        }

        /// <summary>Values of the last records on the connections between the members, in connection order.</summary>
        protected virtual double[] GetInternalValues()
        {
            List<double> csValues = new List<double>();
            foreach (McConnection csConnection in m_csConnectionList)
            {
                McTranInfoIFCellType csCellType = csConnection.GetTranInfo() as McTranInfoIFCellType;
                if (csCellType == null)
                {
                    continue;
                }
                HySCellArray csCells = csCellType.GetLastCellArrayData();
                if (csCells == null)
                {
                    continue;
                }
                long lDim1 = 0, lDim2 = 0, lDim3 = 0;
                long lDimNum = csCellType.GetDimension(ref lDim1, ref lDim2, ref lDim3);
                for (long l1 = 0; l1 < Math.Max(lDim1, 1); l1++)
                {
                    for (long l2 = 0; l2 < ((lDimNum >= 2) ? lDim2 : 1); l2++)
                    {
                        for (long l3 = 0; l3 < ((lDimNum >= 3) ? lDim3 : 1); l3++)
                        {
                            HySCellData csCell = (lDimNum >= 3) ? csCells.GetCell(l1, l2, l3)
                                : (lDimNum == 2) ? csCells.GetCell(l1, l2) : csCells.GetCell(l1);
                            if (csCell != null)
                            {
                                csValues.AddRange(csCell.m_dData);
                            }
                        }
                    }
                }
            }
            return csValues.ToArray();
        }

        public override HySKind GetModelKind()
        {
            return McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24;
        }
    }

    /// <summary>
    /// Iteration state of a convergence group: the maximum number of rounds a step may take, the
    /// convergence error (the largest change of a value between two rounds that counts as
    /// converged), and the rounds taken in the current step.
    /// </summary>
    [Serializable]
    public class McCnvrgncIterationInfoBase : McCalInfo
    {
        /// <summary>default maximum number of rounds of a step</summary>
        public static readonly long DEFAULT_MAX_ITERATION_COUNT = 100;
        /// <summary>default convergence error</summary>
        public static readonly double DEFAULT_CONVERGENCE_ERROR = 1.0e-3;

        /// <summary>maximum number of rounds of a step</summary>
        protected long m_lMaxIterationCount = DEFAULT_MAX_ITERATION_COUNT;
        /// <summary>convergence error</summary>
        protected double m_dConvergenceError = DEFAULT_CONVERGENCE_ERROR;
        /// <summary>rounds taken in the current step</summary>
        protected long m_lIterationCount = 0;
        /// <summary>whether the current step has converged</summary>
        protected bool m_bConverged = false;

        public virtual void SetMaxIterationCount(long lCount) { m_lMaxIterationCount = lCount; }
        public virtual long GetMaxIterationCount() { return m_lMaxIterationCount; }
        public virtual void SetConvergenceError(double dError) { m_dConvergenceError = dError; }
        public virtual double GetConvergenceError() { return m_dConvergenceError; }
        public virtual long GetIterationCount() { return m_lIterationCount; }
        public virtual bool IsConverged() { return m_bConverged; }

        /// <summary>A new step: no rounds taken, not converged.</summary>
        public virtual void StartStep()
        {
            m_lIterationCount = 0;
            m_bConverged = false;
        }

        /// <summary>
        /// Counts a round whose values are dValues (dPrevious: those of the round before, null in
        /// the first round) and returns whether the step has converged: a first round converges
        /// only when it has no values; a later one when every value differs from the one before
        /// by no more than the convergence error.
        /// </summary>
        public virtual bool CountIteration(double[] dPrevious, double[] dValues)
        {
            m_lIterationCount++;
            if (dPrevious == null)
            {
                m_bConverged = (dValues.Length == 0);
                return m_bConverged;
            }
            m_bConverged = (dPrevious.Length == dValues.Length);
            for (int i = 0; m_bConverged && i < dValues.Length; i++)
            {
                if (!(Math.Abs(dValues[i] - dPrevious[i]) <= m_dConvergenceError))
                {
                    m_bConverged = false;
                }
            }
            return m_bConverged;
        }

        public override McCalInfo Clone()
        {
            McCnvrgncIterationInfoBase csRet = new McCnvrgncIterationInfoBase();
            csRet.SetID(GetID());
            csRet.CopyInfo(this);
            return csRet;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McCnvrgncIterationInfoBase csOrg = csOrgInfo as McCnvrgncIterationInfoBase;
            if (csOrg == null)
            {
                return false;
            }
            m_lMaxIterationCount = csOrg.m_lMaxIterationCount;
            m_dConvergenceError = csOrg.m_dConvergenceError;
            m_lIterationCount = csOrg.m_lIterationCount;
            m_bConverged = csOrg.m_bConverged;
            return true;
        }
    }
}
