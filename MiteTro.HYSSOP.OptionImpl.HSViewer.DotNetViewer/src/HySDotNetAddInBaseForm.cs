/*
 * Base window for add-in display screens: the public constructor keeps the given screen and, when
 * it is a HySDotNetScreen, hands this form to it so the screen can show, hide and close it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// AddIn基本計算表示フォーム.
    /// </summary>
    /// <remarks>AddIn基本計算表示フォーム.</remarks>
    public class HySDotNetAddInBaseForm : HySDotNetForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only subclasses can call this constructor, and it leaves m_csScreen unset.
        /// </summary>
        protected HySDotNetAddInBaseForm()
        {
        }

        public HySDotNetAddInBaseForm(HySScreen csScreen)
        {
            m_csScreen = csScreen;
            var csScreenRef = m_csScreen as HySDotNetScreen;
            if (csScreenRef != null)
            {
                // Any other kind of screen is still stored, but it never learns about this form.
                csScreenRef.SetViewForm(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetAddInBaseForm));
            SuspendLayout();
            // 
            // HySDotNetAddInBaseForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Name = "HySDotNetAddInBaseForm";
            ResumeLayout(false);
        }
    }
}
