using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the 3-D CSV output test model (McTestOutD3CSVFileModel): the output file,
    /// the lag between written records and the records read but not yet written.
    /// </summary>
    [Serializable]
    public class McTestOutD3CSVFileInfo : McCalInfo
    {
        /// <summary>Output file (with its path).</summary>
        public string m_sFileName = "";
        /// <summary>Time text of the record written last.</summary>
        public string m_sOutPutTime = "";
        /// <summary>Time of the record read last.</summary>
        public HySTime m_csLastINTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>Time of the record written last.</summary>
        public HySTime m_csLastOutTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>Least time between two written records (initial value OUTTIME_LAG).</summary>
        public HySTime m_csOutTimeLag = new HySTime(3600.0);
        /// <summary>Records read and not yet written, oldest first.</summary>
        public LinkedList<McTestOutD3Record> m_csDataList = new LinkedList<McTestOutD3Record>();
        /// <summary>First array size of the input.</summary>
        public long m_lDim1 = 0;
        /// <summary>Second array size of the input.</summary>
        public long m_lDim2 = 0;
        /// <summary>Third array size of the input.</summary>
        public long m_lDim3 = 0;
        /// <summary>Data size of the input (0 when the input is not a 3-D series).</summary>
        public long m_lDtDim = 0;
        /// <summary>Index of the cell value written.</summary>
        public long m_lOutDataIdx = 0;

        /// <summary>A copy of this state (records copied, not shared).</summary>
        public override McCalInfo Clone()
        {
            McTestOutD3CSVFileInfo csRet = new McTestOutD3CSVFileInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo (records copied, not shared).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McTestOutD3CSVFileInfo csOrg = csOrgInfo as McTestOutD3CSVFileInfo;
            if (csOrg == null)
            {
                return false;
            }
            m_sFileName = csOrg.m_sFileName;
            m_sOutPutTime = csOrg.m_sOutPutTime;
            m_csLastINTime = csOrg.m_csLastINTime.Clone();
            m_csLastOutTime = csOrg.m_csLastOutTime.Clone();
            m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();
            m_csDataList.Clear();
            foreach (McTestOutD3Record csRec in csOrg.m_csDataList)
            {
                McTestOutD3Record csCopy = new McTestOutD3Record(csRec);
                csCopy.m_csTime = csRec.m_csTime.Clone();
                m_csDataList.AddLast(csCopy);
            }
            m_lDim1 = csOrg.m_lDim1;
            m_lDim2 = csOrg.m_lDim2;
            m_lDim3 = csOrg.m_lDim3;
            m_lDtDim = csOrg.m_lDtDim;
            m_lOutDataIdx = csOrg.m_lOutDataIdx;
            return true;
        }
    }
}
