/*
 * Collects search conditions for calculation-result data in a grid, restores the previous
 * conditions from an XML file under the home directory, and sends new ones as comma-joined
 * strings. When EventCallback receives the display command, it fills the data-type combo, reads
 * the file into m_csQueryCondition and copies the restored rows into the grids. The search button
 * validates both grids and builds a request list and a file list through SetQueryCondition. It
 * then hands the request list to the display control info, posts the request event and writes the
 * file list back. Busy and completion notices lock and unlock the buttons, and clipboard commands
 * act on the cell or spinner being edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// The form keeps two lists per search: m_csQueryCondition holds the strings sent with the
    /// request, and m_csQueryConditionBuf holds the shorter 12-field strings saved to the file.
    /// Both are created when the display command arrives, which must happen before the search
    /// button is used. The grid column order, the m_sKeys order and the comma-split field order
    /// line up: field 0 is the search-type key and field i is grid column i-1.
    /// </summary>
    public class HySDotNetSearchConditionGISForm : HySReportSearchFormBase
    {
        /// <summary>
        /// 検索条件フォーム・カレンダーの横幅(既定値)
        /// </summary>
        private static readonly int FORM_WIDTH_DEFAULT = 360;

        /// <summary>
        /// 検索条件フォーム・カレンダーの縦幅(既定値)
        /// </summary>
        private static readonly int FORM_HEIGHT_DEFAULT = 310;

        /// <summary>
        /// 検索条件フォームのデスクトップ左端位置(既定値)
        /// </summary>
        private static readonly int DESKTOP_LOCATION_X = 0;

        /// <summary>
        /// 検索条件フォームのデスクトップ上端位置(既定値)
        /// </summary>
        private static readonly int DESKTOP_LOCATION_Y = 0;

        /// <summary>
        /// 演算結果一覧のプリコンディション・キー
        /// </summary>
        private string[] m_sPreconditionKeys = { "MaxNum", "DataType" };

        /// <summary>
        /// 検索条件アイテムキー
        /// </summary>
        private string[] m_sKeys = { "SearchType", "ProjectName", "DataKind", "SpecificationPeriod", "BeginningPeriod", "EndPeriod", "Subject", "CaseName", "Object", "ModelName", "Type", "Manager" };

        /// <summary>
        /// 検索条件ファイルパス
        /// </summary>
        public static readonly string SEARCHCONDITIONFILEPASS = "\\temp\\GISSearchCondition.xml";

        /// <summary>
        /// 検索条件キー
        /// </summary>
        public static readonly string SEARCHCONDITIONKEY = "SearchCondition";

        /// <summary>
        /// プリコンディションキー
        /// </summary>
        public static readonly string PRECONDITIONKEY = "Precondition";

        /// <summary>
        /// クエリーコンディションキー
        /// </summary>
        public static readonly string QUERYCONDITIONKEY = "QueryCondition";

        /// <summary>
        /// These texts are read once, when the type is initialized. The first is the progress
        /// message shown while a search runs, the next two are the CheckDataGridView warnings for
        /// date order and for duplicate rows, and MSGBOX_TITLE is the caption of both warnings.
        /// </summary>
        public static readonly string RESULT_DATA_BEING_PROCESSED_MSG = Properties.HysDotNetViewerResources.RESULT_DATA_BEING_PROCESSED_MSG;
        public static readonly string SELECTION_GUIDANCE_MSG1 = HysMessage.GetString("HYS_MSG_WARNING_PERIOD_DATE");
        public static readonly string SELECTION_GUIDANCE_MSG2 = HysMessage.GetString("HYS_MSG_WARNING_CHANGE_CONDITION");
        public static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");
        /// <summary>
        /// Filter of the file dialog opened by DataGridView_CellClick.
        /// </summary>
        public static readonly string FILE_DLG_FILTER = Properties.HysDotNetViewerResources.FILE_DLG_FILTER_CSV;
        public static readonly string TRANINFO_TYPE_TITLE = Properties.HysDotNetViewerResources.FORM_TITLE_TRANINFO_TYPE;
        /// <summary>
        /// Caption of the progress message created in SearchStartButton_Click.
        /// </summary>
        public static readonly string PROCESSING_FORM_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");

        /// <summary>
        /// 非キー
        /// </summary>
        private string m_sNonKey = "Non";

        /// <summary>
        /// 検索項目内の開始年月日フィールド管理位置(添え字)
        /// </summary>
        private long m_lBeginningPeriod = 3L;

        /// <summary>
        /// 検索項目内の終了年月日フィールド管理位置(添え字)
        /// </summary>
        private long m_lEndPeriod = 4L;

        /// <summary>
        /// 検索項目内のデータ種別の初期値
        /// </summary>
        private string m_sDataKind = "ALL";

        /// <summary>
        /// Held only while a SpecificationPeriod cell is being edited, so that CellEndEdit can
        /// detach the handler.
        /// </summary>
        private DataGridViewComboBoxEditingControl csDataGridViewComboBox;

        /// <summary>
        /// Text box of the grid cell being edited, taken from EditingControlShowing. It is null
        /// while a combo cell is edited, and the undo, cut, copy, paste, delete and select-all
        /// commands then do nothing inside the grid.
        /// </summary>
        private TextBox m_csTextBox;

        /// <summary>
        /// コンディション一覧
        /// </summary>
        protected HySDataLinkedList m_csQueryCondition;

        /// <summary>
        /// コンディション(ファイル保存用)一覧
        /// </summary>
        protected HySDataLinkedList m_csQueryConditionBuf;

        /// <summary>
        /// [検索開始]ボタン
        /// </summary>
        private Button SearchSelectButton;

        /// <summary>
        /// [閉じる]ボタン
        /// </summary>
        private Button CloseButton;

        /// <summary>
        /// タイトルラベル
        /// </summary>
        private Label Titlelabel;

        /// <summary>
        /// GIS演算結果用検索項目デｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰ
        /// </summary>
        private DataGridView DataGridView_Calc_Result;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        //内部コード[追加]ここから
        private TabControl SearchTabControl;
        /// <summary>
        /// Tab page 0 holds the calculation-result grid and page 1 the external-data grid. Page 1
        /// is removed when the display command arrives, but its grid stays a member and is still
        /// validated, built and saved.
        /// </summary>
        private TabPage Calc_Result_Data;
        private TabPage ExternalData;
        private DataGridView DataGridView_External;

        /// <summary>
        /// Row context menu of the calculation-result grid and context menu of the external grid
        /// and the tab control. Its only item runs DataGridView_DeleteRequest.
        /// </summary>
        private ContextMenuStrip OperetionContextMenuStrip;
        private ToolStripMenuItem DeleteStripMenuItem;
        //内部コード[追加]ここまで
        private Label GuidanceLabel;
        private Button HelpJump_button;
        /// <summary>
        /// Data-type choice. Its items come from the SEARCH_TRANINFO_TYPE entry for the parent
        /// screen kind. The selected text decides which four extra fields SetQueryCondition
        /// appends, and it is saved as DataType.
        /// </summary>
        private ComboBox TranInfoTypeComboBox;
        private Label MaxNumberTitle;
        /// <summary>
        /// Maximum number of results. Its value is appended to every request string and saved as
        /// MaxNum, and its designer minimum is 1.
        /// </summary>
        private NumericUpDown MaxNumberNumericUpDown;
        /// <summary>
        /// Columns of the calculation-result grid in order: ProjectName is column 0, DataKind 1,
        /// SpecificationPeriod 2, BeginningPeriod 3 and EndPeriod 4. That is why m_lBeginningPeriod
        /// and m_lEndPeriod hold 3 and 4, and why the switch in SetQueryCondition uses those
        /// numbers.
        /// </summary>
        private DataGridViewTextBoxColumn ProjectName;
        private DataGridViewComboBoxColumn DataKind;
        private DataGridViewComboBoxColumn SpecificationPeriod;
        /// <summary>
        /// The calendar columns are read-only in the designer. The period combo handler and
        /// SetDataGRidView change the lock per cell.
        /// </summary>
        private HySReportCalendarColumn BeginningPeriod;
        private HySReportCalendarColumn EndPeriod;
        private DataGridViewTextBoxColumn Subject;
        private DataGridViewTextBoxColumn CaceName;
        private DataGridViewTextBoxColumn Object;
        private DataGridViewTextBoxColumn ModelName;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Manager;

        /// <summary>
        /// Builds the controls, empties both grids and fills the period combo and the spinner. The
        /// DataKind combo gets its item later, in EventCallback, and rows get their defaults when
        /// Load sets RowCount.
        /// </summary>
        public HySDotNetSearchConditionGISForm()
        {
            InitializeComponent();
            // Both grids start empty so that the Load handler adds each first row through
            // RowCount. For the calculation-result grid this raises RowsAdded.
            DataGridView_Calc_Result.Rows.Clear();
            DataGridView_External.Rows.Clear();
            DataGridViewComboBoxColumn col_o
                = (DataGridViewComboBoxColumn)DataGridView_Calc_Result.Columns["SpecificationPeriod"];
            // These items follow the designer's blank item, which shifts every combo index by one.
            for (int i = 0; i < HySDispDefine.PERIODDATA_TYPE.GetLength(0); i++)
            {
                // Only the display text, column 1 of PERIODDATA_TYPE, goes in the list. Column 0
                // holds the code that SetQueryCondition writes and SetDataGRidView matches.
                col_o.Items.Add(HySDispDefine.PERIODDATA_TYPE[i, 1].ToString());
            }

            // Maximum is set before Value so that the default, half of SERACH_MAX_NUMBER, is in
            // range. For example, a maximum of 100 gives 50.
            MaxNumberNumericUpDown.Maximum = HySDispDefine.SERACH_MAX_NUMBER;
            MaxNumberNumericUpDown.Value = HySDispDefine.SERACH_MAX_NUMBER / 2;
        }

        /// <summary>
        /// Fills row 0 of the grid from one comma-split condition. Index 0 is the search-type key,
        /// so field i goes to column i-1. Empty and "Non" fields are skipped. If every field is
        /// skipped, the grid is left as it was. Otherwise it is first reduced to, or given, exactly
        /// one row.
        /// </summary>
        public void SetDataGRidView(DataGridView csDataGridView, String[] sInWk)
        {
            // iRowCnt stays 0, so every restored condition lands in the single first row.
            int iCnt, iCnt2, iRowCnt = 0;
            bool bFlag = false;

            // Starts at 1 to skip the search-type key. Example: for the fields key, P, Non and
            // nine empty fields, P goes to column 0 (ProjectName) and Non and the empty fields are
            // skipped, so only ProjectName changes.
            for (iCnt = 1; iCnt < sInWk.Length; iCnt++)
            {
                // Equals is called on the field itself, so every element of sInWk must be
                // non-null. Both callers pass the result of Split, which yields no null elements.
                if (!sInWk[iCnt].Equals(m_sNonKey) && sInWk[iCnt].Length > 0)
                {
                    if (!bFlag)
                    {
                        if (csDataGridView.RowCount <= 0)
                        {
                            csDataGridView.Rows.Add(1);
                        }
                        else
                        {
                            // Setting RowCount to 1 drops every row after the first. The first row
                            // keeps its current values, so fields this loop skips keep whatever
                            // that row already held.
                            csDataGridView.RowCount = 1;
                        }
                        iRowCnt = 0;
                        bFlag = true;
                    }

                    // Field 2 is DataKind. It is skipped so the cell keeps the default set in
                    // DataGridView_RowsAdded.
                    if (iCnt != 2)
                    {
                        // Field 3 maps to column 2, SpecificationPeriod.
                        if (iCnt == 3)
                        {
                            // Field 3 holds a period code, which is shown as its display text.
                            // PERIODDATA_TYPE row 0 keeps both date cells read-only. Any other
                            // matched code unlocks them so the restored dates can be edited.
                            for (iCnt2 = 0; iCnt2 < HySDispDefine.PERIODDATA_TYPE.GetLength(0); iCnt2++)
                            {
                                // Codes are compared as exact text. A code that matches no
                                // PERIODDATA_TYPE row leaves the period cell and the date locks
                                // unchanged.
                                if (HySDispDefine.PERIODDATA_TYPE[iCnt2, 0].ToString().Equals(sInWk[iCnt]))
                                {
                                    // Column iCnt-1 is 2 here, so the period combo shows the
                                    // display text for the saved code.
                                    csDataGridView[iCnt-1, iRowCnt].Value = HySDispDefine.PERIODDATA_TYPE[iCnt2, 1].ToString();
                                    // Row 0 of PERIODDATA_TYPE needs no dates, so its cells keep
                                    // the read-only state they already have.
                                    if (iCnt2 == 0)
                                    {
                                        break;
                                    }
                                    csDataGridView[(int)m_lBeginningPeriod, iRowCnt].ReadOnly = false;
                                    csDataGridView[(int)m_lEndPeriod, iRowCnt].ReadOnly = false;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // Other fields are copied as text. Fields 4 and 5 land in the date
                            // columns as saved, in the short date form SetQueryCondition wrote.
                            csDataGridView[iCnt - 1, iRowCnt].Value = sInWk[iCnt];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the constructor has cleared both grids, so each grid gains exactly one row
        /// here.
        /// </summary>
        private void HySDotNetSearchConditionGISForm_Load(object sender, EventArgs e)
        {
            // Setting RowCount raises RowsAdded, which gives the first row its defaults.
            DataGridView_Calc_Result.RowCount = 1;
            DataGridView_External.RowCount = 1;
        }

        /// <summary>
        /// The defaults are stored before base.Initialize() runs; Arrangement() reads them back.
        /// </summary>
        public override void Initialize()
        {
            // Arrangement reads these base fields, sizing the form to 360 by 310 and putting its
            // top-left corner at the desktop origin.
            iHeight_Default = FORM_HEIGHT_DEFAULT;
            iWidth_Default = FORM_WIDTH_DEFAULT;
            iLocattion_X = DESKTOP_LOCATION_X;
            iLocattion_Y = DESKTOP_LOCATION_Y;
            base.Initialize();
        }

        /// <summary>
        /// Handles the display command and two common notices itself and passes everything else to
        /// the base class. It always returns true, whichever branch runs.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            bool bResult = true;
            int iCnt,iCnt2;

            // The event is cast without a check, so only HySEventObject instances may reach this
            // method.
            HySEventObject csEventObject = (HySEventObject)csEvent;
            long lEventNo = csEventObject.GetEventNo();
            HySID lSuppID = csEventObject.GetSuppID();
            HySObjectKind csSObjectKind = (HySObjectKind)csEventObject.GetToSimKind();
            long lSubEventNo = ((HySEventObject)csEvent).GetSubEventNo();  //通知要求イペント番号

            // The display command prepares the whole form: combos, lists and restored conditions.
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                // With the as cast, sub data that is not a container gives null, and the is test
                // that follows then skips all setup.
                m_csContainer = ((HySEventObject)csEvent).GetSubData() as HySContainer;
                if (m_csContainer is HySDataContainer)
                {
                    ArrangementCorrection(m_csContainer, this);
                    // 表示制御情報を取得する。
                    m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;

                    ((DataGridViewComboBoxColumn)DataGridView_Calc_Result.Columns["DataKind"]).Items.Add(m_sDataKind);

                    // The combo is cleared first so that a repeated display command does not
                    // append the data types a second time.
                    TranInfoTypeComboBox.Items.Clear();
                    // Only the first entry whose parent screen kind matches is used, because the
                    // break ends the search there.
                    for (iCnt = 0; iCnt < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); iCnt++)
                    {
                        if (m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDispDefine.SEARCH_TRANINFO_TYPE[iCnt, 0, 0]))
                        {
                            for (iCnt2 = 0; iCnt2 < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(1); iCnt2++)
                            {
                                // The second dimension of SEARCH_TRANINFO_TYPE is fixed in size,
                                // and null slots are skipped.
                                if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCnt, iCnt2, 1] != null)
                                {
                                    // Column 1 of each slot is the display text. SetQueryCondition
                                    // later finds the slot again by comparing this text.
                                    TranInfoTypeComboBox.Items.Add(HySDispDefine.SEARCH_TRANINFO_TYPE[iCnt, iCnt2, 1].ToString());
                                }
                            }
                            break;
                        }
                    }

                    // A blank item is added when no entry matches the parent screen kind.
                    // SelectedIndex = 0 and the later Items[SelectedIndex] reads then always have
                    // an item.
                    if (TranInfoTypeComboBox.Items.Count == 0)
                    {
                        TranInfoTypeComboBox.Items.Add("");
                    }
                    TranInfoTypeComboBox.SelectedIndex = 0;

                    // Removes the external-data page. The remaining page is index 0, so the delete
                    // handlers always pick DataGridView_Calc_Result. DataGridView_External is
                    // still checked and sent.
                    SearchTabControl.TabPages.RemoveAt(1);

                    // Fresh lists are made on each display command, so conditions from an earlier
                    // display are gone.
                    m_csQueryCondition = new HySDataLinkedList();   // コンディションリストのインスタンス生成
                    m_csQueryConditionBuf = new HySDataLinkedList();   // コンディションリストのインスタンス生成

                    // Both lists must exist before this call, which appends restored rows to
                    // m_csQueryCondition. The call must also come after the combo is filled,
                    // because the saved DataType is matched against its items.
                    GetFileSerachCondition();
                    if (m_csQueryCondition.GetCount() > 0)
                    {

                        for (iCnt = 0; iCnt < m_csQueryCondition.GetCount(); iCnt++)
                        {
                            // Each restored string has 12 fields in m_sKeys order, so field 0 is
                            // the saved SearchType value, which is compared with the
                            // SEARCHDATA_TYPE keys.
                            String[] sWk = ((HySString)m_csQueryCondition.GetData(iCnt)).ToString().Split(',');
                            for (iCnt2 = 0; iCnt2 < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); iCnt2++)
                            {

                                // A restored row goes to the grid whose SEARCHDATA_TYPE key
                                // matches its first field. Rows with other keys are dropped.
                                if (sWk[0].Equals(HySDispDefine.SEARCHDATA_TYPE[iCnt2, 0].ToString()))
                                {
                                    // Row 0 of SEARCHDATA_TYPE is the calculation-result grid and
                                    // row 1 the external grid, the same keys
                                    // SearchStartButton_Click passes to SetQueryCondition. When
                                    // several saved rows carry the same key, each call resets the
                                    // grid to one row, so the last such row with a usable field
                                    // wins.
                                    switch (iCnt2)
                                    {
                                        case 0:
                                            SetDataGRidView(DataGridView_Calc_Result, sWk);
                                            break;
                                        case 1:
                                            SetDataGRidView(DataGridView_External, sWk);
                                            break;
                                        default: break;
                                    }
                                }
                            }
                        }
                    }

                    // Both grids are trimmed to one row after restoring. With no saved file, this
                    // gives one blank row whose DataKind is already set.
                    DataGridView_Calc_Result.RowCount = 1;
                    DataGridView_External.RowCount = 1;
                }
            }
            else if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                // The buttons are locked while the database request is busy. The completion notice
                // removes the progress message and unlocks them.
                if (lSubEventNo == HySDispDefine.NOTICE_DB_REQUEST_BUSY)
                {
                    SearchSelectButton.Enabled = false;
                    CloseButton.Enabled = false;
                }
                else if (lSubEventNo == HySDispDefine.NOTICE_DB_REQUEST_COMPLET)
                {
                    // Focus returns to this form before the progress message is removed.
                    this.Focus();
                    // Removes the progress message created in SearchStartButton_Click.
                    DeleteBeingProcessingMesseage();
                    SearchSelectButton.Enabled = true;
                    CloseButton.Enabled = true;
                }
                else
                {
                    // Other common notices are left to the base class.
                    base.EventCallback(csEvent);
                }
            }
            else
            {
                base.EventCallback(csEvent);
            }

            return (bResult);
        }

        /// <summary> 
        /// 初期表示位置補正処理を行います。
        /// </summary> 
        public override void Arrangement()
        {

            System.Windows.Forms.Screen.GetBounds(new Point(0, 0));

            //格納された値で、サイズを変更する
            this.Width = iWidth_Default;
            // Width and height come from the fields that Initialize sets for this form.
            this.Height = iHeight_Default;

            //フォームの位置を設定する
            this.StartPosition = FormStartPosition.Manual;
            // With StartPosition set to Manual, Windows Forms keeps the location given here
            // instead of choosing one when the form is shown.
            this.SetDesktopLocation(iLocattion_X, iLocattion_Y);

            //フォームを通常の状態
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Validates, builds, sends and saves the conditions, then shows a progress message until
        /// the completion notice arrives.
        /// </summary>
        private void SearchStartButton_Click(object sender, EventArgs e)
        {
            // Both grids must pass the date-order check and the duplicate check before anything is
            // built or sent.
            if (CheckDataGridView(DataGridView_Calc_Result)&&CheckDataGridView(DataGridView_External))
            {
                // Both lists are cleared so that one search's conditions never pile onto the last
                // one's. Calc_Result must be built first because of the empty-buffer rule in
                // SetQueryCondition.
                m_csQueryCondition.Clear();
                m_csQueryConditionBuf.Clear();
                // Grid order matters here: SetQueryCondition keeps an empty calculation-result row
                // only while m_csQueryConditionBuf is still empty.
                SetQueryCondition(HySDispDefine.SEARCHDATA_TYPE[0, 0], DataGridView_Calc_Result);
                SetQueryCondition(HySDispDefine.SEARCHDATA_TYPE[1, 0], DataGridView_External);

                if (m_csDBPCtlInfo != null)
                {
                    // The display control info receives the request strings. Without control info,
                    // the event is still posted.
                    m_csDBPCtlInfo.SetQueryCondition(m_csQueryCondition);
                }

                // The buttons stay disabled until EventCallback receives
                // NOTICE_DB_REQUEST_COMPLET.
                SearchSelectButton.Enabled = false;
                CloseButton.Enabled = false;

                // The request is posted as a common-display event, with the calculation-result
                // list request as its sub number.
                PutEvent(HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST);
                // Only rows that passed validation are saved, and the saving happens after the
                // request is posted.
                SetFileSerachCondition();

                // The progress message stays until EventCallback handles the completion notice.
                CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, RESULT_DATA_BEING_PROCESSED_MSG);
            }
            
        }

        /// <summary>
        /// Shows a warning and returns false in two cases. The first is a filled row whose start
        /// date is after its end date. The second is two filled rows whose every cell, compared as
        /// text with null treated as "", is equal.
        /// </summary>
        private bool CheckDataGridView(DataGridView csDataGridView)
        {
            int iCntRow, iCntCol, iCntRow2;
            bool bCompFlag = false;

            // First pass: date order. Rows are checked top to bottom, and the first bad row ends
            // the check.
            for (iCntRow = 0; iCntRow < csDataGridView.Rows.Count; iCntRow++)
            {
                bCompFlag = false;
                // A row counts as filled if any cell has non-empty text. In the calculation-result
                // grid, the DataKind default makes every row filled.
                for (iCntCol = 0; iCntCol < csDataGridView.Columns.Count; iCntCol++)
                {
                    if (csDataGridView[iCntCol, iCntRow].Value != null && !csDataGridView[iCntCol, iCntRow].Value.ToString().Equals(""))
                    {
                        bCompFlag = true;
                        break;
                    }
                }
                // Both dates must be present for the order check. A row with only one date passes.
                // Dates are parsed in the current culture, the same one that wrote them.
                DateTime dtBeginning, dtEnd;
                // Example: a start on the 10th and an end on the 5th of the same month fails.
                // Equal dates pass, because only a start strictly after the end fails. Text that
                // does not parse as a date also passes.
                if ( bCompFlag && csDataGridView[(int)m_lBeginningPeriod, iCntRow].Value != null
                    && !csDataGridView[(int)m_lBeginningPeriod, iCntRow].Value.ToString().Equals("")
                    && csDataGridView[(int)m_lEndPeriod, iCntRow].Value != null
                    && !csDataGridView[(int)m_lEndPeriod, iCntRow].Value.ToString().Equals("")
                    && DateTime.TryParse(csDataGridView[(int)m_lBeginningPeriod, iCntRow].Value.ToString(), out dtBeginning)
                    && DateTime.TryParse(csDataGridView[(int)m_lEndPeriod, iCntRow].Value.ToString(), out dtEnd)
                    && dtBeginning > dtEnd)
                {
                    MessageBox.Show(SELECTION_GUIDANCE_MSG1, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return (false);
                }
            }

            // Second pass: duplicates. Each filled row is compared with every row below it, so n
            // rows need at most n(n-1)/2 comparisons.
            for (iCntRow = 0; iCntRow < csDataGridView.Rows.Count; iCntRow++)
            {
                bCompFlag = false;
                for (iCntCol = 0; iCntCol < csDataGridView.Columns.Count; iCntCol++)
                {

                    if (csDataGridView[iCntCol, iCntRow].Value != null && !csDataGridView[iCntCol, iCntRow].Value.ToString().Equals(""))
                    {
                        bCompFlag = true;
                        break;
                    }
                }

                if (bCompFlag)
                {
                    for (iCntRow2 = (iCntRow + 1); iCntRow2 < csDataGridView.Rows.Count; iCntRow2++)
                    {
                        // This test starts at column 1 and only sets the flag, which is still true
                        // from the outer test, so every later row reaches the comparison.
                        for (iCntCol = 1; iCntCol < csDataGridView.Columns.Count; iCntCol++)
                        {
                            if (csDataGridView[iCntCol, iCntRow2].Value != null && !csDataGridView[iCntCol, iCntRow2].Value.ToString().Equals(""))
                            {
                                bCompFlag = true;
                                break;
                            }
                        }
                        if (bCompFlag)
                        {
                            bCompFlag = false;
                            // Any one differing column makes the pair distinct. For example, two
                            // rows that differ only in Subject are not duplicates.
                            for (iCntCol = 0; iCntCol < csDataGridView.Columns.Count; iCntCol++)
                            {
                                String sWk1, sWk2;
                                // A null cell and an empty one compare equal, because both become
                                // "".
                                sWk1 = csDataGridView[iCntCol, iCntRow].Value == null ? "" : csDataGridView[iCntCol, iCntRow].Value.ToString();
                                sWk2 = csDataGridView[iCntCol, iCntRow2].Value == null ? "" : csDataGridView[iCntCol, iCntRow2].Value.ToString();

                                if (!sWk1.Equals(sWk2))
                                {
                                    bCompFlag = true;
                                    break;
                                }
                            }
                            if (!bCompFlag)
                            {
                                // The first duplicate pair ends the check, so the user is warned
                                // once per search.
                                MessageBox.Show(SELECTION_GUIDANCE_MSG2, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return (false);
                            }
                        }

                    }
                }

            }

            return (true);
        }

        /// <summary>
        /// DataGridView reuses its editing controls, so the handler is attached each time and
        /// removed in DataGridView_CellEndEdit. Without the removal, handlers would stack up on the
        /// reused control. m_csTextBox is cleared for combo cells so that the clipboard commands
        /// never act on a text box that is no longer editing.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Only the period column gets the handler, because only its choice changes the
                // date cells.
                if(((DataGridView)sender).CurrentCell.OwningColumn.Name == "SpecificationPeriod")
                {
                    this.csDataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.csDataGridViewComboBox.SelectedIndexChanged += new System.EventHandler(this.csDataGridViewComboBox_SelectedIndexChanged);
                }
                m_csTextBox = null;
            }
            else if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The cast works because DataGridViewTextBoxEditingControl derives from TextBox.
                m_csTextBox = (TextBox)e.Control;
            }
        }

        /// <summary>
        /// F4 opens the drop-down of a combo cell and F2 starts editing an editable cell, so one
        /// click is enough to enter a value.
        /// </summary>
        private void DataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the calculation-result grid is wired to this handler. SendKeys queues the key
            // for the control that has focus.
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
            else
            {
                // The test reads the column, not the cell. The date columns are read-only in the
                // designer, so they never receive F2, even when their cells have been unlocked.
                if (!((DataGridView)sender).Columns[e.ColumnIndex].ReadOnly)
                {
                    SendKeys.Send("{F2}");
                }
            }
        }

        /// <summary>
        /// Date cells start locked until a period type that needs them is picked. DataKind is
        /// locked and given the default "ALL".
        /// </summary>
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ((DataGridView)sender)["BeginningPeriod",e.RowIndex].ReadOnly = true;
            ((DataGridView)sender)["EndPeriod", e.RowIndex].ReadOnly = true;
            ((DataGridView)sender)["DataKind", e.RowIndex].ReadOnly = true;
            ((DataGridView)sender)["DataKind", e.RowIndex].Value = m_sDataKind;
            
        }

        /// <summary>
        /// Runs for every cell that leaves edit mode. The null test makes it do nothing unless a
        /// period cell attached the handler.
        /// </summary>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Detaching here keeps the handler bound to the period cell that is in edit.
            if(csDataGridViewComboBox != null)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the one attached in EditingControlShowing.
                csDataGridViewComboBox.SelectedIndexChanged -= new EventHandler(csDataGridViewComboBox_SelectedIndexChanged);
                csDataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// Locks or unlocks the date cells of the current calculation-result row as the period
        /// choice changes. It acts on DataGridView_Calc_Result directly, the only grid wired to
        /// EditingControlShowing.
        /// </summary>
        private void csDataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The combo index is one ahead of the PERIODDATA_TYPE row, because the designer puts a
            // blank item at index 0 and the constructor appends the table after it. So index 1 is
            // PERIODDATA_TYPE row 0, index 2 is row 1, and so on. An index of -1 is treated like
            // the blank item.
            switch ((((DataGridViewComboBoxEditingControl)sender).SelectedIndex >= 0 ? ((DataGridViewComboBoxEditingControl)sender).SelectedIndex : 0))
            {
                // The blank item and PERIODDATA_TYPE row 0 lock both date cells and clear them.
                // This matches SetDataGRidView and SetQueryCondition, which also treat row 0 as
                // having no dates.
                case 0:
                // Cases 0 and 1 share one body.
                case 1:
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        // Each branch acts only when the lock state differs from what the type
                        // needs. Picking the same type again therefore keeps dates the user has
                        // already entered.
                        if (!DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly
                            || !DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly)
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            // With the values cleared, SetQueryCondition sends no dates for this
                            // row.
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                        }
                    }
                    break;
                // Both dates become editable and start at today's short date. This is the same
                // form that SetQueryCondition re-emits after parsing.
                case 2:
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly 
                            || DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly)
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            // Example: picking index 2 on a row whose date cells are locked fills
                            // both with today's date, so the date-order check passes until the
                            // user changes one of them.
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
                // Only the start date is used. The end cell is locked and cleared, so a stale end
                // date cannot reach the query or the date-order check.
                case 3:
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly 
                            || !DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly)
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
                // Only the end date is used. The start cell is locked and cleared.
                case 4:
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (!DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly 
                            || DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly)
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
                // Indexes above 4, that is PERIODDATA_TYPE rows 4 and after, leave the date cells
                // as they are.
                default:
                    break;


            }
        }

        //内部コード[追加]ここから
        private void DataGridView_DeleteRequest(object sender, EventArgs e)
        {
            // Picks the grid on the selected tab.
            DataGridView csDataGRidView = ((SearchTabControl.SelectedIndex == 0) ? DataGridView_Calc_Result : DataGridView_External);

            // Neither grid allows the user to add rows. One blank row is put back when the last
            // one goes, so conditions can still be entered.
            foreach (DataGridViewRow csDataGridViewRow in csDataGRidView.SelectedRows)
            {
                // AllowUserToAddRows is false on both grids, so there is no new-row placeholder.
                // The test still keeps such a row out.
                if (!csDataGridViewRow.IsNewRow)
                {
                    csDataGRidView.Rows.Remove(csDataGridViewRow);

                    if (csDataGRidView.Rows.Count == 0)
                    {
                        csDataGRidView.Rows.Add(1);
                    }
                }
            }
        }
        //内部コード[追加]ここまで
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Wired only to the external grid: a click on any data cell opens a file dialog, and
            // the chosen path goes into that cell.
            int wkRowIndex = e.RowIndex;
            int wkColumnIndex = e.ColumnIndex;

            // Header clicks have a negative index and open no dialog.
            if (wkRowIndex >= 0 && wkColumnIndex >= 0)
            {
                OpenFileDialog csOpenFileDialog = new OpenFileDialog();
                csOpenFileDialog.FileName = "";
                csOpenFileDialog.Filter = FILE_DLG_FILTER;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                csOpenFileDialog.RestoreDirectory = true;

                // The file name goes in through the editing control, so the usual begin-edit and
                // end-edit events run for it.
                if (csOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    ((DataGridView)sender).CurrentCell = ((DataGridView)sender)[wkColumnIndex, wkRowIndex];
                    ((DataGridView)sender).BeginEdit(true);
                    ((DataGridView)sender).EditingControl.Text = csOpenFileDialog.FileName;
                    ((DataGridView)sender).EndEdit();

                }
            }

        }

        /// <summary>
        /// Turns each filled row of one grid into two strings and then redraws the grid. The file
        /// form is the key plus the 11 column fields, 12 in all. The request form adds an empty
        /// field and the max count, and four more fields when a data type matches, so 12 fields
        /// become 14 and then 18. Example: a row with only ProjectName P, keyed K, is saved as K, P
        /// and ten empty fields.
        /// </summary>
        private void SetQueryCondition(HySKind csKey, DataGridView csDataGridView)
        {
            HySString csQueryCondition = null;
            // Holds this grid's rows only, so the redraw below uses them and not rows from the
            // other grid.
            HySDataLinkedList csRowIndexBuf = new HySDataLinkedList();
            int iRow, iCol,i;
            String strWk = "";
            bool bCompFlag = false;

            for (iRow = 0; iRow < csDataGridView.Rows.Count; iRow++)
            {
                bCompFlag = false;
                for (iCol = 0; iCol < csDataGridView.Columns.Count; iCol++)
                {
                    // Any non-empty cell marks the row as filled, column 0 included.
                    if (csDataGridView[iCol, iRow].Value != null && !csDataGridView[iCol, iRow].Value.ToString().Equals(""))
                    {
                        bCompFlag = true;
                        break;
                    }
                }
                // A row is sent if any cell holds text. Calc_Result rows get their DataKind value
                // in DataGridView_RowsAdded, so those rows always count as filled here. The second
                // clause keeps one condition even when nothing is filled: it applies only to the
                // last row of a grid other than SEARCHDATA_TYPE[1, 0], and only while nothing has
                // been buffered yet. This depends on the Calc_Result grid being processed first.
                if ( bCompFlag || (!HySDispDefine.SEARCHDATA_TYPE[1, 0].Equals(csKey) && iRow == csDataGridView.Rows.Count - 1 && m_csQueryConditionBuf.GetCount() == 0))
                {
                    // The key's text is field 0, and the comma after it starts field 1.
                    csQueryCondition = new HySString(csKey.ToString() + ",");

                    for (iCol = 0; iCol < csDataGridView.Columns.Count; iCol++)
                    {
                        // A null cell adds no text, but the separator below is still added, so
                        // every row yields the same number of fields.
                        if (csDataGridView[iCol, iRow].Value != null)
                        {
                            strWk = csDataGridView[iCol, iRow].Value.ToString();
                            switch (iCol)
                            {
                                // The DataKind column is never sent; its field stays empty.
                                case 1:
                                    // DataKind is left out, so its field is always empty in both
                                    // strings.
                                    break;
                                case 2:
                                    // The display text is mapped back to its PERIODDATA_TYPE code.
                                    // Row 0's code is always written. Any other code is written
                                    // only if at least one date is set; otherwise the field stays
                                    // empty.
                                    for (i = 0; i < HySDispDefine.PERIODDATA_TYPE.GetLength(0); i++)
                                    {
                                        // The cell holds display text, so it is matched against
                                        // column 1 and the code from column 0 is written. Text
                                        // that matches no row, such as the blank item, leaves the
                                        // field empty.
                                        if (HySDispDefine.PERIODDATA_TYPE[i, 1].ToString().Equals(strWk))
                                        {
                                            if (i != 0)
                                            {
                                                // Example: a non-zero period type with both date
                                                // cells empty sends an empty period field, so the
                                                // row carries neither a type nor dates.
                                                if ((csDataGridView[ (int)m_lBeginningPeriod, iRow].Value == null || csDataGridView[(int)m_lBeginningPeriod, iRow].Value.ToString().Equals(""))
                                                      && (csDataGridView[ (int)m_lEndPeriod, iRow].Value == null || csDataGridView[(int)m_lEndPeriod, iRow].Value.ToString().Equals("")))
                                                {
                                                    break;
                                                }
                                                csQueryCondition += HySDispDefine.PERIODDATA_TYPE[i, 0].ToString();
                                            }
                                            else
                                            {
                                                // Row 0's code needs no dates and is written as it
                                                // stands.
                                                csQueryCondition += HySDispDefine.PERIODDATA_TYPE[i, 0].ToString();
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                // Dates are re-parsed and written in the current culture's short
                                // form. Text that does not parse leaves the field empty and does
                                // not stop the search.
                                case 3:
                                case 4: 
                                    if(strWk.Length > 0)
                                    {
                                        try
                                        {
                                            csQueryCondition += DateTime.Parse(strWk).ToShortDateString();
                                        }catch{}
                                    }
                                    break;
                                default:
                                    // Commas are removed so that the later Split keeps every field
                                    // in its place. Example: a Subject of a,b is sent and saved as
                                    // ab.
                                    csQueryCondition += strWk.Replace(",", "");
                                    break;
                            }
                            
                        }
                        // There is no separator after the last column, so the string ends with the
                        // Manager field.
                        if (iCol + 1 != csDataGridView.Columns.Count)
                        {
                            csQueryCondition += ",";
                        }
                        continue;
                    }
                    // The buffer gets the row as it stands before the max count and data-type
                    // fields are appended. It holds the key plus 11 column fields, which is the
                    // 12-field layout that SetFileSerachCondition maps onto m_sKeys.
                    csRowIndexBuf.AddLast(csQueryCondition);
                    m_csQueryConditionBuf.AddLast(csQueryCondition);
                    // The request string adds an empty field and then the max result count. For
                    // example, with the spinner at 50 the row gains ",,50".
                    csQueryCondition += "," + "," + MaxNumberNumericUpDown.Value.ToString();

                    for (i = 0; i < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); i++)
                    {
                        // The entry is found by the parent screen kind, the same way EventCallback
                        // found it when filling the combo.
                        if (m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDispDefine.SEARCH_TRANINFO_TYPE[i, 0, 0]))
                        {
                            for (iCol = 0; iCol < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(1); iCol++)
                            {
                                // The entry is matched by the display text of the selected combo
                                // item. Once matched, exactly four more fields follow, and slots
                                // that are not HySObjectKind stay empty. The "" placeholder never
                                // matches, so nothing is appended for it.
                                if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 1] != null && TranInfoTypeComboBox.Items[TranInfoTypeComboBox.SelectedIndex].ToString().Equals(HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 1].ToString()))
                                {
                                    csQueryCondition += ",";

                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 2] is HySObjectKind)
                                    {
                                        csQueryCondition += HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 2].ToString();
                                    }
                                    csQueryCondition += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 3] is HySObjectKind)
                                    {
                                        csQueryCondition += HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 3].ToString();
                                    }
                                    csQueryCondition += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 4] is HySObjectKind)
                                    {
                                        csQueryCondition += HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 4].ToString();
                                    }
                                    csQueryCondition += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 5] is HySObjectKind)
                                    {
                                        csQueryCondition += HySDispDefine.SEARCH_TRANINFO_TYPE[i, iCol, 5].ToString();
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    // Only rows that passed the test above reach the request list, in grid order.
                    m_csQueryCondition.AddLast(csQueryCondition);
                }
            }
            // Rows.Clear followed by RowCount = 1 gives one fresh row. In the calculation-result
            // grid, RowsAdded gives it the DataKind default and locks its date cells.
            csDataGridView.Rows.Clear();
            csDataGridView.RowCount = 1;
            // SetDataGRidView resets the grid to one row and always writes row 0. After this loop
            // the grid therefore shows the last buffered row. An all-empty or all-"Non" row leaves
            // the blank row from the line above untouched.
            for (iRow = 0; iRow < csRowIndexBuf.GetCount(); iRow++)
            {
                csQueryCondition = (HySString)csRowIndexBuf.GetData(iRow);
                String[] sWk = csQueryCondition.ToString().Split(',');
                // Each call restores one buffered row into row 0, including the period code and,
                // for non-zero codes, unlocked date cells.
                SetDataGRidView(csDataGridView, sWk);
                csQueryCondition = null;
            }
            csRowIndexBuf = null;
        }

        /// <summary>
        /// Closing goes through the screen object kept by the base class.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            m_csScreen.CloseScreen();
        }

        /// <summary>
        /// Reads the saved criteria from the home directory. Each QueryCondition element becomes
        /// one 12-field string in m_sKeys order. Keys absent from the file stay empty, and sWk is
        /// reset after each element so values never leak into the next one.
        /// </summary>
        private void GetFileSerachCondition()
        {
            // Reads the same path that SetFileSerachCondition writes, built from the home
            // directory and SEARCHCONDITIONFILEPASS.
            HySXmlReader csReader = new HySXmlReader(new HySString(HySEnvInf.GetHomeDirectory().ToString() + SEARCHCONDITIONFILEPASS));
            HySXmlNode csNodeRoot = csReader.GetRootNode();
            // Without a root node nothing is restored, and the grids keep their blank first rows.
            if (csNodeRoot != null)
            {
                int iCntSub1, iCntSub2;
                HySXmlNode csNodeWk1 = null;
                HySXmlNode csNodeWk2 = null;
                HySXmlNodeList csNodeListWk = csNodeRoot.GetChildNodeList();
                HySString csStringWk = null;
                HySXmlNodeList csNodeListWkSub = null;
                // One slot per m_sKeys entry, indexed the same way.
                String[] sWk = { "", "", "", "", "", "", "", "", "", "", "", "" };
                for (int iCnt = 0; iCnt < csNodeListWk.GetCount(); iCnt++)
                {
                    csNodeWk1 = csNodeListWk.GetNode(iCnt);
                    if (csNodeWk1 != null)
                    {
                        // Child elements of the root are read in document order. Names other than
                        // QueryCondition and Precondition are ignored.
                        if (csNodeWk1.GetName().Equals(QUERYCONDITIONKEY))
                        {
                            csNodeListWkSub = csNodeWk1.GetChildNodeList();
                            for (iCntSub1 = 0; iCntSub1 < csNodeListWkSub.GetCount(); iCntSub1++)
                            {
                                csNodeWk2 = csNodeListWkSub.GetNode(iCntSub1);

                                // A child is placed by name, not by position. Unknown names are
                                // dropped, and if a name repeats, the later value overwrites the
                                // earlier one.
                                for (iCntSub2 = 0; iCntSub2 < m_sKeys.Length; iCntSub2++)
                                {
                                    if (csNodeWk2.GetName().Equals(m_sKeys[iCntSub2]))
                                    {
                                        sWk[iCntSub2] = csNodeWk2.GetInnerText();
                                        sWk[iCntSub2].Trim();
                                        break;
                                    }
                                }
                            }
                            csStringWk = new HySString();

                            // Example: a QueryCondition with only SearchType t and ProjectName p
                            // becomes t, p and ten empty fields. Slots saved as Non stay Non here
                            // and are skipped later by SetDataGRidView.
                            for (iCntSub1 = 0; iCntSub1 < sWk.Length; iCntSub1++)
                            {
                                csStringWk += sWk[iCntSub1];
                                if (iCntSub1 + 1 != sWk.Length)
                                {
                                    csStringWk += ",";
                                }
                                sWk[iCntSub1] = "";
                            }
                            // Restored strings are appended in file order, and EventCallback then
                            // replays them into the grids.
                            m_csQueryCondition.AddLast(csStringWk);
                            csStringWk = null;
                        }
                        else if (csNodeWk1.GetName().Equals(PRECONDITIONKEY))
                        {
                            // Precondition children set the spinner and the combo directly instead
                            // of producing a string.
                            csNodeListWkSub = csNodeWk1.GetChildNodeList();
                            for (iCntSub1 = 0; iCntSub1 < csNodeListWkSub.GetCount(); iCntSub1++)
                            {
                                csNodeWk2 = csNodeListWkSub.GetNode(iCntSub1);
                                for (iCntSub2 = 0; iCntSub2 < m_sPreconditionKeys.Length; iCntSub2++)
                                {
                                    if (csNodeWk2.GetName().Equals(m_sPreconditionKeys[iCntSub2]))
                                    {
                                        String Wk = csNodeWk2.GetInnerText();
                                        Wk.Trim();
                                        switch (iCntSub2)
                                        {
                                            case 0:
                                                // The stored MaxNum must parse as a decimal and lie
                                                // within the spinner's Minimum (1) and Maximum, or
                                                // the NumericUpDown setter throws.
                                                MaxNumberNumericUpDown.Value = decimal.Parse(Wk);
                                                break;
                                            case 1:
                                                // With only one item, SelectedIndex stays 0 whatever
                                                // was saved. A saved value that matches no item also
                                                // leaves the selection unchanged.
                                                if (TranInfoTypeComboBox.Items.Count > 1)
                                                {

                                                    for (int i = 0; i < TranInfoTypeComboBox.Items.Count; i++)
                                                    {
                                                        // The saved text is compared with each item's text,
                                                        // and the first equal item is selected.
                                                        if (Wk.Equals(TranInfoTypeComboBox.Items[i].ToString()))
                                                        {
                                                            TranInfoTypeComboBox.SelectedIndex = i;
                                                            break;
                                                        }
                                                    }
                                                }
                                                break;
                                            default: break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a Precondition element (MaxNum, DataType) and one QueryCondition element per
        /// buffered row. Empty values are written as "Non" so no element is empty. The read side
        /// skips "Non" in SetDataGRidView.
        /// </summary>
        private void SetFileSerachCondition()
        {
            // Writes the same path that GetFileSerachCondition reads, built from the home
            // directory and SEARCHCONDITIONFILEPASS.
            HySXmlWriter csWriter = new HySXmlWriter(new HySString(HySEnvInf.GetHomeDirectory().ToString() + SEARCHCONDITIONFILEPASS));
            // The root element is named SearchCondition. The reader does not check the root's
            // name, only its children's names.
            HySXmlNode csNodeRoot = csWriter.CreateRoot(SEARCHCONDITIONKEY);

            // Precondition is written before the QueryCondition elements. The reader picks both
            // out by name, so their order does not matter to it.
            HySXmlNode csNodeWk1 = HySXmlNode.CreateElement(PRECONDITIONKEY, csWriter);
            csNodeRoot.AppendChild(csNodeWk1);
            // The switch cases follow the order of m_sPreconditionKeys: index 0 is MaxNum and
            // index 1 is DataType.
            for (int i = 0; i < m_sPreconditionKeys.GetLength(0); i++)
            {
                String sWk = "";
                switch (i)
                {
                    case 0:
                        // MaxNum is the spinner value as text, which GetFileSerachCondition parses
                        // back with decimal.Parse.
                        sWk = MaxNumberNumericUpDown.Value.ToString();
                        break;
                    case 1:
                        // DataType is the text of the selected combo item. When that is the blank
                        // placeholder, it is written as Non.
                        sWk = TranInfoTypeComboBox.Items[TranInfoTypeComboBox.SelectedIndex].ToString();
                        break;
                    default: break;
                }
                HySXmlNode csNodeWk2 = HySXmlNode.CreateElement(m_sPreconditionKeys[i], csWriter);
                if (sWk.Length <= 0)
                {
                    sWk = m_sNonKey;
                }
                csNodeWk2.SetInnerText(sWk);
                csNodeWk1.AppendChild(csNodeWk2);

            }

            // Each buffered row becomes one QueryCondition element, in the order the grids were
            // processed.
            for (int i = 0; i < m_csQueryConditionBuf.GetCount(); i++)
            {
                HySXmlNode csNodeWk = HySXmlNode.CreateElement(QUERYCONDITIONKEY, csWriter);
                csNodeRoot.AppendChild(csNodeWk);
                // Each buffered string splits into 12 fields, so j runs over all of m_sKeys.
                String[] sWk = ((HySString)m_csQueryConditionBuf.GetData(i)).ToString().Split(',');

                // Field j is named m_sKeys[j], so a buffered row must split into no more than 12
                // fields.
                for (int j = 0; j < sWk.Length; j++)
                {
                    HySXmlNode csNodeWk2 = HySXmlNode.CreateElement(m_sKeys[j], csWriter);
                    if (sWk[j].Length <= 0)
                    {
                        // Example: an empty Subject field is written as Non, so every element has
                        // text.
                        sWk[j] = m_sNonKey;
                    }
                    csNodeWk2.SetInnerText(sWk[j]);
                    csNodeWk.AppendChild(csNodeWk2);
                }
            }

            csWriter.Save();
            csWriter = null;
        }

        /// <summary>
        /// Keeps the base activation handling and then restores a minimized form.
        /// </summary>
        private void HySDotNetSearchConditionGISForm_Activated(object sender, EventArgs e)
        {
            base.HySReportSearchFormBase_Activated(sender, e);
            // A minimized form is restored each time it is activated.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary> 
        /// 元に戻すイベント本体処理。 
        /// </summary> 
        public override void NoticeUndoEvent()
        {
            // Edits act only on the text box of the cell being edited, or on the max-count spinner
            // when it has focus.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                // m_csTextBox is null while a combo cell is edited, so the command then does
                // nothing. The test reads only DataGridView_Calc_Result, the grid wired to
                // EditingControlShowing.
                if (m_csTextBox != null && m_csTextBox.CanUndo)
                {
                    m_csTextBox.Undo();
                }
            }
            else if(this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                // The child reached backwards from the spinner itself is cast to TextBox. The cast
                // expects that child to be the text part of the spinner.
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if ((csTextBox != null) && csTextBox.CanUndo)
                {
                    csTextBox.Undo();
                }
            }
        }

        /// <summary> 
        /// 切り取りイベント本体処理。 
        /// </summary> 
        public override void NoticeCutEvent()
        {
            // Same routing as NoticeUndoEvent: the editing text box first, otherwise the spinner
            // when it is the active control.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Cut();
                }
            }
            else if(this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if (csTextBox != null)
                {
                    csTextBox.Cut();
                }
            }
        }

        /// <summary> 
        /// コピーイベント本体処理。 
        /// </summary> 
        public override void NoticeCopyEvent()
        {
            // Same routing as NoticeUndoEvent.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Copy();
                }
            }
            else if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if (csTextBox != null)
                {
                    csTextBox.Copy();
                }
            }
        }

        /// <summary> 
        /// 貼り付けイベント本体処理。 
        /// </summary> 
        public override void NoticePasteEvent()
        {
            // Same routing as NoticeUndoEvent.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Paste();
                }
            }
            else if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if (csTextBox != null)
                {
                    csTextBox.Paste();
                }
            }
        }

        /// <summary> 
        /// 削除イベント本体処理。 
        /// </summary> 
        public override void NoticeDeleteEvent()
        {
            // Same routing as the other commands, with the selection widened before deleting.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    // With no selection, one character after the caret is selected so that Delete
                    // removes it, as the Delete key does.
                    if (m_csTextBox.SelectionLength == 0)
                    {
                        m_csTextBox.SelectionLength = 1;
                    }
                    m_csTextBox.SelectedText = string.Empty;
                }
            }
            else if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if (csTextBox != null)
                {
                    if (csTextBox.SelectionLength == 0)
                    {
                        csTextBox.SelectionLength = 1;
                    }
                    csTextBox.SelectedText = string.Empty;
                }
            }
        }

        /// <summary> 
        /// 全てを選択するイベント本体処理。 
        /// </summary> 
        public override void NoticeAllSelectEvent()
        {
            // Same routing as NoticeUndoEvent.
            if (this.DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.SelectAll();
                }
            }
            else if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
            {
                TextBox csTextBox = (TextBox)MaxNumberNumericUpDown.GetNextControl(MaxNumberNumericUpDown, false);
                if (csTextBox != null)
                {
                    csTextBox.SelectAll();
                }
            }
        }

        /// <summary> 
        /// フォームが非アクティブになるときに発生するイベントです。
        /// </summary> 
        private void HySDotNetSearchConditionGISForm_Deactivate(object sender, EventArgs e)
        {

            // Only the base deactivation handling runs here.
            base.HySReportSearchFormBase_Deactivate(sender, e);

        }
        //内部コード[追加]ここから
        private void DataGridView_Calc_Result_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Runs after the user deletes a row of the calculation-result grid with the keyboard,
            // and puts one blank row back when the grid becomes empty.
            DataGridView csDataGRidView = ((SearchTabControl.SelectedIndex == 0) ? DataGridView_Calc_Result : DataGridView_External);
            // Same rule as DataGridView_DeleteRequest: the grid never stays without a row.
            if (csDataGRidView.Rows.Count == 0)
            {
                csDataGRidView.Rows.Add(1);
            }
        }
        //内部コード[追加]ここまで

        /// <summary> 
        /// 使用されていれるすべてのリ\ースを消去します
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, which was created with it as its container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetSearchConditionGISForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_Calc_Result = new System.Windows.Forms.DataGridView();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SpecificationPeriod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BeginningPeriod = new MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySReportCalendarColumn();
            this.EndPeriod = new MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySReportCalendarColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperetionContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Titlelabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SearchSelectButton = new System.Windows.Forms.Button();
            this.SearchTabControl = new System.Windows.Forms.TabControl();
            this.Calc_Result_Data = new System.Windows.Forms.TabPage();
            this.ExternalData = new System.Windows.Forms.TabPage();
            this.DataGridView_External = new System.Windows.Forms.DataGridView();
            this.ExternalFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalDataKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExternalSpecificationPeriod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExternalBeginningPeriod = new MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySReportCalendarColumn();
            this.ExternalEndPeriod = new MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySReportCalendarColumn();
            this.ExternalSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalManager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuidanceLabel = new System.Windows.Forms.Label();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.TranInfoTypeComboBox = new System.Windows.Forms.ComboBox();
            this.MaxNumberTitle = new System.Windows.Forms.Label();
            this.MaxNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Calc_Result)).BeginInit();
            this.OperetionContextMenuStrip.SuspendLayout();
            this.SearchTabControl.SuspendLayout();
            this.Calc_Result_Data.SuspendLayout();
            this.ExternalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_External)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxNumberNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // DataGridView_Calc_Result
            // 
            this.DataGridView_Calc_Result.AccessibleDescription = null;
            this.DataGridView_Calc_Result.AccessibleName = null;
            this.DataGridView_Calc_Result.AllowUserToAddRows = false;
            this.DataGridView_Calc_Result.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridView_Calc_Result, "DataGridView_Calc_Result");
            this.DataGridView_Calc_Result.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_Calc_Result.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView_Calc_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_Calc_Result.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.DataKind,
            this.SpecificationPeriod,
            this.BeginningPeriod,
            this.EndPeriod,
            this.Subject,
            this.CaceName,
            this.Object,
            this.ModelName,
            this.Type,
            this.Manager});
            this.DataGridView_Calc_Result.Font = null;
            this.DataGridView_Calc_Result.Name = "DataGridView_Calc_Result";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_Calc_Result.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView_Calc_Result.RowTemplate.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.DataGridView_Calc_Result.RowTemplate.Height = 21;
            this.DataGridView_Calc_Result.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DataGridView_Calc_Result_UserDeletedRow);
            this.DataGridView_Calc_Result.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_RowsAdded);
            this.DataGridView_Calc_Result.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.DataGridView_Calc_Result.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.DataGridView_Calc_Result.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEnter);
            // 
            // ProjectName
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ProjectName, "ProjectName");
            this.ProjectName.Name = "ProjectName";
            // 
            // DataKind
            // 
            resources.ApplyResources(this.DataKind, "DataKind");
            this.DataKind.Items.AddRange(new object[] {
            ""});
            this.DataKind.Name = "DataKind";
            this.DataKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SpecificationPeriod
            // 
            resources.ApplyResources(this.SpecificationPeriod, "SpecificationPeriod");
            this.SpecificationPeriod.Items.AddRange(new object[] {
            ""});
            this.SpecificationPeriod.Name = "SpecificationPeriod";
            this.SpecificationPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BeginningPeriod
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.BeginningPeriod.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.BeginningPeriod, "BeginningPeriod");
            this.BeginningPeriod.Name = "BeginningPeriod";
            this.BeginningPeriod.ReadOnly = true;
            this.BeginningPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BeginningPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // EndPeriod
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.EndPeriod.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.EndPeriod, "EndPeriod");
            this.EndPeriod.Name = "EndPeriod";
            this.EndPeriod.ReadOnly = true;
            this.EndPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EndPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Subject
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.Subject.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Subject, "Subject");
            this.Subject.Name = "Subject";
            // 
            // CaceName
            // 
            resources.ApplyResources(this.CaceName, "CaceName");
            this.CaceName.Name = "CaceName";
            // 
            // Object
            // 
            resources.ApplyResources(this.Object, "Object");
            this.Object.Name = "Object";
            // 
            // ModelName
            // 
            resources.ApplyResources(this.ModelName, "ModelName");
            this.ModelName.Name = "ModelName";
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            // 
            // Manager
            // 
            resources.ApplyResources(this.Manager, "Manager");
            this.Manager.Name = "Manager";
            // 
            // OperetionContextMenuStrip
            // 
            this.OperetionContextMenuStrip.AccessibleDescription = null;
            this.OperetionContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.OperetionContextMenuStrip, "OperetionContextMenuStrip");
            this.OperetionContextMenuStrip.BackgroundImage = null;
            this.OperetionContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteStripMenuItem});
            this.OperetionContextMenuStrip.Name = "OperetionContextMenuStrip";
            // 
            // DeleteStripMenuItem
            // 
            this.DeleteStripMenuItem.AccessibleDescription = null;
            this.DeleteStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DeleteStripMenuItem, "DeleteStripMenuItem");
            this.DeleteStripMenuItem.BackgroundImage = null;
            this.DeleteStripMenuItem.Name = "DeleteStripMenuItem";
            this.DeleteStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeleteStripMenuItem.Click += new System.EventHandler(this.DataGridView_DeleteRequest);
            // 
            // Titlelabel
            // 
            this.Titlelabel.AccessibleDescription = null;
            this.Titlelabel.AccessibleName = null;
            resources.ApplyResources(this.Titlelabel, "Titlelabel");
            this.Titlelabel.ForeColor = System.Drawing.Color.Blue;
            this.Titlelabel.Name = "Titlelabel";
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.Font = null;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // SearchSelectButton
            // 
            this.SearchSelectButton.AccessibleDescription = null;
            this.SearchSelectButton.AccessibleName = null;
            resources.ApplyResources(this.SearchSelectButton, "SearchSelectButton");
            this.SearchSelectButton.BackgroundImage = null;
            this.SearchSelectButton.Font = null;
            this.SearchSelectButton.Name = "SearchSelectButton";
            this.SearchSelectButton.UseVisualStyleBackColor = true;
            this.SearchSelectButton.Click += new System.EventHandler(this.SearchStartButton_Click);
            // 
            // SearchTabControl
            // 
            this.SearchTabControl.AccessibleDescription = null;
            this.SearchTabControl.AccessibleName = null;
            resources.ApplyResources(this.SearchTabControl, "SearchTabControl");
            this.SearchTabControl.BackgroundImage = null;
            this.SearchTabControl.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.SearchTabControl.Controls.Add(this.Calc_Result_Data);
            this.SearchTabControl.Controls.Add(this.ExternalData);
            this.SearchTabControl.Font = null;
            this.SearchTabControl.Name = "SearchTabControl";
            this.SearchTabControl.SelectedIndex = 0;
            // 
            // Calc_Result_Data
            // 
            this.Calc_Result_Data.AccessibleDescription = null;
            this.Calc_Result_Data.AccessibleName = null;
            resources.ApplyResources(this.Calc_Result_Data, "Calc_Result_Data");
            this.Calc_Result_Data.BackgroundImage = null;
            this.Calc_Result_Data.Controls.Add(this.DataGridView_Calc_Result);
            this.Calc_Result_Data.Font = null;
            this.Calc_Result_Data.Name = "Calc_Result_Data";
            this.Calc_Result_Data.UseVisualStyleBackColor = true;
            // 
            // ExternalData
            // 
            this.ExternalData.AccessibleDescription = null;
            this.ExternalData.AccessibleName = null;
            resources.ApplyResources(this.ExternalData, "ExternalData");
            this.ExternalData.BackgroundImage = null;
            this.ExternalData.Controls.Add(this.DataGridView_External);
            this.ExternalData.Font = null;
            this.ExternalData.Name = "ExternalData";
            this.ExternalData.UseVisualStyleBackColor = true;
            // 
            // DataGridView_External
            // 
            this.DataGridView_External.AccessibleDescription = null;
            this.DataGridView_External.AccessibleName = null;
            this.DataGridView_External.AllowUserToAddRows = false;
            resources.ApplyResources(this.DataGridView_External, "DataGridView_External");
            this.DataGridView_External.BackgroundImage = null;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_External.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DataGridView_External.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_External.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExternalFileName,
            this.ExternalDataKind,
            this.ExternalSpecificationPeriod,
            this.ExternalBeginningPeriod,
            this.ExternalEndPeriod,
            this.ExternalSubject,
            this.ExternalCaseName,
            this.ExternalObject,
            this.ExternalModelName,
            this.ExternalType,
            this.ExternalManager});
            this.DataGridView_External.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.DataGridView_External.Font = null;
            this.DataGridView_External.Name = "DataGridView_External";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_External.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DataGridView_External.RowTemplate.Height = 21;
            this.DataGridView_External.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
            // 
            // ExternalFileName
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.ExternalFileName.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.ExternalFileName, "ExternalFileName");
            this.ExternalFileName.Name = "ExternalFileName";
            // 
            // ExternalDataKind
            // 
            resources.ApplyResources(this.ExternalDataKind, "ExternalDataKind");
            this.ExternalDataKind.Items.AddRange(new object[] {
            ""});
            this.ExternalDataKind.Name = "ExternalDataKind";
            this.ExternalDataKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalSpecificationPeriod
            // 
            resources.ApplyResources(this.ExternalSpecificationPeriod, "ExternalSpecificationPeriod");
            this.ExternalSpecificationPeriod.Items.AddRange(new object[] {
            ""});
            this.ExternalSpecificationPeriod.Name = "ExternalSpecificationPeriod";
            this.ExternalSpecificationPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalBeginningPeriod
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.ExternalBeginningPeriod.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.ExternalBeginningPeriod, "ExternalBeginningPeriod");
            this.ExternalBeginningPeriod.Name = "ExternalBeginningPeriod";
            this.ExternalBeginningPeriod.ReadOnly = true;
            this.ExternalBeginningPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternalBeginningPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalEndPeriod
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.ExternalEndPeriod.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.ExternalEndPeriod, "ExternalEndPeriod");
            this.ExternalEndPeriod.Name = "ExternalEndPeriod";
            this.ExternalEndPeriod.ReadOnly = true;
            this.ExternalEndPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternalEndPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalSubject
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            this.ExternalSubject.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.ExternalSubject, "ExternalSubject");
            this.ExternalSubject.Name = "ExternalSubject";
            // 
            // ExternalCaseName
            // 
            resources.ApplyResources(this.ExternalCaseName, "ExternalCaseName");
            this.ExternalCaseName.Name = "ExternalCaseName";
            // 
            // ExternalObject
            // 
            resources.ApplyResources(this.ExternalObject, "ExternalObject");
            this.ExternalObject.Name = "ExternalObject";
            // 
            // ExternalModelName
            // 
            resources.ApplyResources(this.ExternalModelName, "ExternalModelName");
            this.ExternalModelName.Name = "ExternalModelName";
            // 
            // ExternalType
            // 
            resources.ApplyResources(this.ExternalType, "ExternalType");
            this.ExternalType.Name = "ExternalType";
            // 
            // ExternalManager
            // 
            resources.ApplyResources(this.ExternalManager, "ExternalManager");
            this.ExternalManager.Name = "ExternalManager";
            // 
            // GuidanceLabel
            // 
            this.GuidanceLabel.AccessibleDescription = null;
            this.GuidanceLabel.AccessibleName = null;
            resources.ApplyResources(this.GuidanceLabel, "GuidanceLabel");
            this.GuidanceLabel.Font = null;
            this.GuidanceLabel.ForeColor = System.Drawing.Color.Black;
            this.GuidanceLabel.Name = "GuidanceLabel";
            // 
            // HelpJump_button
            // 
            this.HelpJump_button.AccessibleDescription = null;
            this.HelpJump_button.AccessibleName = null;
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.BackgroundImage = null;
            this.HelpJump_button.Font = null;
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // TranInfoTypeComboBox
            // 
            this.TranInfoTypeComboBox.AccessibleDescription = null;
            this.TranInfoTypeComboBox.AccessibleName = null;
            resources.ApplyResources(this.TranInfoTypeComboBox, "TranInfoTypeComboBox");
            this.TranInfoTypeComboBox.BackgroundImage = null;
            this.TranInfoTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TranInfoTypeComboBox.Font = null;
            this.TranInfoTypeComboBox.FormattingEnabled = true;
            this.TranInfoTypeComboBox.Name = "TranInfoTypeComboBox";
            // 
            // MaxNumberTitle
            // 
            this.MaxNumberTitle.AccessibleDescription = null;
            this.MaxNumberTitle.AccessibleName = null;
            resources.ApplyResources(this.MaxNumberTitle, "MaxNumberTitle");
            this.MaxNumberTitle.Font = null;
            this.MaxNumberTitle.Name = "MaxNumberTitle";
            // 
            // MaxNumberNumericUpDown
            // 
            this.MaxNumberNumericUpDown.AccessibleDescription = null;
            this.MaxNumberNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.MaxNumberNumericUpDown, "MaxNumberNumericUpDown");
            this.MaxNumberNumericUpDown.Font = null;
            this.MaxNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxNumberNumericUpDown.Name = "MaxNumberNumericUpDown";
            this.MaxNumberNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // HySDotNetSearchConditionGISForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.TranInfoTypeComboBox);
            this.Controls.Add(this.MaxNumberTitle);
            this.Controls.Add(this.MaxNumberNumericUpDown);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.GuidanceLabel);
            this.Controls.Add(this.SearchTabControl);
            this.Controls.Add(this.Titlelabel);
            this.Controls.Add(this.SearchSelectButton);
            this.Controls.Add(this.CloseButton);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "HySDotNetSearchConditionGISForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Deactivate += new System.EventHandler(this.HySDotNetSearchConditionGISForm_Deactivate);
            this.Load += new System.EventHandler(this.HySDotNetSearchConditionGISForm_Load);
            this.Activated += new System.EventHandler(this.HySDotNetSearchConditionGISForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Calc_Result)).EndInit();
            this.OperetionContextMenuStrip.ResumeLayout(false);
            this.SearchTabControl.ResumeLayout(false);
            this.Calc_Result_Data.ResumeLayout(false);
            this.ExternalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_External)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxNumberNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Columns of the external grid, in the same order as the calculation-result columns, so
        /// field i of a restored string lands in column i-1 here too. ExternalFileName, column 0,
        /// takes the path chosen in the file dialog.
        /// </summary>
        private DataGridViewTextBoxColumn ExternalFileName;
        private DataGridViewComboBoxColumn ExternalDataKind;
        private DataGridViewComboBoxColumn ExternalSpecificationPeriod;
        /// <summary>
        /// As in the other grid, the date columns are read-only in the designer. This grid has no
        /// period handler, so only SetDataGRidView changes the lock on their cells.
        /// </summary>
        private HySReportCalendarColumn ExternalBeginningPeriod;
        private HySReportCalendarColumn ExternalEndPeriod;
        private DataGridViewTextBoxColumn ExternalSubject;
        private DataGridViewTextBoxColumn ExternalCaseName;
        private DataGridViewTextBoxColumn ExternalObject;
        private DataGridViewTextBoxColumn ExternalModelName;
        private DataGridViewTextBoxColumn ExternalType;
        private DataGridViewTextBoxColumn ExternalManager;

        #endregion
    }
}
