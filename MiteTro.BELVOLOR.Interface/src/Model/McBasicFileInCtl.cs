using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Base of the cell models that read a file and send its records. Such a model receives
    /// nothing; it sends in DataFusion the records due by the simulation time.
    /// </summary>
    public abstract class McBasicFileInCtl : McBasicCalculateModelBase
    {
        /// <summary>input file name with its full path</summary>
        protected HySString m_csInFileNameWithFullPath = new HySString("");
        /// <summary>input file</summary>
        protected HySFile m_csInFile;

        /// <summary>A file input receives nothing: any receive connection is accepted and left unused.</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        /// <summary>Nothing to calculate; the records are sent in DataFusion.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return 0;
        }

        /// <summary>
        /// Model settings from its property, for a model that checks them in
        /// SetProperty(csCellMdlPropertyInfo, ref csErrorInfo): its errors go to the project's
        /// calculation error list.
        /// </summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            McStructErrorInfo csErrorInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;
            return SetProperty(csCellMdlPropertyInfo, ref csErrorInfo);
        }

        /// <summary>Names of the files the model reads (none by default).</summary>
        public virtual List<string> GetReadFiles()
        {
            return new List<string>();
        }
    }
}
