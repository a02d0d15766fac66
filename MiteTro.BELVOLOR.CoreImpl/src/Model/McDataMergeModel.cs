using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// The data merge (junction) model: makes each output cell from the cells at the same position
    /// of its inputs, taken at the simulation time. Value n of an output cell comes from the input
    /// the merge connection names for n (by upper element ID when one is set, else by connection
    /// index) at the value index it names; a negative index, or a missing input or cell, gives the
    /// indefinite value set for n.
    /// </summary>
    public class McDataMergeModel : McBasicCalculateModelBase
    {
        /// <summary>merge settings (null until SetProperty)</summary>
        protected McDataMergePropertyInfo m_csMergeProperty;

        public McDataMergeModel()
        {
            SetCalInfo(new McDataMergeModelCalInfo());
        }

        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return true;
        }

        /// <summary>Gives each input the interpolation set for it in the merge settings.</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            HySDefine.InterpolateType[] eTypes = (m_csMergeProperty == null) ? null : m_csMergeProperty.GetInputInterpolateType();
            for (long i = 0; eTypes != null && i < lInputDataNum && i < eTypes.Length; i++)
            {
                McReceiveCellData csRecv = csInputCellData[i] as McReceiveCellData;
                if (csRecv != null)
                {
                    csRecv.SetInterpolateType(eTypes[i]);
                }
            }
            return true;
        }

        /// <summary>The merge is made when the data are handed on.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>Fills every output cell from the inputs; 0, or CALCULATION_ABEND_RETURN without merge settings.</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            McDataMergePropertyInfo.McMergeConnection csMerge = (m_csMergeProperty == null) ? null : m_csMergeProperty.GetMergeConnection();
            if (csMerge == null)
            {
                return McDefine.CALCULATION_ABEND_RETURN;
            }
            for (long lOut = 0; lOut < lOutputDataNum; lOut++)
            {
                McSendCellDataIF csSend = csOutputCellData[lOut];
                if (csSend == null)
                {
                    continue;
                }
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lIn = 0;
                long lDims = csSend.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lIn);
                if (lDims == 1)
                {
                    HySCellData[] csCells = csSend.PrepareSendCellD1();
                    for (long i = 0; i < csCells.LongLength; i++)
                    {
                        Merge(csMerge, csCells[i], i, 0, 0, 1);
                    }
                }
                else if (lDims == 2)
                {
                    HySCellData[,] csCells = csSend.PrepareSendCellD2();
                    for (long i = 0; i < csCells.GetLongLength(0); i++)
                    {
                        for (long j = 0; j < csCells.GetLongLength(1); j++)
                        {
                            Merge(csMerge, csCells[i, j], i, j, 0, 2);
                        }
                    }
                }
                else if (lDims == 3)
                {
                    HySCellData[,,] csCells = csSend.PrepareSendCellD3();
                    for (long i = 0; i < csCells.GetLongLength(0); i++)
                    {
                        for (long j = 0; j < csCells.GetLongLength(1); j++)
                        {
                            for (long k = 0; k < csCells.GetLongLength(2); k++)
                            {
                                Merge(csMerge, csCells[i, j, k], i, j, k, 3);
                            }
                        }
                    }
                }
            }
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>Fills the values of one output cell at position (l1, l2, l3).</summary>
        protected virtual void Merge(McDataMergePropertyInfo.McMergeConnection csMerge, HySCellData csOutCell, long l1, long l2, long l3, int iDims)
        {
            long[] lCnct = csMerge.GetConnectIdx();
            HySID[] csElm = csMerge.GetConnectElementID();
            for (long n = 0; n < csOutCell.m_dData.LongLength && n < csMerge.GetIdxNum(); n++)
            {
                long lIdx = csMerge.GetIdx(n);
                if (lIdx < 0)
                {
                    csOutCell.m_dData[n] = csMerge.GetIndefiniteValue().m_dData[-lIdx];
                    continue;
                }
                HySCellData csInCell = InputCell(FindInput(lCnct[n], csElm[n]), l1, l2, l3, iDims);
                csOutCell.m_dData[n] = (csInCell != null && lIdx < csInCell.m_dData.LongLength) ?
                    csInCell.m_dData[lIdx] : csMerge.GetIndefiniteValue().m_dData[n + 1];
            }
        }

        /// <summary>The input of upper element csElmID (when set), else input number lCnct; null when there is none.</summary>
        protected virtual McReceiveCellDataIF FindInput(long lCnct, HySID csElmID)
        {
            if (csElmID != null && csElmID.ToString() != "")
            {
                for (long i = 0; i < m_lInputDataNum; i++)
                {
                    if (m_InputCellData[i] != null && csElmID.Equals(m_InputCellData[i].GetUpperElementID()))
                    {
                        return m_InputCellData[i];
                    }
                }
            }
            return (lCnct >= 0 && lCnct < m_lInputDataNum) ? m_InputCellData[lCnct] : null;
        }

        /// <summary>The input cell at the position at the simulation time, or null outside the input.</summary>
        protected virtual HySCellData InputCell(McReceiveCellDataIF csInput, long l1, long l2, long l3, int iDims)
        {
            if (csInput == null)
            {
                return null;
            }
            long lDim1 = 0, lDim2 = 0, lDim3 = 0, lIn = 0;
            long lDims = csInput.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lIn);
            csInput.SetCurrentTime(m_csSimTime);
            if (lDims == 1 && l1 < lDim1 && l2 == 0 && l3 == 0)
            {
                return csInput.GetInterpolatedCell(l1);
            }
            if (lDims == 2 && l1 < lDim1 && l2 < lDim2 && l3 == 0)
            {
                return csInput.GetInterpolatedCell(l1, l2);
            }
            if (lDims == 3 && l1 < lDim1 && l2 < lDim2 && l3 < lDim3)
            {
                return csInput.GetInterpolatedCell(l1, l2, l3);
            }
            return null;
        }

        /// <summary>Takes the merge settings and their step; false for other information.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            McDataMergePropertyInfo csProp = csCellMdlPropertyInfo as McDataMergePropertyInfo;
            if (csProp == null)
            {
                return false;
            }
            m_csMergeProperty = csProp;
            SetDeltaTime(new HySTime(csProp.GetStepTime()));
            return true;
        }
    }
}
