using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Dialog choosing the element (1 to the element count) of a result whose hydro/hyetograph
    /// is shown; OK writes the choice into the given number, Cancel leaves it.
    /// </summary>
    public class HySDotNetResultCellSelectForm : Form
    {
        protected HySLong m_csCellNo;
        protected NumericUpDown m_csCellUpDown = new NumericUpDown();

        /// <summary>A dialog for an element of 1 to lCellCount, starting at csCellNo.</summary>
        public HySDotNetResultCellSelectForm(long lCellCount, HySLong csCellNo)
        {
            m_csCellNo = csCellNo;
            Text = "Element";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(220, 80);
            Label csLabel = new Label { Text = "Element (1 - " + lCellCount + ")", Location = new Point(10, 12), Size = new Size(110, 20) };
            m_csCellUpDown.Minimum = 1;
            m_csCellUpDown.Maximum = Math.Max(1, lCellCount);
            m_csCellUpDown.Value = Math.Min(m_csCellUpDown.Maximum, Math.Max(1, csCellNo.m_lValue));
            m_csCellUpDown.Location = new Point(125, 10);
            m_csCellUpDown.Size = new Size(80, 22);
            Button csOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(40, 45), Size = new Size(75, 25) };
            Button csCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(125, 45), Size = new Size(75, 25) };
            csOK.Click += (s, e) => m_csCellNo.m_lValue = (long)m_csCellUpDown.Value;
            AcceptButton = csOK;
            CancelButton = csCancel;
            Controls.AddRange(new Control[] { csLabel, m_csCellUpDown, csOK, csCancel });
        }
    }
}
