using System;
using System.Collections.Generic;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSController.DIContainer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSBusiProc;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSSimulator;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.CoreImpl.HSController
{
    /// <summary>
    /// The system controller MiteTroMain starts. Initialize reads conf\&lt;settings file&gt;, makes
    /// the factories of the DI config (HYSSYSTEMDICON, DICON_FILETYPE), and from them the viewer
    /// (first HySViewerFactory), the business procedures (every HySBusiProcedureFactory) and the
    /// simulators (every HySSimulatorFactory). WakeUp starts the thread that delivers the queued
    /// events; Run runs the viewer until the system exits, then ends everything.
    /// </summary>
    /// <remarks>
    /// Delivery: an event To OBJID_VIEWER goes to the viewer's EventCallback (the viewer queues it
    /// for its UI thread); To OBJID_BUSIPROCEDURE or OBJID_SIMULATOR goes to EventCallback of each
    /// business procedure or simulator whose kind equals the event's target simulation kind, or of
    /// every one when the event names no kind. Delivery runs on the controller's thread, one event
    /// at a time, in the order the events were put.
    /// </remarks>
    public class HySSystemController : HySControllerRoot
    {
        /// <summary>the system controller of the program</summary>
        protected static HySSystemController m_csSystemController;

        /// <summary>settings file name (in home\conf)</summary>
        protected HySString m_csConfigureFileName = new HySString("MiteTro.cfg");
        /// <summary>settings</summary>
        protected HySEnvInf m_csEnvInf;
        /// <summary>factories of the DI config</summary>
        protected HySFactoryManager m_csFactoryMng = new HySFactoryManager();
        /// <summary>viewer</summary>
        protected HySViewer m_csViewer;
        /// <summary>business procedures</summary>
        protected List<HySBusiProcedure> m_csBusiProcList = new List<HySBusiProcedure>();
        /// <summary>simulators</summary>
        protected List<HySSimulator> m_csSimulatorList = new List<HySSimulator>();

        /// <summary>events put and not yet delivered, oldest first</summary>
        private readonly Queue<HySSysEvent> m_csEventQueue = new Queue<HySSysEvent>();
        /// <summary>delivering thread</summary>
        private Thread m_csEventThread;
        /// <summary>set when the system ends: no more events are taken or delivered</summary>
        private bool m_bStop = false;

        /// <summary>Keeps the system controller of the program.</summary>
        public virtual void SetSystemController(HySSystemController csController)
        {
            m_csSystemController = csController;
        }

        /// <summary>Sets the settings file name (in home\conf), MiteTro.cfg by default.</summary>
        public virtual void SetConfigureFileName(HySString csConfigureFileName)
        {
            m_csConfigureFileName = csConfigureFileName;
        }

        /// <summary>
        /// Reads the settings, makes the factories of the DI config, and makes and initializes the
        /// simulators, business procedures and viewer. False (logged) on the first failure: settings
        /// file not read, DI config not readable or an entry not made, no viewer factory listed, or
        /// a product whose Initialize fails.
        /// </summary>
        public virtual bool Initialize()
        {
            m_csEnvInf = new HySEnvInf(m_csConfigureFileName);
            if (m_csEnvInf.Initialize() < 0)
            {
                return false;
            }

            try
            {
                HySDIContainer csDIContainer = new HySSystemDIContainer();
                if (!csDIContainer.GetConfigDataManager(m_csFactoryMng).MakeFactories())
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "DI config not made: " + HySEnvInf.GetEnvInf("HYSSYSTEMDICON"));
                    return false;
                }
            }
            catch (Exception e)
            {
                // An unknown DICON_FILETYPE throws from the reader factory; no HYSSYSTEMDICON key
                // fails there as well.
                HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "DI config not read: " + e.Message);
                return false;
            }

            for (long lIdx = 0; lIdx < m_csFactoryMng.GetFactoryNum(); lIdx++)
            {
                HySFactory csFactory = m_csFactoryMng.GetFactory(lIdx);
                if (csFactory is HySViewerFactory && m_csViewer == null)
                {
                    m_csViewer = ((HySViewerFactory)csFactory).CreateViewer();
                }
                if (csFactory is HySBusiProcedureFactory)
                {
                    m_csBusiProcList.Add(((HySBusiProcedureFactory)csFactory).CreateBusiProcedure());
                }
                if (csFactory is HySSimulatorFactory)
                {
                    m_csSimulatorList.Add(((HySSimulatorFactory)csFactory).CreateSimulator());
                }
            }
            if (m_csViewer == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "no viewer factory in the DI config");
                return false;
            }

            foreach (HySSimulator csSimulator in m_csSimulatorList)
            {
                csSimulator.SetController(this);
                csSimulator.SetFactoryMng(m_csFactoryMng);
                if (!csSimulator.Initialize())
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "simulator not initialized: " + csSimulator.GetType().Name);
                    return false;
                }
            }
            foreach (HySBusiProcedure csBusiProc in m_csBusiProcList)
            {
                csBusiProc.SetController(this);
                csBusiProc.SetFactoryMng(m_csFactoryMng);
                if (!csBusiProc.Initialize())
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "business procedure not initialized: " + csBusiProc.GetType().Name);
                    return false;
                }
            }
            m_csViewer.SetController(this);
            m_csViewer.SetFactoryMng(m_csFactoryMng);
            if (!m_csViewer.Initialize())
            {
                HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "Initialize", "viewer not initialized: " + m_csViewer.GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>Starts delivering the events (those put before WakeUp included).</summary>
        public virtual bool WakeUp()
        {
            m_csEventThread = new Thread(EventLoop);
            m_csEventThread.Name = "HySSystemController";
            m_csEventThread.IsBackground = true;
            m_csEventThread.Start();
            return true;
        }

        /// <summary>
        /// Runs the viewer until the system exits, then stops delivering (events still queued are
        /// dropped) and terminates the business procedures, simulators and viewer, and the log.
        /// </summary>
        public virtual void Run()
        {
            m_csViewer.Run();

            lock (m_csEventQueue)
            {
                m_bStop = true;
                Monitor.PulseAll(m_csEventQueue);
            }
            if (m_csEventThread != null)
            {
                m_csEventThread.Join();
            }
            foreach (HySBusiProcedure csBusiProc in m_csBusiProcList)
            {
                csBusiProc.Terminate();
            }
            foreach (HySSimulator csSimulator in m_csSimulatorList)
            {
                csSimulator.Terminate();
            }
            m_csViewer.Terminate();
            HySLog.LogOut(HySLog.TRIAL_RUN, "HySSystemController", "Run", "system end");
            HySEnvInf.Terminate();
        }

        /// <summary>
        /// Queues an event for delivery to its receiver (To and target simulation kind). False when
        /// the receiver is not OBJID_BUSIPROCEDURE, OBJID_VIEWER or OBJID_SIMULATOR, or the system
        /// has ended.
        /// </summary>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            long lTo = csEvent.To();
            if (lTo != HySSysEvent.OBJID_BUSIPROCEDURE && lTo != HySSysEvent.OBJID_VIEWER && lTo != HySSysEvent.OBJID_SIMULATOR)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "PutEvent", "unknown receiver " + lTo + " of event " + csEvent.GetEventNo());
                return false;
            }
            lock (m_csEventQueue)
            {
                if (m_bStop)
                {
                    return false;
                }
                m_csEventQueue.Enqueue(csEvent);
                Monitor.PulseAll(m_csEventQueue);
            }
            return true;
        }

        /// <summary>Delivers the queued events one by one until the system ends.</summary>
        private void EventLoop()
        {
            while (true)
            {
                HySSysEvent csEvent;
                lock (m_csEventQueue)
                {
                    while (m_csEventQueue.Count == 0 && !m_bStop)
                    {
                        Monitor.Wait(m_csEventQueue);
                    }
                    if (m_bStop)
                    {
                        return;
                    }
                    csEvent = m_csEventQueue.Dequeue();
                }
                try
                {
                    Deliver(csEvent);
                }
                catch (Exception e)
                {
                    // A receiver that throws loses only this event; delivery goes on.
                    HySLog.LogOut(HySLog.ONLINE, "HySSystemController", "EventLoop", "event " + csEvent.GetEventNo() + " ==> " + e.ToString());
                }
            }
        }

        /// <summary>Hands one event to its receivers.</summary>
        protected virtual void Deliver(HySSysEvent csEvent)
        {
            long lTo = csEvent.To();
            HySKind csToSimKind = csEvent.GetToSimKind();
            bool bDelivered = false;
            if (lTo == HySSysEvent.OBJID_VIEWER)
            {
                bDelivered = m_csViewer.EventCallback(csEvent);
            }
            else if (lTo == HySSysEvent.OBJID_BUSIPROCEDURE)
            {
                foreach (HySBusiProcedure csBusiProc in m_csBusiProcList)
                {
                    if (csToSimKind == null || csBusiProc.EqualSimKind(csToSimKind))
                    {
                        csBusiProc.EventCallback(csEvent);
                        bDelivered = true;
                    }
                }
            }
            else
            {
                foreach (HySSimulator csSimulator in m_csSimulatorList)
                {
                    if (csToSimKind == null || csSimulator.EqualSimKind(csToSimKind))
                    {
                        csSimulator.EventCallback(csEvent);
                        bDelivered = true;
                    }
                }
            }
            if (!bDelivered)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "HySSystemController", "Deliver", "no receiver of event " + csEvent.GetEventNo() + " to " + lTo + " kind " + csToSimKind);
            }
        }
    }
}
