using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.CoreImpl.HSViewer
{
    /// <summary>
    /// Base of a viewer: keeps the controller and the factory manager, sends events through the
    /// controller, and queues the events the controller delivers (EventCallback, any thread) until
    /// the viewer's own thread takes them in EventWatch (the main form calls it on a UI timer).
    /// </summary>
    public abstract class HySViewerBase : HySViewer
    {
        /// <summary>controller</summary>
        protected HySControllerRoot m_csController;
        /// <summary>factory manager</summary>
        protected HySFactoryManager m_csFactoryMng;
        /// <summary>events delivered and not yet handled, oldest first</summary>
        private readonly Queue<HySSysEvent> m_csEventQueue = new Queue<HySSysEvent>();

        /// <inheritdoc/>
        public abstract bool Initialize();

        /// <inheritdoc/>
        public abstract void Run();

        /// <inheritdoc/>
        public abstract bool Terminate();

        /// <inheritdoc/>
        public abstract HySViewerJob GetViewerJob(HySString csKind);

        /// <summary>
        /// Handles one delivered event on the viewer's thread (called by EventWatch in the order
        /// the events were delivered).
        /// </summary>
        protected abstract bool EventDispatch(HySSysEvent csEvent);

        /// <inheritdoc/>
        public virtual void SetController(HySControllerRoot csCtl)
        {
            m_csController = csCtl;
        }

        /// <summary>Sets the factory manager; one that is not a HySFactoryManager leaves none.</summary>
        public virtual void SetFactoryMng(HySFactoryMng csFactoryMng)
        {
            m_csFactoryMng = csFactoryMng as HySFactoryManager;
        }

        /// <summary>The factory manager (null until set).</summary>
        public virtual HySFactoryManager GetFactoryManager()
        {
            return m_csFactoryMng;
        }

        /// <summary>
        /// Sends an event through the controller. An event with no sender set gets the viewer as
        /// sender. False (logged) when the controller refuses it. SetController must come first.
        /// </summary>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            if (csEvent.From() == 0)
            {
                csEvent.SetFrom(HySSysEvent.OBJID_VIEWER);
            }
            bool bRtn = m_csController.PutEvent(csEvent);
            if (!bRtn)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySViewerBase", "PutEvent", "event not sent: " + csEvent.GetEventNo());
            }
            return bRtn;
        }

        /// <summary>Queues an event for EventWatch; callable from any thread.</summary>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            lock (m_csEventQueue)
            {
                m_csEventQueue.Enqueue(csEvent);
            }
            return true;
        }

        /// <summary>
        /// Hands every queued event to EventDispatch, oldest first; events queued meanwhile are
        /// handled in the same call.
        /// </summary>
        public virtual void EventWatch()
        {
            HySSysEvent csEvent = GetEvent();
            while (csEvent != null)
            {
                EventDispatch(csEvent);
                csEvent = GetEvent();
            }
        }

        /// <summary>The oldest queued event, taken off the queue; null when none is queued.</summary>
        protected virtual HySSysEvent GetEvent()
        {
            lock (m_csEventQueue)
            {
                return m_csEventQueue.Count > 0 ? m_csEventQueue.Dequeue() : null;
            }
        }
    }
}
