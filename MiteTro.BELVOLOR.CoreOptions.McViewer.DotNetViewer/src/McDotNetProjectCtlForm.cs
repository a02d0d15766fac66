using System;
using System.Drawing;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.Interface;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Window of the project management screen: the projects the editor has open (group,
    /// project, name shown) and below them the projects the last project search found in the
    /// project data base (a double click shows one's details). The time units are those the project detail form writes.
    /// </summary>
    public class McDotNetProjectCtlForm : HySDotNetForm
    {
        /// <summary>unit written after a time step in seconds</summary>
        public static readonly string STR_UNIT_SEC = " sec";
        /// <summary>unit written after a time step in minutes</summary>
        public static readonly string STR_UNIT_MIN = " min";
        /// <summary>unit written after a time step in hours</summary>
        public static readonly string STR_UNIT_HOUR = " hour";
        /// <summary>unit written after a time step in days</summary>
        public static readonly string STR_UNIT_DAY = " day";
        /// <summary>seconds of a day</summary>
        public static readonly long SEC_PER_DAY = 86400;
        /// <summary>seconds of an hour</summary>
        public static readonly long SEC_PER_HOUR = 3600;
        /// <summary>seconds of a minute</summary>
        public static readonly long SEC_PER_MIN = 60;

        /// <summary>list of the projects</summary>
        protected ListView m_csProjectList;
        /// <summary>projects found by the last search (Tag: McProjectInfData)</summary>
        protected ListView m_csResultList;

        /// <summary>An empty project list.</summary>
        public McDotNetProjectCtlForm()
        {
            Text = "Project management";
            ClientSize = new Size(480, 320);
            m_csProjectList = new ListView();
            m_csProjectList.Dock = DockStyle.Top;
            m_csProjectList.Height = 120;
            m_csProjectList.View = View.Details;
            m_csProjectList.FullRowSelect = true;
            m_csProjectList.MultiSelect = false;
            m_csProjectList.Columns.Add("Project group", 140);
            m_csProjectList.Columns.Add("Project", 140);
            m_csProjectList.Columns.Add("Name shown", 180);
            m_csResultList = new ListView();
            m_csResultList.Dock = DockStyle.Fill;
            m_csResultList.View = View.Details;
            m_csResultList.FullRowSelect = true;
            m_csResultList.Columns.Add("Found: project group", 140);
            m_csResultList.Columns.Add("Project", 140);
            m_csResultList.Columns.Add("Manager", 180);
            m_csResultList.MultiSelect = true;
            m_csResultList.DoubleClick += ResultList_DoubleClick;
            m_csResultList.ContextMenu = new ContextMenu(new MenuItem[] { new MenuItem("Export to file...", ResultList_Export) });
            Controls.Add(m_csResultList);
            Controls.Add(m_csProjectList);
        }

        /// <summary>
        /// Lists the records a project search found (HySStockData whose key info holds the project
        /// information); null empties the list.
        /// </summary>
        public virtual void SetSearchResult(HySDataLinkedList csFound)
        {
            m_csResultList.Items.Clear();
            csFound?.SetCursorFirst();
            for (long i = 0; csFound != null && i < csFound.GetCount(); i++)
            {
                HySStockData csStock = csFound.GetCursorData() as HySStockData;
                long lKeyCount = 0;
                McProjectInfData csInf = (csStock == null) ? null : csStock.GetKeyInfo(ref lKeyCount).GetObject(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
                if (csInf != null)
                {
                    ListViewItem csItem = new ListViewItem(new string[] {
                        Str(csInf.GetProjectGroupName()), Str(csInf.GetProjectName()), Str(csInf.GetAdminName()) });
                    csItem.Tag = csInf;
                    csItem.Name = csStock.GetID().ToString();
                    m_csResultList.Items.Add(csItem);
                }
                csFound.MoveCursorNext();
            }
        }

        /// <summary>A double click on a project found shows its details (McDotNetProjectCtlScreen.ShowProjectDetail).</summary>
        private void ResultList_DoubleClick(object sender, EventArgs e)
        {
            McDotNetProjectCtlScreen csScreen = m_csScreen as McDotNetProjectCtlScreen;
            if (csScreen != null && m_csResultList.SelectedItems.Count == 1)
            {
                csScreen.ShowProjectDetail((McProjectInfData)m_csResultList.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// "Export to file..." on the projects found: the selected ones (all when none is) are
        /// exported from the project data base to a file chosen here (McDotNetProjectCtlScreen.ExportProjects).
        /// </summary>
        private void ResultList_Export(object sender, EventArgs e)
        {
            McDotNetProjectCtlScreen csScreen = m_csScreen as McDotNetProjectCtlScreen;
            HySDataLinkedList csIDs = new HySDataLinkedList();
            foreach (ListViewItem csItem in (m_csResultList.SelectedItems.Count > 0) ? (System.Collections.IEnumerable)m_csResultList.SelectedItems : m_csResultList.Items)
            {
                csIDs.AddLast(new HySID(csItem.Name));
            }
            if (csScreen == null || csIDs.GetCount() == 0)
            {
                return;
            }
            using (SaveFileDialog csDialog = new SaveFileDialog())
            {
                csDialog.Filter = "Project data (*.prjdb)|*.prjdb";
                if (csDialog.ShowDialog(this) == DialogResult.OK)
                {
                    csScreen.ExportProjects(csIDs, csDialog.FileName);
                }
            }
        }

        /// <summary>Shows csPrjInf in the list (replacing the row of the same project ID).</summary>
        public virtual void SetProject(McProjectInfData csPrjInf)
        {
            RemoveProject(csPrjInf.GetProjectID());
            ListViewItem csItem = new ListViewItem(new string[] {
                Str(csPrjInf.GetProjectGroupName()), Str(csPrjInf.GetProjectName()), Str(csPrjInf.GetDispProjectName()) });
            csItem.Tag = csPrjInf;
            m_csProjectList.Items.Add(csItem);
        }

        /// <summary>Takes project csPrjID out of the list.</summary>
        public virtual void RemoveProject(HySID csPrjID)
        {
            for (int i = m_csProjectList.Items.Count - 1; i >= 0; i--)
            {
                McProjectInfData csInf = m_csProjectList.Items[i].Tag as McProjectInfData;
                if (csInf != null && csInf.GetProjectID().Equals(csPrjID))
                {
                    m_csProjectList.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>Number of projects listed.</summary>
        public virtual int GetProjectCount()
        {
            return m_csProjectList.Items.Count;
        }

        /// <summary>The text of csValue, empty for null.</summary>
        private static string Str(HySString csValue)
        {
            return (csValue == null) ? "" : csValue.ToString();
        }
    }
}
