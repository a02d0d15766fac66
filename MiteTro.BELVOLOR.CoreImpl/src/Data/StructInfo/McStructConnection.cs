using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// A connection of a structure group: from a send port of one member to a receive port of
    /// another, with the property information of its transfer data (library ID and transfer data
    /// kind are those of the property information) and a name.
    /// </summary>
    [Serializable]
    public class McStructConnection : HySDataRoot
    {
        /// <summary>connection ID</summary>
        protected HySID m_csID;
        /// <summary>upper (sending) element ID</summary>
        protected HySID m_csFromElementID;
        /// <summary>send port ID on the upper element</summary>
        protected HySID m_csFromPortID;
        /// <summary>lower (receiving) element ID</summary>
        protected HySID m_csToElementID;
        /// <summary>receive port ID on the lower element</summary>
        protected HySID m_csToPortID;
        /// <summary>connection name (shown on the line)</summary>
        protected HySString m_csConnectionName = new HySString("");
        /// <summary>property information of the transfer data (null until set)</summary>
        protected McPropertyInfoRoot m_csTranInfoPropertyInfo;
        /// <summary>initial information of the transfer data (null when none)</summary>
        protected McPropertyInfoRoot m_csTranInfoInitialInfo;

        /// <summary>Connection csID from port csFromPortID of csFromElementID to port csToPortID of csToElementID.</summary>
        public McStructConnection(HySID csID, HySID csFromElementID, HySID csFromPortID, HySID csToElementID, HySID csToPortID)
        {
            m_csID = csID;
            m_csFromElementID = csFromElementID;
            m_csFromPortID = csFromPortID;
            m_csToElementID = csToElementID;
            m_csToPortID = csToPortID;
        }

        /// <summary>Connection ID.</summary>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>The send and receive port IDs of the connection.</summary>
        public virtual void GetConnectionPort(ref HySIdentifier csFromPortID, ref HySIdentifier csToPortID)
        {
            csFromPortID = m_csFromPortID;
            csToPortID = m_csToPortID;
        }

        /// <summary>The upper and lower element IDs of the connection.</summary>
        public virtual void GetConnectionElement(ref HySIdentifier csFromElementID, ref HySIdentifier csToElementID)
        {
            csFromElementID = m_csFromElementID;
            csToElementID = m_csToElementID;
        }

        /// <summary>Moves the upper end to port csPortID of element csElementID.</summary>
        public virtual void SetFromEnd(HySIdentifier csElementID, HySIdentifier csPortID)
        {
            m_csFromElementID = new HySID(csElementID.GetString());
            m_csFromPortID = new HySID(csPortID.GetString());
        }

        /// <summary>Moves the lower end to port csPortID of element csElementID.</summary>
        public virtual void SetToEnd(HySIdentifier csElementID, HySIdentifier csPortID)
        {
            m_csToElementID = new HySID(csElementID.GetString());
            m_csToPortID = new HySID(csPortID.GetString());
        }

        /// <summary>Sets the connection name.</summary>
        public virtual void SetConnectionName(HySString csName)
        {
            m_csConnectionName = csName;
        }

        /// <summary>Connection name.</summary>
        public virtual HySString GetConnectionName()
        {
            return m_csConnectionName;
        }

        /// <summary>
        /// Sets the property information of the transfer data; csSameConnection, when not null, is
        /// another connection that carries the same transfer data and gets it too.
        /// </summary>
        public virtual void SetTranInfoPropertyInfo(McPropertyInfoRoot csPropertyInfo, McStructConnection csSameConnection)
        {
            m_csTranInfoPropertyInfo = csPropertyInfo;
            if (csSameConnection != null && !ReferenceEquals(csSameConnection, this))
            {
                csSameConnection.SetTranInfoPropertyInfo(csPropertyInfo, null);
            }
        }

        /// <summary>Property information of the transfer data (null until set).</summary>
        public virtual McPropertyInfoRoot GetTranInfoPropertyInfo()
        {
            return m_csTranInfoPropertyInfo;
        }

        /// <summary>Sets the initial information of the transfer data.</summary>
        public virtual void SetTranInfoInitialInfo(McPropertyInfoRoot csInitialInfo)
        {
            m_csTranInfoInitialInfo = csInitialInfo;
        }

        /// <summary>Initial information of the transfer data (null when none).</summary>
        public virtual McPropertyInfoRoot GetTranInfoInitialInfo()
        {
            return m_csTranInfoInitialInfo;
        }
    }
}
