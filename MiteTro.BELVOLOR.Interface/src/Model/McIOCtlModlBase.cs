using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Base of the input/output control models (file, database and screen output of results): it
    /// takes the transfer data of the connections into m_csInputData / m_csOutputData and leaves the
    /// checks, the initialisation and the model property to the derived model. Such a model makes
    /// its own file-out record (CreateOutData), which the element uses instead of its own.
    /// </summary>
    public abstract class McIOCtlModlBase : McCalculateModelBase
    {
        /// <summary>number of Calculate calls since the last DataFusion (output models write only after a calculation)</summary>
        protected long m_lCalculate_Call_Before_DataFution_Call = 0;

        /// <summary>
        /// Calculation information of an I/O control model that keeps its state in its own fields
        /// (its factory gives none, e.g. the result DB output); a factory that gives one replaces it.
        /// </summary>
        [System.Serializable]
        protected class McIOCtlCalInfo : McCalInfo
        {
            public override McCalInfo Clone() { return new McIOCtlCalInfo(); }
            public override bool CopyInfo(McCalInfo csOrgInfo) { return csOrgInfo is McIOCtlCalInfo; }
        }

        protected McIOCtlModlBase()
        {
            SetCalInfo(new McIOCtlCalInfo());
        }

        /// <summary>Keeps the simulation data container (project information, calculation lot).</summary>
        public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
            m_csSimDataContainer = csDataContainer;
        }

        /// <summary>Takes the transfer data of the receive list, then ReceiveConnectionCheck(csErrorInf).</summary>
        public override bool ReceiveConnectionCheck(ref HySDataLinkedList csInputDataList, ref McStructErrorInfo csErrorInf)
        {
            m_lInputDataNum = csInputDataList.GetCount();
            m_csInputData = new McTranInfo[m_lInputDataNum];
            csInputDataList.SetCursorFirst();
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                m_csInputData[lCnt] = csInputDataList.GetCursorData() as McTranInfo;
                csInputDataList.MoveCursorNext();
            }
            return ReceiveConnectionCheck(ref csErrorInf);
        }

        /// <summary>Takes the transfer data of the send list, then SendConnectionCheck(csErrorInf).</summary>
        public override bool SendConnectionCheck(ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf)
        {
            m_lOutputDataNum = csOutputDataList.GetCount();
            m_csOutputData = new McTranInfo[m_lOutputDataNum];
            csOutputDataList.SetCursorFirst();
            for (long lCnt = 0; lCnt < m_lOutputDataNum; lCnt++)
            {
                m_csOutputData[lCnt] = csOutputDataList.GetCursorData() as McTranInfo;
                csOutputDataList.MoveCursorNext();
            }
            return SendConnectionCheck(ref csErrorInf);
        }

        /// <summary>Model check of m_csInputData; false (with an entry in csErrorInf) when unusable.</summary>
        protected abstract bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf);

        /// <summary>Model check of m_csOutputData; false (with an entry in csErrorInf) when unusable.</summary>
        protected abstract bool SendConnectionCheck(ref McStructErrorInfo csErrorInf);

        /// <summary>Recomputes the passing time and calls the model's Initialize(csInitialData).</summary>
        public override bool Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
        {
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
            return Initialize(ref csInitialData);
        }

        /// <summary>Model initialisation from its initial values.</summary>
        protected abstract bool Initialize(ref McPropertyInfoRoot csInitialData);

        /// <summary>Sets the receive side of every input to the simulation time; 0.</summary>
        protected override long Calculate()
        {
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                McTranInfoIFCellType csCellType = m_csInputData[lCnt] as McTranInfoIFCellType;
                if (csCellType != null && csCellType.GetReceiveCellData() != null)
                {
                    csCellType.GetReceiveCellData().SetCurrentTime(m_csSimTime);
                }
            }
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>Passes model property information to SetProperty(McModelPropertyIF); false for any other kind.</summary>
        public override bool SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McModelPropertyIF csModelProperty = csPropertyInfo as McModelPropertyIF;
            if (csModelProperty == null)
            {
                return false;
            }
            return SetProperty(csModelProperty);
        }

        /// <summary>Model settings from its property information.</summary>
        public abstract bool SetProperty(McModelPropertyIF csPropertyInfo);

        /// <summary>Settings changed while the simulation runs: applied like SetProperty.</summary>
        public override bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {
            return SetProperty(csPropertyInfo);
        }
    }
}
