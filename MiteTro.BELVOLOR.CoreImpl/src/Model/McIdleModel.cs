/*
 * Installs a calculation info with no fields at construction, accepts every connection check and
 * answers each initialize, calculate and fusion call with success without touching the cell data.
 * Its only working path is SetProperty, where both overloads end in taking the step time as the
 * model's delta time.
 */
using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// The idle model: takes any connection, calculates nothing and sends nothing; it only steps
    /// its time (the step of its McModelPropertyInfo).
    /// </summary>
    public class McIdleModel : McBasicCalculateModelBase
    {
        /// <summary>The idle model keeps no calculation state.</summary>
        [Serializable]
        protected class McIdleCalInfo : McCalInfo
        {
            /// <summary>
            /// With no fields there is nothing to copy, so CopyInfo only reports whether the source
            /// is of the same kind.
            /// </summary>
            public override McCalInfo Clone() { return new McIdleCalInfo(); }
            public override bool CopyInfo(McCalInfo csOrgInfo) { return csOrgInfo is McIdleCalInfo; }
        }

        public McIdleModel()
        {
            // Setting it here gives the model calculation info before any Initialize or Clone
            // call.
            SetCalInfo(new McIdleCalInfo());
        }

        /// <summary>
        /// Returning true without reading the arguments accepts any number of connections, zero
        /// included.
        /// </summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return true;
        }

        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        /// <summary>
        /// The normal return lets the controller keep stepping the model.
        /// </summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>Takes the step of a McModelPropertyInfo (the idle kind's property); false for other information.</summary>
        public override bool SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McModelPropertyInfo csProp = csPropertyInfo as McModelPropertyInfo;
            if (csProp == null)
            {
                return false;
            }
            SetDeltaTime(new HySTime(csProp.GetStepTime()));
            return true;
        }

        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // The explicit cast sends the call to the overload above, which returns false unless
            // the object is a McModelPropertyInfo.
            return SetProperty((McPropertyInfoRoot)csCellMdlPropertyInfo);
        }
    }
}
