/*
 * Shows calculation result records from a stock data list in a main grid, with a second grid that
 * mirrors it, and lets the user pick which records to display, request their data, export them to
 * a KML file or change how long they are preserved. EventCallback receives a container holding
 * control info (with its ID list, m_csIDList) and the stock data list, then asks the screen object
 * to renew. Renew rebuilds the main grid with TableListDsp and then copies it into the second grid
 * with ClonTableListEdit. Check box clicks in either grid are pushed to the other grid. The button
 * handlers write each row's check state back into m_csIDList at the row's OrgPosition, which is
 * the row's original index in the stock list, and then send a request event to the business
 * procedure.
 */
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.Interface.HSData;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// <para>日　本　語： 出力結果選択画面Form（GIS用）</para>
    /// <para>処　理　概　要　ＧＩＳ表示用の出力結果選択画面を表示およびユーザ操作に関する処理を実装するクラスです。</para>
    /// <para></para>
    /// <para>English:Form that displays Output results selection screen (for GIS)</para>
    /// <para>Outline of operation: This class displays the output result selection screen for GIS display and
    /// implements processing related to user operation.</para>
    /// </summary>
    public partial class HySDotNetResultSelectionGISForm : HySReportSearchFormBase
    {
        #region デザイナ定義定数

        /// <summary>
        ///  Windowサイズ（幅）
        /// </summary>
        private static readonly int FORM_WIDTH_DEFAULT = 360;

        /// <summary>
        ///  Windowサイズ（高さ調整値）
        /// </summary>
        private static readonly int FORM_HEIGHT_ADJUSTED_VALUE = 428;

        /// <summary>
        ///  Windowの表示座標（X座標）
        /// </summary>
        private static readonly int DESKTOP_LOCATION_X = 0;

        /// <summary>
        ///  Windowの表示座標（Y座標）
        /// </summary>
        private static readonly int DESKTOP_LOCATION_Y = 310;

        #endregion

        #region メッセージ定義定数

        /// <summary>
        /// 結果データ取得に対する処理中ダイアログのメッセージ
        /// </summary>
        public static readonly string RESULT_DATA_BEING_PROCESSED_MSG = HysDotNetViewerResources.RESULT_DATA_BEING_PROCESSED_MSG;

        /// <summary>
        /// GISデータ取得に対する処理中ダイアログのメッセージ
        /// </summary>
        public static readonly string GIS_DATA_BEING_PROCESSED_MSG = HysDotNetViewerResources.GIS_DATA_BEING_PROCESSED_MSG;

        /// <summary>
        /// 永続化保管指示に対する処理中ダイアログのメッセージ
        /// </summary>
        public static readonly string PERMANENT_PRESERVATION_BEING_PROCESSED_MSG = HysDotNetViewerResources.PERMANENT_PRESERVATION_BEING_PROCESSED_MSG;

        /// <summary>
        /// 時系列データがチェックされていない場合の選択確認エラーメッセージ
        /// </summary>
        public static readonly string SELECTION_GUIDANCE_MSG1 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_RESULT");

        /// <summary>
        /// GISデータ出力以外のデータがチェックされた場合のエラーメッセージ
        /// </summary>
        public static readonly string SELECTION_GUIDANCE_MSG2 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_OTHER_RESULT");

        /// <summary>
        /// 永続化チェックボックス操作エラーメッセージ
        /// </summary>
        public static readonly string SELECTION_GUIDANCE_MSG3 = HysMessage.GetString("HYS_MSG_WARNING_CHANGE_CHECKBOX");

        /// <summary>
        /// 操作エラーメッセージ
        /// </summary>
        public static readonly string OPERATION_ERROR_MSG = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");
        /// <summary>
        /// ファイルダイアログタイトル
        /// </summary>
        public static readonly string FILE_DLG_TITLE = HysDotNetViewerResources.FILE_DLG_TITLE_SAVE;

        #endregion

        #region 定数定義

        /// <summary>
        /// 処理中ダイアログタイトル
        /// </summary>
        public static readonly string PROCESSING_FORM_TITLE =
            HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");

        #endregion

        #region コンポーネント構築
        /// <summary>
        /// <para>日　本　語： コンストラクタ</para>
        /// </summary>
        public HySDotNetResultSelectionGISForm()
        {
            // InitializeComponent creates both grids with the same 28 columns in the same order,
            // and gives them the names used below as string indexers ("DataID", "LotID",
            // "OrgPosition" and so on). ClonTableListEdit copies cells by column index, so it
            // depends on this matching order.
            InitializeComponent();
            // Starting with an empty list, not null, lets TableListDsp fill DisplayCheckFlag and
            // OrgPosition before any event has arrived. With zero entries every row is shown
            // unchecked. EventCallback replaces this list with the one from the control info.
            m_csIDList = new System.Collections.ArrayList();

        }
        #endregion

        #region Form Load Event
        /// <summary>
        /// <para>日　本　語： ロードイベント</para>
        /// <para>処　理　概　要： 結果選択リストの項目を設定し、すべての項目選択チェックボックスをクリアする。</para>
        /// </summary>
        /// <param name="sender">イベント発生元画面情報</param>
        /// <param name="e">発生イベント情報</param>
        private void HySDotNetResultSelectionGISForm_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region データグリッドビューの計算結果データリストの編集

        /// <summary>
        /// <para>日　本　語： TableLisを編集し、ロットが表示対象であれば、リストに表示する。</para>
        /// <para>処　理　概　要： 空のTableListをセットし、計算結果データ一覧のStockDataListに格納された内容から
        /// TableListを編集する。永続化保管データの場合はロットが表示対象であれば、リストのCheckBoxをMaskしてリストに表示する。</para>
        /// </summary>
        private void TableListDsp()
        {
            // ID list entries are HySString objects holding "true" or "false". They are written by
            // EventCallback and by the search and KML button handlers, and each entry is compared
            // against this value.
            HySString csTrue = new HySString("true");

            // リストの初期化
            ResultDataGridView.SuspendLayout();
            ResultDataGridView.AllowUserToAddRows = false;
            ResultDataGridView.AllowUserToDeleteRows = false;
            // Scroll bars stay off while rows are rebuilt and the hiding pass runs. They are set
            // back to Both only after CurrentCell has been cleared at the end.
            ResultDataGridView.ScrollBars = ScrollBars.None;
            //List Reset
            ResultDataGridView.RowCount = 0;
            // When no stock data list has been received yet, the grid is left with zero rows, and
            // the hiding pass and the clone copy then have nothing to do.
            if (m_csStockDataList != null)
            {
                //StockDataListに格納された計算結果データ一覧の内容からTableListを編集する。
                long lDataCount = m_csStockDataList.GetCount();
                // All rows are created at once with empty cells. Any cell that the loop does not
                // set stays null, and later code relies on that. In particular, a null
                // PermanentRepositoryFlag is how a row is marked as having no permanent check box.
                ResultDataGridView.RowCount = (int)lDataCount;
                for (Int32 i = 0; i < lDataCount; i++)
                {
                    // Set when the row's data kind matched entry 1 of SEARCHDATA_TYPE. Such a row
                    // keeps a null, read-only PermanentRepositoryFlag cell, so it is left out of
                    // the lot-hiding pass, the lot-wide checking and PermanentButton_Click.
                    Boolean bread = false;
                    // TableListの編集
                    long l = i;
                    // The shared m_csStockData field is reused as scratch for each entry in turn;
                    // PermanentButton_Click uses it the same way. If the entry is not a
                    // HySStockData, the whole row stays blank.
                    m_csStockData = m_csStockDataList.GetData(l) as HySStockData;
                    if (m_csStockData != null)
                    {
                        {
                            //計算結果データID
                            String csDataID = m_csStockData.GetID().GetString().ToString();
                            // DataID is the key that ResultDataKindListDsp and ClonTableListDsp
                            // use to match a row in one grid with the same record in the other
                            // grid.
                            ResultDataGridView["DataID", i].Value = csDataID;
                        }
                        //スミュレータ種別
                        HySObjectKind csKind = m_csStockData.GetSimKind();
                        if (csKind != null)
                        {
                            ResultDataGridView["SimulatorType", i].Value = csKind.GetString().ToString();
                        }
                        //プロジェクトＩＤ
                        HySID csID = m_csStockData.GetSimID();
                        if (csID != null)
                        {
                            ResultDataGridView["ProjectID", i].Value = csID.GetString().ToString();
                        }
                        //計算地点ＩＤ
                        HySID csPointID = m_csStockData.GetPointID();
                        if (csPointID != null)
                        {
                            ResultDataGridView["DataPointID", i].Value = csPointID.GetString().ToString();
                        }

                        //計算結果データ種別
                        HySObjectKind csDataKind = m_csStockData.GetDataKind();
                        if (csDataKind != null)
                        {
                            //計算制御情報に設定されている表示対象の場合は、設定名を設定する。設定されていなければ非対象が入る。
                            Boolean bFlag = false;
                            // The GIS kind list is searched only when control info has been
                            // received. Without it, every kind falls through to the general lookup
                            // below.
                            if (m_csDBPCtlInfo != null)
                            {
                                //GISデータ種類名称
                                //GISのみ計算結果表示データ定義情報でマッチングする
                                for (int j = 0; j < HySDataKindDefine.m_GISDataKindList.GetLength(0); j++)
                                {
                                    // The first matching GIS kind wins. Its display name comes
                                    // from HySDataKindDefine.m_DataKindNameList at the same index
                                    // j, so the two arrays are expected to line up entry for
                                    // entry.
                                    if (csDataKind.Equals(HySDataKindDefine.m_GISDataKindList[j]))
                                    {
                                        ResultDataGridView["DataKind", i].Value = HySDataKindDefine.m_DataKindNameList[j].ToString();
                                        bFlag = true;
                                        break;
                                    }
                                }
                            }
                            //GISデータ出力形式に登録されていない場合は今まで通りの結果データ種別として扱う
                            if (bFlag == false)
                            {
                                //一般データ種類名称　→　GISデータ出力形式以外は調査地点のみ
                                for (int j = 0; j < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); j++)
                                {
                                    // Taken together, the conditions hold only for j == 1. A kind
                                    // is therefore named here only when it equals
                                    // SEARCHDATA_TYPE[1, 0]. Any other kind that is not a GIS kind
                                    // leaves the DataKind cell empty.
                                    if (csDataKind.Equals(HySDispDefine.SEARCHDATA_TYPE[j, 0]) && j != 0 && j == 1)
                                    {
                                        ResultDataGridView["DataKind", i].Value = HySDispDefine.SEARCHDATA_TYPE[j, 1].ToString();
                                        // Later used to skip the permanent flag for this row.
                                        // KMLButton_Click also compares the same
                                        // SEARCHDATA_TYPE[1, 1] name to refuse export for such
                                        // rows.
                                        bread = true;
                                    }
                                }
                            }
                        }


                        //計算対象キー情報
                        Int64 lCount = 0;
                        // GetKeyInfo reports the number of entries through lCount. The key fields
                        // below are read only when that number is above zero; otherwise every
                        // key-based cell in the row stays null.
                        HySDataHashTable csKeyInfo = m_csStockData.GetKeyInfo(ref lCount);
                        if (lCount > 0)
                        {
                            //計算結果データ リストからKeyInfoの情報を取得する
                            //計算実施日時
                            if (csKeyInfo[HySCalLotInfoQueryFieldNames.CALC_EXEC_DATE] != null)
                            {
                                // The stored value is cast to HySTime and formatted as YYYYMMDD.
                                // If it is absent, the register time may fill this cell further
                                // down.
                                ResultDataGridView["SpecificationPeriod", i].Value =
                                      HySCalendar.GetString((HySTime)csKeyInfo[HySCalResultDataQueryFieldNames.CALC_EXEC_DATE], HySCalendar.FORMAT.YYYYMMDD).ToString();
                            }
                            //ロットID
                            {
                                if (csKeyInfo[HySQueryFieldNames.LOT_ID] != null)
                                {
                                    // Each key field below is written only when present and is
                                    // cast to the HySID, HySString, HySLong or HySKind type it is
                                    // expected to hold. A missing field leaves its cell null.
                                    ResultDataGridView["LotID", i].Value = ((HySID)csKeyInfo[HySQueryFieldNames.LOT_ID]).ToString();
                                }
                            }
                            //プロジェクト名
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.PROJECT_NAME] != null)
                                {
                                    ResultDataGridView["ProjectName", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.PROJECT_NAME]).ToString();
                                }
                            }
                            //要素ＩＤ
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.ELEMENT_ID] != null)
                                {
                                    ResultDataGridView["ElementID", i].Value = ((HySID)csKeyInfo[HySCalResultDataQueryFieldNames.ELEMENT_ID]).ToString();
                                }
                            }
                            //計算結果連番
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO] != null)
                                {
                                    ResultDataGridView["SerialNumber", i].Value = ((HySLong)csKeyInfo[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO]).ToString();
                                }
                            }
                            //検討対象
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_SUBJECT] != null)
                                {
                                    ResultDataGridView["Subject", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_SUBJECT]).ToString();
                                }
                            }
                            //外力条件
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_SITUATION] != null)
                                {
                                    ResultDataGridView["CaseName", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_SITUATION]).ToString();
                                }
                            }
                            //計算目的
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_TARGET] != null)
                                {
                                    ResultDataGridView["Object", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_TARGET]).ToString();
                                }
                            }
                            //モデル
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE] != null)
                                {
                                    ResultDataGridView["ModelName", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE]).ToString();
                                }
                            }
                            //解析種別
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_TYPE] != null)
                                {
                                    ResultDataGridView["Type", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MODEL_TYPE]).ToString();
                                }
                            }
                            //管理者名称
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.MANAGER_NAME] != null)
                                {
                                    ResultDataGridView["Manager", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.MANAGER_NAME]).ToString();
                                }
                            }
                            //データ種別
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.DATA_TYPE] != null)
                                {
                                    ResultDataGridView["DataType", i].Value = ((HySKind)csKeyInfo[HySCalResultDataQueryFieldNames.DATA_TYPE]).ToString();
                                }
                            }
                            //データ配列１
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM1] != null)
                                {
                                    // The array dimensions are shown from the raw m_lValue number,
                                    // whereas SerialNumber above uses the HySLong's own ToString.
                                    ResultDataGridView["DataDim1", i].Value = ((HySLong)csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM1]).m_lValue.ToString();
                                }
                            }
                            //データ配列２
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM2] != null)
                                {
                                    ResultDataGridView["DataDim2", i].Value = ((HySLong)csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM2]).m_lValue.ToString();
                                }
                            }
                            //データ配列３
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM3] != null)
                                {
                                    ResultDataGridView["DataDim3", i].Value = ((HySLong)csKeyInfo[HySCalResultDataQueryFieldNames.DATA_DIM3]).m_lValue.ToString();
                                }
                            }
                            //要素名称
                            {
                                if (csKeyInfo[HySCalResultDataQueryFieldNames.ELEMENT_NAME] != null)
                                {
                                    ResultDataGridView["ElementName", i].Value = ((HySString)csKeyInfo[HySCalResultDataQueryFieldNames.ELEMENT_NAME]).ToString();
                                }
                            }
                        }
                        //保存名
                        HySString SaveName = m_csStockData.GetSaveName();
                        if (SaveName != null)
                        {
                            ResultDataGridView["SaveName", i].Value = SaveName.ToString();
                        }
                        //登録時間
                        HySTime csTime = m_csStockData.GetRegisertTime();
                        if (csTime != null)
                        {
                            // The register time is always shown in its own column. It also becomes
                            // the fallback for SpecificationPeriod when no execution date was
                            // found.
                            ResultDataGridView["RegisertTime", i].Value = HySCalendar.GetString(csTime, HySCalendar.FORMAT.YYYYMMDD).ToString();
                            //計算実施日時が存在しない場合は、登録時間が仕様期間に設定されているので設定する
                            if (ResultDataGridView["SpecificationPeriod", i].Value == null ||
                                ResultDataGridView["SpecificationPeriod", i].Value.ToString() == "")
                            {
                                ResultDataGridView["SpecificationPeriod", i].Value = HySCalendar.GetString(csTime, HySCalendar.FORMAT.YYYYMMDD).ToString();
                            }
                        }
                        //備考
                        HySString Remark = m_csStockData.GetRemark();
                        if (Remark != null)
                        {
                            ResultDataGridView["Remarks", i].Value = Remark.ToString();
                        }
                        //永続化フラグ
                        if (bread == false)
                        {
                            // The box is shown checked only for the PERMANENT period. Every other
                            // period is shown unchecked, and PermanentButton_Click turns an
                            // unchecked box into LONG_TERM.
                            if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT)
                            {
                                ResultDataGridView["PermanentRepositoryFlag", i].Value = false;
                            }
                            else
                            {
                                ResultDataGridView["PermanentRepositoryFlag", i].Value = true;
                            }
                        }
                        else
                        {
                            // The value is left null rather than set to false. The null is what
                            // the hiding pass, the click handler and PermanentButton_Click test in
                            // order to skip this row.
                            ResultDataGridView["PermanentRepositoryFlag", i].ReadOnly = true;
                        }

                        // DisplayCheckFlag and OrgPosition are set only inside this block. Later
                        // code casts DisplayCheckFlag to bool and parses OrgPosition for every
                        // row.
                        if (m_csIDList != null)
                        {
                            // Index i is read only when m_csIDList holds that many entries; a row
                            // without an entry is left unchecked.
                            if (i < m_csIDList.Count && ((HySString)m_csIDList[i]).Equal(csTrue) == true)
                            {
                                // TableListの表示対象チェックOnの場合、編集したリストの対応するチェックボックスにチェックを入れる
                                ResultDataGridView["DisplayCheckFlag", i].Value = true;
                            }
                            else
                            {
                                // TableListの表示対象チェックOffの場合、編集したリストの対応するチェックボックスにチェックを入れない
                                ResultDataGridView["DisplayCheckFlag", i].Value = false;
                            }

                            // OrgPosition records the row's index in the stock list and ID list as
                            // a string, and the button handlers parse it back. Because the value
                            // moves with its row, the link holds even if the user sorts the grid
                            // by a column.
                            ResultDataGridView["OrgPosition", i].Value = i.ToString();
                        }
                    }
                }
            }
            //永続化データ表示分の抹消
            for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
            {
                // This pass keeps one row per lot among rows that have a permanent check box.
                // Example: rows 0, 1 and 2 share lot L and only row 1 is checked. At i = 0, row 1
                // stays visible and the flag turns false, row 2 is hidden, and row 0 is hidden. At
                // i = 1, row 2 is already hidden, so row 1 stays visible. With no row checked, row
                // 0 stays and rows 1 and 2 are hidden.
                if (ResultDataGridView.Rows[i].Visible && ResultDataGridView["PermanentRepositoryFlag", i].Value != null)
                {
                    Boolean read_Result_DisplayPer_CheckFlag = true;
                    {
                        // A row with no lot ID gives a null lot_ID. The Equals call below then
                        // never matches, so the row stays visible and hides nothing.
                        String lot_ID = (string)ResultDataGridView["LotID", i].Value;
                        for (Int32 j = i + 1; j < ResultDataGridView.RowCount; j++)
                        {
                            if (ResultDataGridView.Rows[j].Visible && ResultDataGridView["LotID", j].Value != null)
                            {
                                if (((string)(ResultDataGridView["LotID", j].Value)).Equals(lot_ID))
                                {
                                    // This cast needs DisplayCheckFlag to hold a bool, which the
                                    // loop above sets for every row it filled.
                                    if ((bool)ResultDataGridView["DisplayCheckFlag", j].Value)
                                    {
                                        if (read_Result_DisplayPer_CheckFlag != true)
                                        {
                                            ResultDataGridView.Rows[j].Visible = false;
                                        }
                                        else { ResultDataGridView.Rows[j].Visible = true; read_Result_DisplayPer_CheckFlag = false; }
                                    }
                                    else
                                    {
                                        ResultDataGridView.Rows[j].Visible = false;
                                    }
                                }
                            }
                        }
                        ResultDataGridView.Rows[i].Visible = read_Result_DisplayPer_CheckFlag;
                    }
                }
            }
            // Clearing the current cell leaves no cell selected or highlighted after the rebuild.
            ResultDataGridView.CurrentCell = null;
            ResultDataGridView.ScrollBars = ScrollBars.Both;
            ResultDataGridView.ResumeLayout(true);
        }
        #endregion

        #region データグリッドビューのクローン一覧の編集
        /// <summary>
        /// <para>日　本　語： クローンリストを編集し、ロットをリストに表示する。</para>
        /// <para>処　理　概　要： 空のクローンリストをセットし、計算結果データ一覧作成リストの内容から
        /// クローンリストを編集する。永続化用のデータはCheckBoxをMaskする。</para>
        /// </summary>
        private void ClonTableListEdit()
        {
            //List初期化
            ClonResultDataGridView.SuspendLayout();
            ClonResultDataGridView.AllowUserToAddRows = false;
            ClonResultDataGridView.AllowUserToDeleteRows = false;
            ClonResultDataGridView.ScrollBars = ScrollBars.None;
            //Clon上のListの行数およびデータを初期化
            ClonResultDataGridView.RowCount = ResultDataGridView.RowCount;
            // Copies every cell of the main grid into the same column position of the clone and
            // hides each clone row. For this reason it has to run after TableListDsp has finished
            // filling the main grid.
            for (Int32 icount = 0; icount < ResultDataGridView.RowCount; icount++)
            {
                for (Int32 jcount = 0; jcount < ResultDataGridView.ColumnCount; jcount++)
                {
                    ClonResultDataGridView[jcount, icount].Value = ResultDataGridView[jcount, icount].Value;
                }
                ClonResultDataGridView.Rows[icount].Visible = false;
            }
            for (Int32 i = 0; i < ClonResultDataGridView.RowCount; i++)
            {
                // Only the first checked row that has a lot ID is used. Every row sharing its lot
                // ID is shown, and then the loop stops. The clone therefore shows at most one lot,
                // and it shows nothing when no row is checked.
                if ((bool)ClonResultDataGridView["ClonDisplayCheckFlag", i].Value && ClonResultDataGridView["ClonLotID", i].Value != null)
                {
                    ClonResultDataGridView.Rows[i].Visible = true;
                    String lot_ID = (string)ClonResultDataGridView["ClonLotID", i].Value;
                    //Check済みのLotと同じLotは表示する
                    for (Int32 j = 0; j < ClonResultDataGridView.RowCount; j++)
                    {
                        if (ClonResultDataGridView["ClonLotID", j].Value != null)
                        {
                            if (((string)(ClonResultDataGridView["ClonLotID", j].Value)).Equals(lot_ID))
                            {
                                ClonResultDataGridView.Rows[j].Visible = true;
                            }
                        }
                    }
                    // The search stops here so that a second checked lot, if one exists, is not
                    // shown as well.
                    break;
                }
            }
            ClonResultDataGridView.CurrentCell = null;
            ClonResultDataGridView.ScrollBars = ScrollBars.Both;
            ClonResultDataGridView.ResumeLayout(true);
        }
        #endregion

        #region クローンの種類リストの項目選択チェックボックス操作によるデータグリッドビューの解析結果リストの編集

        /// <summary>
        /// <para>日　本　語： CloneListの種類リストのチェックボックスを操作した際に呼ばれる。常に１つのチェック(選択)が行われるようにする。</para>
        /// <para>処　理　概　要： クローンリストのチェックボックス操作により、元のListのチェックボックスを更新する。</para>
        /// </summary>
        private void ResultDataKindListDsp()
        {
            //List初期化
            ResultDataGridView.SuspendLayout();
            ResultDataGridView.AllowUserToAddRows = false;
            ResultDataGridView.AllowUserToDeleteRows = false;
            ResultDataGridView.ScrollBars = ScrollBars.None;
            // For each clone row, the first main row with the same DataID receives the clone's
            // check value and is made visible. This means the hiding pass below starts from every
            // matched row being visible.
            for (Int32 i = 0; i < ClonResultDataGridView.RowCount; i++)
            {
                String result_id = (string)ClonResultDataGridView["ClonDataID", i].Value;
                for (Int32 j = 0; j < ResultDataGridView.RowCount; j++)
                {
                    // If a main row has a null DataID, this cast and Equals call need a value, so
                    // every main row is expected to carry a DataID.
                    if (((string)(ResultDataGridView["DataID", j].Value)).Equals(result_id))
                    {
                        ResultDataGridView["DisplayCheckFlag", j].Value = ClonResultDataGridView["ClonDisplayCheckFlag", i].Value;
                        {
                            ResultDataGridView.Rows[j].Visible = true;
                        }
                        break;
                    }
                }
            }
            //永続化データ表示分の抹消
            for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
            {
                // This is the same one-row-per-lot pass as in TableListDsp, now run on the check
                // values just copied from the clone.
                if (ResultDataGridView.Rows[i].Visible && ResultDataGridView["PermanentRepositoryFlag", i].Value != null)
                {
                    Boolean read_Result_DisplayPer_CheckFlag = true;
                    {
                        String lot_ID = (string)ResultDataGridView["LotID", i].Value;
                        for (Int32 j = i + 1; j < ResultDataGridView.RowCount; j++)
                        {
                            if (ResultDataGridView.Rows[j].Visible && ResultDataGridView["LotID", j].Value != null)
                            {
                                if (((string)(ResultDataGridView["LotID", j].Value)).Equals(lot_ID))
                                {
                                    if ((bool)ResultDataGridView["DisplayCheckFlag", j].Value)
                                    {
                                        if (read_Result_DisplayPer_CheckFlag != true)
                                        {
                                            ResultDataGridView.Rows[j].Visible = false;
                                        }
                                        else { ResultDataGridView.Rows[j].Visible = true; read_Result_DisplayPer_CheckFlag = false; }
                                    }
                                    else
                                    {
                                        ResultDataGridView.Rows[j].Visible = false;
                                    }
                                }
                            }
                        }
                        ResultDataGridView.Rows[i].Visible = read_Result_DisplayPer_CheckFlag;
                    }
                }
            }
            ResultDataGridView.CurrentCell = null;
            ResultDataGridView.ScrollBars = ScrollBars.Both;
            ResultDataGridView.ResumeLayout(true);
        }
        #endregion

        #region 解析結果リストのチェックボックス操作によるクローンビューの解析結果リストの編集
        /// <summary>
        /// <para>日　本　語： データグリッドビューの種類リストのチェックボックスを操作した際に呼ばれる。常に１つのチェック(選択)が行われるようにする。</para>
        /// <para>処　理　概　要： 元のリストのチェックボックス操作により、クローンのListのチェックボックスを更新する。</para>
        /// </summary>
        private void ClonTableListDsp()
        {
            //List初期化
            ClonResultDataGridView.SuspendLayout();
            ClonResultDataGridView.AllowUserToAddRows = false;
            ClonResultDataGridView.AllowUserToDeleteRows = false;
            ClonResultDataGridView.ScrollBars = ScrollBars.None;
            // Unlike ResultDataKindListDsp, this does not stop at the first match. Every clone row
            // with the same DataID is updated. Each one is hidden first and shown again only when
            // it is now checked and the main row has a lot ID.
            for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
            {
                String result_id = (string)ResultDataGridView["DataID", i].Value;
                for (Int32 j = 0; j < ClonResultDataGridView.RowCount; j++)
                {
                    if (((string)(ClonResultDataGridView["ClonDataID", j].Value)).Equals(result_id))
                    {
                        ClonResultDataGridView["ClonDisplayCheckFlag", j].Value = ResultDataGridView["DisplayCheckFlag", i].Value;
                        ClonResultDataGridView.Rows[j].Visible = false;
                        {
                            if ((bool)(ClonResultDataGridView["ClonDisplayCheckFlag", j].Value) && ResultDataGridView["LotID", i].Value != null)
                            {
                                ClonResultDataGridView.Rows[j].Visible = true;
                            }
                        }
                    }
                }
            }
            ClonResultDataGridView.CurrentCell = null;
            ClonResultDataGridView.ScrollBars = ScrollBars.Both;
            ClonResultDataGridView.ResumeLayout(true);
            // A resize makes Mono's grid repaint from its first visible row.
            ClonResultDataGridView.Height += 1;
            // The height goes back to its earlier value, so the grid's size is unchanged
            // afterwards.
            ClonResultDataGridView.Height -= 1;
        }
        #endregion

        #region 表示を更新する
        /// <summary>
        /// <para>日　本　語： 表示を更新する</para>
        /// <para>処　理　概　要： データ取得状態中の状態へ変更し、現在のTableListをクリアしてから結果を更新する。
        /// （解析種別一覧を表示する場合は、クローンのList設定後に解析結果リストの表示を更新する）
        /// その後はデータ取得状態中を終了状態にする。</para>
        /// </summary>
        public override void Renew()
        {
            // この処理が終わるまではボタンを使用不可にする
            SearchSelectButton.Enabled = false;
            // All four buttons stay off while the main grid is rebuilt and the clone is copied
            // from it. Clicks during the rebuild would read half-filled rows.
            CloseButton.Enabled = false;
            KMLButton.Enabled = false;
            PermanentButton.Enabled = false;
            // Table一覧表示更新
            TableListDsp();
            // クローン一覧表示編集
            ClonTableListEdit();
            // ボタン押下可能にする
            SearchSelectButton.Enabled = true;
            // The buttons are also switched on by the NOTICE_DB_REQUEST_COMPLET branch of
            // EventCallback, and switched off by its NOTICE_DB_REQUEST_BUSY branch.
            CloseButton.Enabled = true;
            KMLButton.Enabled = true;
            PermanentButton.Enabled = true;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// <para>日　本　語：初期化</para>
        /// <para>処　理　概　要：共通帳票検索操作Formの初期化を行う。</para>
        /// <para></para>
        /// <para>English:Initialization</para>
        /// <para>Outline of operation:Initialize the common form search operation Form.</para>
        /// </summary>
        public override void Initialize()
        {
            //デザイナによる初期化
            iWidth_Default = FORM_WIDTH_DEFAULT;
            // Arrangement reads these four fields. With the values here the window is 360 pixels
            // wide, 428 pixels shorter than the screen, and placed at (0, 310).
            iHeight_Adjusted = FORM_HEIGHT_ADJUSTED_VALUE;
            iLocattion_X = DESKTOP_LOCATION_X;
            iLocattion_Y = DESKTOP_LOCATION_Y;
            base.Initialize();
        }
        #endregion

        #region 事象配送

        /// <summary>
        /// <para>日　本　語：事象配送</para>
        /// <para>処　理　概　要：事象要求の答（事後通知要求）を受け取り、対応する方法（ハンドラ）へ渡す。
        /// 更に、対応するハンドラに渡せなかった場合、触媒元のプロシージャへ事象を配送（ハンドラに渡す）する。
        /// また、事象要求またはその答（事後通知要求）を受け取ったかどうか[true:受けた/false:受けていない]を戻り値か、
        /// 上位から渡されたBoolean引数へ設定する。 true:受けた */
        ///　false:受けていない</para>
        /// <para></para>
        /// <para>English:Event delivery</para>
        /// <para>Outline of operation:Receive the answer (post-notification request) of the event request and
        /// pass it to the corresponding method (handler). In addition, if the event could not be passed to the
        /// corresponding handler, deliver the event (pass to the handler) to the procedure of the source. Also,
        /// an event request or its answer (post-notification request) Is it true or not? [True: received / false:
        /// Not received] Is set to the return value or the Boolean argument passed from the upper level.</para>
        /// </summary>
        /// <param name="csEvent">[in]事象オブジェクト
        /// <para>English:Event object</para></param>
        /// <returns>true:受けた *false:受けていない true:Received * false:Not received </returns>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            // One shared "false" instance is put into every slot of the ID list. The button
            // handlers always store new HySString objects rather than changing this one, so the
            // slots never affect each other.
            HySString type_flag = new HySString("false");

            HySEventObject csEventObj = (HySEventObject)csEvent;
            // This is never changed, so the method returns true for every event, including those
            // handed to base.EventCallback, whose result is not used.
            Boolean bSuccess = true;
            long lEventNo = csEventObj.GetEventNo();
            HySID csEventSuppID = csEventObj.GetSuppID();

            // The sub-event number picks the branch inside CMND_DISPLY_COMMON: screen update,
            // database busy or database complete.
            long lEventNo1 = ((HySEventObject)csEvent).GetSubEventNo();
            // 表示
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                // The container is kept in m_csContainer so that a later NOTICE_SCREEN_UPDATE can
                // read it again. If the sub data is not a HySDataContainer, nothing is read, but
                // the screen is still renewed.
                m_csContainer = ((HySEventObject)csEvent).GetSubData() as HySContainer;
                if (m_csContainer is HySDataContainer)
                {
                    ArrangementCorrection(m_csContainer, this);
                    m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
                    if (m_csDBPCtlInfo != null)
                    {
                        m_csIDList = m_csDBPCtlInfo.GetIDList();
                        if (m_csIDList != null)
                        {
                            //戻ってきた表示チェックデータを消す。
                            for (Int32 i = 0; i < m_csIDList.Count; i++)
                            {
                                m_csIDList[i] = type_flag;
                            }
                        }
                    }
                    m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
                }
                // 画面を更新する
                ((HySScreenBase)m_csScreen).RenewScreen();
            }
            // リスト更新/DB取得中/取得完了
            else if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                // This re-reads control info, ID list and stock list from the container stored by
                // the last display command; no new container is taken from the event.
                if (lEventNo1 == HySDispDefine.NOTICE_SCREEN_UPDATE)
                {
                    if (m_csContainer is HySDataContainer)
                    {
                        m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
                        if (m_csDBPCtlInfo != null)
                        {
                            m_csIDList = m_csDBPCtlInfo.GetIDList();
                        }
                        m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
                    }
                    // 画面を更新する
                    ((HySScreenBase)m_csScreen).RenewScreen();
                }
                else if (lEventNo1 == HySDispDefine.NOTICE_DB_REQUEST_BUSY)
                {
                    // この処理が終わるまではボタンを使用不可にする
                    SearchSelectButton.Enabled = false;
                    // These buttons stay off until NOTICE_DB_REQUEST_COMPLET arrives, which stops
                    // a second request from being sent while one is still running.
                    CloseButton.Enabled = false;
                    KMLButton.Enabled = false;
                    PermanentButton.Enabled = false;
                }
                else if (lEventNo1 == HySDispDefine.NOTICE_DB_REQUEST_COMPLET)
                {
                    // 処理中ダイアログを閉じる
                    DeleteBeingProcessingMesseage();
                    // ボタン押下可能にする
                    SearchSelectButton.Enabled = true;
                    // The processing dialog created by the search, KML or permanent button handler
                    // has been closed just above; only now can the user act again.
                    CloseButton.Enabled = true;
                    KMLButton.Enabled = true;
                    PermanentButton.Enabled = true;
                }
                else
                {
                    // Any other sub-event of CMND_DISPLY_COMMON is handed to the base class
                    // unchanged.
                    base.EventCallback(csEvent);
                }
            }
            // 画面を閉じる
            else
            {
                base.EventCallback(csEvent);
            }
            return bSuccess;
        }
        #endregion

        #region 自動整列
        /// <summary>
        /// <para>日　本　語： 自動整列Event</para>
        /// <para>処　理　概　要：自動整列Eventの実装をおこなう。</para>
        /// </summary>
        public override void Arrangement()
        {
            //Displayサイズに応じたWindowの配置を行う
            Rectangle sc = Screen.GetBounds(new System.Drawing.Point() { X = 0, Y = 0 });

            // The height follows the screen that contains the point (0, 0). For example, a
            // 1080-pixel-high screen gives 1080 - 428 = 652 pixels.
            this.Width = iWidth_Default;
            this.Height = sc.Height - iHeight_Adjusted;
            // A manual start position is set so that SetDesktopLocation, not the system, decides
            // where the window goes.
            this.StartPosition = FormStartPosition.Manual;
            this.SetDesktopLocation(iLocattion_X, iLocattion_Y);
            this.WindowState = FormWindowState.Normal;
        }

        #endregion

        #region 検索・選択ボタン
        /// <summary>
        /// <para>日　本　語： 検索・選択ボタン</para>
        /// <para>処　理　概　要： 複数選択されている場合はになりクリックされると選択された結果ＩＤリスト作成し
        /// 複数選択が行われてなかった場合は、抵触していることを通知する。</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void ReDispButton_Click(object sender, EventArgs e)
        {
            // This stays false when m_csIDList is null or no row is checked, and in both cases the
            // warning below is shown.
            bool FlagSelectedyes = false;
            if (m_csIDList != null)
            {
                // Every row, hidden ones included, writes its check state into the ID list slot
                // given by its OrgPosition, so the list matches the stock list order, not the
                // grid's current row order.
                for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
                {
                    HySString csStr = new HySString("false");
                    if ((bool)ResultDataGridView["DisplayCheckFlag", i].Value)
                    {
                        csStr = new HySString("true");
                        FlagSelectedyes = true;
                    }
                    Int32 num = int.Parse((string)ResultDataGridView["OrgPosition", i].Value);
                    m_csIDList[num] = csStr;
                }
            }
            if (FlagSelectedyes)
            {
                // 要求事象を送信
                PutEvent(HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST);
                // 処理中ダイアログを作成
                CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, RESULT_DATA_BEING_PROCESSED_MSG);
            }
            else
            {
                MessageBox.Show(SELECTION_GUIDANCE_MSG1, OPERATION_ERROR_MSG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 閉じるボタン
        /// <summary>
        /// <para>日　本　語： 閉じるボタン</para>
        /// <para>処　理　概　要：登録用タブ画面を閉じる</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            //登録用タブ画面を閉じる
            m_csScreen.CloseScreen();
        }
        #endregion

        #region データリストのセル押下による制御
        /// <summary>
        /// <para>日　本　語： データリストのセル押下による制御</para>
        /// <para>処　理　概　要： データリストのセルを押下された時に呼ばれる。押された列に従った制御を行う。</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void ResultDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //リストのデータ表示チェックボックスが押された場合
            if (e.RowIndex >= 0)
            {
                // Column 0 is DisplayCheckFlag and column 12 is PermanentRepositoryFlag, following
                // the order of the designer's AddRange. The designer wires this handler to both
                // single and double content clicks.
                if (e.ColumnIndex == 0)
                {
                    if (ResultDataGridView["DisplayCheckFlag", e.RowIndex].Value != null)
                    {
                        // bChecked is the opposite of the stored value, which is the state the
                        // clicked row is switching to.
                        bool bChecked = ((bool)ResultDataGridView["DisplayCheckFlag", e.RowIndex].Value) == false;
                        ResultDataGridView.BeginEdit(false);
                        // Every check is cleared first, so only one row, plus the rows of its lot,
                        // can be checked at a time. When the click unchecks a row, every row ends
                        // up unchecked.
                        for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
                        {
                            if (ResultDataGridView["DisplayCheckFlag", i].Value != null)
                            {
                                ResultDataGridView["DisplayCheckFlag", i].Value = false;
                            }
                        }
                        if (bChecked)
                        {
                            ResultDataGridView["DisplayCheckFlag", e.RowIndex].Value = bChecked;
                            //選択されたリストロット対象に永続チェックボックスが見えている場合
                            if (ResultDataGridView["PermanentRepositoryFlag", e.RowIndex].Value != null)
                            {
                                String lot_ID = (string)ResultDataGridView["LotID", e.RowIndex].Value;
                                for (Int32 j = 0; j < ResultDataGridView.RowCount; j++)
                                {
                                    if ((ResultDataGridView["LotID", j].Value != null) &&
                                        (((String)ResultDataGridView["LotID", j].Value).Equals(lot_ID)) && (e.RowIndex != j))
                                    {
                                        ResultDataGridView["DisplayCheckFlag", j].Value = bChecked;
                                    }
                                }
                            }
                        }
                        ResultDataGridView.EndEdit();
                    }
                    // The clone is refreshed after any click in column 0, even when the clicked
                    // cell held no value.
                    ClonTableListDsp();
                }
                //リストの永続表示チェックボックスが押された場合
                else if (e.ColumnIndex == 12)
                {
                    if (ResultDataGridView["PermanentRepositoryFlag", e.RowIndex].Value != null)
                    {
                        // Every other row with the same LotID is set to the clicked row's new
                        // state. The clicked row's own value is left for the grid's check box to
                        // change, so the whole lot ends in one state.
                        bool bChecked = ((bool)ResultDataGridView["PermanentRepositoryFlag", e.RowIndex].Value) == false;
                        string lot_ID = (string)ResultDataGridView["LotID", e.RowIndex].Value;
                        ResultDataGridView.BeginEdit(false);
                        //このロット対象のチェックボックスを選ぶ。
                        for (Int32 j = 0; j < ResultDataGridView.RowCount; j++)
                        {
                            if (ResultDataGridView["LotID", j].Value != null && ((string)(ResultDataGridView["LotID", j].Value)).Equals(lot_ID) && (e.RowIndex != j))
                            {
                                ResultDataGridView["PermanentRepositoryFlag", j].Value = bChecked;
                            }
                        }
                        ResultDataGridView.EndEdit();
                    }
                }
            }
        }
        #endregion

        #region クローンデータリストのセル押下による制御
        /// <summary>
        /// <para>日　本　語： クローンデータリストのセル押下による制御</para>
        /// <para>処　理　概　要： クローンのデータリストのセルを押下された時に呼ばれる。
        /// 全文字列の選択および解除、および子データの選択に対する親の制御を行う。</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void ClonResultDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //クローンデータリストのすべての項目選択ボタンが押された場合
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (ClonResultDataGridView["ClonDisplayCheckFlag", e.RowIndex].Value != null)
                    {
                        // Unlike the main grid's column-12 path, the new value is written to the
                        // clicked clone cell explicitly.
                        bool bChecked = (bool)ClonResultDataGridView["ClonDisplayCheckFlag", e.RowIndex].Value == false;
                        ClonResultDataGridView.BeginEdit(false);
                        ClonResultDataGridView["ClonDisplayCheckFlag", e.RowIndex].Value = bChecked;
                        ClonResultDataGridView.EndEdit();
                    }


                    //いずれかのデータの表示チェックボックスが選択されているかどうかチェックが必要
                    //	選択されていない場合であれば、解を表示しない。
                    bool bOnlyCheckFlag = false;
                    for (Int32 i = 0; i < ClonResultDataGridView.RowCount; i++)
                    {
                        if ((bool)ClonResultDataGridView["ClonDisplayCheckFlag", i].Value)
                        {
                            bOnlyCheckFlag = true;
                            break;
                        }
                    }
                    // When no clone row is checked after the click, every clone row is hidden, so
                    // the clone shows nothing until a row in the main grid is checked again.
                    if (!bOnlyCheckFlag)
                    {
                        for (Int32 i = 0; i < ClonResultDataGridView.RowCount; i++)
                        {
                            ClonResultDataGridView.Rows[i].Visible = false;
                        }
                    }
                    // The clone's check values are pushed back to the main grid by DataID, and the
                    // one-row-per-lot pass then runs on the main grid.
                    ResultDataKindListDsp();
                }
            }

        }
        #endregion

        #region KMLボタン
        /// <summary>
        /// <para>日　本　語： KMLボタン</para>
        /// <para>処　理　概　要： データが選択されている場合は地図表示を行い、選択されていない場合は非選択であることを通知する。</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void KMLButton_Click(object sender, EventArgs e)
        {
            bool FlagSelectedyes = false;
            {
                if (m_csIDList != null)
                {
                    // Only the first checked row decides the outcome. Once it has been handled,
                    // the loop ends whether or not a file was chosen.
                    for (Int32 i = 0; i < ResultDataGridView.RowCount; i++)
                    {
                        if (ResultDataGridView["DisplayCheckFlag", i].Value != null && (bool)ResultDataGridView["DisplayCheckFlag", i].Value == true)
                        {
                            // If the first checked row is of the SEARCHDATA_TYPE entry-1 kind, the
                            // loop ends with FlagSelectedyes still false and the warning below is
                            // shown. A row whose kind has no name (an empty DataKind cell) goes on.
                            if (Convert.ToString(ResultDataGridView["DataKind", i].Value).Equals(HySDispDefine.SEARCHDATA_TYPE[1, 1].ToString()))
                            {
                                break;
                            }

                            // Set before the file dialog is shown, so cancelling the dialog ends
                            // the method without the warning.
                            FlagSelectedyes = true;
                            if (m_csIDList != null)
                            {
                                // This is the same write-back as in ReDispButton_Click: each row's
                                // check state goes into the ID list slot given by its OrgPosition.
                                for (Int32 j = 0; j < ResultDataGridView.RowCount; j++)
                                {
                                    HySString csStr = new HySString("false");
                                    if ((bool)ResultDataGridView["DisplayCheckFlag", j].Value)
                                    {
                                        csStr = new HySString("true");
                                    }
                                    Int32 num = int.Parse((string)ResultDataGridView["OrgPosition", j].Value);
                                    m_csIDList[num] = csStr;
                                }
                            }

                            //ファイルダイアログを表示する
                            SaveFileDialog objSFD = new SaveFileDialog();
                            // The dialog starts in the temp folder under the home directory, with
                            // ".kml" as the suggested name and only *.kml files listed.
                            objSFD.FileName = ".kml";
                            objSFD.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + "\\temp\\";
                            objSFD.Filter = "KML(*.kml)|*.kml";
                            objSFD.Title = FILE_DLG_TITLE;
                            objSFD.RestoreDirectory = true;
                            // The request is sent only when the user confirms the dialog and a
                            // file name was given.
                            if (objSFD.ShowDialog() == DialogResult.OK && objSFD.FileName.Length > 0)
                            {
                                HySString kmlpath = new HySString(objSFD.FileName);

                                // 要求事象を送信
                                HySEventObject csSendEvent = new HySEventObject(
                                  HySSysEvent.OBJID_BUSIPROCEDURE,
                                  HySEventObject.CMND_DISPLY_COMMON);
                                csSendEvent.SetToSimKind(m_csScreen.GetSimKind());
                                csSendEvent.SetSuppID((HySID)m_csScreen.GetID());
                                csSendEvent.SetData((HySDataRoot)GetViewKind());
                                csSendEvent.SetSubEventNo(HySDispDefine.NOTICE_KML_OUTPUT_REQUEST);
                                csSendEvent.SetSubData(kmlpath);
                                m_csScreen.PutEvent(csSendEvent);

                                // 処理中ダイアログを作成
                                CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, GIS_DATA_BEING_PROCESSED_MSG);
                            }
                            break;
                        }
                    }

                }
                if (!FlagSelectedyes)
                {
                    MessageBox.Show(SELECTION_GUIDANCE_MSG2, OPERATION_ERROR_MSG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        #region 永続化ボタン
        /// <summary>
        /// <para>日　本　語： 永続ボタン</para>
        /// <para>処　理　概　要： 永続ボタンを押すと永続化リストが値が変更されて時に変更する</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報
        /// <para>English:Information from event</para>
        /// </param>
        /// <param name="e">[in]イベント情報
        /// <para>English:Event information</para>
        /// </param>
        private void PermanentButton_Click(object sender, EventArgs e)
        {
            bool fPerChange = false;
            if (m_csStockDataList != null)
            {
                // Each row is mapped back to its stock entry through OrgPosition. Rows whose
                // PermanentRepositoryFlag is null are skipped, so rows without a permanent check
                // box keep their period.
                long len = ResultDataGridView.RowCount;
                for (int i = 0; i < len; i++)
                {
                    long num = long.Parse((string)ResultDataGridView["OrgPosition", i].Value);
                    m_csStockData = m_csStockDataList.GetData(num) as HySStockData;

                    if (m_csStockData != null && ResultDataGridView["PermanentRepositoryFlag", i].Value != null)
                    {
                        // A checked box sets PERMANENT and an unchecked box sets LONG_TERM, each
                        // only when the period differs. Any period other than PERMANENT is shown
                        // unchecked, so on any press it becomes LONG_TERM.
                        if ((bool)ResultDataGridView["PermanentRepositoryFlag", i].Value == true)
                        {
                            if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT)
                            {
                                // The stock data objects are changed in place before the update
                                // request is sent, and fPerChange records that at least one of
                                // them changed.
                                m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.PERMANENT);
                                fPerChange = true;
                            }
                        }
                        else
                        {
                            if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.LONG_TERM)
                            {
                                m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
                                fPerChange = true;
                            }
                        }
                    }
                }
            }
            // The update request is sent only if some period actually changed; otherwise the
            // SELECTION_GUIDANCE_MSG3 warning is shown and nothing is sent.
            if (fPerChange)
            {
                // 要求事象を送信
                HySEventObject csSendEvent = new HySEventObject(
                  HySSysEvent.OBJID_BUSIPROCEDURE,
                  HySEventObject.CMND_DISPLY_COMMON);
                csSendEvent.SetToSimKind(m_csScreen.GetSimKind());
                csSendEvent.SetSuppID((HySID)m_csScreen.GetID());
                csSendEvent.SetData((HySDataRoot)GetViewKind());
                csSendEvent.SetSubEventNo(HySDispDefine.NOTICE_CALC_LOT_INFO_UPDATE_REQUEST);
                m_csScreen.PutEvent(csSendEvent);

                // 処理中ダイアログを作成
                CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, PERMANENT_PRESERVATION_BEING_PROCESSED_MSG);
            }
            else
            {
                MessageBox.Show(SELECTION_GUIDANCE_MSG3, OPERATION_ERROR_MSG, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion

        #region Windowがアクテベートされた時の動作
        /// <summary>
        /// <para>日　本　語：Windowがアクテベートされた時の動作</para>
        /// <para>処　理　概　要：ローディングされたたびに、Windowをスクリーンに表示可能な
        /// 位置に調整する</para>
        /// <para></para>
        /// <para>English:Operation when the Window is activated</para>
        /// <para>Outline of operation:Each time it is loaded, the Window is set to a position where it can
        /// be displayed on the screen.</para>
        /// </summary>
        /// <param name="sender">[in]イベントからの情報(未使用)
        /// <para>English:Information from event (unused)</para>
        /// </param>
        /// <param name="e">[in]イベント情報(未使用)
        /// <para>English:Event information (unused)</para>
        /// </param>
        private void HySDotNetResultSelectionGISForm_Activated(object sender, EventArgs e)
        {
            //画面位置調整
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Whenever the form is activated while minimized, it is restored to its normal
                // size and position.
                this.WindowState = FormWindowState.Normal;
            }
        }
        #endregion
    }
}
