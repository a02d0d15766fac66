using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Screen of the line graph window (HySDotNetLineGraphForm): makes the form when initialized
    /// (an MDI child of the .NET viewer's main window), tells its size, places it, redraws it from
    /// its files, and leaves its job when the form closes.
    /// </summary>
    public class HySDotNetLineGraphScreen : HySDotNetScreen
    {
        /// <summary>Makes the line graph form of this screen.</summary>
        public override void Initialize()
        {
            HySDotNetLineGraphForm csForm = new HySDotNetLineGraphForm(this);
            HySDotNetViewer csViewer = m_csDotNetVeiewer as HySDotNetViewer;
            if (csViewer != null)
            {
                csForm.MdiParent = (Form)csViewer.GetMainForm();
            }
            SetViewForm(csForm);
        }

        /// <summary>The form, null before Initialize.</summary>
        public virtual HySDotNetLineGraphForm GetForm()
        {
            return m_csHysFormObj as HySDotNetLineGraphForm;
        }

        /// <summary>Gives the width and height of the form.</summary>
        public virtual void GetSize(ref int iWidth, ref int iHeight)
        {
            HySDotNetLineGraphForm csForm = GetForm();
            if (csForm != null)
            {
                iWidth = csForm.Width;
                iHeight = csForm.Height;
            }
        }

        /// <summary>Places the form's top left corner at x, y (in its parent's client area).</summary>
        public virtual void SetPosition(int iX, int iY)
        {
            HySDotNetLineGraphForm csForm = GetForm();
            if (csForm != null)
            {
                csForm.StartPosition = FormStartPosition.Manual;
                csForm.Location = new System.Drawing.Point(iX, iY);
            }
        }

        /// <summary>Reads the graph's files again and redraws it.</summary>
        public virtual void ProgRedraw()
        {
            HySDotNetLineGraphForm csForm = GetForm();
            if (csForm != null)
            {
                csForm.ProgRedraw();
            }
        }

        /// <summary>Saves the graph settings and copies them next to csCopyDir (see the form).</summary>
        public virtual void ProgSaveGraphInfo(HySString csCopyDir)
        {
            HySDotNetLineGraphForm csForm = GetForm();
            if (csForm != null)
            {
                csForm.ProgSaveGraphInfo(csCopyDir);
            }
        }

        /// <summary>Sets whether the settings are saved when the form closes.</summary>
        public virtual void SetAutoStatus(bool bStatus)
        {
            HySDotNetLineGraphForm csForm = GetForm();
            if (csForm != null)
            {
                csForm.SetAutoStatus(bStatus);
            }
        }

        /// <summary>The form has closed: the job forgets the screen.</summary>
        public override void CloseScreen()
        {
            HySDotNetViewerJob csJob = m_csVJob as HySDotNetViewerJob;
            if (csJob != null && m_csID != null)
            {
                csJob.DeleteScreen(m_csID.GetString());
            }
        }

        /// <summary>The line graph takes no events besides display and redraw (its job handles those); false.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }
}
