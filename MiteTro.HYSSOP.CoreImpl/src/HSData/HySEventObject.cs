using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// The event passed between viewer, business procedures and simulator through the controller:
    /// receiver, event and sub-event numbers, sender and receiver simulation kinds, supplementary
    /// ID, main and sub data, and the ID a response is to be matched with.
    /// </summary>
    public class HySEventObject : HySSysEvent, HySRoot
    {
        /// <summary>event number</summary>
        protected long m_lEventNo;
        /// <summary>sub-event number</summary>
        protected long m_lSubEventNo;
        /// <summary>supplementary ID</summary>
        protected HySID m_csSuppID;
        /// <summary>simulation kind of the receiver</summary>
        protected HySKind m_csToSimKind;
        /// <summary>simulation kind of the sender</summary>
        protected HySKind m_csFromSimKind;
        /// <summary>main data</summary>
        protected HySDataRoot m_csData;
        /// <summary>sub data</summary>
        protected HySDataRoot m_csSubData;
        /// <summary>response information</summary>
        protected HySDataRoot m_csResponseInfo;

        /// <summary>Event to the receiver lTo (OBJID_*) with the event number lEventNo.</summary>
        public HySEventObject(long lTo, long lEventNo)
        {
            m_lTo = lTo;
            m_lEventNo = lEventNo;
        }

        /// <summary>Event with a sub-event number.</summary>
        public HySEventObject(long lTo, long lEventNo, long lSubEventNo) : this(lTo, lEventNo)
        {
            m_lSubEventNo = lSubEventNo;
        }

        /// <summary>Event with a supplementary ID.</summary>
        public HySEventObject(long lTo, long lEventNo, HySID csSuppID) : this(lTo, lEventNo)
        {
            m_csSuppID = csSuppID;
        }

        public override long GetEventNo() { return m_lEventNo; }
        public override void SetEventNo(long lEventNo) { m_lEventNo = lEventNo; }
        public override long GetSubEventNo() { return m_lSubEventNo; }
        public override void SetSubEventNo(long lSubEventNo) { m_lSubEventNo = lSubEventNo; }
        public override HySID GetSuppID() { return m_csSuppID; }
        public override void SetSuppID(HySID csSuppID) { m_csSuppID = csSuppID; }
        public override HySKind GetToSimKind() { return m_csToSimKind; }
        public override void SetToSimKind(HySKind csSimKind) { m_csToSimKind = csSimKind; }
        public override HySKind GetFromSimKind() { return m_csFromSimKind; }
        public override void SetFromSimKind(HySKind csSimKind) { m_csFromSimKind = csSimKind; }
        public override HySDataRoot GetData() { return m_csData; }
        public override void SetData(HySDataRoot csData) { m_csData = csData; }
        public override HySDataRoot GetSubData() { return m_csSubData; }
        public override void SetSubData(HySDataRoot csSubData) { m_csSubData = csSubData; }

        /// <summary>Sets what the response to this event is to be matched with (e.g. an element ID).</summary>
        public virtual void SetResponseInfo(HySDataRoot csResponseInfo)
        {
            m_csResponseInfo = csResponseInfo;
        }

        /// <summary>What the response is to be matched with.</summary>
        public virtual HySDataRoot GetResponseInfo()
        {
            return m_csResponseInfo;
        }
    }
}
