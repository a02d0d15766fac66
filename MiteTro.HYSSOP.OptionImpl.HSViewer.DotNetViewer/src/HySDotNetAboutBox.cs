using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// The version box of the main window (menu: version): product, version, copyright and
    /// company of the viewer assembly, and an OK button.
    /// </summary>
    public class HySDotNetAboutBox : Form
    {
        private Label m_csProductLabel;
        private Label m_csVersionLabel;
        private Label m_csCopyrightLabel;
        private Label m_csCompanyLabel;
        private Button m_csOKButton;

        /// <summary>A version box with the texts of the viewer assembly.</summary>
        public HySDotNetAboutBox()
        {
            // This must run first, because the label fields stay null until InitializeComponent
            // creates them.
            InitializeComponent();
            Assembly csAssembly = typeof(HySDotNetAboutBox).Assembly;
            Text = "About " + Attribute<AssemblyProductAttribute>(csAssembly, a => a.Product);
            m_csProductLabel.Text = Attribute<AssemblyProductAttribute>(csAssembly, a => a.Product);
            m_csVersionLabel.Text = "Version " + csAssembly.GetName().Version.ToString();
            m_csCopyrightLabel.Text = Attribute<AssemblyCopyrightAttribute>(csAssembly, a => a.Copyright);
            m_csCompanyLabel.Text = Attribute<AssemblyCompanyAttribute>(csAssembly, a => a.Company);
        }

        /// <summary>A text of an assembly attribute, empty when the assembly has none.</summary>
        private static string Attribute<T>(Assembly csAssembly, Func<T, string> csText) where T : System.Attribute
        {
            object[] csAttrs = csAssembly.GetCustomAttributes(typeof(T), false);
            // Only the first matching attribute is read; an assembly without one, say no
            // AssemblyCompanyAttribute, gets an empty label instead of an exception.
            return csAttrs.Length == 0 ? "" : csText((T)csAttrs[0]);
        }

        /// <summary>
        /// Labels stack 26 pixels apart from y 12 (12, 38, 64, 90), so the OK button at y 122
        /// clears the last one.
        /// </summary>
        private void InitializeComponent()
        {
            m_csProductLabel = new Label();
            m_csVersionLabel = new Label();
            m_csCopyrightLabel = new Label();
            m_csCompanyLabel = new Label();
            m_csOKButton = new Button();
            SuspendLayout();
            Label[] csLabels = { m_csProductLabel, m_csVersionLabel, m_csCopyrightLabel, m_csCompanyLabel };
            for (int i = 0; i < csLabels.Length; i++)
            {
                csLabels[i].Location = new Point(12, 12 + 26 * i);
                csLabels[i].Size = new Size(316, 20);
                csLabels[i].Name = "Label" + i;
                Controls.Add(csLabels[i]);
            }
            m_csOKButton.Text = "OK";
            m_csOKButton.Name = "OKButton";
            m_csOKButton.Location = new Point(253, 122);
            m_csOKButton.Size = new Size(75, 25);
            m_csOKButton.DialogResult = DialogResult.OK;
            Controls.Add(m_csOKButton);
            AcceptButton = m_csOKButton;
            CancelButton = m_csOKButton;
            ClientSize = new Size(340, 159);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "HySDotNetAboutBox";
            ResumeLayout(false);
        }
    }
}
