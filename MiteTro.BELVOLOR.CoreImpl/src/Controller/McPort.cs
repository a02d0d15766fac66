using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Controller
{
    /// <summary>An end of a connection on an element: its ID, the element and the transfer data of the connection.</summary>
    public abstract class McPort : McRoot
    {
        /// <summary>port ID</summary>
        protected HySIdentifier m_csID;
        /// <summary>element the port belongs to</summary>
        protected McElement m_csElement;
        /// <summary>transfer data of the connection (null until connected)</summary>
        protected McTranInfo m_csTranInfo;

        protected McPort()
        {
        }

        protected McPort(HySIdentifier csID)
        {
            m_csID = csID;
        }

        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID;
        }

        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>True when the port has ID csID.</summary>
        public virtual bool Equal(HySIdentifier csID)
        {
            return m_csID != null && m_csID.Equals(csID);
        }

        public virtual void SetElement(McElement csElement)
        {
            m_csElement = csElement;
        }

        public virtual McElement GetElement()
        {
            return m_csElement;
        }

        public virtual void SetTranInfo(McTranInfo csTranInfo)
        {
            m_csTranInfo = csTranInfo;
        }

        public virtual McTranInfo GetTranInfo()
        {
            return m_csTranInfo;
        }
    }

    /// <summary>The sending end of a connection; Memorize/Remember keep and restore the values of its transfer data.</summary>
    public class McSendPort : McPort
    {
        /// <summary>copy of the transfer data kept by Memorize (null before)</summary>
        protected McTranInfo m_csMemoryTranInfo;

        public McSendPort()
        {
        }

        public McSendPort(HySIdentifier csID) : base(csID)
        {
        }

        /// <summary>Keeps a copy of the transfer data.</summary>
        public virtual void Memorize()
        {
            m_csMemoryTranInfo = (m_csTranInfo == null) ? null : m_csTranInfo.Clone();
        }

        /// <summary>Puts back the values kept by Memorize (nothing when none were kept).</summary>
        public virtual void Remember()
        {
            if (m_csTranInfo != null && m_csMemoryTranInfo != null)
            {
                m_csTranInfo.CopyInfo(m_csMemoryTranInfo);
            }
        }
    }

    /// <summary>A send port of a group element that hands the group's input on to a member (inside the group).</summary>
    public class McInnerSndPort : McSendPort
    {
        public McInnerSndPort()
        {
        }

        public McInnerSndPort(HySIdentifier csID) : base(csID)
        {
        }
    }

    /// <summary>The receiving end of a connection; knows the send port at the other end.</summary>
    public class McReceivePort : McPort
    {
        /// <summary>send port at the other end (null until connected)</summary>
        protected McSendPort m_csPartnerPort;

        public McReceivePort()
        {
        }

        public McReceivePort(HySIdentifier csID) : base(csID)
        {
        }

        public virtual void SetPartnerPort(McSendPort csPort)
        {
            m_csPartnerPort = csPort;
        }

        public virtual McSendPort GetPartnerPort()
        {
            return m_csPartnerPort;
        }
    }

    /// <summary>A connection: a send port, a receive port and the transfer data between them.</summary>
    public class McConnection : McRoot
    {
        protected HySIdentifier m_csID;
        protected McSendPort m_csSendPort;
        protected McReceivePort m_csReceivePort;
        protected McTranInfo m_csTranInfo;

        /// <summary>Joins csSendPort to csReceivePort with csTranInfo (both ports get the transfer data).</summary>
        public McConnection(HySIdentifier csID, McSendPort csSendPort, McReceivePort csReceivePort, McTranInfo csTranInfo)
        {
            m_csID = csID;
            m_csSendPort = csSendPort;
            m_csReceivePort = csReceivePort;
            m_csTranInfo = csTranInfo;
            csSendPort.SetTranInfo(csTranInfo);
            csReceivePort.SetTranInfo(csTranInfo);
            csReceivePort.SetPartnerPort(csSendPort);
        }

        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        public virtual McSendPort GetSendPort()
        {
            return m_csSendPort;
        }

        public virtual McReceivePort GetReceivePort()
        {
            return m_csReceivePort;
        }

        public virtual McTranInfo GetTranInfo()
        {
            return m_csTranInfo;
        }
    }
}
