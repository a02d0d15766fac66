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
    }
}
