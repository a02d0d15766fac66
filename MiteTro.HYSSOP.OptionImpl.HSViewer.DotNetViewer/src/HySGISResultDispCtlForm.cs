/*
 * Loads 2D mesh GIS result files into a grid, adding one row per data kind, so the user can tick
 * rows and either show them on a map or write them to a KML file. SetScreen must run before either
 * button is used, because it sets m_csCtlJob, which receives both requests as HySEventObject
 * events. m_csInputFileChkTable holds the full path of each loaded file; loading refuses a path
 * already in it, and DeleteList and AllDeleteList remove paths from it together with their rows.
 * KML output finishes elsewhere, so a one-second timer polls static flags on HySGISCtlViewerSubJob
 * to lock the form until the job reports success or failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using MiteTro.HYSSOP.CoreImpl.HSData   ;
using MiteTro.HYSSOP.CoreImpl.HSTools  ;
using MiteTro.HYSSOP.Interface         ;
using MiteTro.HYSSOP.Interface.HSData  ;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public partial class HySGISResultDispCtlForm : HySDotNetAddInBaseForm,HySViewForm, HySRoot
    {
        protected HySDotNetViewer m_csViewer;
        protected HySDotNetMainForm m_csMainForm;
        /// <summary>
        /// Filled by SetScreen with an as-cast, so SetScreen expects a HySGISResultDispCtlScreen;
        /// it is read right after the cast.
        /// </summary>
        private  HySGISResultDispCtlScreen m_csDispCtlScreen;
        /// <summary>
        /// Receives the map and KML events; it stays null if the screen's viewer job is not a
        /// HySDispViewerJob.
        /// </summary>
        protected HySGISCtlViewerSubJob m_csCtlJob;
        /// <summary>
        /// Key and value are both the file's full path; only the presence of a key is checked, to
        /// refuse loading the same file twice.
        /// </summary>
        protected HySDataHashTable m_csInputFileChkTable;
        /// <summary>
        /// Path last accepted from the open dialog.
        /// </summary>
        private string sReadFileName;

        /// <summary>
        /// Adds the Win32 CS_NOCLOSE class style, which disables Close on the window menu, so the
        /// form is normally put away through the End button, which hides it.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | (int)Win32Api.ClassStyles.CS_NOCLOSE;

                return cp;
            }
        }
        /// <summary>
        /// The check table is created before InitializeComponent so it exists before any grid event
        /// can reach AddInputDataInfo. Because the minimum and maximum sizes are equal, the window
        /// stays at 331 by 722.
        /// </summary>
        public HySGISResultDispCtlForm() :  base (null)
        {
            m_csInputFileChkTable = new HySDataHashTable();

            InitializeComponent();

            this.MinimumSize = new System.Drawing.Size(331, 722);
            this.MaximumSize = new System.Drawing.Size(331, 722);
            // With single selection, DeleteList only needs to read SelectedRows[0].
            DataSelectGridView.MultiSelect = false;
            ((DataGridViewCheckBoxColumn)DataSelectGridView.Columns[0]).Width = 45;

            // Both buttons stay off until DataSelectGridView_CellContentClick finds a checked row.
            MapDispButton.Enabled = false;
            KMLOutButton.Enabled = false;
        }

        public override void SetScreen(HySScreen csScreen)
        {
            base.SetScreen(csScreen);
            
            m_csDispCtlScreen = csScreen as HySGISResultDispCtlScreen;

            // The GIS control job is taken from the screen's viewer job; any other job type leaves
            // m_csCtlJob unchanged.
            HySDispViewerJob disPViewerJob = m_csDispCtlScreen.GetViewerJob () as HySDispViewerJob;
            if( disPViewerJob != null ) {
                m_csCtlJob = disPViewerJob.GetGISCtlJob () as HySGISCtlViewerSubJob;
            }

            m_csViewer = m_csDispCtlScreen.GetViewer   () as HySDotNetViewer;
            if (m_csViewer != null) {
                m_csMainForm = m_csViewer.GetMainForm();
                // Making the main form the owner keeps this form above it and minimizes it along
                // with the main form.
                Owner = m_csMainForm;
                BringToFront();
            }
        }
        //========================================
        // コールバック関数
        //========================================

        private void DispMapCallBack(object sender, EventArgs e)
        {
            HySSelectDataInf csSelectInf = null;
            List<long> list = new List<long>();
            string selectfilename = null;

            // Item numbers come from every checked row, and all checked rows must share the full
            // path in column 3. An ItemNo that fails to parse is sent as 0.
            for (int i = 0; i < DataSelectGridView.RowCount; i++) {
                // The bool cast relies on every check cell holding a bool, which AddInputDataInfo
                // sets to false for each new row.
                if ((bool)DataSelectGridView[0, i].Value) {
                    string cel = (string)DataSelectGridView["ItemNo", i].Value;
                    long itemno=0;
                    Int64.TryParse (cel,out itemno);
                    list.Add((long)itemno);
                    string rowfilename = (string)DataSelectGridView[3, i].Value;
                    // Example: rows checked for file1, file1 and file2 give the warning when the
                    // file2 row is reached, and nothing is sent.
                    if (null != selectfilename && !selectfilename.Equals(rowfilename)) {
                        MessageBox.Show(HysMessage.GetString("HYS_MSG_WARNING_SELECT"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    selectfilename = rowfilename;
                }
            }
            
            // With no row checked, selectfilename stays null and the method ends without a
            // message.
            if (null != selectfilename) {
                 csSelectInf = new HySSelectDataInf(selectfilename,list.ToArray());
            }

            if( csSelectInf != null ) {
                // The DISP_2D_MESH code asks the control job to draw the selected item numbers of
                // that one file.
                HySEventObject csEvent = new HySEventObject( HySSysEvent.OBJID_VIEWER,
                                                             HySEventObject.CMND_DISP_SCREEN,
                                                             HySGISCtlDefine.DISP_2D_MESH );
                csEvent.SetData( csSelectInf  );
                // A false return from the control job means the request was refused; only a
                // message is shown.
                if ( !m_csCtlJob.EventCallback( csEvent ) ){
                    MessageBox.Show(HysMessage.GetString("HYS_MSG_ERR_KML_PROCESSING"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        //CallBack
        private void KMLOutCallBack(object sender, EventArgs e)
        {
            int count = 0;
            for (int i = 0; i < DataSelectGridView.RowCount; i++) {
                if ((bool)DataSelectGridView[0, i].Value) {
                    count++;
                }
            }

            // KML output takes at most one checked row, so the loop further down needs no
            // same-file check.
            if (count > 1) {
                MessageBox.Show(HysMessage.GetString("HYS_MSG_WARNING_SELECT"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            // The dialog opens in the data home directory with ".kml" as the starting name.
            dlg.FileName = ".kml";
            dlg.InitialDirectory = (HySEnvInf.GetDataHomeDirectory() + "\\").ToString();
            dlg.Filter = HysDotNetViewerResources.FILE_DLG_FILTER_KML;
            dlg.Title = HysDotNetViewerResources.FILE_DLG_TITLE_SELECT_KML_FILE;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0) {

                HySEventObject csEvent = new HySEventObject( HySSysEvent.OBJID_VIEWER,HySEventObject.CMND_DISPLY_COMMON,HySGISCtlDefine.KML_OUT);
                HySSelectDataInf csSelectInf = null;

                List<long> list = new List<long>();
                string selectfilename = null;

                // With at most one checked row, the list holds zero or one item number and
                // selectfilename is that row's full path.
                for (int i = 0; i < DataSelectGridView.RowCount; i++) {
                    if ((bool)DataSelectGridView[0, i].Value) {
                        string cel = (string)DataSelectGridView["ItemNo", i].Value;
                        long itemno=0;
                        Int64.TryParse (cel,out itemno);
                        list.Add((long)itemno);
                        selectfilename = (string)DataSelectGridView[3, i].Value;
                    }
                }

                if (null != selectfilename) {
                    csSelectInf = new HySSelectDataInf(selectfilename,list.ToArray());
                }

                if( csSelectInf != null ) {
                    csEvent.SetData( csSelectInf  );

                    // The chosen output path travels as sub data beside the selection.
                    HySString fileName = new HySString( dlg.FileName );
                    csEvent.SetSubData(fileName);

                    if ( !m_csCtlJob.EventCallback( csEvent ) ){
                        MessageBox.Show(HysMessage.GetString("HYS_MSG_ERR_KML_PROCESSING"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Re-enables the form, which CheckKMLTimer disables while output runs.
                        Enabled = true;
                        return;
                    }
                }

                // Starts the timer that watches the background KML output and unlocks the form
                // when it ends.
                CheckKMLFileOutTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Accepted files go through CreateDataSelectTable; the text box is updated only when rows
        /// were added.
        /// </summary>
        private void DispFileSelectCallBack(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = ".d2gis";
            dlg.InitialDirectory = (HySEnvInf.GetDataHomeDirectory() + "\\").ToString();
            dlg.Filter = HysDotNetViewerResources.FILE_DLG_FILTER_D2GIS;
            dlg.Title = HysDotNetViewerResources.FILE_DLG_TITLE_SELECT_2DGIS_FILE;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0) {
                sReadFileName = dlg.FileName;
                // A path already in the check table only gets an information message, so no
                // duplicate rows are added.
                if (null !=  m_csInputFileChkTable.GetObject(new HySString(sReadFileName))){
                    MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERRLAP_KML_DATA"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (!CreateDataSelectTable (new HySString(sReadFileName))) {
                    MessageBox.Show(HysMessage.GetString("HYS_MSG_ERR_KML_PROCESSING"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // SelectAll makes SelectionLength equal the text length; setting SelectionStart to
                // it moves the caret to the end so the tail of a long path stays in view.
                InputFileNameBox.Text = sReadFileName;
                InputFileNameBox.SelectAll();
                int length = InputFileNameBox.SelectionLength;

                InputFileNameBox.SelectionStart = length;
            }
        }


        /// <summary>
        /// Hiding keeps the form and its loaded rows for the next time it is shown.
        /// </summary>
        private void EndButtonCallBack(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Opens the file for reading without creating directories, reads the CSV header and then
        /// the data, closes the file and passes the cell characteristics to AddInputDataInfo. A
        /// nonzero Open result, a null header or any exception is logged and gives false.
        /// </summary>
        private bool CreateDataSelectTable(HySString csFileName) {
            long lRtn;
            bool bRtn = true;

            try {
                HySFile csInpFile = new HySFile(csFileName);

                lRtn = csInpFile.Open(  HySFile.OPEN_MODE.OPEN,
                                        HySFile.READ_WRITE_MODE.READ,
                                        HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                if (lRtn!=0) {
                    HySLog.LogOut(HySLog.ONLINE,"HySGISResultDispCtlForm.CreateDataSelectTable()",HysDotNetViewerResources.STATEMENT_FILE_OPEN_NG);
                    return false;
                }

                HySGeoDim2MeshSerialData csSerialData = null;

                csSerialData = HySGeoDim2MeshSerialData.CSVHeaderRead( csInpFile);
                // A null header means the file could not be parsed, so it is closed and no rows
                // are added.
                if( null != csSerialData )
                {
                   csSerialData.ReadCSVFileDataOnly( csInpFile );
                }else{
                    HySLog.LogOut(HySLog.ONLINE,"HySGISResultDispCtlForm.CreateDataSelectTable()",HysDotNetViewerResources.STATEMENT_DATA_CREAT_NG);
                    csInpFile.Close();
                    return false;
                }
                csInpFile.Close();

                HySDataCharacteristicInCell csCellCharactor = csSerialData.GetCellDataCharacteristic();

                bRtn =AddInputDataInfo(csCellCharactor,csFileName) ;
            }catch (Exception e) {
                HySLog.LogOut(HySLog.ONLINE,"HySGISResultDispCtlForm.CreateDataSelectTable",HysDotNetViewerResources.STATEMENT_ABEND + "(" + HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + e.Message + ")");
                bRtn = false;
            }

            return bRtn;
        }

        /// <summary>
        /// Appends one row per data kind after the rows already present. Example: with 3 rows in
        /// the grid and 2 kinds in the file, Rows.Add(2) creates rows 3 and 4, whose ItemNo cells
        /// hold "0" and "1". Exceptions are logged and give false.
        /// </summary>
        private bool AddInputDataInfo(HySDataCharacteristicInCell csCellCharactor,
                                      HySString csFileName) {
            bool bRtn = true;

            try {
                    int iKindLength =    csCellCharactor.m_csDataKind.Length;
                    int tableLength = DataSelectGridView.Rows.Count;
                    DataSelectGridView.Rows.Add(iKindLength);
                    for (int i=0;i<iKindLength;i++) {
                        string sLavelName = csCellCharactor.m_csLabel[i];
                        // An empty label falls back to the data kind's text, so the name column is
                        // never left blank.
                        if ( "" == sLavelName ) {
                            sLavelName = csCellCharactor.m_csDataKind[i].ToString();
                        }

                        DataSelectGridView[1, tableLength+i].Value = sLavelName;

                        string sfilename = Path.GetFileName (csFileName.ToString());

                        DataSelectGridView[2, tableLength+i].Value = sfilename;
                        // Column 3 holds the full path, which the other handlers use to group rows
                        // by file and to remove them.
                        DataSelectGridView[3, tableLength+i].Value = csFileName.ToString ();
                        DataSelectGridView["ItemNo", tableLength+i].Value = i.ToString();
                        m_csInputFileChkTable.AddObject(csFileName,csFileName);
                        (DataSelectGridView.Rows[tableLength+i].Cells[0] as DataGridViewCheckBoxCell).Value = false;
                    }
            }catch (Exception e) {
                HySLog.LogOut(HySLog.ONLINE,"HySGISResultDispCtlForm.AddInputDataInfo",HysDotNetViewerResources.STATEMENT_ABEND + "(" + HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + e.Message + ")");
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored; other rows show their file's full path
        /// in the text box.
        /// </summary>
        private void DataSelectGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) {
                return;
            }

            // Full-row selection lets DeleteList find the file through SelectedRows.
            DataSelectGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            HySString sName = new HySString ((string)(DataSelectGridView.Rows[e.RowIndex].Cells[3] as DataGridViewTextBoxCell).Value);

            InputFileNameBox.Text = sName.ToString ();
            InputFileNameBox.SelectAll();
            int length = InputFileNameBox.SelectionLength;
            InputFileNameBox.SelectionStart = length;

          }

        /// <summary>
        /// Toggles the check box by hand on column 0 clicks, then enables both buttons only if at
        /// least one row is checked.
        /// </summary>
        private void DataSelectGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) {
                return;
            }

            DataSelectGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if( e.ColumnIndex == 0 ) {
                DataGridViewCheckBoxCell cell = DataSelectGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]as DataGridViewCheckBoxCell;
                cell.Value = !(bool)cell.Value;

                MapDispButton.Enabled = false;
                KMLOutButton.Enabled = false;

                for (int i=0;i < DataSelectGridView.RowCount; i++) {

                    if ((bool)((DataSelectGridView.Rows[i].Cells[0] as DataGridViewCheckBoxCell).Value)) {
                        MapDispButton.Enabled = true;
                        KMLOutButton.Enabled = true;
                        break;
                    }
                }
                // Any uncommitted edit of the current cell is committed so the cell's Value
                // reflects it.
                if (DataSelectGridView.IsCurrentCellDirty == true) {
                    DataSelectGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

        }

        /// <summary>
        /// A double-click on cell content goes through the same toggle and button update as a
        /// single click.
        /// </summary>
        private void DataSelectGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
              DataSelectGridView_CellContentClick (sender, e);
        }

        /// <summary>
        /// Unchecks every row except index and reports whether any was unchecked. Example: rows 0
        /// and 2 checked with index 2 clears row 0 and returns true.
        /// </summary>
        private bool ClearSelected(int index) {

            bool rval = false;
            for (int cnt = DataSelectGridView.Rows.Count, i = 0; i < cnt; i++) {
                if ( i != index) {
                    DataGridViewCheckBoxCell cell = DataSelectGridView.Rows[i].Cells[0]as DataGridViewCheckBoxCell;
                    if((bool)(cell.Value) == true) {
                        cell.Value = !(bool)cell.Value;
                        rval = true;
                    }
                }
            }
            return rval;
        }
        /// <summary>
        /// Selecting the 3D tab switches straight back, so only the 2D page can be used.
        /// </summary>
        private void DataSelectTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(DataSelectTabControl.SelectedTab == D3Mesh) {
                DataSelectTabControl.SelectedTab = D2Mesh;
            }
        }

        /// <summary>
        /// Does the same as DataSelectGridView_CellClick when the current cell moves, for example
        /// by keyboard.
        /// </summary>
        private void DataSelectGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) {
                return;
            }

            DataSelectGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            HySString sName = new HySString ((string)(DataSelectGridView.Rows[e.RowIndex].Cells[3] as DataGridViewTextBoxCell).Value);

            InputFileNameBox.Text = sName.ToString ();
            InputFileNameBox.SelectAll();
            int length = InputFileNameBox.SelectionLength;
            InputFileNameBox.SelectionStart = length;
        }

        /// <summary>
        /// Runs every 1000 ms once started. While KMLOUT_THREAD_WORK is true it shows the output
        /// title and keeps the form disabled. Once the flag is false it stops the timer, reports
        /// success or failure from KMLOUT_STATUS, then restores the fixed title and re-enables the
        /// form.
        /// </summary>
        private void CheckKMLTimer(object sender, EventArgs e)
        {
            if (HySGISCtlViewerSubJob.KMLOUT_THREAD_WORK == true) {
                Text = HysDotNetViewerResources.FORM_TITLE_OUTPUT_KML_FILE;
                Enabled = false;
                return;
            } else {

                if (HySGISCtlViewerSubJob.KMLOUT_THREAD_WORK == false) {
                    if (HySGISCtlViewerSubJob.KMLOUT_STATUS == true) {
                        CheckKMLFileOutTimer.Stop ();
                        CheckKMLFileOutTimer.Enabled = false;

                        MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_COMPLETE_OUTPUT_KML_FILE"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    } else if( HySGISCtlViewerSubJob.KMLOUT_STATUS == false ) {

                        CheckKMLFileOutTimer.Stop ();
                        CheckKMLFileOutTimer.Enabled = false;

                        MessageBox.Show(HysMessage.GetString("HYS_MSG_ERR_OUTPUT_KML_FILE"), HysMessage.GetString("HYS_MSG_TITLE_GISVIEW"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                Text = "GIS表示データ選択";
                Enabled = true;

                }
            }
        }

        /// <summary>
        /// Removes every row of the selected row's file, not only the selected row, and drops that
        /// path from the check table so the file can be loaded again.
        /// </summary>
        private void DeleteList(object sender, EventArgs e)
        {
            if (DataSelectGridView.SelectedRows.Count > 0) {
                string removeData = (string)DataSelectGridView.SelectedRows[0].Cells[3].Value;
                m_csInputFileChkTable.DeleteData(new HySString(removeData));

                DataSelectGridView.ClearSelection();
                // Walking backward keeps RemoveAt from shifting rows that are still to be visited;
                // with rows 1 and 2 from the file among rows 0 to 4, row 2 goes first and then row
                // 1.
                for (int i=DataSelectGridView.RowCount -1;i >= 0;i--) {
                    if (removeData.Equals((string)DataSelectGridView[3, i].Value)) {
                        // Removing a checked row turns both buttons off.
                        if ((bool)DataSelectGridView[0, i].Value) {
                            MapDispButton.Enabled = false;
                            KMLOutButton.Enabled = false;
                        }
                        DataSelectGridView.Rows.RemoveAt(i);
                    }
                }
                // Once the grid is empty, the path box is cleared as well.
                if(DataSelectGridView.RowCount==0)
                InputFileNameBox.Text="";
            }
        }

        /// <summary>
        /// Clears the rows and the check table together so every file can be loaded again, and
        /// turns both buttons off because no row is left to check.
        /// </summary>
        private void AllDeleteList(object sender, EventArgs e)
        {
            DataSelectGridView.Rows.Clear();
            m_csInputFileChkTable.ClearAllObject();
            InputFileNameBox.Text="";
            MapDispButton.Enabled = false;
            KMLOutButton.Enabled = false;
        }
    }
}
