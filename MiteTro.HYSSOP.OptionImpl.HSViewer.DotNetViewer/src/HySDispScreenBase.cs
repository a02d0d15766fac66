using System.Collections.Generic;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Base of the display job's screens (result, GIS): the screen kind, the forms it shows (the
    /// last one set is the current one) and the event that opened it; showing, hiding and closing
    /// act on every form, a form closed by the user leaves the screen.
    /// </summary>
    public abstract class HySDispScreenBase : HySScreenBase
    {
        /// <summary>kind of the screen</summary>
        protected HySKind m_csViewKind;
        /// <summary>forms shown, the current one last</summary>
        protected List<Form> m_csFormList = new List<Form>();
        /// <summary>the event that opened the screen</summary>
        protected HySSysEvent m_csDispEvent;

        /// <summary>A screen of kind csViewKind with ID csID, of the display business procedure.</summary>
        protected HySDispScreenBase(HySKind csViewKind, HySID csID)
        {
            m_csViewKind = csViewKind;
            m_csID = csID;
            m_csSimKindID = HySDefine.COMMON_DISP_BUSIPROCEDURE;
        }

        /// <inheritdoc/>
        public override HySKind GetViewKind()
        {
            return m_csViewKind;
        }

        /// <inheritdoc/>
        public override bool EqualViewKind(HySKind csViewKindID)
        {
            return m_csViewKind.Equals(csViewKindID);
        }

        /// <inheritdoc/>
        public override void Initialize()
        {
        }

        /// <summary>Closes every form.</summary>
        public override void Terminate()
        {
            CloseScreen();
        }

        /// <summary>
        /// Adds a form (a Form; it learns the screen when it has SetScreen) as the current one;
        /// while a form of its class is shown the screen keeps that one.
        /// </summary>
        public override void SetViewForm(HySViewForm csViewForm)
        {
            Form csForm = csViewForm as Form;
            if (csForm == null || m_csFormList.Exists(f => f.GetType() == csForm.GetType()))
            {
                return;
            }
            m_csFormList.Add(csForm);
            csForm.FormClosed += (s, e) => m_csFormList.Remove(csForm);
            if (csViewForm is HySReportSearchFormBase)
            {
                ((HySReportSearchFormBase)csViewForm).SetScreen(this);
            }
            else if (csViewForm is HySDotNetForm)
            {
                ((HySDotNetForm)csViewForm).SetScreen(this);
            }
        }

        /// <summary>The current form, null when none.</summary>
        protected Form CurrentForm()
        {
            return m_csFormList.Count == 0 ? null : m_csFormList[m_csFormList.Count - 1];
        }

        /// <inheritdoc/>
        public override void SetDispEventData(HySSysEvent csEvent)
        {
            m_csDispEvent = csEvent;
        }

        /// <summary>Shows every form.</summary>
        public override void ShowScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                csForm.Show();
                csForm.Activate();
            }
        }

        /// <inheritdoc/>
        public override void HideScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                csForm.Hide();
            }
        }

        /// <summary>Shows the forms' data again (a result form refills its tables).</summary>
        public override void RenewScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                if (csForm is HySReportSearchFormBase)
                {
                    ((HySReportSearchFormBase)csForm).Renew();
                }
                else
                {
                    csForm.Refresh();
                }
            }
        }

        /// <summary>Closes every form and tells the display job the screen is gone (CMND_CLOSE_SCREEN).</summary>
        public override void CloseScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                csForm.Close();
            }
            m_csFormList.Clear();
            if (m_csViewerJob != null)
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN);
                csEvent.SetToSimKind(m_csSimKindID);
                csEvent.SetSuppID(m_csID);
                csEvent.SetData((HySObjectKind)m_csViewKind);
                m_csViewerJob.EventCallback(csEvent);
            }
        }

        /// <summary>Puts the forms back to normal size.</summary>
        public override void InitiateScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                csForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>Sends a command to the GIS viewer and lists it on the screen's map form (if any).</summary>
        protected bool Send(string sCommand)
        {
            bool bAnswered = HySGISDispBaseMapScreen.SendToGISViewer(sCommand);
            HySGISMapForm csForm = CurrentForm() as HySGISMapForm;
            if (csForm != null)
            {
                csForm.AddCommand(sCommand, bAnswered);
            }
            return bAnswered;
        }

        /// <summary>Whether the current form is the active window.</summary>
        public override bool IsFocusOn()
        {
            Form csForm = CurrentForm();
            return csForm != null && Form.ActiveForm == csForm;
        }
    }
}
