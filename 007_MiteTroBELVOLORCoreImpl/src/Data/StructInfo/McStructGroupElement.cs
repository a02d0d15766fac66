using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// A group element of a model network structure: its member elements (plain or groups) and
    /// the connections between them. Its model information is the group's (group property
    /// information: data fusion timing, loop permission, step).
    /// </summary>
    [Serializable]
    public class McStructGroupElement : McStructElement
    {
        /// <summary>members in the order added</summary>
        protected List<McStructElement> m_csElementList = new List<McStructElement>();
        /// <summary>connections between members in the order added</summary>
        protected List<McStructConnection> m_csConnectionList = new List<McStructConnection>();

        /// <summary>Group csID of drawing kind eKind (GENERAL_SYMBOL_NAMATIVE or GENERAL_SYMBOL_ENCLOSURE) and sub kind csDrawSubKind.</summary>
        public McStructGroupElement(HySID csID, McDefine.SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
            : base(csID, eKind, csDrawSubKind)
        {
        }

        /// <summary>A new ID, unique in the program: csPrefix followed by 32 hex digits.</summary>
        public static HySID CreateNewID(string sPrefix)
        {
            return new HySID(sPrefix + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Adds a new member of drawing kind eKind with a new ID: a group for
        /// GENERAL_SYMBOL_NAMATIVE and GENERAL_SYMBOL_ENCLOSURE, else a plain element. Returns it.
        /// </summary>
        public virtual McStructElement AddElement(McDefine.SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            McStructElement csElement;
            if (eKind == McDefine.SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE || eKind == McDefine.SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE)
            {
                csElement = new McStructGroupElement(CreateNewID("G"), eKind, csDrawSubKind);
            }
            else
            {
                csElement = new McStructElement(CreateNewID("E"), eKind, csDrawSubKind);
            }
            m_csElementList.Add(csElement);
            return csElement;
        }

        /// <summary>Number of members.</summary>
        public virtual long GetElmCount()
        {
            return m_csElementList.Count;
        }

        /// <summary>Member lPos (in the order added), or null out of range.</summary>
        public virtual McStructElement GetElement(long lPos)
        {
            if (lPos < 0 || lPos >= m_csElementList.Count)
            {
                return null;
            }
            return m_csElementList[(int)lPos];
        }

        /// <summary>Member csID of this group (not of sub groups), or null.</summary>
        public virtual McStructElement GetElement(HySIdentifier csID)
        {
            return m_csElementList.Find(csE => csE.GetID().Equals(csID));
        }

        /// <summary>The element named csUserName by the user, searched in this group and its sub groups (members first), or null.</summary>
        public virtual McStructElement GetElementByUserName(HySString csUserName)
        {
            foreach (McStructElement csElement in m_csElementList)
            {
                if (csElement.GetElementName() != null && csElement.GetElementName().ToString() == csUserName.ToString())
                {
                    return csElement;
                }
            }
            foreach (McStructElement csElement in m_csElementList)
            {
                McStructGroupElement csGroup = csElement as McStructGroupElement;
                McStructElement csFound = (csGroup == null) ? null : csGroup.GetElementByUserName(csUserName);
                if (csFound != null)
                {
                    return csFound;
                }
            }
            return null;
        }

        /// <summary>Removes member csID and the connections to and from it (with their ports on the other members); false when there is no such member.</summary>
        public virtual bool RemoveElement(HySIdentifier csID)
        {
            McStructElement csElement = GetElement(csID);
            if (csElement == null)
            {
                return false;
            }
            foreach (McStructConnection csConnection in m_csConnectionList.ToArray())
            {
                HySIdentifier csFrom = null, csTo = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                if (csFrom.Equals(csID) || csTo.Equals(csID))
                {
                    DeleteConnection(csConnection.GetID());
                }
            }
            m_csElementList.Remove(csElement);
            return true;
        }

        /// <summary>
        /// Connects member csFromElementID to member csToElementID: a send port on the upper member
        /// and a receive port on the lower one (the given port IDs when they are free, else new
        /// ones; GetConnectionPort of the result tells which). When an end is a member group and its
        /// port ID names the group's relay port of that direction (OUT for the upper end, IN for the
        /// lower end), the connection uses that relay port. An empty or null csID gets a new ID.
        /// Null when a member is missing or both ends are the same member.
        /// </summary>
        public virtual McStructConnection AddInternalConnection(HySID csID, HySIdentifier csFromElementID, HySIdentifier csFromPortID, HySIdentifier csToElementID, HySIdentifier csToPortID)
        {
            McStructElement csFrom = GetElement(csFromElementID);
            McStructElement csTo = GetElement(csToElementID);
            if (csFrom == null || csTo == null || ReferenceEquals(csFrom, csTo))
            {
                return null;
            }
            McStructPort csSend = RelayPortOf(csFrom, csFromPortID, false);
            if (csSend == null)
            {
                csSend = csFrom.AddPort(McDefine.SymbolDrawKind.HYM_SEND, csFromPortID);
            }
            McStructPort csReceive = RelayPortOf(csTo, csToPortID, true);
            if (csReceive == null)
            {
                csReceive = csTo.AddPort(McDefine.SymbolDrawKind.HYM_RECEIVE, csToPortID);
            }
            return AddConnection(csID, csFrom.GetID(), csSend.GetID(), csTo.GetID(), csReceive.GetID());
        }

        /// <summary>The relay port csPortID of csElement when it is a group and the port goes in (bIn) or out, else null.</summary>
        protected static McStructTransPort RelayPortOf(McStructElement csElement, HySIdentifier csPortID, bool bIn)
        {
            McStructTransPort csPort = (csElement is McStructGroupElement && csPortID != null) ? csElement.GetPort(csPortID) as McStructTransPort : null;
            return (csPort != null && csPort.IsInPort() == bIn) ? csPort : null;
        }

        /// <summary>Adds the connection (a new ID for an empty or null csID) and returns it.</summary>
        protected virtual McStructConnection AddConnection(HySID csID, HySIdentifier csFromElementID, HySIdentifier csFromPortID, HySIdentifier csToElementID, HySIdentifier csToPortID)
        {
            if (csID == null || csID.GetString().ToString() == "")
            {
                csID = CreateNewID("C");
            }
            McStructConnection csConnection = new McStructConnection(csID, new HySID(csFromElementID.GetString()), new HySID(csFromPortID.GetString()),
                new HySID(csToElementID.GetString()), new HySID(csToPortID.GetString()));
            m_csConnectionList.Add(csConnection);
            return csConnection;
        }

        /// <summary>
        /// Adds a relay port of kind eKind (GENERAL_SYMBOL_RELAY_CONNECT_IN or _OUT) to this group:
        /// csPortID unless it is null, empty or already used, else a new ID. Null for another kind.
        /// </summary>
        public virtual McStructTransPort AddRelayPort(McDefine.SymbolDrawKind eKind, HySIdentifier csPortID)
        {
            if (eKind != McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN && eKind != McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT)
            {
                return null;
            }
            HySID csID = (csPortID == null || csPortID.GetString().ToString() == "" || GetPort(csPortID) != null) ? CreateNewID("R") : new HySID(csPortID.GetString());
            McStructTransPort csPort = new McStructTransPort(csID, eKind, m_csID);
            m_csPortList.Add(csPort);
            return csPort;
        }

        /// <summary>
        /// Connects this group's relay IN port csRelayPortID to member csToElementID (a receive port
        /// on it, csToPortID when free). Null when the relay port or the member is missing.
        /// </summary>
        public virtual McStructConnection AddExternalINConnection(HySID csID, HySIdentifier csRelayPortID, HySIdentifier csToElementID, HySIdentifier csToPortID)
        {
            McStructTransPort csRelay = RelayPortOf(this, csRelayPortID, true);
            McStructElement csTo = GetElement(csToElementID);
            if (csRelay == null || csTo == null)
            {
                return null;
            }
            McStructPort csReceive = RelayPortOf(csTo, csToPortID, true);
            if (csReceive == null)
            {
                csReceive = csTo.AddPort(McDefine.SymbolDrawKind.HYM_RECEIVE, csToPortID);
            }
            return AddConnection(csID, m_csID, csRelay.GetID(), csTo.GetID(), csReceive.GetID());
        }

        /// <summary>
        /// Connects member csFromElementID (a send port on it, csFromPortID when free) to this
        /// group's relay OUT port csRelayPortID. Null when the member or the relay port is missing.
        /// </summary>
        public virtual McStructConnection AddExternalOUTConnection(HySID csID, HySIdentifier csFromElementID, HySIdentifier csFromPortID, HySIdentifier csRelayPortID)
        {
            McStructElement csFrom = GetElement(csFromElementID);
            McStructTransPort csRelay = RelayPortOf(this, csRelayPortID, false);
            if (csFrom == null || csRelay == null)
            {
                return null;
            }
            McStructPort csSend = RelayPortOf(csFrom, csFromPortID, false);
            if (csSend == null)
            {
                csSend = csFrom.AddPort(McDefine.SymbolDrawKind.HYM_SEND, csFromPortID);
            }
            return AddConnection(csID, csFrom.GetID(), csSend.GetID(), m_csID, csRelay.GetID());
        }

        /// <summary>
        /// Removes the connections that use this group's relay port csPortID: inside this group and,
        /// when csParent is given, in the group this one is a member of. The port itself stays
        /// (DelPort removes it). False when the group has no such relay port.
        /// </summary>
        public virtual bool DeleteRelayPort(HySIdentifier csPortID, McStructGroupElement csParent)
        {
            if (!(GetPort(csPortID) is McStructTransPort))
            {
                return false;
            }
            foreach (McStructGroupElement csGroup in new[] { this, csParent })
            {
                if (csGroup == null)
                {
                    continue;
                }
                foreach (McStructConnection csConnection in csGroup.m_csConnectionList.ToArray())
                {
                    HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                    csConnection.GetConnectionElement(ref csFrom, ref csTo);
                    csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
                    if ((csFrom.Equals(m_csID) && csFromPort.Equals(csPortID)) || (csTo.Equals(m_csID) && csToPort.Equals(csPortID)))
                    {
                        csGroup.DeleteConnection(csConnection.GetID());
                    }
                }
            }
            return true;
        }

        /// <summary>Number of connections.</summary>
        public virtual long GetConnectionCount()
        {
            return m_csConnectionList.Count;
        }

        /// <summary>Connection lPos (in the order added), or null out of range.</summary>
        public virtual McStructConnection GetConnection(long lPos)
        {
            if (lPos < 0 || lPos >= m_csConnectionList.Count)
            {
                return null;
            }
            return m_csConnectionList[(int)lPos];
        }

        /// <summary>Removes connection csID and the ports it made on the members (not relay ports); false when there is none.</summary>
        public virtual bool DeleteConnection(HySIdentifier csID)
        {
            McStructConnection csConnection = m_csConnectionList.Find(csC => csC.GetID().Equals(csID));
            if (csConnection == null)
            {
                return false;
            }
            HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
            csConnection.GetConnectionElement(ref csFrom, ref csTo);
            csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
            // the ports the connection made go with it; relay ports stay
            foreach (HySIdentifier[] csEnd in new[] { new[] { csFrom, csFromPort }, new[] { csTo, csToPort } })
            {
                McStructElement csElement = GetElement(csEnd[0]);
                if (csElement != null && !(csElement.GetPort(csEnd[1]) is McStructTransPort))
                {
                    csElement.DelPort(csEnd[1]);
                }
            }
            m_csConnectionList.Remove(csConnection);
            return true;
        }

        /// <summary>
        /// Makes a group csID (a new ID when empty) of kind eKind from the members listed in
        /// csElmList (McStructElement) and returns it, or null when none of them is a member. The
        /// connections between them move into the group; a connection crossing its border is cut
        /// at a relay port of the group that takes the ID of the member's port (the member gets a
        /// new port) and keeps the pair of port IDs of the connection (SetRelayPortPair): outside
        /// the connection (same ID and port IDs) ends or starts at the relay port, inside an
        /// external IN or OUT connection joins it to the member.
        /// </summary>
        public virtual McStructGroupElement MakeGroup(HySID csID, HySDataLinkedList csElmList, McDefine.SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            List<McStructElement> csMembers = new List<McStructElement>();
            csElmList.SetCursorFirst();
            for (long i = 0; i < csElmList.GetCount(); i++)
            {
                McStructElement csElement = csElmList.GetCursorData() as McStructElement;
                csElmList.MoveCursorNext();
                if (csElement != null && m_csElementList.Contains(csElement) && !csMembers.Contains(csElement))
                {
                    csMembers.Add(csElement);
                }
            }
            if (csMembers.Count == 0)
            {
                return null;
            }
            if (csID == null || csID.GetString().ToString() == "")
            {
                csID = CreateNewID("G");
            }
            McStructGroupElement csGroup = new McStructGroupElement(csID, eKind, csDrawSubKind);
            foreach (McStructElement csElement in csMembers)
            {
                m_csElementList.Remove(csElement);
                csGroup.m_csElementList.Add(csElement);
            }
            m_csElementList.Add(csGroup);
            foreach (McStructConnection csConnection in m_csConnectionList.ToArray())
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
                bool bFromIn = csGroup.GetElement(csFrom) != null;
                bool bToIn = csGroup.GetElement(csTo) != null;
                if (bFromIn && bToIn)
                {
                    m_csConnectionList.Remove(csConnection);
                    csGroup.m_csConnectionList.Add(csConnection);
                }
                else if (bFromIn || bToIn)
                {
                    m_csConnectionList.Remove(csConnection);
                    McDefine.SymbolDrawKind eRelay = bToIn ? McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN : McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT;
                    // the member's port gives its ID to the relay port (a plain port is made anew
                    // by the inner connection; a relay port of a member group stays, and the new
                    // relay port gets a new ID)
                    McStructElement csMember = csGroup.GetElement(bToIn ? csTo : csFrom);
                    HySIdentifier csMemberPort = bToIn ? csToPort : csFromPort;
                    McStructTransPort csRelay;
                    if (csMember.GetPort(csMemberPort) is McStructTransPort)
                    {
                        csRelay = csGroup.AddRelayPort(eRelay, null);
                    }
                    else
                    {
                        csMember.DelPort(csMemberPort);
                        csRelay = csGroup.AddRelayPort(eRelay, csMemberPort);
                        csMemberPort = null;
                    }
                    csRelay.SetRelayPortPair(csFromPort, csToPort);
                    McStructConnection csOuter = bToIn
                        ? new McStructConnection(new HySID(csConnection.GetID().GetString()), new HySID(csFrom.GetString()), new HySID(csFromPort.GetString()), csGroup.m_csID, new HySID(csRelay.GetID().GetString()))
                        : new McStructConnection(new HySID(csConnection.GetID().GetString()), csGroup.m_csID, new HySID(csRelay.GetID().GetString()), new HySID(csTo.GetString()), new HySID(csToPort.GetString()));
                    CopyConnectionInfo(csConnection, csOuter);
                    m_csConnectionList.Add(csOuter);
                    McStructConnection csInner = bToIn
                        ? csGroup.AddExternalINConnection(new HySID(""), csRelay.GetID(), csTo, csMemberPort)
                        : csGroup.AddExternalOUTConnection(new HySID(""), csFrom, csMemberPort, csRelay.GetID());
                    CopyConnectionInfo(csConnection, csInner);
                }
            }
            return csGroup;
        }

        /// <summary>Gives csTo the name, transfer data property and initial information of csFrom.</summary>
        protected static void CopyConnectionInfo(McStructConnection csFrom, McStructConnection csTo)
        {
            if (csTo == null)
            {
                return;
            }
            csTo.SetConnectionName(csFrom.GetConnectionName());
            csTo.SetTranInfoPropertyInfo(csFrom.GetTranInfoPropertyInfo(), null);
            csTo.SetTranInfoInitialInfo(csFrom.GetTranInfoInitialInfo());
        }

        /// <summary>
        /// Disbands member group csGroupID: its members and their connections move into this
        /// group, and each connection through one of its relay ports becomes one connection from
        /// the outer send port to the inner receive port (keeping the outer connection's ID and
        /// information). False when csGroupID is no member group.
        /// </summary>
        public virtual bool Disband(HySIdentifier csGroupID)
        {
            McStructGroupElement csGroup = GetElement(csGroupID) as McStructGroupElement;
            if (csGroup == null)
            {
                return false;
            }
            m_csElementList.Remove(csGroup);
            m_csElementList.AddRange(csGroup.m_csElementList);
            List<McStructConnection> csOuterList = new List<McStructConnection>();
            foreach (McStructConnection csConnection in m_csConnectionList.ToArray())
            {
                HySIdentifier csFrom = null, csTo = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                if (csFrom.Equals(csGroupID) || csTo.Equals(csGroupID))
                {
                    m_csConnectionList.Remove(csConnection);
                    csOuterList.Add(csConnection);
                }
            }
            foreach (McStructConnection csInner in csGroup.m_csConnectionList)
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csInner.GetConnectionElement(ref csFrom, ref csTo);
                csInner.GetConnectionPort(ref csFromPort, ref csToPort);
                if (!csFrom.Equals(csGroupID) && !csTo.Equals(csGroupID))
                {
                    m_csConnectionList.Add(csInner);
                    continue;
                }
                // joined with each outer connection at the same relay port
                foreach (McStructConnection csOuter in csOuterList)
                {
                    HySIdentifier csOFrom = null, csOTo = null, csOFromPort = null, csOToPort = null;
                    csOuter.GetConnectionElement(ref csOFrom, ref csOTo);
                    csOuter.GetConnectionPort(ref csOFromPort, ref csOToPort);
                    McStructConnection csJoined = null;
                    if (csFrom.Equals(csGroupID) && csOTo.Equals(csGroupID) && csOToPort.Equals(csFromPort))
                    {
                        csJoined = new McStructConnection(new HySID(csOuter.GetID().GetString()), new HySID(csOFrom.GetString()), new HySID(csOFromPort.GetString()), new HySID(csTo.GetString()), new HySID(csToPort.GetString()));
                    }
                    else if (csTo.Equals(csGroupID) && csOFrom.Equals(csGroupID) && csOFromPort.Equals(csToPort))
                    {
                        csJoined = new McStructConnection(new HySID(csOuter.GetID().GetString()), new HySID(csFrom.GetString()), new HySID(csFromPort.GetString()), new HySID(csOTo.GetString()), new HySID(csOToPort.GetString()));
                    }
                    if (csJoined != null)
                    {
                        CopyConnectionInfo(csOuter, csJoined);
                        m_csConnectionList.Add(csJoined);
                    }
                }
            }
            return true;
        }

        /// <summary>Adds connection csConnection as it is (undo/redo puts a removed connection back).</summary>
        public virtual void AddConnectionUsedByUndoRedoOnly(McStructConnection csConnection)
        {
            if (csConnection != null && !m_csConnectionList.Contains(csConnection))
            {
                m_csConnectionList.Add(csConnection);
            }
        }

        /// <summary>Gives the group ID csID (undo/redo gives a remade group its old ID); its ports and model follow.</summary>
        public virtual void SetIDUsedByUndoRedoOnly(HySIdentifier csID)
        {
            HySID csOldID = m_csID;
            m_csID = new HySID(csID.GetString());
            List<McStructPort> csPorts = new List<McStructPort>(m_csPortList);
            m_csPortList.Clear();
            foreach (McStructPort csPort in csPorts)
            {
                McStructPort csNew = (csPort is McStructTransPort) ? new McStructTransPort((HySID)csPort.GetID(), csPort.GetSymbolDrawKind(), m_csID) : new McStructPort((HySID)csPort.GetID(), csPort.GetSymbolDrawKind(), m_csID);
                m_csPortList.Add(csPort.GetElementID().Equals(csOldID) ? csNew : csPort);
            }
            if (m_csModelInfo != null)
            {
                m_csModelInfo.SetElementID(m_csID);
            }
            foreach (McStructConnection csConnection in m_csConnectionList)
            {
                csConnection.ReplaceElementID(csOldID, m_csID);
            }
        }

        /// <summary>Renames this group's port csBeforeID to csAfterID, in the connections inside the group too.</summary>
        public virtual void SetPortIDUsedByUndoRedoOnly(HySIdentifier csBeforeID, HySIdentifier csAfterID)
        {
            McStructPort csPort = GetPort(csBeforeID);
            if (csPort == null)
            {
                return;
            }
            csPort.SetPortID(csAfterID);
            foreach (McStructConnection csConnection in m_csConnectionList)
            {
                csConnection.ReplacePortID(m_csID, csBeforeID, csAfterID);
            }
        }
    }
}
