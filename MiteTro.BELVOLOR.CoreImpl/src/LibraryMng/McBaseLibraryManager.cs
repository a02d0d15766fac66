using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSLibraryMng;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSLibraryMng;

namespace MiteTro.BELVOLOR.CoreImpl.LibraryMng
{
    /// <summary>
    /// Base of the BELVOLOR library managers: keeps the simulation kind and the controller, and
    /// puts the events that answer or continue a request.
    /// </summary>
    public abstract class McBaseLibraryManager : HySLibraryMng
    {
        /// <summary>simulation kind served</summary>
        protected HySKind m_csSimKindID;
        /// <summary>controller the events are put to</summary>
        protected HySControllerRoot m_csController;

        /// <summary>Makes the data base access object of the data base kind csDBKindID; false when the kind is not handled.</summary>
        protected abstract bool CreateDBAObject(HySID csDBKindID, out HySCommonDBA csDBA);

        /// <summary>Sets the simulation kind served.</summary>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            m_csSimKindID = csSimKindID;
        }

        /// <summary>Sets the controller the events are put to.</summary>
        public virtual void SetController(HySControllerRoot csController)
        {
            m_csController = csController;
        }

        /// <summary>
        /// Job of a sub-event number no subclass handles: a query (HySLibraryMngDefine.DB_QUERY_DATA_LIST,
        /// data the HySQueryCtlData, supplementary ID the data base kind) answers the sender with
        /// NOTICE_DB_OK and the matching records (HySStockDataList) as data, or NOTICE_DB_NG when the
        /// kind has no data base or the search fails; any other is logged, false.
        /// </summary>
        public virtual bool ArbJob(HySEventObject csEvent)
        {
            if (csEvent.GetSubEventNo() == HySLibraryMngDefine.DB_QUERY_DATA_LIST)
            {
                HySCommonDBA csDBA;
                HySStockDataList csList = null;
                HySQueryCtlData csQuery = csEvent.GetData() as HySQueryCtlData;
                bool bOK = csQuery != null && CreateDBAObject(csEvent.GetSuppID(), out csDBA) && csDBA.SearchList(csQuery, out csList);
                return PutEvent(csEvent, bOK ? HySSysEvent.NOTICE_DB_OK : HySSysEvent.NOTICE_DB_NG, HySLibraryMngDefine.DB_QUERY_DATA_LIST, bOK ? csList : null) && bOK;
            }
            HySLog.LogOut(HySLog.ONLINE, "McBaseLibraryManager", "ArbJob", "sub-event not handled: " + csEvent.GetSubEventNo());
            return false;
        }

        /// <summary>Puts lEventNo / lSubEventNo for the request csOrgEvent (see the 6-argument form).</summary>
        protected virtual bool PutEvent(HySEventObject csOrgEvent, long lEventNo, long lSubEventNo)
        {
            return PutEvent(csOrgEvent, lEventNo, lSubEventNo, null, null, null);
        }

        /// <summary>Puts lEventNo / lSubEventNo with the data csData for the request csOrgEvent (see the 6-argument form).</summary>
        protected virtual bool PutEvent(HySEventObject csOrgEvent, long lEventNo, long lSubEventNo, HySDataRoot csData)
        {
            return PutEvent(csOrgEvent, lEventNo, lSubEventNo, null, csData, null);
        }

        /// <summary>
        /// Puts an event for the request csOrgEvent: CMND_DB_COMMON (the next step of a job) goes
        /// to the business procedures, any other event (a notice) back to the request's sender.
        /// The event keeps the request's sender, target simulation kind and supplementary ID
        /// (csSuppID instead when not null). False when there is no controller or it refuses the event.
        /// </summary>
        protected virtual bool PutEvent(HySEventObject csOrgEvent, long lEventNo, long lSubEventNo, HySID csSuppID, HySDataRoot csData, HySDataRoot csSubData)
        {
            if (m_csController == null)
            {
                return false;
            }
            long lTo = (lEventNo == HySSysEvent.CMND_DB_COMMON) ? HySSysEvent.OBJID_BUSIPROCEDURE : csOrgEvent.From();
            HySEventObject csEvent = new HySEventObject(lTo, lEventNo, lSubEventNo);
            csEvent.SetFrom(csOrgEvent.From());
            csEvent.SetToSimKind(csOrgEvent.GetToSimKind());
            csEvent.SetFromSimKind(m_csSimKindID);
            csEvent.SetSuppID(csSuppID ?? csOrgEvent.GetSuppID());
            csEvent.SetData(csData);
            csEvent.SetSubData(csSubData);
            return m_csController.PutEvent(csEvent);
        }
    }
}
