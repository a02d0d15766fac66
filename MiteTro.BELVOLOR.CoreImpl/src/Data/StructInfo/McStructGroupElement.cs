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

        /// <summary>
        /// A new ID, unique in the program: csPrefix and 32 hex digits, a '-' after the first 8 (the
        /// views and the merged CSV output take the part before the '-' as the short form, which
        /// tells the elements apart).
        /// </summary>
        public static HySID CreateNewID(string sPrefix)
        {
            string sHex = Guid.NewGuid().ToString("N");
            return new HySID(sPrefix + sHex.Substring(0, 8) + "-" + sHex.Substring(8));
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

        /// <summary>Adds csElement as it is (an element of another structure brought into this one); false when a member has its ID.</summary>
        public virtual bool AddElement(McStructElement csElement)
        {
            if (csElement == null || GetElement(csElement.GetID()) != null)
            {
                return false;
            }
            m_csElementList.Add(csElement);
            return true;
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

        /// <summary>Adds csConnection as it is (undo and redo of the editor put back connections they took away).</summary>
        public virtual void AddConnectionUsedByUndoRedoOnly(McStructConnection csConnection)
        {
            m_csConnectionList.Add(csConnection);
        }

        /// <summary>Gives the group the ID csID again (undo and redo): its model information, ports and inner connections follow.</summary>
        public virtual void SetIDUsedByUndoRedoOnly(HySIdentifier csID)
        {
            HySID csOld = m_csID;
            m_csID = new HySID(csID.GetString());
            if (m_csModelInfo != null)
            {
                m_csModelInfo.SetElementID(m_csID);
            }
            foreach (McStructPort csPort in m_csPortList)
            {
                csPort.SetElementID(m_csID);
            }
            foreach (McStructConnection csConnection in m_csConnectionList)
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
                if (csFrom.Equals(csOld))
                {
                    csConnection.SetFromEnd(m_csID, csFromPort);
                }
                if (csTo.Equals(csOld))
                {
                    csConnection.SetToEnd(m_csID, csToPort);
                }
            }
        }

        /// <summary>Renames the group's port csBeforeID to csAfterID (undo and redo), in the inner connections too.</summary>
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
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
                if (csFrom.Equals(m_csID) && csFromPort.Equals(csBeforeID))
                {
                    csConnection.SetFromEnd(m_csID, csAfterID);
                }
                if (csTo.Equals(m_csID) && csToPort.Equals(csBeforeID))
                {
                    csConnection.SetToEnd(m_csID, csAfterID);
                }
            }
        }

        /// <summary>
        /// Makes a new member group (ID csID, a new one when empty or null; drawing kind eKind and
        /// sub kind csDrawSubKind) of the members in csElementList (McStructElement items; others
        /// and non-members are skipped). Connections between them move into the group; a connection
        /// between one of them and another member is cut at a new relay port of the group: the
        /// outside part (the connection itself, with its ID and transfer data property) ends or
        /// starts at the relay port, a new external IN or OUT connection inside goes on to the
        /// member's port. Null when no member is listed.
        /// </summary>
        public virtual McStructGroupElement MakeGroup(HySID csID, HySDataLinkedList csElementList, McDefine.SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            List<McStructElement> csMoved = new List<McStructElement>();
            for (long i = 0; csElementList != null && i < csElementList.GetCount(); i++)
            {
                McStructElement csElement = csElementList.GetData(i) as McStructElement;
                if (csElement != null && m_csElementList.Contains(csElement) && !csMoved.Contains(csElement))
                {
                    csMoved.Add(csElement);
                }
            }
            if (csMoved.Count == 0)
            {
                return null;
            }
            McStructGroupElement csGroup = new McStructGroupElement((csID == null || csID.GetString().ToString() == "") ? CreateNewID("G") : csID, eKind, csDrawSubKind);
            foreach (McStructElement csElement in csMoved)
            {
                m_csElementList.Remove(csElement);
                csGroup.m_csElementList.Add(csElement);
            }
            foreach (McStructConnection csConnection in m_csConnectionList.ToArray())
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csConnection.GetConnectionElement(ref csFrom, ref csTo);
                csConnection.GetConnectionPort(ref csFromPort, ref csToPort);
                bool bFromIn = csGroup.GetElement(csFrom) != null;
                bool bToIn = csGroup.GetElement(csTo) != null;
                McStructConnection csInner = null;
                if (bFromIn && bToIn)
                {
                    m_csConnectionList.Remove(csConnection);
                    csGroup.m_csConnectionList.Add(csConnection);
                }
                else if (bToIn)
                {
                    McStructTransPort csRelay = csGroup.AddRelayPort(McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN, null);
                    csInner = csGroup.AddConnection(null, csGroup.m_csID, csRelay.GetID(), csTo, csToPort);
                    csConnection.SetToEnd(csGroup.m_csID, csRelay.GetID());
                    csRelay.SetRelayPortPair(csFromPort, csRelay.GetID());
                }
                else if (bFromIn)
                {
                    McStructTransPort csRelay = csGroup.AddRelayPort(McDefine.SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT, null);
                    csInner = csGroup.AddConnection(null, csFrom, csFromPort, csGroup.m_csID, csRelay.GetID());
                    csConnection.SetFromEnd(csGroup.m_csID, csRelay.GetID());
                    csRelay.SetRelayPortPair(csRelay.GetID(), csToPort);
                }
                if (csInner != null)
                {
                    csInner.SetConnectionName(csConnection.GetConnectionName());
                }
            }
            m_csElementList.Add(csGroup);
            return csGroup;
        }

        /// <summary>
        /// Undoes member group csGroupID: its members and inner connections come back to this
        /// group, and each connection relayed through one of its relay ports is joined again (the
        /// outside part is kept and goes on to the member's port; one more copy of it for each
        /// further inner part of the same relay port). Outside parts with no inner part, and inner
        /// parts with no outside part, are removed with the ports they made. False when there is no
        /// such member group.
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
            // outside parts by relay port, with their ends as they were
            List<McStructConnection> csOuter = m_csConnectionList.FindAll(csC => Touches(csC, csGroup.m_csID));
            Dictionary<McStructConnection, HySIdentifier[]> csEnds = new Dictionary<McStructConnection, HySIdentifier[]>();
            foreach (McStructConnection csPart in csOuter)
            {
                HySIdentifier[] csEnd = new HySIdentifier[4];
                csPart.GetConnectionElement(ref csEnd[0], ref csEnd[1]);
                csPart.GetConnectionPort(ref csEnd[2], ref csEnd[3]);
                csEnds[csPart] = csEnd;
            }
            List<McStructConnection> csJoined = new List<McStructConnection>();
            foreach (McStructConnection csInner in csGroup.m_csConnectionList)
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csInner.GetConnectionElement(ref csFrom, ref csTo);
                csInner.GetConnectionPort(ref csFromPort, ref csToPort);
                bool bIn = csFrom.Equals(csGroup.m_csID);
                bool bOut = csTo.Equals(csGroup.m_csID);
                if (!bIn && !bOut)
                {
                    m_csConnectionList.Add(csInner);
                    continue;
                }
                HySIdentifier csRelay = bIn ? csFromPort : csToPort;
                bool bUsed = false;
                foreach (McStructConnection csPart in csOuter)
                {
                    HySIdentifier[] csEnd = csEnds[csPart];
                    bool bMatch = bIn ? (csEnd[1].Equals(csGroup.m_csID) && csEnd[3].Equals(csRelay)) : (csEnd[0].Equals(csGroup.m_csID) && csEnd[2].Equals(csRelay));
                    if (!bMatch)
                    {
                        continue;
                    }
                    if (csJoined.Contains(csPart))
                    {
                        // a further inner part of the same relay port gets a copy of the outside part
                        McStructConnection csCopy = bIn ? AddConnection(null, csEnd[0], csEnd[2], csTo, csToPort) : AddConnection(null, csFrom, csFromPort, csEnd[1], csEnd[3]);
                        csCopy.SetTranInfoPropertyInfo(csPart.GetTranInfoPropertyInfo(), null);
                        csCopy.SetTranInfoInitialInfo(csPart.GetTranInfoInitialInfo());
                        csCopy.SetConnectionName(csPart.GetConnectionName());
                    }
                    else if (bIn)
                    {
                        csPart.SetToEnd(csTo, csToPort);
                        csJoined.Add(csPart);
                    }
                    else
                    {
                        csPart.SetFromEnd(csFrom, csFromPort);
                        csJoined.Add(csPart);
                    }
                    bUsed = true;
                }
                if (!bUsed)
                {
                    // an inner part that leads nowhere goes with the port it made
                    McStructElement csMember = GetElement(bIn ? csTo : csFrom);
                    HySIdentifier csPortID = bIn ? csToPort : csFromPort;
                    if (csMember != null && !(csMember.GetPort(csPortID) is McStructTransPort))
                    {
                        csMember.DelPort(csPortID);
                    }
                }
            }
            foreach (McStructConnection csPart in csOuter)
            {
                if (!csJoined.Contains(csPart))
                {
                    DeleteConnection(csPart.GetID());
                }
            }
            return true;
        }

        /// <summary>True when an end of csConnection is element csElementID.</summary>
        protected static bool Touches(McStructConnection csConnection, HySIdentifier csElementID)
        {
            HySIdentifier csFrom = null, csTo = null;
            csConnection.GetConnectionElement(ref csFrom, ref csTo);
            return csFrom.Equals(csElementID) || csTo.Equals(csElementID);
        }
    }
}
