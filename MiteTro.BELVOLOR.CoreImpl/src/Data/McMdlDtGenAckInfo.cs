using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Answer of a model generation to the generation screen: a progress report
    /// (MODEL_GENERATION_PROGRESS) or the end of the generation (MODEL_GENERATION_ACK), with its
    /// result and the message to show.
    /// </summary>
    [Serializable]
    public class McMdlDtGenAckInfo : HySDataRoot
    {
        /// <summary>kind: the generation has ended (result and message of the end)</summary>
        public static readonly long MODEL_GENERATION_ACK = 1;
        /// <summary>kind: progress of a running generation</summary>
        public static readonly long MODEL_GENERATION_PROGRESS = 2;

        /// <summary>true: success (or progress going on)</summary>
        protected bool m_bResult;
        /// <summary>message to show</summary>
        protected HySString m_csMessage;
        /// <summary>kind of the answer</summary>
        protected long m_lAckKind;

        /// <summary>Answer of kind lAckKind with result bResult and message csMessage.</summary>
        public McMdlDtGenAckInfo(bool bResult, HySString csMessage, long lAckKind)
        {
            m_bResult = bResult;
            m_csMessage = csMessage;
            m_lAckKind = lAckKind;
        }

        /// <summary>True for a success (or progress going on).</summary>
        public virtual bool GetResult()
        {
            return m_bResult;
        }

        /// <summary>Message to show.</summary>
        public virtual HySString GetMessage()
        {
            return m_csMessage;
        }

        /// <summary>Kind of the answer (MODEL_GENERATION_ACK or MODEL_GENERATION_PROGRESS).</summary>
        public virtual long GetAckKind()
        {
            return m_lAckKind;
        }
    }
}
