/*
 * Holds the working state of a step that reads a CSV text file and sends its records through an
 * output port. It keeps separate slots for one-, two- and three-dimensional file data, each paired
 * with the next record to send. It also stores counters, the data dimension, three dimension
 * sizes, the last send time and the input file name. Clone builds an empty instance and fills it
 * through CopyInfo, so both methods follow the same copy rules. CopyInfo copies plain values
 * directly and duplicates the time and data objects rather than sharing them.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /************************************* 对象描述说明Begin：McCSVFileInInfo ************************************/
    //对象名称：McCSVFileInInfo
    //继承关系：->McCalInfo
    //功能描述：读取CSV格式文本出口端口的数据管理信息对象
    //开发历史：
    //              版本：00306 变更：增加对象说明完成对象开发
    //              版本：00352 变更：1、规范对象名称；2、增加必要的初始化
    //              版本：00451 变更：修改成适合维度对象成组存取的方式
    /************************************* 对象描述说明End ************************************/
    [Serializable]
    public class McCSVFileInInfo : McCalInfo
    {
        /// <summary>
        /// 记录发送节点的
        /// </summary>
        public long m_lOutPutPortNum = 0;
        /// <summary>
        /// 记录最后发送数据的时间
        /// </summary>
        public HySTime m_csLastDataSendTime = null;
        /// <summary>
        /// 当前发送的行记录的
        /// </summary>
        public long m_lSndRcrdNum = 0;
        /// <summary>
        /// 读取的文本数据
        /// </summary>
        public HySCSVFileDim1Data m_csRead1DCSVData = null;
        /// <summary>
        /// 下一个发送的数据
        /// </summary>
        public HySCSVFileDim1Data.CSVDim1Recorde m_csNext1DSndRcrd = null;
        /// <summary>
        /// 读取的文本数据
        /// </summary>
        public HySCSVFileDim2Data m_csRead2DCSVData = null;
        /// <summary>
        /// 下一个发送记录
        /// </summary>
        public HySCSVFileDim2Data.CSVDim2Recorde m_csNext2DSndRcrd = null;
        /// <summary>
        /// 读取的文本数据
        /// </summary>
        public HySCSVFileDim3Data m_csRead3DCSVData = null;
        /// <summary>
        /// 下一个发送的数据
        /// </summary>
        public HySCSVFileDim3Data.CSVDim3Recorde m_csNext3DSndRcrd = null;
        /// <summary>
        /// 发送的记录数
        /// </summary>
        public long m_lRecNum = 0;
        /// <summary>
        /// 读取的数据维数
        /// </summary>
        public long m_lDataDim = 1;
        /// <summary>
        /// 维度1
        /// </summary>
        public long m_lDim1 = 1;
        /// <summary>
        /// 维度2
        /// </summary>
        public long m_lDim2 = 1;
        /// <summary>
        /// 维度3
        /// </summary>
        public long m_lDim3 = 1;
        /// <summary>
        /// 读取数据的文本文件名
        /// </summary>
        public String m_sInPutFile = null;
        /// <summary>
        /// 克隆数据
        /// </summary>
        /// <returns></returns>
        public override McCalInfo Clone()
        {
            // Every field of the clone is set only through CopyInfo, so any field that CopyInfo
            // does not copy keeps its declared default in the clone.
            McCSVFileInInfo csFileInInfo = new McCSVFileInInfo();
            csFileInInfo.CopyInfo(this);
            return csFileInInfo;
        }/*--- Function: Clone End ---*/
        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="csOrgInfo"></param>
        /// <returns></returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // The argument must be a McCSVFileInInfo. Any other McCalInfo subtype makes this cast
            // throw InvalidCastException. A null argument passes the cast as null and then throws
            // NullReferenceException on the next line.
            McCSVFileInInfo csCSVFileInInfo = (McCSVFileInInfo)csOrgInfo;
            m_lOutPutPortNum = csCSVFileInInfo.m_lOutPutPortNum;
            // The time is cloned instead of having its reference assigned, and a null source time
            // gives a null target time.
            m_csLastDataSendTime = csCSVFileInInfo.m_csLastDataSendTime != null ? csCSVFileInInfo.m_csLastDataSendTime.Clone() : null;
            m_lSndRcrdNum = csCSVFileInInfo.m_lSndRcrdNum;
            // Each record or data slot is copied only when the source slot is non-null. When the
            // source slot is null, the target keeps whatever it already held. A fresh instance
            // from Clone therefore ends with null in those slots.
            if(csCSVFileInInfo.m_csNext1DSndRcrd != null)
            {
                // The duplicate is converted with "as", so a result of any other type is stored as
                // null instead of raising an exception.
                m_csNext1DSndRcrd = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csNext1DSndRcrd)
                                            as HySCSVFileDim1Data.CSVDim1Recorde;
            }
            if(csCSVFileInInfo.m_csRead1DCSVData != null)
            {
                m_csRead1DCSVData = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csRead1DCSVData)
                                            as HySCSVFileDim1Data;
            }
            if(csCSVFileInInfo.m_csNext2DSndRcrd != null)
            {
                m_csNext2DSndRcrd = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csNext2DSndRcrd)
                                            as HySCSVFileDim2Data.CSVDim2Recorde;
            }
            if(csCSVFileInInfo.m_csRead2DCSVData != null)
            {
                m_csRead2DCSVData = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csRead2DCSVData)
                                            as HySCSVFileDim2Data;
            }
            if(csCSVFileInInfo.m_csNext3DSndRcrd != null)
            {
                m_csNext3DSndRcrd = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csNext3DSndRcrd)
                                            as HySCSVFileDim3Data.CSVDim3Recorde;
            }
            if(csCSVFileInInfo.m_csRead3DCSVData != null)
            {
                m_csRead3DCSVData = HySDataDuplicate.DupliCateData(csCSVFileInInfo.m_csRead3DCSVData)
                                            as HySCSVFileDim3Data;
            }
            // The counters, dimension sizes and file name are longs or an immutable string, so
            // plain assignment leaves source and target independent.
            m_lRecNum = csCSVFileInInfo.m_lRecNum;
            m_lDataDim = csCSVFileInInfo.m_lDataDim;
            m_lDim1 = csCSVFileInInfo.m_lDim1;
            m_lDim2 = csCSVFileInInfo.m_lDim2;
            m_lDim3 = csCSVFileInInfo.m_lDim3;
            m_sInPutFile = csCSVFileInInfo.m_sInPutFile;
            // The method returns true whenever it reaches this line; an argument of the wrong type
            // or a null argument ends it with an exception instead.
            return true;
        }/*--- Function: CopyInfo End ---*/
    }/*--- Class: McCSVFileInInfo End ---*/
}/*--- Namespace: MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel End ---*/
