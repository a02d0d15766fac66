using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// A relay port of a group: where a connection from outside enters the group
    /// (GENERAL_SYMBOL_RELAY_CONNECT_IN) or a connection from inside leaves it
    /// (GENERAL_SYMBOL_RELAY_CONNECT_OUT). Outside, connections end or start at it as at a port of
    /// the group; inside, the group's external IN/OUT connections start or end at it. The parts
    /// carry one transfer data, made from the property of the outside connection.
    /// </summary>
    [Serializable]
    public class McStructTransPort : McStructPort
    {
        /// <summary>Relay port csID of kind eKind on group csGroupID.</summary>
        public McStructTransPort(HySID csID, McDefine.SymbolDrawKind eKind, HySID csGroupID)
            : base(csID, eKind, csGroupID)
        {
        }

        /// <summary>True for a port where connections enter the group.</summary>
        public virtual bool IsInPort()
        {
            return m_eSymbolDrawKind == McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN;
        }

        /// <summary>position inside the opened group (model coordinates)</summary>
        protected long m_lInnerX, m_lInnerY;

        /// <summary>Sets the position inside the opened group.</summary>
        public virtual void SetInnerPosition(long lX, long lY)
        {
            m_lInnerX = lX;
            m_lInnerY = lY;
        }

        /// <summary>Position inside the opened group (0, 0 until set).</summary>
        public virtual void GetInnerPosition(ref long lX, ref long lY)
        {
            lX = m_lInnerX;
            lY = m_lInnerY;
        }

        /// <summary>send and receive port IDs of the connection outside the group at the relay port (set by MakeGroup and the editor)</summary>
        protected HySIdentifier m_csRelayFromPortID = new HySID(""), m_csRelayToPortID = new HySID("");

        /// <summary>Sets the send and receive port IDs of the connection the relay port stands for.</summary>
        public virtual void SetRelayPortPair(HySIdentifier csFromPortID, HySIdentifier csToPortID)
        {
            m_csRelayFromPortID = csFromPortID;
            m_csRelayToPortID = csToPortID;
        }

        /// <summary>The send and receive port IDs of the connection the relay port stands for (empty when none).</summary>
        public virtual void GetRelayPortPair(ref HySIdentifier csFromPortID, ref HySIdentifier csToPortID)
        {
            csFromPortID = m_csRelayFromPortID;
            csToPortID = m_csRelayToPortID;
        }
    }
}
