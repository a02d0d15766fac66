using System.Drawing;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Form of a GIS screen (base map, figures, 2-D mesh): the map itself is drawn by the external
    /// GIS viewer; the form lists what the screen had it draw and whether it answered.
    /// </summary>
    public class HySGISMapForm : HySDotNetForm
    {
        protected ListBox m_csCommandList = new ListBox();

        /// <summary>An empty list of GIS viewer commands.</summary>
        public HySGISMapForm()
        {
            Text = "GIS";
            ClientSize = new Size(420, 160);
            m_csCommandList.Dock = DockStyle.Fill;
            Controls.Add(m_csCommandList);
        }

        /// <summary>Adds a command sent to the GIS viewer and its outcome.</summary>
        public virtual void AddCommand(string sCommand, bool bAnswered)
        {
            m_csCommandList.Items.Add((bAnswered ? "" : "(no GIS viewer) ") + sCommand);
        }
    }
}
