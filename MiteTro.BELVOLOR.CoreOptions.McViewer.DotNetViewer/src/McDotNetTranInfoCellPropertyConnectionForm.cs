using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Cell connection dialog of a transfer data: for each data item in a cell of the receiving
    /// pattern, which data item of the sending pattern feeds it (the property's cell data getter).
    /// OK writes the choice into the property given with SetModelPropertyInfo.
    /// </summary>
    public class McDotNetTranInfoCellPropertyConnectionForm : Form
    {
        /// <summary>text of the choice "no data item"</summary>
        public static readonly string NOT_CONNECTED = "(none)";

        /// <summary>the property edited</summary>
        protected McCellArrayTranInfoPropertyInfo m_csPropertyInfo;
        /// <summary>labels of the sending data items</summary>
        protected string[] m_sSendLabel = new string[0];
        /// <summary>labels of the receiving data items</summary>
        protected string[] m_sReceiveLabel = new string[0];

        /// <summary>grid: one row per receiving data item</summary>
        protected DataGridView m_csGrid;
        /// <summary>sending model</summary>
        protected Label m_csSendLabel;
        /// <summary>receiving model</summary>
        protected Label m_csReceiveLabel;
        /// <summary>OK button</summary>
        protected Button m_csOKButton;
        /// <summary>Cancel button</summary>
        protected Button m_csCancelButton;

        public McDotNetTranInfoCellPropertyConnectionForm()
        {
            Text = "Cell connection";
            ClientSize = new Size(460, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            m_csSendLabel = new Label { Location = new Point(12, 9), Size = new Size(436, 18) };
            m_csReceiveLabel = new Label { Location = new Point(12, 29), Size = new Size(436, 18) };
            m_csGrid = new DataGridView
            {
                Location = new Point(12, 52), Size = new Size(436, 260),
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
            };
            DataGridViewTextBoxColumn csRecvColumn = new DataGridViewTextBoxColumn { HeaderText = "Received data", ReadOnly = true, Width = 200 };
            DataGridViewComboBoxColumn csSendColumn = new DataGridViewComboBoxColumn { HeaderText = "Sent data", Width = 210 };
            m_csGrid.Columns.Add(csRecvColumn);
            m_csGrid.Columns.Add(csSendColumn);
            m_csOKButton = new Button { Text = "OK", Location = new Point(292, 322), Size = new Size(75, 26) };
            m_csCancelButton = new Button { Text = "Cancel", Location = new Point(373, 322), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            m_csOKButton.Click += new EventHandler(OKButton_Click);
            AcceptButton = m_csOKButton;
            CancelButton = m_csCancelButton;
            Controls.AddRange(new Control[] { m_csSendLabel, m_csReceiveLabel, m_csGrid, m_csOKButton, m_csCancelButton });
        }

        /// <summary>The property of the connection to edit.</summary>
        public virtual void SetModelPropertyInfo(McCellArrayTranInfoPropertyInfo csPropertyInfo)
        {
            m_csPropertyInfo = csPropertyInfo;
        }

        /// <summary>
        /// Shows which model sends and which receives: bDownstream true, the upper model sends to the
        /// lower one; false, the lower model sends back to the upper one.
        /// </summary>
        public virtual void SetModelLabelName(bool bDownstream)
        {
            string sUpper = ModelName(m_csPropertyInfo == null ? null : m_csPropertyInfo.GetUpperModelInfo());
            string sLower = ModelName(m_csPropertyInfo == null ? null : m_csPropertyInfo.GetLowerModelInfo());
            if (!bDownstream)
            {
                string sWork = sUpper;
                sUpper = sLower;
                sLower = sWork;
            }
            m_csSendLabel.Text = "Sending model: " + sUpper;
            m_csReceiveLabel.Text = "Receiving model: " + sLower;
        }

        /// <summary>Name of a model for the labels: the user's name, else the element ID.</summary>
        protected static string ModelName(McModelInfo csModelInfo)
        {
            if (csModelInfo == null)
            {
                return "";
            }
            if (csModelInfo.GetUserName() != null && csModelInfo.GetUserName().ToString() != "")
            {
                return csModelInfo.GetUserName().ToString();
            }
            return (csModelInfo.GetElementID() == null) ? "" : csModelInfo.GetElementID().ToString();
        }

        /// <summary>Labels of the data items of a pattern's cell (empty without a pattern).</summary>
        protected static string[] Labels(object csPattern)
        {
            McTranInfoPattern csTranPattern = csPattern as McTranInfoPattern;
            if (csTranPattern == null || csTranPattern.GetCellDataCharacteristic() == null)
            {
                return new string[0];
            }
            HySDataCharacteristicInCell csChara = csTranPattern.GetCellDataCharacteristic();
            string[] sLabel = new string[csChara.GetDataNumber()];
            for (long lLp = 0; lLp < sLabel.Length; lLp++)
            {
                string sName = (csChara.m_csLabel == null || lLp >= csChara.m_csLabel.Length) ? null : csChara.m_csLabel[lLp];
                sLabel[lLp] = (lLp + 1).ToString() + ": " + (sName ?? "");
            }
            return sLabel;
        }

        /// <summary>
        /// Fills the grid: one row per receiving data item, with the sending item its cell data getter
        /// names (none when the index is out of the sending items).
        /// </summary>
        public virtual void EditParameter()
        {
            m_csGrid.Rows.Clear();
            if (m_csPropertyInfo == null)
            {
                return;
            }
            m_sSendLabel = Labels(m_csPropertyInfo.GetSendTranInfoPattern());
            m_sReceiveLabel = Labels(m_csPropertyInfo.GetReceiveTranInfoPattern());
            DataGridViewComboBoxColumn csSendColumn = (DataGridViewComboBoxColumn)m_csGrid.Columns[1];
            csSendColumn.Items.Clear();
            csSendColumn.Items.Add(NOT_CONNECTED);
            csSendColumn.Items.AddRange(m_sSendLabel);
            HySCellDataGetter csGetter = m_csPropertyInfo.GetCellDataGetter();
            for (int iLp = 0; iLp < m_sReceiveLabel.Length; iLp++)
            {
                long lIdx = (csGetter == null || iLp >= csGetter.GetIdxNum()) ? HySCellDataGetter.NOT_SETTING : csGetter.GetIdx(iLp);
                string sSend = (lIdx >= 0 && lIdx < m_sSendLabel.Length) ? m_sSendLabel[lIdx] : NOT_CONNECTED;
                m_csGrid.Rows.Add(m_sReceiveLabel[iLp], sSend);
            }
        }

        /// <summary>
        /// Writes the rows into a new cell data getter of the property (a row without a sending item
        /// gets HySCellDataGetter.NOT_SETTING) and closes with OK.
        /// </summary>
        protected virtual void OKButton_Click(object sender, EventArgs e)
        {
            if (m_csPropertyInfo != null)
            {
                HySCellDataGetter csGetter = new HySCellDataGetter(m_sReceiveLabel.Length);
                for (int iLp = 0; iLp < m_csGrid.Rows.Count; iLp++)
                {
                    int iSend = Array.IndexOf(m_sSendLabel, Convert.ToString(m_csGrid.Rows[iLp].Cells[1].Value));
                    csGetter.SetIdx(iLp, (iSend < 0) ? HySCellDataGetter.NOT_SETTING : iSend);
                }
                m_csPropertyInfo.SetCellDataGetter(csGetter);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
