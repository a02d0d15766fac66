/*
 * Lets the user build search conditions in two grids, one for calculation-result data and one for
 * external data, then checks them, turns each row into a comma-separated condition string, and
 * sends the strings on through m_csDBPCtlInfo with a request event. A CMND_DISP_SCREEN event in
 * EventCallback fills the combo lists, reads the saved conditions for the parent screen kind with
 * GetFileSerachCondition, and redraws them with SetDataGRidView. The search button runs
 * CheckDataGridView, then SetQueryCondition, hands m_csQueryCondition over, raises the request,
 * saves with SetFileSerachCondition, and leaves the buttons disabled until the completion notice
 * arrives. The editing handlers keep the date cells' read-only state matched to the period combo,
 * and the Notice* overrides route undo, cut, copy, paste, delete and select-all to the active text
 * box.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using System.Windows.Forms;
using System.Data;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public partial class HySDotNetSearchConditionForm : HySReportSearchFormBase
    {
        /// <summary>
        /// 大枠となるフォームのデフォルト幅を設定
        /// </summary>
        private static readonly int FORM_WIDTH_DEFAULT = 360;
        /// <summary>
        /// 大枠となるフォームのデフォルト高さを設定
        /// </summary>
        private static readonly int FORM_HEIGHT_DEFAULT = 310;

        /// <summary>
        /// 大枠となるフォームのデフォルト表示位置(X)を設定
        /// </summary>
        private static readonly int DESKTOP_LOCATION_X = 0;
        /// <summary>
        /// 大枠となるフォームのデフォルト表示位置(Y)を設定
        /// </summary>
        private static readonly int DESKTOP_LOCATION_Y = 0;

        // ファイルパス
        public static readonly string SEARCHCONDITIONFILEPASS = ("\\temp\\SearchCondition.xml");
        /// <summary>
        /// Name of the root element that SetFileSerachCondition creates; GetFileSerachCondition
        /// does not check the root's name and only looks at its children.
        /// </summary>
        public static readonly string SEARCHCONDITIONKEY = ("SearchCondition");
        /// <summary>
        /// Element that holds MaxNum and DataType (the names in m_sPreconditionKeys): the
        /// maximum-count value and the selected TranInfoTypeComboBox text.
        /// </summary>
        public static readonly string PRECONDITIONKEY = ("Precondition");
        /// <summary>
        /// Element written once for each buffered condition; its children are named from m_sKeys by
        /// field position.
        /// </summary>
        public static readonly string QUERYCONDITIONKEY = ("QueryCondition");

        // メッセージ
        public static readonly string RESULT_DATA_BEING_PROCESSED_MSG = HysDotNetViewerResources.RESULT_DATA_BEING_PROCESSED_MSG; // 計算結果データ取得中メッセージ
        /// <summary>
        /// Shown by CheckDataGridView when a row's beginning date parses as later than its end
        /// date.
        /// </summary>
        public static readonly string SELECTION_GUIDANCE_MSG1 = HysMessage.GetString("HYS_MSG_WARNING_PERIOD_DATE");
        /// <summary>
        /// Shown by CheckDataGridView when two rows hold the same text in every column.
        /// </summary>
        public static readonly string SELECTION_GUIDANCE_MSG2 = HysMessage.GetString("HYS_MSG_WARNING_CHANGE_CONDITION"); // 条件に矛盾がある
        public static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT"); // メッセージボックスのタイトルメッセージ

        /// <summary>
        /// Filter for the file dialog that DataGridView_CellClick opens from the external-data
        /// grid.
        /// </summary>
        public static readonly string FILE_DLG_FILTER = HysDotNetViewerResources.FILE_DLG_FILTER_CSV;

        // フォーム文言
        public static readonly string TRANINFO_TYPE_TITLE = HysDotNetViewerResources.FORM_TITLE_TRANINFO_TYPE;
        /// <summary>
        /// Passed as the title, with RESULT_DATA_BEING_PROCESSED_MSG, to
        /// CreateBeingProcessingMesseage when a search starts.
        /// </summary>
        public static readonly string PROCESSING_FORM_TITLE = MiteTro.HYSSOP.CoreImpl.HSTools.Msg.HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT"); // 計算実行結果のタイトルバーメッセージ

        /// <summary>
        /// コンボボックスコントロール
        /// </summary>
        private DataGridViewComboBoxEditingControl csDataGridViewComboBox;

        /// <summary>
        /// テキストボックスコントロール
        /// </summary>
        private TextBox m_csTextBox;
        /// <summary>
        /// データグリッドビューの編集ソースキー
        /// </summary>
        private string[] m_sPreconditionKeys = new string[] { "MaxNum", "DataType" };

        /// <summary>
        /// Element names for the twelve comma-separated fields of one condition. Index 0 is the
        /// search-type key that SetQueryCondition writes first, and indices 1 to 11 follow grid
        /// columns 0 to 10 in order. GetFileSerachCondition and SetFileSerachCondition both use an
        /// index here as a field position, so this order has to match the column order of both
        /// grids.
        /// </summary>
        private string[] m_sKeys = new string[] {
                                                    "SearchType",
                                                    "ProjectName",
                                                    "DataKind",
                                                    "SpecificationPeriod",
                                                    "BeginningPeriod",
                                                    "EndPeriod",
                                                    "Subject",
                                                    "CaseName",
                                                    "Object",
                                                    "ModelName",
                                                    "Type",
                                                    "Manager",
                                                };

        /// <summary>
        /// Written to the file in place of an empty value. SetDataGRidView skips fields equal to
        /// it, so it reads back as an empty cell.
        /// </summary>
        private string m_sNonKey = ("Non");

        /// <summary>
        /// Column indexes of the beginning and end date columns (3 and 4), matching the designer
        /// order ProjectName, DataKind, SpecificationPeriod, BeginningPeriod, EndPeriod, which the
        /// external grid repeats.
        /// </summary>
        private long m_lBeginningPeriod = 3;
        private long m_lEndPeriod = 4;

        /// <summary>
        /// Both lists are created in EventCallback on CMND_DISP_SCREEN, so that event has to come
        /// before a search or a save. After loading, m_csQueryCondition holds the twelve-field
        /// strings read from the file. After a search it holds the strings with the max-count and
        /// date-type suffix that are passed to m_csDBPCtlInfo, while m_csQueryConditionBuf holds
        /// the strings that SetFileSerachCondition writes.
        /// </summary>
        protected HySDataLinkedList m_csQueryCondition;
        protected HySDataLinkedList m_csQueryConditionBuf;

        public HySDotNetSearchConditionForm()
        {
            InitializeComponent();

            // Only the blank new-row of each grid is left, so the first row that SetDataGRidView
            // adds gets index 0.
            DataGridView_Calc_Result.Rows.Clear();
            DataGridView_External.Rows.Clear();

            // コンボボックスに編集マスタから取得した定義値を設定する
            DataGridViewComboBoxColumn csDataGridViewCombo = (DataGridViewComboBoxColumn)DataGridView_Calc_Result.Columns["SpecificationPeriod"];
            // 指定項目
            for (int iCountPeriod = 0; iCountPeriod < HySDispDefine.PERIODDATA_TYPE.GetLength(0); iCountPeriod++)
            {
                // The designer already put a blank item first, so combo item k+1 is
                // PERIODDATA_TYPE[k,1]. csDataGridViewComboBox_SelectedIndexChanged switches on
                // this shifted index. Only the calculation-result grid's column gets these names
                // here.
                csDataGridViewCombo.Items.Add(HySDispDefine.PERIODDATA_TYPE[iCountPeriod, 1].ToString());
            }

            // 最大指定数の設定
            this.MaxNumberNumericUpDown.Maximum = HySDispDefine.SERACH_MAX_NUMBER;
            // Replaces the designer's start value of 50. The range is 1 (designer Minimum) to
            // SERACH_MAX_NUMBER, and a MaxNum restored by GetFileSerachCondition overwrites this
            // default.
            this.MaxNumberNumericUpDown.Value = HySDispDefine.SERACH_MAX_NUMBER / 2; // 検索最大数のデフォルト値は半分
        }

        /// <summary>
        /// データグリッドビューの編集
        /// </summary>
        /// <param name="csDataGridView">データグリッドビューを指定</param>
        /// <param name="sInWk">検索情報の指定</param>
        public void SetDataGRidView(DataGridView csDataGridView, String[] sInWk)
        {
            // sInWk[0] is the search-type key and is not shown. Field i (i ≥ 1) goes to column i-1
            // of one new row. Fields that are empty or equal to m_sNonKey leave their cell
            // untouched.
            int icountDataGridViewCombo = 0;

            int iRowsNum = 0;
            bool bRow = false;
            // 不要な指定条件の行を生成
            for (icountDataGridViewCombo = 1; icountDataGridViewCombo < sInWk.Length; icountDataGridViewCombo++)
            {
                if (!sInWk[icountDataGridViewCombo].Equals(m_sNonKey) && sInWk[icountDataGridViewCombo].Length > 0)
                {
                    // The row is created on the first usable field only, so a string whose fields
                    // are all empty or m_sNonKey adds no row.
                    if (!bRow)
                    {
                        // The grid keeps its blank new-row last, so RowCount-1 is that row's
                        // index, and Rows.Add inserts before it, so the added row takes that
                        // index. Example: two data rows plus the new-row give RowCount 3, and the
                        // added row gets index 2.
                        iRowsNum = csDataGridView.RowCount - 1;
                        csDataGridView.Rows.Add(1);
                        bRow = true;
                    }
                    // DataKind/期間指定の場合は文字列に変換して表示
                    switch (icountDataGridViewCombo)
                    {
                        // Field 2 holds a kind's ToString() text. Column 1 shows the matching name
                        // from m_DataKindNameList at the same index, and an unknown kind leaves
                        // the cell empty.
                        case 2:
                            // DataKind
                            for (int iCountDataKind = 0; iCountDataKind < HySDataKindDefine.m_DataKindList.GetLength(0); iCountDataKind++)
                            {
                                if (((HySKind)HySDataKindDefine.m_DataKindList[iCountDataKind]).ToString().Equals(sInWk[icountDataGridViewCombo]))
                                {
                                    csDataGridView[icountDataGridViewCombo - 1, iRowsNum].Value = HySDataKindDefine.m_DataKindNameList[iCountDataKind].ToString();
                                    break;
                                }
                            }
                            break;
                        // Field 3 holds a period code from PERIODDATA_TYPE column 0. Column 2
                        // shows the display name from column 1 of the same entry, which is the
                        // text SetQueryCondition later maps back to the code.
                        case 3:
                            // 期間指定
                            for (int iCountPeriod = 0; iCountPeriod < HySDispDefine.PERIODDATA_TYPE.GetLength(0); iCountPeriod++)
                            {
                                if (HySDispDefine.PERIODDATA_TYPE[iCountPeriod, 0].ToString().Equals(sInWk[icountDataGridViewCombo]))
                                {
                                    csDataGridView[icountDataGridViewCombo - 1, iRowsNum].Value = HySDispDefine.PERIODDATA_TYPE[iCountPeriod, 1].ToString();

                                    // For the first period entry the date cells are not unlocked.
                                    // Any other entry unlocks both, so the restored dates in
                                    // fields 4 and 5 can be edited.
                                    if (iCountPeriod == 0)
                                        break;

                                    csDataGridView[(int)m_lBeginningPeriod, iRowsNum].ReadOnly = false;
                                    csDataGridView[(int)m_lEndPeriod, iRowsNum].ReadOnly = false;

                                    break;
                                }
                            }
                            break;
                        default:
                            // Any other field is copied as text. Example: field 4 (beginning date)
                            // goes to column 3, and field 6 goes to column 5, Subject.
                            csDataGridView[icountDataGridViewCombo - 1, iRowsNum].Value = sInWk[icountDataGridViewCombo];
                            break;
                    }
                }
            }
        }

        private void HySDotNetSearchConditionForm_Load(object sender, EventArgs e)
        {
        }
        public override void Initialize()
        {
            // These base-class fields are the size and position that Arrangement reads. They must
            // be set before base.Initialize runs.
            iHeight_Default = FORM_HEIGHT_DEFAULT;
            iWidth_Default = FORM_WIDTH_DEFAULT;

            iLocattion_X = DESKTOP_LOCATION_X;
            iLocattion_Y = DESKTOP_LOCATION_Y;
            base.Initialize();
        }
        /// <summary>
        /// イベントコールバック
        /// </summary>
        /// <param name="csEvent">イベント情報</param>
        /// <returns></returns>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            // ret is never changed, so this method returns true for every event, and the result of
            // base.EventCallback is not used.
            bool ret = true;

            int iCountDataGridViewCombo = 0;
            int iCountDispBuffer = 0;

            long lEventNo;
            long subeve;

            lEventNo = ((HySEventObject)csEvent).GetEventNo();
            subeve = ((HySEventObject)(HySSysEvent)csEvent).GetSubEventNo();

            if (lEventNo == HySEventObject.CMND_DISP_SCREEN) // コマンド情報
            {
                // All of the setup below runs only for a HySDataContainer. For any other sub-data,
                // m_csDBPCtlInfo and the query lists keep their earlier values.
                m_csContainer = ((HySEventObject)(HySSysEvent)csEvent).GetSubData() as HySContainer;
                if (m_csContainer is HySDataContainer)
                {
                    // ユーザ毎のデフォルトのフォーム配置に補正する
                    ArrangementCorrection(m_csContainer, this);

                    m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;

                    // コンボボックスに編集マスタから取得した定義値を設定する
                    DataGridViewComboBoxColumn csDataGridViewCombo = (DataGridViewComboBoxColumn)DataGridView_Calc_Result.Columns["DataKind"];
                    // DataKind指定
                    for (iCountDataGridViewCombo = 1; iCountDataGridViewCombo < HySDataKindDefine.m_DataKindNameList.GetLength(0); iCountDataGridViewCombo++)
                    {
                        // The loop starts at 1, so the first name in m_DataKindNameList is not
                        // offered, and the designer's blank item stays first. Only the
                        // calculation-result grid's DataKind column receives these names.
                        csDataGridViewCombo.Items.Add(HySDataKindDefine.m_DataKindNameList[iCountDataGridViewCombo].ToString());
                    }

                    #region 検索日付タイプ設定

                    // Rebuilt from SEARCH_TRANINFO_TYPE. The first entry whose [i,0,0] equals the
                    // parent screen kind supplies its non-null [i,j,1] names in order, and the
                    // scan stops there.
                    this.TranInfoTypeComboBox.Items.Clear();

                    for (iCountDataGridViewCombo = 0; iCountDataGridViewCombo < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); iCountDataGridViewCombo++)
                    {
                        if (m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDispDefine.SEARCH_TRANINFO_TYPE[iCountDataGridViewCombo, 0, 0]))
                        {
                            for (iCountDispBuffer = 0; iCountDispBuffer < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(1); iCountDispBuffer++)
                            {
                                if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountDataGridViewCombo, iCountDispBuffer, 1] != null)
                                {
                                    this.TranInfoTypeComboBox.Items.Add(HySDispDefine.SEARCH_TRANINFO_TYPE[iCountDataGridViewCombo, iCountDispBuffer, 1].ToString());
                                }
                            }
                            break;
                        }
                    }

                    // The blank placeholder keeps index 0 valid. Setting SelectedIndex to 0 on an
                    // empty ComboBox throws, and SetQueryCondition and SetFileSerachCondition both
                    // read Items[SelectedIndex].
                    if (this.TranInfoTypeComboBox.Items.Count == 0)
                    {
                        this.TranInfoTypeComboBox.Items.Add("");
                    }

                    this.TranInfoTypeComboBox.SelectedIndex = 0;

                    #endregion 検索日付タイプ設定

                    if (m_csDBPCtlInfo != null && m_csDBPCtlInfo.GetParentsScreenKind().Equals((HySDefine.DISP_FORM_HQ_GRAPH)))
                    {
                        // Removes the calculation-result tab, which leaves the external-data tab
                        // at index 0. SearchStartButton_Click and DataGridView_DeleteRequest test
                        // the same screen kind for this reason.
                        SearchTabControl.TabPages.RemoveAt(0); // 外部データタブのみ表示
                    }

                    // GetFileSerachCondition needs m_csDBPCtlInfo to build the file name, the
                    // filled TranInfoTypeComboBox to restore DataType, and these fresh lists to
                    // append to, so it has to run after the steps above.
                    m_csQueryCondition = new HySDataLinkedList();
                    m_csQueryConditionBuf = new HySDataLinkedList();
                    GetFileSerachCondition();

                    if (m_csQueryCondition.GetCount() > 0)
                    {
                        for (iCountDataGridViewCombo = 0; iCountDataGridViewCombo < m_csQueryCondition.GetCount(); iCountDataGridViewCombo++)
                        {
                            // Each loaded string is split back into fields and routed by field 0.
                            // A match with SEARCHDATA_TYPE[0,0] fills the calculation-result grid,
                            // a match with [1,0] fills the external grid, and any other key is not
                            // shown.
                            String[] sInWk = (((HySString)m_csQueryCondition.GetData(iCountDataGridViewCombo)).ToString()).Split(',');
                            for (iCountDispBuffer = 0; iCountDispBuffer < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); iCountDispBuffer++)
                            {
                                if (sInWk[0].Equals(HySDispDefine.SEARCHDATA_TYPE[iCountDispBuffer, 0].ToString()))
                                {
                                    switch (iCountDispBuffer)
                                    {
                                        case 0: // 計算結果データ
                                            SetDataGRidView(this.DataGridView_Calc_Result, sInWk);
                                            break;
                                        case 1: // 外部データ
                                            SetDataGRidView(this.DataGridView_External, sInWk);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                // The buttons stay disabled while the request runs, so a second search or a close
                // cannot start in the meantime.
                if (subeve == HySDispDefine.NOTICE_DB_REQUEST_BUSY)// 検索開始
                {
                    this.SearchSelectButton.Enabled = false;
                    this.CloseButton.Enabled = false;
                }
                else if (subeve == HySDispDefine.NOTICE_DB_REQUEST_COMPLET)//	検索終了　→　終了
                {
                    // The completion notice undoes what SearchStartButton_Click set up: the form
                    // takes focus, the processing message is removed and both buttons are enabled
                    // again.
                    this.Focus(); // DBPとの通信完了時に検索条件フォーム表示
                    DeleteBeingProcessingMesseage();
                    this.SearchSelectButton.Enabled = true;
                    this.CloseButton.Enabled = true;
                }
                else
                {
                    base.EventCallback(csEvent);
                }
            }
            else
            {
                base.EventCallback(csEvent);
            }
            return ret;
        }
        /// <summary>
        /// フォーム配置設定
        /// </summary>
        public override void Arrangement()
        {
            // The returned bounds are not used. The size and position come from the fields set in
            // Initialize, and StartPosition has to be Manual for SetDesktopLocation to hold when
            // the form is first shown.
            System.Windows.Forms.Screen.GetBounds(new Point(0, 0));
            this.Width = iWidth_Default;
            this.Height = iHeight_Default;
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(iLocattion_X, iLocattion_Y);
            WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// 検索開始(OK)ボタンクリック
        /// </summary>
        private void SearchStartButton_Click(object sender, EventArgs e)
        {
            // The && stops at the first grid that fails, so at most one warning box appears and
            // nothing is sent or saved.
            if (CheckDataGridView(this.DataGridView_Calc_Result) && CheckDataGridView(this.DataGridView_External))
            {
                // Both lists start empty on each search. SetQueryCondition's default-row rule
                // relies on the buffer being empty before the calculation-result grid is encoded.
                m_csQueryCondition.Clear();
                m_csQueryConditionBuf.Clear();

                bool bDataGridViewDisp = true;
                // On the HQ graph screen the calculation-result tab was removed in EventCallback,
                // so only external rows are encoded.
                if (m_csDBPCtlInfo != null && m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDefine.DISP_FORM_HQ_GRAPH))
                {
                    bDataGridViewDisp = false;
                }

                if (bDataGridViewDisp)
                {
                    SetQueryCondition(HySDispDefine.SEARCHDATA_TYPE[0, 0], this.DataGridView_Calc_Result);
                }
                SetQueryCondition(HySDispDefine.SEARCHDATA_TYPE[1, 0], this.DataGridView_External);

                if (m_csDBPCtlInfo != null)
                {
                    // The full strings, with the max-count and date-type suffix, are handed over
                    // before the request event is raised.
                    m_csDBPCtlInfo.SetQueryCondition(m_csQueryCondition);
                }

                // The buttons stay disabled until NOTICE_DB_REQUEST_COMPLET reaches EventCallback.
                SearchSelectButton.Enabled = false;
                CloseButton.Enabled = false;

                PutEvent(HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_CALC_RESULT_DATA_LIST_REQUEST);

                // Writes the buffered rows and the preconditions to the per-screen file, so the
                // next CMND_DISP_SCREEN restores them.
                SetFileSerachCondition();

                CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, RESULT_DATA_BEING_PROCESSED_MSG);
            }
        }
        /// <summary>
        /// 編集値の整合性チェック
        /// </summary>
        /// <param name="csDataGridView">データグリッドビューを指定</param>
        /// <returns></returns>
        private bool CheckDataGridView(DataGridView csDataGridView)
        {
            // Runs two passes over every row, including the blank new-row, and stops at the first
            // problem after showing a warning. The first pass compares dates, the second looks for
            // duplicate rows.
            int iCountRow, iCountCol, iCountRowWk;
            bool bRowNow = false;

            // 期間チェック
            for (iCountRow = 0; iCountRow < csDataGridView.Rows.Count; iCountRow++)
            {
                bRowNow = false;
                for (iCountCol = 0; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                {
                    // A row counts as specified when any cell is non-null and not "". The
                    // new-row's null cells keep it out of both passes.
                    if (csDataGridView[iCountCol, iCountRow].Value != null && !csDataGridView[iCountCol, iCountRow].Value.ToString().Equals(""))
                    {
                        bRowNow = true;
                        break;
                    }
                }

                if (bRowNow) // 何かしらの指定がある場合は期間チェックを行う
                {
                    DateTime dtBeginning, dtEnd;
                    // A row is rejected only when both dates are present, both parse with
                    // DateTime.TryParse, and the beginning is later than the end. A missing or
                    // unparseable date passes. Example: a beginning one day after the end fails,
                    // and equal dates pass.
                    if ((csDataGridView[(int)m_lBeginningPeriod, iCountRow].Value != null && !csDataGridView[(int)m_lBeginningPeriod, iCountRow].Value.ToString().Equals("") &&
                                csDataGridView[(int)m_lEndPeriod, iCountRow].Value != null && !csDataGridView[(int)m_lEndPeriod, iCountRow].Value.ToString().Equals(""))
                                && DateTime.TryParse(csDataGridView[(int)m_lBeginningPeriod, iCountRow].Value.ToString(), out dtBeginning)
                                && DateTime.TryParse(csDataGridView[(int)m_lEndPeriod, iCountRow].Value.ToString(), out dtEnd)
                                && (dtBeginning > dtEnd))
                    {
                        MessageBox.Show(SELECTION_GUIDANCE_MSG1, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            // 重複行チェック
            for (iCountRow = 0; iCountRow < csDataGridView.Rows.Count; iCountRow++)
            {
                bRowNow = false;
                for (iCountCol = 0; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                {
                    if (csDataGridView[iCountCol, iCountRow].Value != null && !csDataGridView[iCountCol, iCountRow].Value.ToString().Equals(""))
                    {
                        bRowNow = true;
                        break;
                    }
                }

                if (bRowNow) // 何かしらの指定がある場合はチェックを行う
                {
                    for (iCountRowWk = iCountRow + 1; iCountRowWk < csDataGridView.Rows.Count; iCountRowWk++)
                    {
                        // The flag is still set from the check above when this loop starts, and
                        // this loop can only set it, so every later row reaches the full
                        // comparison below. An all-empty later row differs from the specified
                        // current row, so it never counts as a duplicate.
                        for (iCountCol = 1; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                        {
                            if (csDataGridView[iCountCol, iCountRowWk].Value != null && !csDataGridView[iCountCol, iCountRowWk].Value.ToString().Equals(""))
                            {
                                bRowNow = true;
                                break;
                            }
                        }

                        if (bRowNow) // 何かしらの指定がある場合は重複行チェックを行う
                        {
                            bRowNow = false;
                            for (iCountCol = 0; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                            {
                                // Cells compare as text, with null treated as "", so a null cell
                                // matches an empty one. Example: two rows that both have only
                                // ProjectName "P1" are duplicates, and the check returns false.
                                string sRowNow = csDataGridView[iCountCol, iCountRow].Value == null ? "" : csDataGridView[iCountCol, iCountRow].Value.ToString();
                                string sRowWk = csDataGridView[iCountCol, iCountRowWk].Value == null ? "" : csDataGridView[iCountCol, iCountRowWk].Value.ToString();
                                if (!sRowNow.Equals(sRowWk))
                                {
                                    bRowNow = true;
                                    break;
                                }
                            }

                            if (!bRowNow)
                            {
                                MessageBox.Show(SELECTION_GUIDANCE_MSG2, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }
                }
            }

            // Reached when neither pass found a problem, which includes a grid that holds only its
            // new-row.
            return true;
        }
        /// <summary>
        /// 編集コントロールイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // コンボボックスコントロールの場合はDataGridViewComboBoxEditingControl型を取得する
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // Only SpecificationPeriod's combo gets the handler. The grid reuses its combo
                // editing control for other combo cells, so DataGridView_CellEndEdit detaches the
                // handler after each edit. Without that, DataKind edits would also run the period
                // logic and a new subscription would be added on every edit.
                if (((DataGridView)sender).CurrentCell.OwningColumn.Name == "SpecificationPeriod") // 期間指定の場合
                {
                    csDataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    // イベントハンドラに指定処理を追加
                    csDataGridViewComboBox.SelectedIndexChanged += new EventHandler(csDataGridViewComboBox_SelectedIndexChanged);
                }
                // m_csTextBox follows text-cell editing controls only. While a combo is being
                // edited it is null, so the Notice* handlers do nothing.
                m_csTextBox = null;
            }
            else if (e.Control is DataGridViewTextBoxEditingControl) // テキストボックスコントロールの場合はTextBoxCell型を取得する
            {
                m_csTextBox = (TextBox)e.Control;
            }
        }
        /// <summary>
        /// データグリッドビュー内のカレントセルが移動した時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // F4 opens a combo cell's drop-down as soon as the cell is entered, so one click is
            // enough to choose a value.
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
            else
            {
                // F2 starts editing a text cell. The test uses the column's ReadOnly, so the date
                // columns, which are read-only as columns, get no F2 even when their cells have
                // been unlocked.
                if (!((DataGridView)sender).Columns[e.ColumnIndex].ReadOnly)
                {
                    SendKeys.Send("{F2}");
                }
            }
        }
        /// <summary>
        /// 行が追加された時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ((DataGridView)sender)["BeginningPeriod", e.RowIndex].ReadOnly = true;
            ((DataGridView)sender)["EndPeriod", e.RowIndex].ReadOnly = true;
        }
        /// <summary>
        /// 編集制御が終了する前のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A new delegate for the same method and instance removes the one added in
            // DataGridView_EditingControlShowing, because delegates compare by target and method.
            // Clearing the field ends the link to the reused control.
            if (csDataGridViewComboBox != null)
            {
                csDataGridViewComboBox.SelectedIndexChanged -= new EventHandler(csDataGridViewComboBox_SelectedIndexChanged);
                csDataGridViewComboBox = null;
            }
        }
        /// <summary>
        /// DataGridViewのComboBoxコントロールの選択項目が変更された時のイベントハンドラ
        /// 期間指定が変更された場合は反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csDataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index counts the designer's blank item, so index k ≥ 1 is PERIODDATA_TYPE[k-1].
            // No selection (-1) is treated as index 0, and indexes above 4 change nothing. This
            // handler is only attached from the calculation-result grid, so it always works on
            // that grid's current row.
            switch (((DataGridViewComboBoxEditingControl)sender).SelectedIndex >= 0 ? ((DataGridViewComboBoxEditingControl)sender).SelectedIndex : 0)
            {
                case 0: // 指定しない
                case 1: // 時点/最新
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        // Changes are made only when the cells are not already in the target
                        // state, so re-selecting the same kind keeps dates the user has typed.
                        // Indexes 0 and 1 lock and clear both dates.
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly != true ||
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly != true
                           )
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                        }
                    }
                    break;
                // Unlocks both dates and fills both with today's short date in the current
                // culture, the same format CheckDataGridView parses.
                case 2: // 年度指定
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly == true ||
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly == true
                           )
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
                // Only the beginning date is used: it is unlocked and set to today, while the end
                // date is locked and cleared.
                case 3: // 着手年指定
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly == true ||
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly != true
                           )
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
                // Only the end date is used: the beginning date is locked and cleared, while the
                // end date is unlocked and set to today.
                case 4: // 完工年指定
                    if (DataGridView_Calc_Result.CurrentRow.Index >= 0)
                    {
                        if (DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly != true ||
                           DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly == true
                          )
                        {
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = true;
                            DataGridView_Calc_Result["BeginningPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = null;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].ReadOnly = false;
                            DataGridView_Calc_Result["EndPeriod", DataGridView_Calc_Result.CurrentRow.Index].Value = DateTime.Now.ToShortDateString();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 削除メニュークリック時のイベントハンドラ
        /// </summary>  
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">クリックイベント情報</param>
        private void DataGridView_DeleteRequest(object sender, EventArgs e)
        {
            // Picks the grid on the selected tab. On the HQ graph screen the external-data tab
            // sits at index 0, so the second check redirects to DataGridView_External.
            DataGridView csDataGridView = DataGridView_Calc_Result;

            if (SearchTabControl.SelectedIndex != 0)
            {
                csDataGridView = DataGridView_External;
            }
            if (m_csDBPCtlInfo != null && m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDefine.DISP_FORM_HQ_GRAPH))
            {
                csDataGridView = DataGridView_External;
            }

            foreach (DataGridViewRow csRow in csDataGridView.SelectedRows)
            {
                // The blank new-row cannot be removed from the Rows collection, so it is skipped
                // even when it is selected.
                if (!csRow.IsNewRow)
                {
                    csDataGridView.Rows.Remove(csRow);
                }
            }
        }
        /// <summary>
        /// セルクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;

            // Header clicks report -1 as the row or column index and open no dialog. Any data cell
            // of the external grid opens the file dialog.
            if (iRow >= 0 && iCol >= 0)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileName = "";
                dlg.Filter = FILE_DLG_FILTER;
                dlg.RestoreDirectory = true;
                // The chosen path goes through BeginEdit, the editing control's Text and EndEdit,
                // so the grid commits it the same way as typed input. Cancelling leaves the cell
                // unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ((DataGridView)sender).CurrentCell = ((DataGridView)sender)[iCol, iRow];
                    ((DataGridView)sender).BeginEdit(true);
                    ((DataGridView)sender).EditingControl.Text = dlg.FileName;
                    ((DataGridView)sender).EndEdit();
                }
            }
        }
        /// <summary>
        /// 検索条件構築
        /// </summary>
        /// <param name="csKey">キーを指定</param>
        /// <param name="csDataGridView">データグリッドビューを指定</param>
        private void SetQueryCondition(HySKind csKey, DataGridView csDataGridView)
        {
            // Encodes each specified row of one grid as key + "," + eleven comma-joined fields.
            // Example: key K and a row with only ProjectName "A,B" give K followed by AB and ten
            // empty fields. The rows are collected locally and then redrawn, so the grid shows
            // them the way they were saved.
            HySString csQueryWhere = null;
            HySDataLinkedList csQuery = new HySDataLinkedList();
            int iCountKind;
            int iCountCol;
            int iCountRow;
            string sParamater = "";
            bool bRow = false;
            for (iCountRow = 0; iCountRow < csDataGridView.Rows.Count; iCountRow++)
            {
                bRow = false;
                for (iCountCol = 0; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                {
                    if (csDataGridView[iCountCol, iCountRow].Value != null && !csDataGridView[iCountCol, iCountRow].Value.ToString().Equals(""))
                    {
                        bRow = true;
                        break;
                    }
                }
                // An empty row is normally skipped. For any grid other than the external one, the
                // last row (the blank new-row) is kept when nothing was buffered yet, so a
                // calculation-result search with no conditions still sends one all-empty
                // condition.
                if (bRow || (!HySDispDefine.SEARCHDATA_TYPE[1, 0].Equals(csKey) && iCountRow == csDataGridView.Rows.Count - 1 && m_csQueryConditionBuf.GetCount() == 0)) // 計算結果と無しでデフォルト行、もしくは編集値がある場合
                {
                    csQueryWhere = new HySString(csKey.ToString() + ",");
                    for (iCountCol = 0; iCountCol < csDataGridView.Columns.Count; iCountCol++)
                    {
                        if (csDataGridView[iCountCol, iCountRow].Value != null)
                        {
                            sParamater = csDataGridView[iCountCol, iCountRow].Value.ToString();
                            switch (iCountCol)
                            {
                                // The DataKind display name is turned back into the kind's
                                // ToString() text that SetDataGRidView maps from. An unmatched
                                // name leaves the field empty.
                                case 1: // データKind
                                    for (iCountKind = 0; iCountKind < HySDataKindDefine.m_DataKindNameList.GetLength(0); iCountKind++)
                                    {
                                        if (HySDataKindDefine.m_DataKindNameList[iCountKind].ToString().Equals(sParamater))
                                        {
                                            csQueryWhere += new HySString(((HySKind)HySDataKindDefine.m_DataKindList[iCountKind]).ToString());
                                            break;
                                        }
                                    }
                                    break;
                                case 2: // 期間指定
                                    for (iCountKind = 0; iCountKind < HySDispDefine.PERIODDATA_TYPE.GetLength(0); iCountKind++)
                                    {
                                        if (HySDispDefine.PERIODDATA_TYPE[iCountKind, 1].ToString().Equals(sParamater))
                                        {
                                            // For a non-first period entry with both dates empty,
                                            // the break only leaves the search loop, so no period
                                            // code is written and the field stays empty. In every
                                            // other case the code from PERIODDATA_TYPE column 0 is
                                            // written.
                                            if (iCountKind != 0)
                                            {
                                                // 期間が未入力の場合は指定しない
                                                if ((csDataGridView[(int)m_lBeginningPeriod, iCountRow].Value == null || csDataGridView[(int)m_lBeginningPeriod, iCountRow].Value.ToString().Equals("")) &&
                                                   (csDataGridView[(int)m_lEndPeriod, iCountRow].Value == null || csDataGridView[(int)m_lEndPeriod, iCountRow].Value.ToString().Equals("")))
                                                {
                                                    break;
                                                }
                                                csQueryWhere += new HySString(HySDispDefine.PERIODDATA_TYPE[iCountKind, 0].ToString());
                                            }
                                            else
                                            {
                                                csQueryWhere += new HySString(HySDispDefine.PERIODDATA_TYPE[iCountKind, 0].ToString());
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                case 3:
                                case 4:
                                    // Dates are rewritten in short-date form. The empty catch
                                    // means an unparseable date leaves its field empty instead of
                                    // stopping the search.
                                    if (sParamater.Length <= 0)
                                        break;
                                    try
                                    {
                                        csQueryWhere += new HySString(DateTime.Parse(sParamater).ToShortDateString());
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                default:
                                    // Commas are removed from free text, so splitting the string
                                    // on ',' later still yields one field per column.
                                    csQueryWhere += new HySString(sParamater.Replace(",", ""));
                                    break;
                            }
                        }
                        // The separator is added after every column except the last, including
                        // empty ones, so field positions stay fixed.
                        if (iCountCol + 1 != csDataGridView.Columns.Count)
                            csQueryWhere += new HySString(",");
                    }
                    csQuery.AddLast(csQueryWhere);
                    // The local list redraws the grid below, and the buffer is what
                    // SetFileSerachCondition writes.
                    m_csQueryConditionBuf.AddLast(csQueryWhere);

                    // 先行データ
                    csQueryWhere += ("," + ",") + MaxNumberNumericUpDown.Value.ToString();
                    // 年度指定タイプ区分が追加
                    for (int iCountTypeWk = 0; iCountTypeWk < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); iCountTypeWk++)
                    {
                        // The string for m_csQueryCondition then gets an empty field plus the max
                        // count and, when an entry for this screen kind has a [.,.,1] name equal
                        // to the selected combo text, four more fields from slots 2 to 5. A slot
                        // that is not a HySObjectKind becomes an empty field. Example: twelve
                        // fields become fourteen, or eighteen with a matching date type.
                        if (this.m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, 0, 0]))
                        {
                            for (iCountKind = 0; iCountKind < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(1); iCountKind++)
                            {
                                if ((HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 1] != null &&
                                     TranInfoTypeComboBox.Items[TranInfoTypeComboBox.SelectedIndex].ToString().Equals
                                     (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 1].ToString())))
                                {
                                    csQueryWhere += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 2] is HySObjectKind)
                                    {
                                        csQueryWhere += HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 2].ToString();
                                    }
                                    csQueryWhere += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 3] is HySObjectKind)
                                    {
                                        csQueryWhere += HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 3].ToString();
                                    }
                                    csQueryWhere += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 4] is HySObjectKind)
                                    {
                                        csQueryWhere += HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 4].ToString();
                                    }
                                    csQueryWhere += ",";
                                    if (HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 5] is HySObjectKind)
                                    {
                                        csQueryWhere += HySDispDefine.SEARCH_TRANINFO_TYPE[iCountTypeWk, iCountKind, 5].ToString();
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    // Only the extended string goes to m_csQueryCondition, which
                    // SearchStartButton_Click passes to m_csDBPCtlInfo.
                    m_csQueryCondition.AddLast(csQueryWhere);
                }
            }

            // Rows.Clear keeps the blank new-row. Rebuilding from csQuery drops empty rows and
            // shows values in their encoded form, for example dates in short-date format and
            // uncomputable fields blank.
            csDataGridView.Rows.Clear();
            for (iCountRow = 0; iCountRow < csQuery.GetCount(); iCountRow++)
            {
                csQueryWhere = (HySString)csQuery.GetData(iCountRow);
                String[] sInWk = (csQueryWhere.ToString()).Split(',');
                SetDataGRidView(csDataGridView, sInWk);
                csQueryWhere = null;
            }
            csQuery = null;
        }
        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Leaves closing to the screen object held in m_csScreen.
            m_csScreen.CloseScreen();
        }
        /// <summary>The search condition file of this form's screen kind: temp\SearchCondition_&lt;kind&gt;.xml.</summary>
        private string SearchConditionFile()
        {
            // Adds the parent screen kind before the extension, so each kind keeps its own file.
            // Example: kind K gives \temp\SearchCondition_K.xml. m_csDBPCtlInfo must already be
            // set.
            return SEARCHCONDITIONFILEPASS.Replace(".xml", "_" + m_csDBPCtlInfo.GetParentsScreenKind() + ".xml");
        }
        /// <summary>
        /// 検索条件読み込み
        /// </summary>
        private void GetFileSerachCondition()
        {
            // The same path under the home directory is written by SetFileSerachCondition (one
            // file a screen kind).
            HySXmlReader csIfReader = new HySXmlReader(new HySString(HySEnvInf.GetHomeDirectory().ToString() + SearchConditionFile()));

            // The path is the home directory plus SearchConditionFile(), the same file that
            // SetFileSerachCondition writes. Without a root node nothing is restored, and the
            // defaults from the constructor and EventCallback stay.
            HySXmlNode csNode = csIfReader.GetRootNode() as HySXmlNode;
            if (csNode == null)
            {
                return;
            }

            for (int iCountNode = 0; iCountNode < csNode.GetChildNodeList().GetCount(); iCountNode++)
            {
                HySXmlNode csWkNode = (HySXmlNode)csNode.GetChildNodeList().GetNode(iCountNode);
                // Each QueryCondition element becomes one twelve-field string with the same layout
                // SetQueryCondition produces, starting with the search-type key.
                if (csWkNode != null && csWkNode.GetName().Equals(QUERYCONDITIONKEY)) //　検索条件情報
                {
                    HySXmlNodeList csQNodeList = csWkNode.GetChildNodeList();

                    // Twelve slots, one for each name in m_sKeys. A name that is missing from the
                    // file leaves its slot empty.
                    string[] sParamaters = new string[12] { "", "", "", "", "", "", "", "", "", "", "", "" };
                    HySXmlNode csQWkNode;

                    for (int iCountQuery = 0; iCountQuery < csQNodeList.GetCount(); iCountQuery++)
                    {
                        csQWkNode = (HySXmlNode)csQNodeList.GetNode(iCountQuery);
                        for (int iSetKey = 0; iSetKey < m_sKeys.Length; iSetKey++)
                        {
                            if (csQWkNode.GetName().Equals(m_sKeys[iSetKey]))
                            {
                                // The slot is found by matching the element name, so the child
                                // order in the file does not matter. Unknown names are ignored,
                                // and a repeated name keeps the last value.
                                sParamaters[iSetKey] = csQWkNode.GetInnerText();
                                sParamaters[iSetKey] = sParamaters[iSetKey].Trim(); // 外側の空白を取り除く
                                break;
                            }
                        }
                    }

                    // Slots are joined with commas and no trailing separator. Example: only
                    // ProjectName "P1" gives an empty key field, then P1, then ten empty fields.
                    // Values saved as m_sNonKey stay as they are, and SetDataGRidView skips them.
                    HySString csQuery = new HySString();
                    for (int iCountQuery = 0; iCountQuery < sParamaters.Length; iCountQuery++)
                    {
                        csQuery += new HySString(sParamaters[iCountQuery]);
                        if (iCountQuery + 1 != sParamaters.Length)
                        {
                            csQuery += new HySString(",");
                        }
                        sParamaters[iCountQuery] = "";
                    }
                    m_csQueryCondition.AddLast(csQuery);
                    csQuery = null;
                }
                else if (csWkNode != null && csWkNode.GetName().Equals(PRECONDITIONKEY)) //　検索条件情報
                {
                    HySXmlNodeList csQNodeList = csWkNode.GetChildNodeList();
                    for (int iCountQuery = 0; iCountQuery < csQNodeList.GetCount(); iCountQuery++)
                    {
                        HySXmlNode csQWkNode = (HySXmlNode)csQNodeList.GetNode(iCountQuery);
                        for (int iSetKey = 0; iSetKey < m_sPreconditionKeys.Length; iSetKey++)
                        {
                            if (csQWkNode.GetName().Equals(m_sPreconditionKeys[iSetKey]))
                            {
                                string sParamater = csQWkNode.GetInnerText();
                                sParamater = sParamater.Trim(); // 外側の空白を取り除く
                                switch (iSetKey)
                                {
                                    case 0:
                                        // The text must parse as a decimal within the control's
                                        // Minimum to Maximum range. NumericUpDown throws for any
                                        // value outside that range.
                                        this.MaxNumberNumericUpDown.Value = decimal.Parse(sParamater);
                                        break;
                                    case 1:
                                        // Skipped when the combo holds only one item, such as the
                                        // blank placeholder. Otherwise the item whose text matches
                                        // is selected, and no match keeps index 0.
                                        if (this.TranInfoTypeComboBox.Items.Count > 1)
                                        {
                                            for (int iComboCount = 0; iComboCount < this.TranInfoTypeComboBox.Items.Count; iComboCount++)
                                            {
                                                if (sParamater.Equals(this.TranInfoTypeComboBox.Items[iComboCount].ToString()))
                                                {
                                                    this.TranInfoTypeComboBox.SelectedIndex = iComboCount;
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 検索条件書き込み
        /// </summary>
        private void SetFileSerachCondition()
        {
            HySXmlWriter csWriter = new HySXmlWriter(new HySString(HySEnvInf.GetHomeDirectory().ToString() + SearchConditionFile()));
            // The file is rebuilt on each save, so conditions from an earlier search are replaced
            // instead of added to.
            HySXmlNode csRoot = csWriter.CreateRoot((SEARCHCONDITIONKEY));

            HySXmlNode csNode = HySXmlNode.CreateElement((PRECONDITIONKEY), csWriter);
            csRoot.AppendChild(csNode);

            // Writes MaxNum and DataType in the order of m_sPreconditionKeys. The switch index
            // must match that order for GetFileSerachCondition to read them back.
            for (int iCountQuery = 0; iCountQuery < m_sPreconditionKeys.GetLength(0); iCountQuery++)
            {
                string sWriter = "";

                switch (iCountQuery)
                {
                    case 0:
                        sWriter = this.MaxNumberNumericUpDown.Value.ToString();
                        break;
                    case 1:
                        sWriter = this.TranInfoTypeComboBox.Items[this.TranInfoTypeComboBox.SelectedIndex].ToString();
                        break;
                }
                HySXmlNode csNodeValue = HySXmlNode.CreateElement((m_sPreconditionKeys[iCountQuery]), csWriter);
                // Empty values are stored as m_sNonKey, so every element has text.
                if (sWriter.Length <= 0)
                {
                    sWriter = m_sNonKey;
                }
                csNodeValue.SetInnerText(sWriter);
                csNode.AppendChild(csNodeValue);
            }

            // One QueryCondition element for each buffered string, with each field written under
            // the m_sKeys name at its position.
            for (int iCountQuery = 0; iCountQuery < m_csQueryConditionBuf.GetCount(); iCountQuery++)
            {
                csNode = HySXmlNode.CreateElement((QUERYCONDITIONKEY), csWriter);
                csRoot.AppendChild(csNode);
                String[] sQueryBuf = (((HySString)m_csQueryConditionBuf.GetData(iCountQuery)).ToString()).Split(',');
                for (int iCountParamater = 0; iCountParamater < sQueryBuf.Length; iCountParamater++)
                {
                    // m_sKeys has twelve names, so a buffered string must split into at most
                    // twelve fields.
                    HySXmlNode csNodeValue = HySXmlNode.CreateElement((m_sKeys[iCountParamater]), csWriter);
                    if (sQueryBuf[iCountParamater].Length <= 0)
                    {
                        sQueryBuf[iCountParamater] = m_sNonKey;
                    }
                    csNodeValue.SetInnerText(sQueryBuf[iCountParamater]);
                    csNode.AppendChild(csNodeValue);
                }
            }
            // Nothing reaches the file until this call.
            csWriter.Save();
            csWriter = null;
        }
        /// <summary>
        /// フォームのアクティビティイベントハンドラ
        /// </summary>
        private void HySDotNetSearchConditionForm_Activated(object sender, EventArgs e)
        {
            // Runs the base class's activation handling first. A minimized form is then restored,
            // so a reactivated search form is visible.
            base.HySReportSearchFormBase_Activated(sender, e);

            // 最小化状態だった場合はWindow状態に戻す
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// データグリッドビューの指定作業行を確定
        /// </summary>
        private void DataGridView_Calc_Result_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        /// <summary>
        /// 元に戻す通知が流れた時の処理
        /// </summary>
        public override void NoticeUndoEvent()
        {
            // The Notice* handlers follow the same rule. While the calculation-result grid has an
            // editing control, the command goes to m_csTextBox, which is null while a combo is
            // being edited. Otherwise it applies only when MaxNumberNumericUpDown is the active
            // control, through the control that GetNextControl returns for it cast to TextBox.
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null && m_csTextBox.CanUndo)
                {
                    m_csTextBox.Undo();
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null && csTextBox.CanUndo)
                    {
                        csTextBox.Undo();
                    }
                }
            }
        }

        /// <summary>
        /// 切り取り通知が流れた時の処理
        /// </summary>
        public override void NoticeCutEvent()
        {
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Cut();
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null)
                    {
                        csTextBox.Cut();
                    }
                }
            }
        }

        /// <summary>
        /// コピー通知が流れた時の処理
        /// </summary>
        public override void NoticeCopyEvent()
        {
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Copy();
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null)
                    {
                        csTextBox.Copy();
                    }
                }
            }
        }
        /// <summary>
        /// 貼り付け通知が流れた時の処理
        /// </summary>
        public override void NoticePasteEvent()
        {
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.Paste();
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null)
                    {
                        csTextBox.Paste();
                    }
                }
            }
        }

        /// <summary>
        /// 削除通知が流れた時の処理
        /// </summary>
        public override void NoticeDeleteEvent()
        {
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    // With no selection, one character after the caret is selected first, so the
                    // command acts like the Delete key. Example: caret at 2 in "abcd" removes "c"
                    // and leaves "abd".
                    if (m_csTextBox.SelectionLength == 0) { m_csTextBox.SelectionLength = 1; }
                    m_csTextBox.SelectedText = string.Empty;
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null)
                    {
                        // Same single-character rule for the number box's text.
                        if (csTextBox.SelectionLength == 0) { csTextBox.SelectionLength = 1; }
                        csTextBox.SelectedText = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// すべて選択通知が流れた時の処理
        /// </summary>
        public override void NoticeAllSelectEvent()
        {
            if (DataGridView_Calc_Result.EditingControl != null)
            {
                if (m_csTextBox != null)
                {
                    m_csTextBox.SelectAll();
                }
            }
            else
            {
                if (this.ActiveControl.Name == "MaxNumberNumericUpDown")
                {
                    TextBox csTextBox = (TextBox)this.MaxNumberNumericUpDown.GetNextControl(this.MaxNumberNumericUpDown, false);
                    if (csTextBox != null)
                    {
                        csTextBox.SelectAll();
                    }
                }
            }
        }

        private void HySDotNetSearchConditionForm_Deactivate(object sender, EventArgs e)
        {
            // Deactivation is handled entirely by the base class.
            base.HySReportSearchFormBase_Deactivate(sender, e);
        }
    }
}
