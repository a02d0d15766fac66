using System;
using System.Drawing;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    /// <summary>
    /// Menu item dialog of the menu editor: text (or a separator line), callback number and the
    /// kind of the viewer job that handles it. The caller sets m_csMenuItem and shows the dialog;
    /// OK writes the entries into that item, Cancel leaves it as it was (IsButtonOK tells which).
    /// </summary>
    public class HSMenuItemEditForm : Form
    {
        /// <summary>
        /// Item the dialog edits
        /// </summary>
        public HySViewerMenuItem m_csMenuItem = null;

        /// <summary>true when the dialog was closed with OK</summary>
        private bool m_bButtonOK = false;

        private Label m_csTextLabel;
        private TextBox m_csTextBox;
        private CheckBox m_csSeparatorCheckBox;
        private CheckBox m_csCallBackCheckBox;
        private TextBox m_csCallBackNoBox;
        private Label m_csKindLabel;
        private TextBox m_csKindBox;
        private Button m_csOKButton;
        private Button m_csCancelButton;

        /// <summary>
        /// Constructor
        /// </summary>
        public HSMenuItemEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the dialog was last closed with OK.
        /// </summary>
        /// <returns>true: OK, false: Cancel</returns>
        public bool IsButtonOK()
        {
            return m_bButtonOK;
        }

        /// <summary>
        /// Lays out the controls.
        /// </summary>
        private void InitializeComponent()
        {
            m_csTextLabel = new Label();
            m_csTextBox = new TextBox();
            m_csSeparatorCheckBox = new CheckBox();
            m_csCallBackCheckBox = new CheckBox();
            m_csCallBackNoBox = new TextBox();
            m_csKindLabel = new Label();
            m_csKindBox = new TextBox();
            m_csOKButton = new Button();
            m_csCancelButton = new Button();
            SuspendLayout();

            m_csTextLabel.Text = Properties.HSMenuMsgResource.EDIT_TEXT;
            m_csTextLabel.Location = new Point(12, 15);
            m_csTextLabel.Size = new Size(120, 20);
            m_csTextBox.Location = new Point(140, 12);
            m_csTextBox.Size = new Size(220, 20);

            m_csSeparatorCheckBox.Text = Properties.HSMenuMsgResource.EDIT_SEPARATOR;
            m_csSeparatorCheckBox.Location = new Point(140, 40);
            m_csSeparatorCheckBox.Size = new Size(220, 22);
            m_csSeparatorCheckBox.CheckedChanged += new EventHandler(SeparatorCheckBox_CheckedChanged);

            m_csCallBackCheckBox.Text = Properties.HSMenuMsgResource.EDIT_CALLBACK;
            m_csCallBackCheckBox.Location = new Point(12, 70);
            m_csCallBackCheckBox.Size = new Size(125, 22);
            m_csCallBackCheckBox.CheckedChanged += new EventHandler(CallBackCheckBox_CheckedChanged);
            m_csCallBackNoBox.Location = new Point(140, 70);
            m_csCallBackNoBox.Size = new Size(100, 20);

            m_csKindLabel.Text = Properties.HSMenuMsgResource.EDIT_KIND;
            m_csKindLabel.Location = new Point(12, 103);
            m_csKindLabel.Size = new Size(120, 20);
            m_csKindBox.Location = new Point(140, 100);
            m_csKindBox.Size = new Size(220, 20);

            m_csOKButton.Text = Properties.HSMenuMsgResource.EDIT_OK;
            m_csOKButton.Location = new Point(184, 140);
            m_csOKButton.Size = new Size(85, 26);
            m_csOKButton.Click += new EventHandler(OKButton_Click);

            m_csCancelButton.Text = Properties.HSMenuMsgResource.EDIT_CANCEL;
            m_csCancelButton.Location = new Point(275, 140);
            m_csCancelButton.Size = new Size(85, 26);
            m_csCancelButton.DialogResult = DialogResult.Cancel;

            AcceptButton = m_csOKButton;
            CancelButton = m_csCancelButton;
            ClientSize = new Size(372, 178);
            Controls.AddRange(new Control[] { m_csTextLabel, m_csTextBox, m_csSeparatorCheckBox, m_csCallBackCheckBox,
                m_csCallBackNoBox, m_csKindLabel, m_csKindBox, m_csOKButton, m_csCancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The editor's window stays on top, so its dialog has to as well.
            TopMost = true;
            Text = Properties.HSMenuMsgResource.EDIT_CAPTION;
            ResumeLayout(false);
        }

        /// <summary>
        /// Each time the dialog is shown it starts from the item it was given.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible == true)
            {
                m_bButtonOK = false;
                m_csSeparatorCheckBox.Checked = m_csMenuItem.IsSeparator();
                m_csTextBox.Text = m_csMenuItem.GetMenuText().ToString();
                m_csCallBackCheckBox.Checked = m_csMenuItem.HasCallBack();
                m_csCallBackNoBox.Text = m_csMenuItem.GetCallBackNo().ToString();
                m_csCallBackNoBox.Enabled = m_csCallBackCheckBox.Checked;
                m_csTextBox.Enabled = !m_csSeparatorCheckBox.Checked;
                m_csKindBox.Text = m_csMenuItem.GetKindString().ToString();
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// A separator line has no text of its own.
        /// </summary>
        private void SeparatorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_csTextBox.Enabled = !m_csSeparatorCheckBox.Checked;
        }

        /// <summary>
        /// The number is entered only for an item that calls back.
        /// </summary>
        private void CallBackCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_csCallBackNoBox.Enabled = m_csCallBackCheckBox.Checked;
        }

        /// <summary>
        /// OK: checks the entries, writes them into the item and closes; a missing text or a
        /// callback number that is not a number keeps the dialog open with a message.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            long lCallBackNo = m_csMenuItem.GetCallBackNo();
            string sText = m_csTextBox.Text;

            if (m_csSeparatorCheckBox.Checked == true)
            {
                // The list of the editor shows a separator by this text.
                sText = HSMenuEditorDefine.TEXT_SEPARATOR;
            }
            else if (sText.Trim().Length == 0)
            {
                MessageBox.Show(this, Properties.HSMenuMsgResource.EDIT_NO_TEXT, Properties.HSMenuMsgResource.EDIT_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if ((m_csCallBackCheckBox.Checked == true) && (long.TryParse(m_csCallBackNoBox.Text.Trim(), out lCallBackNo) == false))
            {
                MessageBox.Show(this, Properties.HSMenuMsgResource.EDIT_BAD_CALLBACK, Properties.HSMenuMsgResource.EDIT_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            m_csMenuItem.SetSeparator(m_csSeparatorCheckBox.Checked);
            m_csMenuItem.SetMenuText(new HySString(sText));
            m_csMenuItem.SetCallBackFlg(m_csCallBackCheckBox.Checked);
            m_csMenuItem.SetCallBackNo(lCallBackNo);
            m_csMenuItem.SetKindString(new HySString(m_csKindBox.Text.Trim()));

            m_bButtonOK = true;
            DialogResult = DialogResult.OK;
        }
    }
}
