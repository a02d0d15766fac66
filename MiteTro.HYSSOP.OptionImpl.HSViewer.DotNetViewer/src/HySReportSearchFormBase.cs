using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Base of the result forms (search condition, result selection): the screen that shows it,
    /// the data container the display business procedure shares with it (control info and the
    /// found stock data), its view kind, default size and place, a "processing" message, the
    /// window notices of the display business procedure and the edit menu.
    /// </summary>
    public class HySReportSearchFormBase : Form, HySViewForm
    {
        /// <summary>screen that shows the form</summary>
        protected HySScreenBase m_csScreen;
        /// <summary>kind of the form (DISP_FORM_SEARCH_CONDITION, DISP_FORM_RESULT_SELECTION …)</summary>
        protected HySKind m_csViewKind;
        /// <summary>data container shared with the display business procedure</summary>
        protected HySContainer m_csContainer;
        /// <summary>display control info of the container</summary>
        protected HySDispBusiProcedureCtlInfo m_csDBPCtlInfo;
        /// <summary>"true"/"false" per found stock data: chosen for display</summary>
        protected ArrayList m_csIDList;
        /// <summary>found stock data</summary>
        protected HySStockDataList m_csStockDataList;
        /// <summary>stock data in hand</summary>
        protected HySStockData m_csStockData;
        /// <summary>default width</summary>
        protected int iWidth_Default = 360;
        /// <summary>default height</summary>
        protected int iHeight_Default = 310;
        /// <summary>screen height left free by forms that fill the rest of the screen height</summary>
        protected int iHeight_Adjusted;
        /// <summary>default place (x)</summary>
        protected int iLocattion_X;
        /// <summary>default place (y)</summary>
        protected int iLocattion_Y;
        /// <summary>whether the form is the active window</summary>
        protected bool m_bFocusOn;
        /// <summary>"processing" message window, null when none is shown</summary>
        private Form m_csProcessingForm;

        /// <summary>Sets the screen (a HySScreenBase) that shows the form.</summary>
        public virtual void SetScreen(HySScreen csScreen)
        {
            m_csScreen = csScreen as HySScreenBase;
        }

        /// <summary>The screen that shows the form.</summary>
        public virtual HySScreen GetScreen()
        {
            return m_csScreen;
        }

        /// <summary>Sets the kind of the form.</summary>
        public virtual void SetViewKind(HySKind csViewKind)
        {
            m_csViewKind = csViewKind;
        }

        /// <summary>The kind of the form.</summary>
        public virtual HySKind GetViewKind()
        {
            return m_csViewKind;
        }

        /// <summary>Whether the form is the active window.</summary>
        public virtual bool IsFocusOn()
        {
            return m_bFocusOn;
        }

        /// <summary>Puts the form at its default size and place.</summary>
        public virtual void Initialize()
        {
            Arrangement();
        }

        /// <summary>Sets the default size and place.</summary>
        public virtual void Arrangement()
        {
            Width = iWidth_Default;
            Height = iHeight_Default;
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(iLocattion_X, iLocattion_Y);
        }

        /// <summary>Moves csForm into the working area of the screen when it lies (partly) outside.</summary>
        protected virtual void ArrangementCorrection(HySContainer csContainer, Form csForm)
        {
            Rectangle csArea = System.Windows.Forms.Screen.GetWorkingArea(csForm);
            int iX = Math.Max(csArea.Left, Math.Min(csForm.Left, csArea.Right - csForm.Width));
            int iY = Math.Max(csArea.Top, Math.Min(csForm.Top, csArea.Bottom - csForm.Height));
            if (iX != csForm.Left || iY != csForm.Top)
            {
                csForm.SetDesktopLocation(iX, iY);
            }
        }

        /// <summary>Shows the data again (the derived forms refill their tables).</summary>
        public virtual void Renew()
        {
            Refresh();
        }

        /// <summary>
        /// The window notices of the display business procedure (CMND_DISPLY_COMMON): update
        /// renews the form, close closes it, minimize/normal/hide/active change the window. Other
        /// events are not handled (false).
        /// </summary>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            if (csEvent.GetEventNo() != HySEventObject.CMND_DISPLY_COMMON)
            {
                return false;
            }
            long lSubEventNo = csEvent.GetSubEventNo();
            if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_UPDATE)
            {
                Renew();
            }
            else if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_CLOSE)
            {
                Close();
            }
            else if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_MINIMIZED)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_NORMAL)
            {
                WindowState = FormWindowState.Normal;
            }
            else if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_HIDE)
            {
                Hide();
            }
            else if (lSubEventNo == HySDispDefine.NOTICE_SCREEN_ACTIVE || lSubEventNo == HySDispDefine.NOTICE_SCREEN_DISPLAY)
            {
                Show();
                Activate();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a display request to the display business procedure through the screen: event
        /// lEventNo with sub-event lSubEventNo, the screen's kind and ID, and the form's kind as data.
        /// </summary>
        protected virtual bool PutEvent(long lEventNo, long lSubEventNo)
        {
            if (m_csScreen == null)
            {
                return false;
            }
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo);
            csEvent.SetSubEventNo(lSubEventNo);
            csEvent.SetToSimKind(m_csScreen.GetSimKind());
            csEvent.SetSuppID((HySID)m_csScreen.GetID());
            csEvent.SetData(GetViewKind());
            return m_csScreen.PutEvent(csEvent);
        }

        /// <summary>Shows a small window with sMessage while a request runs (one at a time).</summary>
        protected virtual void CreateBeingProcessingMesseage(string sTitle, string sMessage)
        {
            DeleteBeingProcessingMesseage();
            m_csProcessingForm = new Form();
            m_csProcessingForm.Text = sTitle;
            m_csProcessingForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            m_csProcessingForm.ControlBox = false;
            m_csProcessingForm.ShowInTaskbar = false;
            m_csProcessingForm.StartPosition = FormStartPosition.CenterScreen;
            m_csProcessingForm.ClientSize = new Size(300, 60);
            Label csLabel = new Label();
            csLabel.Text = sMessage;
            csLabel.Dock = DockStyle.Fill;
            csLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_csProcessingForm.Controls.Add(csLabel);
            m_csProcessingForm.Show(this);
        }

        /// <summary>Closes the "processing" window.</summary>
        protected virtual void DeleteBeingProcessingMesseage()
        {
            if (m_csProcessingForm != null)
            {
                m_csProcessingForm.Close();
                m_csProcessingForm.Dispose();
                m_csProcessingForm = null;
            }
        }

        /// <summary>The form became the active window.</summary>
        protected virtual void HySReportSearchFormBase_Activated(object sender, EventArgs e)
        {
            m_bFocusOn = true;
        }

        /// <summary>The form stopped being the active window.</summary>
        protected virtual void HySReportSearchFormBase_Deactivate(object sender, EventArgs e)
        {
            m_bFocusOn = false;
        }

        /// <summary>Help button: opens the manual at the result display's page.</summary>
        protected virtual void Help_Button_Click(object sender, EventArgs e)
        {
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_REPORT_0001, this);
        }

        /// <summary>Edit menu: undo.</summary>
        public virtual void NoticeUndoEvent() { }
        /// <summary>Edit menu: redo.</summary>
        public virtual void NoticeRedoEvent() { }
        /// <summary>Edit menu: cut.</summary>
        public virtual void NoticeCutEvent() { }
        /// <summary>Edit menu: copy.</summary>
        public virtual void NoticeCopyEvent() { }
        /// <summary>Edit menu: paste.</summary>
        public virtual void NoticePasteEvent() { }
        /// <summary>Edit menu: delete.</summary>
        public virtual void NoticeDeleteEvent() { }
        /// <summary>Edit menu: select all.</summary>
        public virtual void NoticeAllSelectEvent() { }
    }
}
