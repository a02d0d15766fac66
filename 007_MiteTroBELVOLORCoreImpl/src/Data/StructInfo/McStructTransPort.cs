using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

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
    }
}
