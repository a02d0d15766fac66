using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Property of the code sample (its own class, as a model developer would write one).
    /// </summary>
    [Serializable]
    public class SampleCodePropertyData : McCellModelPropertyInfo
    {
        /// <summary>Property of the library csLibraryID for the model kind csModelKind.</summary>
        public SampleCodePropertyData(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        /// <summary>A copy of this property.</summary>
        public override McPropertyInfoRoot Clone()
        {
            SampleCodePropertyData csRet = new SampleCodePropertyData(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }

    /// <summary>
    /// Initial values of the code sample (its own class, as a model developer would write one).
    /// </summary>
    [Serializable]
    public class SampleCodelInitialData : McInitialInfo
    {
        /// <summary>Initial values of the library csLibraryID for the model kind csModelKind.</summary>
        public SampleCodelInitialData(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        /// <summary>A copy of these initial values.</summary>
        public override McPropertyInfoRoot Clone()
        {
            SampleCodelInitialData csRet = new SampleCodelInitialData(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }

    /// <summary>
    /// Calculation state of the code sample (the sample keeps no state; a model adds its own here).
    /// </summary>
    [Serializable]
    public class SampleCodelCalInfo : McCalInfo
    {
        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            SampleCodelCalInfo csRet = new SampleCodelCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo.</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            return csOrgInfo is SampleCodelCalInfo;
        }
    }

    /// <summary>
    /// Code sample of a model of one's own: the frame of a model (connection checks by pattern,
    /// property, initialisation, step, data fusion) with no processing.
    /// Receive patterns LineIN (1-D) and AreaIN (2-D); send patterns LineOut, AreaOut, Rain, Stage.
    /// </summary>
    public class SampleCodeModel : McForecastModelBase
    {
        /// <summary>Inputs must come by LineIN or AreaIN.</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool blRet = true;
            for (long lCnt = 0; lCnt < lInputDataNum; lCnt++)
            {
                HySID csPatternID = csInputCellData[lCnt].GetReceivePatternID();
                if (!new HySID("LineIN").Equals(csPatternID) && !new HySID("AreaIN").Equals(csPatternID))
                {
                    csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.CODE_SAMPLE_MODEL_KIND,
                        Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + csInputCellData[lCnt].GetUpperElementID().ToString() + ")");
                    blRet = false;
                }
            }
            return blRet;
        }

        /// <summary>Outputs must go by LineOut, AreaOut, Rain or Stage.</summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool blRet = true;
            for (long lCnt = 0; lCnt < lOutputDataNum; lCnt++)
            {
                HySID csPatternID = csOutputCellData[lCnt].GetSendPatternID();
                if (!new HySID("LineOut").Equals(csPatternID) && !new HySID("AreaOut").Equals(csPatternID) && !new HySID("Rain").Equals(csPatternID) && !new HySID("Stage").Equals(csPatternID))
                {
                    csErrorInf.AddCheckErrorData(GetID(), McModelSampleDefine.CODE_SAMPLE_MODEL_KIND, Resources.STATEMENT_UNEXPECT_DATA_TYPE);
                    blRet = false;
                }
            }
            return blRet;
        }

        /// <summary>No initial values to take.</summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        /// <summary>No processing.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return 0;
        }

        /// <summary>No processing: the outputs are sent as they are.</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            return 0;
        }

        /// <summary>Takes the step time from the property.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            SampleCodePropertyData csPropertyInfo = csCellMdlPropertyInfo as SampleCodePropertyData;
            if (csPropertyInfo != null)
            {
                m_csDltTime = new HySTime(csPropertyInfo.GetStepTime());
            }
            return true;
        }
    }
}
