using System.Collections;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Base of the .NET viewer's jobs: keeps the job's kind, the viewer, the screen factory and the
    /// screens the job opened (keyed by the job's kind string followed by the screen ID, in the
    /// order opened), opens screens through the
    /// factory and passes the edit menu to the screen that has the focus.
    /// </summary>
    public abstract class HySDotNetViewerJob : HySViewerJob
    {
        /// <summary>kind of the job</summary>
        protected HySKind m_csSimKindID;
        /// <summary>viewer</summary>
        protected HySViewer m_csViewer;
        /// <summary>factory of the job's screens</summary>
        protected HySScreenFactory m_csScreenFactory;
        /// <summary>screens by key (the job's kind string followed by the screen ID string)</summary>
        protected Hashtable m_csScreenTbl = new Hashtable();
        /// <summary>number of screens</summary>
        protected long m_lScreenNum;
        /// <summary>screen keys (HySString) in the order the screens were opened</summary>
        protected ArrayList m_csScreenKeyList = new ArrayList();

        /// <inheritdoc/>
        public abstract bool Initialize();

        /// <inheritdoc/>
        public abstract bool Terminate();

        /// <inheritdoc/>
        public abstract bool ExitOK();

        /// <inheritdoc/>
        public abstract bool EventCallback(HySSysEvent csEvent);

        /// <inheritdoc/>
        public abstract long MenuCallBack(long lCallBackNo, bool bCheckOnOff);

        /// <inheritdoc/>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            m_csSimKindID = csSimKindID;
        }

        /// <inheritdoc/>
        public virtual HySKind GetSimKind()
        {
            return m_csSimKindID;
        }

        /// <inheritdoc/>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return m_csSimKindID != null && m_csSimKindID.Equals(csSimKindID);
        }

        /// <inheritdoc/>
        public virtual void SetViewer(HySViewer csViewer)
        {
            m_csViewer = csViewer;
        }

        /// <inheritdoc/>
        public virtual void SetScreenFactory(HySScreenFactory csScreenFactory)
        {
            m_csScreenFactory = csScreenFactory;
        }

        /// <summary>Key of the screen with ID csID: the job's kind string followed by the ID string.</summary>
        protected virtual HySString ScreenKey(HySString csID)
        {
            return (m_csSimKindID == null) ? csID : m_csSimKindID.GetString() + csID;
        }

        /// <summary>Keeps a screen under its key (a screen with the same ID is replaced).</summary>
        public virtual void SetScreen(HySScreen csScreen)
        {
            HySString csKey = ScreenKey(csScreen.GetID().GetString());
            if (!m_csScreenTbl.ContainsKey(csKey.ToString()))
            {
                m_csScreenKeyList.Add(csKey);
                m_lScreenNum++;
            }
            m_csScreenTbl[csKey.ToString()] = csScreen;
        }

        /// <summary>The screen of key csID, or else of screen ID csID; null when the job has none.</summary>
        public virtual HySScreen GetScreen(HySString csID)
        {
            return (HySScreen)(m_csScreenTbl[csID.ToString()] ?? m_csScreenTbl[ScreenKey(csID).ToString()]);
        }

        /// <summary>The screen with ID csID, null when the job has none or it is of another kind.</summary>
        public virtual HySScreen GetScreen(HySKind csSimKind, HySIdentifier csID)
        {
            if (csID == null)
            {
                return null;
            }
            HySScreen csScreen = GetScreen(csID.GetString());
            if (csScreen != null && csSimKind != null && csScreen.GetSimKind() != null && !csSimKind.Equals(csScreen.GetSimKind()))
            {
                return null;
            }
            return csScreen;
        }

        /// <summary>Forgets the screen of key csID, or else of screen ID csID.</summary>
        public virtual void DeleteScreen(HySString csID)
        {
            if (!m_csScreenTbl.ContainsKey(csID.ToString()))
            {
                csID = ScreenKey(csID);
            }
            if (m_csScreenTbl.ContainsKey(csID.ToString()))
            {
                m_csScreenTbl.Remove(csID.ToString());
                m_csScreenKeyList.Remove(csID);
                m_lScreenNum--;
            }
        }

        /// <summary>Forgets a screen.</summary>
        public virtual void DeleteScreen(HySScreen csScreen)
        {
            DeleteScreen(csScreen.GetID().GetString());
        }

        /// <summary>
        /// Shows the screen with ID csID: the one the job has, or a new one of csScreenKind from the
        /// screen factory (given the viewer and this job, initialized and kept). Null when the
        /// factory makes none.
        /// </summary>
        public virtual HySScreen CmndShowScreen(HySObjectKind csScreenKind, HySID csID)
        {
            HySScreen csScreen = GetScreen(m_csSimKindID, csID);
            if (csScreen == null)
            {
                if (m_csScreenFactory == null)
                {
                    return null;
                }
                csScreen = m_csScreenFactory.CreateScreen(m_csSimKindID, csID, csScreenKind);
                if (csScreen == null)
                {
                    return null;
                }
                csScreen.SetViewer(m_csViewer);
                csScreen.SetViewerJob(this);
                csScreen.Initialize();
                SetScreen(csScreen);
            }
            csScreen.ShowScreen();
            return csScreen;
        }

        /// <summary>
        /// Shows the screen a CMND_DISP_SCREEN event names: its supplementary ID is the screen ID,
        /// its data the screen kind (HySObjectKind or HySString). A new screen from the factory is given this job, initialized,
        /// then given the viewer (its form exists by then) and kept; the screen gets the event
        /// (SetDispEventData) before it is shown. Null when the factory makes none.
        /// </summary>
        public virtual HySScreen CmndShowScreen(HySSysEvent csEvent)
        {
            HySEventObject csEventObj = (HySEventObject)csEvent;
            HySID csID = csEventObj.GetSuppID();
            HySScreen csScreen = GetScreen(m_csSimKindID, csID);
            if (csScreen == null)
            {
                if (m_csScreenFactory == null)
                {
                    return null;
                }
                // the kind may come as a HySString too (as the STG start-up sends the library screen's)
                HySObjectKind csKind = (csEventObj.GetData() is HySString) ? new HySObjectKind((HySString)csEventObj.GetData()) : csEventObj.GetData() as HySObjectKind;
                csScreen = m_csScreenFactory.CreateScreen(m_csSimKindID, csID, csKind);
                if (csScreen == null)
                {
                    return null;
                }
                csScreen.SetViewerJob(this);
                csScreen.Initialize();
                csScreen.SetViewer(m_csViewer);
                SetScreen(csScreen);
            }
            csScreen.SetDispEventData(csEvent);
            csScreen.ShowScreen();
            return csScreen;
        }

        /// <summary>The job's active screen (see AllScreenStatusSet), null when none is.</summary>
        public virtual HySScreen GetActiveScreen()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null && csDotNetScreen.IsActive())
                {
                    return csScreen;
                }
            }
            return null;
        }

        /// <summary>Passes menu item lCallBackNo to every screen of the job.</summary>
        public virtual void AllScreenMenuCall(long lCallBackNo)
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null)
                {
                    csDotNetScreen.MenuCallBack(lCallBackNo);
                }
            }
        }

        /// <summary>The screens in the order opened.</summary>
        protected virtual ArrayList GetScreenList()
        {
            ArrayList csList = new ArrayList();
            foreach (HySString csKey in new ArrayList(m_csScreenKeyList))
            {
                HySScreen csScreen = (HySScreen)m_csScreenTbl[csKey.ToString()];
                if (csScreen != null)
                {
                    csList.Add(csScreen);
                }
            }
            return csList;
        }

        /// <summary>The first screen that has the focus, null when none has.</summary>
        public virtual HySScreen GetFocusOnScreen()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                if (csScreen.IsFocusOn())
                {
                    return csScreen;
                }
            }
            return null;
        }

        /// <inheritdoc/>
        public virtual void InitiateAllScreen()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                csScreen.InitiateScreen();
            }
        }

        /// <summary>Puts every minimized or maximized screen back to its normal size.</summary>
        public virtual void NormalizeAllScreen()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null)
                {
                    csDotNetScreen.NormalizeScreen();
                }
            }
        }

        /// <summary>
        /// Marks the screen the event names (its supplementary ID) as the job's active screen and
        /// every other screen as not active.
        /// </summary>
        public virtual void AllScreenStatusSet(HySSysEvent csEvent)
        {
            HySID csID = csEvent.GetSuppID();
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null)
                {
                    csDotNetScreen.SetScreenStatus(csID != null && csID.GetString().Equal(csScreen.GetID().GetString()));
                }
            }
        }

        /// <summary>Activates the form of every screen (a screen decides whether it shows itself active).</summary>
        public virtual void ActivateAllScreen()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null)
                {
                    csDotNetScreen.ActivateForm();
                }
            }
        }

        /// <summary>True while one of the job's screens runs a calculation.</summary>
        public virtual bool GetCalculationFlg()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null && csDotNetScreen.GetCalculationFlg())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True when every project of the job's screens is saved.</summary>
        public virtual bool CheckProjectSaved()
        {
            foreach (HySScreen csScreen in GetScreenList())
            {
                HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
                if (csDotNetScreen != null && !csDotNetScreen.IsSavedProject())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Edit menu undo, to the screen that has the focus.</summary>
        public virtual void NoticeUndoEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeUndoEvent(); }
        }

        /// <summary>Edit menu redo, to the screen that has the focus.</summary>
        public virtual void NoticeRedoEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeRedoEvent(); }
        }

        /// <summary>Edit menu cut, to the screen that has the focus.</summary>
        public virtual void NoticeCutEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeCutEvent(); }
        }

        /// <summary>Edit menu copy, to the screen that has the focus.</summary>
        public virtual void NoticeCopyEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeCopyEvent(); }
        }

        /// <summary>Edit menu paste, to the screen that has the focus.</summary>
        public virtual void NoticePasteEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticePasteEvent(); }
        }

        /// <summary>Edit menu delete, to the screen that has the focus.</summary>
        public virtual void NoticeDeleteEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeDeleteEvent(); }
        }

        /// <summary>Edit menu select all, to the screen that has the focus.</summary>
        public virtual void NoticeAllSelectEvent(long lCallBackNo)
        {
            HySScreen csScreen = GetFocusOnScreen();
            if (csScreen != null) { csScreen.NoticeAllSelectEvent(); }
        }
    }
}
