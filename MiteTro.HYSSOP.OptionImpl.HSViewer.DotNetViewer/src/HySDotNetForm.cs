using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Base of the .NET viewer's forms: a form that shows a screen.</summary>
    public class HySDotNetForm : Form, HySViewForm
    {
        /// <summary>the screen the form shows</summary>
        protected HySScreen m_csScreen;

        /// <summary>Sets the screen the form shows.</summary>
        public virtual void SetScreen(HySScreen csScreen)
        {
            m_csScreen = csScreen;
        }

        /// <summary>The screen the form shows.</summary>
        public virtual HySScreen GetScreen()
        {
            return m_csScreen;
        }

        /// <summary>The form became the active window: its screen is told (NoticeActive).</summary>
        protected virtual void HySDotNetForm_Activated(object sender, System.EventArgs e)
        {
            HySDotNetScreen csScreen = m_csScreen as HySDotNetScreen;
            if (csScreen != null)
            {
                csScreen.NoticeActive();
            }
        }

        /// <summary>The form stopped being the active window: its screen is told (NoticeDeActive).</summary>
        protected virtual void HySDotNetForm_Deactivate(object sender, System.EventArgs e)
        {
            HySDotNetScreen csScreen = m_csScreen as HySDotNetScreen;
            if (csScreen != null)
            {
                csScreen.NoticeDeActive();
            }
        }

        /// <summary>Edit menu: cut (nothing unless the form overrides it).</summary>
        public virtual void NoticeCutEvent() { }
        /// <summary>Edit menu: copy (nothing unless the form overrides it).</summary>
        public virtual void NoticeCopyEvent() { }
        /// <summary>Edit menu: paste (nothing unless the form overrides it).</summary>
        public virtual void NoticePasteEvent() { }
        /// <summary>Edit menu: delete (nothing unless the form overrides it).</summary>
        public virtual void NoticeDeleteEvent() { }
        /// <summary>Edit menu: select all (nothing unless the form overrides it).</summary>
        public virtual void NoticeAllSelectEvent() { }
    }
}
