using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Base of the cell models of the model libraries. It turns the element's transfer data lists
    /// into receive and send cell data (one per connection, in list order) and hands them to the
    /// model's connection checks, Initialize, Calculate and DataFusion. After a successful
    /// DataFusion the prepared send cells are sent at the simulation time.
    /// </summary>
    public abstract class McBasicCalculateModelBase : McCalculateModelBase
    {
        /// <summary>receive cell data, one per receive connection (null for transfer data not held as cells)</summary>
        protected McReceiveCellDataIF[] m_InputCellData = new McReceiveCellDataIF[0];
        /// <summary>send cell data, one per send connection (null for transfer data not held as cells)</summary>
        protected McSendCellDataIF[] m_OutputCellData = new McSendCellDataIF[0];

        /// <summary>Keeps the simulation data container (project information, calculation lot).</summary>
        public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
            m_csSimDataContainer = csDataContainer;
        }

        /// <summary>
        /// Takes the transfer data of the receive list and checks them with
        /// ReceiveConnectionCheck(csErrorInf, count, cells).
        /// </summary>
        public override bool ReceiveConnectionCheck(ref HySDataLinkedList csInputDataList, ref McStructErrorInfo csErrorInf)
        {
            m_lInputDataNum = csInputDataList.GetCount();
            m_csInputData = new McTranInfo[m_lInputDataNum];
            m_InputCellData = new McReceiveCellDataIF[m_lInputDataNum];
            csInputDataList.SetCursorFirst();
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                m_csInputData[lCnt] = csInputDataList.GetCursorData() as McTranInfo;
                McTranInfoIFCellType csCellType = m_csInputData[lCnt] as McTranInfoIFCellType;
                if (csCellType != null)
                {
                    m_InputCellData[lCnt] = csCellType.GetReceiveCellData();
                }
                csInputDataList.MoveCursorNext();
            }
            return ReceiveConnectionCheck(ref csErrorInf, m_lInputDataNum, m_InputCellData);
        }

        /// <summary>
        /// Takes the transfer data of the send list and checks them with
        /// SendConnectionCheck(csErrorInf, count, cells).
        /// </summary>
        public override bool SendConnectionCheck(ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf)
        {
            m_lOutputDataNum = csOutputDataList.GetCount();
            m_csOutputData = new McTranInfo[m_lOutputDataNum];
            m_OutputCellData = new McSendCellDataIF[m_lOutputDataNum];
            csOutputDataList.SetCursorFirst();
            for (long lCnt = 0; lCnt < m_lOutputDataNum; lCnt++)
            {
                m_csOutputData[lCnt] = csOutputDataList.GetCursorData() as McTranInfo;
                McTranInfoIFCellType csCellType = m_csOutputData[lCnt] as McTranInfoIFCellType;
                if (csCellType != null)
                {
                    m_OutputCellData[lCnt] = csCellType.GetSendCellData();
                }
                csOutputDataList.MoveCursorNext();
            }
            return SendConnectionCheck(ref csErrorInf, m_lOutputDataNum, m_OutputCellData);
        }

        /// <summary>Model check of the receive cell data; false (with an entry in csErrorInf) when unusable.</summary>
        protected abstract bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData);

        /// <summary>Model check of the send cell data; false (with an entry in csErrorInf) when unusable.</summary>
        protected abstract bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData);

        /// <summary>
        /// Sets the receive and send cells to the simulation time, recomputes the passing time and
        /// calls the model's Initialize(csInitialData, count, cells).
        /// </summary>
        public override bool Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
        {
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
            SetCellTime();
            return Initialize(ref csInitialData, m_lInputDataNum, ref m_InputCellData);
        }

        /// <summary>Model initialisation from the initial values and the receive cell data.</summary>
        protected abstract bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData);

        /// <summary>Sets the receive cells to the simulation time and calls the model's Calculate(count, cells).</summary>
        protected override long Calculate()
        {
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                if (m_InputCellData[lCnt] != null)
                {
                    m_InputCellData[lCnt].SetCurrentTime(m_csSimTime);
                }
            }
            return Calculate(m_lInputDataNum, ref m_InputCellData);
        }

        /// <summary>Model calculation of one step from the receive cell data; 0 on success.</summary>
        protected abstract long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData);

        /// <summary>
        /// Sets the send cells to the simulation time and calls the model's DataFusion(count,
        /// cells); when it returns 0 every send cell data sends what the model prepared.
        /// </summary>
        protected override long DataFusion()
        {
            for (long lCnt = 0; lCnt < m_lOutputDataNum; lCnt++)
            {
                if (m_OutputCellData[lCnt] != null)
                {
                    m_OutputCellData[lCnt].SetCurrentTime(m_csSimTime);
                }
            }
            long lRet = DataFusion(m_lOutputDataNum, ref m_OutputCellData);
            if (lRet == 0)
            {
                for (long lCnt = 0; lCnt < m_lOutputDataNum; lCnt++)
                {
                    if (m_OutputCellData[lCnt] != null)
                    {
                        m_OutputCellData[lCnt].SendData();
                    }
                }
            }
            return lRet;
        }

        /// <summary>Model output: fills the send cells (PrepareSendCellD1/D2/D3); 0 on success.</summary>
        protected abstract long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData);

        /// <summary>Passes cell model property information to SetProperty(McCellModelPropertyIF); false for any other kind.</summary>
        public override bool SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McCellModelPropertyIF csCellProperty = csPropertyInfo as McCellModelPropertyIF;
            if (csCellProperty == null)
            {
                return false;
            }
            return SetProperty(csCellProperty);
        }

        /// <summary>Model settings (step time, parameters) from its property information.</summary>
        public abstract bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo);

        /// <summary>
        /// Model settings with a place for the problems found (e.g. a missing input file); by
        /// default SetProperty(csCellMdlPropertyInfo).
        /// </summary>
        public virtual bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo, ref McStructErrorInfo csErrorInfo)
        {
            return SetProperty(csCellMdlPropertyInfo);
        }

        /// <summary>Passes cell model property information to SetOnlineProperty(McCellModelPropertyIF); false for any other kind.</summary>
        public override bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McCellModelPropertyIF csCellProperty = csPropertyInfo as McCellModelPropertyIF;
            if (csCellProperty == null)
            {
                return false;
            }
            return SetOnlineProperty(csCellProperty);
        }

        /// <summary>Settings changed while the simulation runs; by default they are applied like SetProperty.</summary>
        public virtual bool SetOnlineProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            return SetProperty(csCellMdlPropertyInfo);
        }

        /// <summary>Sets every receive and send cell data to the simulation time.</summary>
        protected void SetCellTime()
        {
            for (long lCnt = 0; lCnt < m_lInputDataNum; lCnt++)
            {
                if (m_InputCellData[lCnt] != null)
                {
                    m_InputCellData[lCnt].SetCurrentTime(m_csSimTime);
                }
            }
            for (long lCnt = 0; lCnt < m_lOutputDataNum; lCnt++)
            {
                if (m_OutputCellData[lCnt] != null)
                {
                    m_OutputCellData[lCnt].SetCurrentTime(m_csSimTime);
                }
            }
        }
    }
}
