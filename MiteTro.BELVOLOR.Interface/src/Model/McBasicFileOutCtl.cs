using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Base of the cell models that write what they receive to a file. Such a model sends nothing;
    /// it counts the Calculate calls and writes in DataFusion what arrived since.
    /// </summary>
    public abstract class McBasicFileOutCtl : McBasicCalculateModelBase
    {
        /// <summary>output file name with its full path</summary>
        protected HySString m_csOutFileNameWithFullPath = new HySString("");
        /// <summary>output file</summary>
        protected HySFile m_csOutFile;
        /// <summary>number of Calculate calls since the last DataFusion</summary>
        protected long m_lCalculate_Call_Before_DataFution_Call = 0;

        /// <summary>A file output sends nothing: any send connection is accepted and left unused.</summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return true;
        }

        /// <summary>Counts the call; the writing is done in DataFusion.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_lCalculate_Call_Before_DataFution_Call++;
            return 0;
        }
    }
}
