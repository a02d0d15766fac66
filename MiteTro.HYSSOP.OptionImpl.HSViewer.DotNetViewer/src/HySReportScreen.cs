using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Screen of a result display (line graph, hydro/hyetograph, riverbed, H-Q, table, 2-D mesh):
    /// its search condition form, then its result selection form (each form kind once: a new one
    /// replaces the old) and the graph of the data chosen (HySReportGraphForm); a table screen
    /// writes the data chosen as a CSV table instead, a 2-D mesh screen has the GIS viewer draw
    /// the first mesh chosen (HySGISDispDim2MeshScreen). The events of the display business
    /// procedure go to its forms; a form it opens (NOTICE_FROM_DISPLAY) starts with the screen's
    /// data container as a CMND_DISP_SCREEN, and a search that found nothing says so.
    /// </summary>
    public class HySReportScreen : HySDispScreenBase
    {
        /// <summary>forms that have had their opening event</summary>
        protected HashSet<Form> m_csStarted = new HashSet<Form>();
        /// <summary>graph of the chosen data, null until data are chosen</summary>
        protected HySReportGraphForm m_csGraphForm;
        /// <summary>2-D mesh on the GIS viewer (a 2-D mesh screen), null until a mesh is chosen</summary>
        protected HySGISDispDim2MeshScreen m_csMeshScreen;

        /// <summary>A result screen of kind csViewKind with ID csID.</summary>
        public HySReportScreen(HySKind csViewKind, HySID csID) : base(csViewKind, csID)
        {
        }

        /// <summary>Adds a form; one of the same class already shown is closed first.</summary>
        public override void SetViewForm(HySViewForm csViewForm)
        {
            foreach (Form csOld in m_csFormList.ToArray())
            {
                if (csOld.GetType() == csViewForm.GetType() && !ReferenceEquals(csOld, csViewForm))
                {
                    csOld.Close();
                    m_csFormList.Remove(csOld);
                }
            }
            base.SetViewForm(csViewForm);
        }

        /// <summary>Starts the forms not started yet with the opening event, then shows all.</summary>
        public override void ShowScreen()
        {
            foreach (Form csForm in m_csFormList.ToArray())
            {
                Start(csForm as HySReportSearchFormBase, m_csDispEvent);
            }
            base.ShowScreen();
        }

        /// <summary>Initializes a form and gives it the opening event (once).</summary>
        protected virtual void Start(HySReportSearchFormBase csForm, HySSysEvent csEvent)
        {
            if (csForm == null || csEvent == null || m_csStarted.Contains(csForm))
            {
                return;
            }
            m_csStarted.Add(csForm);
            csForm.Initialize();
            csForm.EventCallback(csEvent);
        }

        /// <summary>
        /// NOTICE_FROM_DISPLAY starts and shows the form the display job has just added; other
        /// notices go to every form, and an update also shows the graph of the chosen data.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            if (csEvent.GetEventNo() != HySEventObject.CMND_DISPLY_COMMON)
            {
                return false;
            }
            if (csEvent.GetSubEventNo() == HySDispDefine.NOTICE_FROM_DISPLAY)
            {
                HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, csEvent.GetSubEventNo());
                csOpen.SetToSimKind(csEvent.GetToSimKind());
                csOpen.SetSuppID(csEvent.GetSuppID());
                csOpen.SetData(csEvent.GetData());
                csOpen.SetSubData(csEvent.GetSubData());
                Form csForm = CurrentForm();
                Start(csForm as HySReportSearchFormBase, csOpen);
                if (csForm != null)
                {
                    csForm.Show();
                    csForm.Activate();
                }
                HySContainer csContainer = csEvent.GetSubData() as HySContainer;
                HySStockDataList csFound = (csContainer == null) ? null : csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
                if (csFound != null && csFound.GetCount() == 0)
                {
                    MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_NO_SEARCH_RESULT"), HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return true;
            }
            foreach (Form csForm in m_csFormList.ToArray())
            {
                HySReportSearchFormBase csReportForm = csForm as HySReportSearchFormBase;
                if (csReportForm != null)
                {
                    csReportForm.EventCallback(csEvent);
                }
            }
            if (csEvent.GetSubEventNo() == HySDispDefine.NOTICE_SCREEN_UPDATE)
            {
                ShowGraph(csEvent.GetSubData() as HySContainer);
            }
            return true;
        }

        /// <summary>Shows the graph data the display business procedure made for this screen (if any; none made: a message).</summary>
        protected virtual void ShowGraph(HySContainer csContainer)
        {
            HySDispBusiProcedureCtlInfo csCtlInfo = (csContainer == null) ? null : csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
            HySDataLinkedList csGraphs = (csCtlInfo == null) ? null : csCtlInfo.GetPeculiarDataList(m_csViewKind) as HySDataLinkedList;
            if (csGraphs == null)
            {
                return;
            }
            if (csGraphs.GetCount() == 0)
            {
                MessageBox.Show(HysMessage.GetString("HYS_MSG_ERR_READ_RESULT"), HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (HySDefine.DISP_FORM_EXCEL.Equals(m_csViewKind))
            {
                WriteTable(csGraphs);
                return;
            }
            if (HySDefine.DISP_FORM_GIS2D_MESH.Equals(m_csViewKind))
            {
                ShowMesh(csGraphs);
                return;
            }
            if (m_csGraphForm == null || m_csGraphForm.IsDisposed)
            {
                m_csGraphForm = new HySReportGraphForm();
                m_csGraphForm.Text = m_csViewKind.ToString();
                SetViewForm(m_csGraphForm);
            }
            m_csGraphForm.SetGraphData(csGraphs);
            m_csGraphForm.Show();
            m_csGraphForm.Activate();
        }

        /// <summary>Has the GIS viewer draw the first 2-D mesh of csGraphs (its commands listed in a GIS form).</summary>
        protected virtual void ShowMesh(HySDataLinkedList csGraphs)
        {
            for (long i = 0; i < csGraphs.GetCount(); i++)
            {
                if (csGraphs.GetData(i) is HySGeoDim2MeshSerialData)
                {
                    if (m_csMeshScreen == null)
                    {
                        m_csMeshScreen = new HySGISDispDim2MeshScreen();
                        m_csMeshScreen.SetViewForm(new HySGISMapForm());
                    }
                    m_csMeshScreen.SetDispData((HySGeoDim2MeshSerialData)csGraphs.GetData(i));
                    m_csMeshScreen.ShowScreen();
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the time lines of csGraphs as a table to a CSV file chosen in a dialog: a title
        /// line, "Time" and one column a line, then one row a time (empty where a line has no
        /// value at that time), as the external data of the result forms is read.
        /// </summary>
        protected virtual void WriteTable(HySDataLinkedList csGraphs)
        {
            List<HySGraphLineTimeSeries> csLines = new List<HySGraphLineTimeSeries>();
            for (long i = 0; i < csGraphs.GetCount(); i++)
            {
                if (csGraphs.GetData(i) is HySGraphLineTimeSeries)
                {
                    csLines.Add((HySGraphLineTimeSeries)csGraphs.GetData(i));
                }
            }
            StringBuilder csText = new StringBuilder(m_csViewKind + "\nTime");
            SortedDictionary<double, string[]> csRows = new SortedDictionary<double, string[]>();
            for (int i = 0; i < csLines.Count; i++)
            {
                csText.Append("," + csLines[i].GetDataMeaning() + " " + (i + 1));
                for (long k = 0; k < csLines[i].GetCount(); k++)
                {
                    double dTime = csLines[i].GetTime(k).GetTime();
                    if (!csRows.ContainsKey(dTime))
                    {
                        csRows[dTime] = new string[csLines.Count];
                    }
                    csRows[dTime][i] = csLines[i].GetData(k).ToString(CultureInfo.InvariantCulture);
                }
            }
            foreach (KeyValuePair<double, string[]> csRow in csRows)
            {
                csText.Append("\n" + HySCalendar.Exchange(new HySTime(csRow.Key)).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "," + string.Join(",", csRow.Value));
            }
            SaveFileDialog csDialog = new SaveFileDialog();
            csDialog.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + "\\temp\\";
            csDialog.Filter = HysDotNetViewerResources.FILE_DLG_FILTER_CSV;
            csDialog.Title = HysDotNetViewerResources.FILE_DLG_TITLE_SAVE;
            if (csDialog.ShowDialog() == DialogResult.OK && csDialog.FileName.Length > 0)
            {
                File.WriteAllText(csDialog.FileName, csText.Append("\n").ToString());
            }
        }
    }
}
