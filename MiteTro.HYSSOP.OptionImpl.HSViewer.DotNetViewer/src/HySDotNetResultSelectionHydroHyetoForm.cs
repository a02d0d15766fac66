/*
 * Shows stock (result) data as two selectable lists, one for basin-average rainfall and one for
 * water flow, and sends the user's choices back through the event system. EventCallback takes the
 * data container from a display event and stores the control info, the ID selection list and the
 * stock data list in fields. It then asks the screen to renew, and Renew rebuilds both grids from
 * those fields. Each grid row keeps the index of its stock entry in a hidden-position column. The
 * display button and the permanent buttons use that index to write check states into the ID list,
 * or preservation periods into the stock data, before posting a request event. While a request is
 * in progress, all four buttons stay disabled until the completion notice arrives.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer {

	/// <summary>
	/// 
	///  成果データ複数選択設定ＦＯＲＭクラス
	/// 
	/// </summary>
	public class HySDotNetResultSelectionHydroHyetoForm : HySReportSearchFormBase
	{

		/// <summary>
		///  コンストラクタ
		/// </summary>
		public HySDotNetResultSelectionHydroHyetoForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 雨量群／流量群ＩＤ決定値の選択記録情報変数初期化
			m_csIDList = new System.Collections.ArrayList();

		}

        /// <summary>
		///  ＦＯＲＭロードイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HySDotNetResultSelectionHydroHyetoForm_Load(object sender, System.EventArgs e)
		{


		}

		/// <summary>
		/// 	流域平均雨量結果の一覧再描画メソッド
		/// </summary>
		private void RainFallTableListDsp()
		{
			// Index of the row most recently added to the rainfall grid; the fill block further
			// down writes into this row, so it must be set whenever a row is added.
			int iCnt = 0;

			// Row counter into HySDispDefine.SEARCHDATA_TYPE; column 0 of that table holds a data
			// kind and column 1 holds its display name.
			int iDataKindCnt = 0;

			// Marker compared against each m_csIDList entry; a stock entry counts as selected only
			// when its entry equals this "true" string.
			HySString csSelected = new HySString("true");

			// 描画停止
			RainFallResultDataGridView.SuspendLayout();
			// ユーザーによる行の追加を許可しない。
			RainFallResultDataGridView.AllowUserToAddRows = false;
			// ユーザーによる行の削除を許可しない。
			RainFallResultDataGridView.AllowUserToDeleteRows = false;
			// 水平スクロールバーは非表示
			RainFallResultDataGridView.ScrollBars = ScrollBars.None;
			// Clearing every row first means each Renew rebuilds the grid from scratch, so rows
			// for entries that have left the stock list disappear.
			RainFallResultDataGridView.RowCount = 0;

			// 成果データリストからのデータ取出
			#region ... 成果データリストからのデータ取出

			if(m_csStockDataList != null){

				// 成果データリスト要素数分のループ
				for(long lInd = 0; lInd < m_csStockDataList.GetCount(); lInd++){

					// スタックデータ表示有無確認初期化
					bool blSDFlg = false;

					// スタックデータの取出
					m_csStockData = m_csStockDataList.GetData(lInd) as HySStockData;
					// Entries that are not HySStockData are skipped, but lInd still advances, so
					// the position stored in RainFallOrgPosition stays equal to the index in
					// m_csStockDataList.
					if(m_csStockData == null) {
						continue;
					}

					// データ種別情報の取得
					HySObjectKind oSDKind = m_csStockData.GetDataKind();
					// An entry without a data kind cannot be classified and gets no row.
					if(oSDKind == null) {
						continue;
					}

					// 常時表示フラグ初期化
					bool blAlwaysDispOnFlg = false;

					// データ群の場合
					if(m_csDBPCtlInfo != null) {

						// 常時表示
						if(oSDKind.Equals(HySDataKindDefine.SCALOR_RAIN_FALL)) {

							// 行を追加する。
							RainFallResultDataGridView.Rows.Add(1);
							// AllowUserToAddRows is false, so the grid has no trailing new-row
							// placeholder, and Count - 1 is the row just added.
							iCnt = RainFallResultDataGridView.Rows.Count -1;

							// データ種別論理名の設定で行の追加
							RainFallResultDataGridView["RainFallDataKind", iCnt].Value = HySDataKindDefine.NAME_SCALOR_RAIN_FALL.ToString();

							// 常時表示判定フラグＯＮ
							blAlwaysDispOnFlg = true;
						}
					}

					// 表示データ種別チェック
					if(!blAlwaysDispOnFlg) {

						// 検索データ対象種別数分のループ
						for(iDataKindCnt = 0; iDataKindCnt < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); iDataKindCnt++){

							// 対象データ種別
							if(oSDKind.Equals(HySDispDefine.SEARCHDATA_TYPE[iDataKindCnt, 0])){

								// 雨量系データ分のループ
								if((iDataKindCnt != 0) && (iDataKindCnt <= 1) && (m_csDBPCtlInfo != null)){

									// ＩＤ制御情報取得
									HySString csTmpFlg = m_csDBPCtlInfo.GetIDConditionList().GetObject(new HySString(m_csStockData.GetID().ToString())) as HySString;
									// データ群が存在する場合
									if(csTmpFlg != null){

										// データ群種別取得
										string[] strIDDataSec = csTmpFlg.ToString().Split(',');
										// 雨量群の場合
										if((strIDDataSec[2].Length > 0) &&
											(strIDDataSec[2].Equals(HySDataKindDefine.SCALOR_RAIN_FALL.ToString()))) {

											// 行を追加する。
											RainFallResultDataGridView.Rows.Add(1);
											// Rows reached through the data-group path are added
											// here; only SEARCHDATA_TYPE row 1 qualifies, because
											// the guard rejects index 0 and anything above 1.
											iCnt = RainFallResultDataGridView.Rows.Count -1;

											// データ種別論理名の設定で行の追加
											RainFallResultDataGridView["RainFallDataKind", iCnt].Value = HySDispDefine.SEARCHDATA_TYPE[iDataKindCnt, 1].ToString();

											// スタックデータ表示フラグＯＮ
											blSDFlg = true;
										}
									}
								}
							}
						}
					}

					// Both flags start false for every entry, so the cell writes below only happen
					// for an entry that just added a row, and iCnt then points at that row.
					if(blAlwaysDispOnFlg || blSDFlg){

						// データＩＤ
						string csDataID = this.m_csStockData.GetID().GetString().ToString();
						// 行を追加する。
						RainFallResultDataGridView["RainFallDataID", iCnt].Value = csDataID;

						// シミュレータ種別
						HySObjectKind oSimKind = m_csStockData.GetSimKind();
						// A null simulator kind leaves the cell empty rather than writing a
						// placeholder.
						if(oSimKind != null) {
							RainFallResultDataGridView["RainFallSimulatorType", iCnt].Value = oSimKind.GetString().ToString();
						}

						// プロジェクトＩＤ
						HySID oProjID = m_csStockData.GetSimID();
						// The simulation ID from the stock data is shown in the project ID column.
						if(oProjID != null) {
							RainFallResultDataGridView["RainFallProjectID", iCnt].Value = oProjID.GetString().ToString();
						}

						// データ部品ＩＤ
						HySID oDPID = m_csStockData.GetPointID();
						// The point ID is shown as the data part ID.
						if(oDPID != null) {
							RainFallResultDataGridView["RainFallDataPointID", iCnt].Value = oDPID.GetString().ToString();
						}

						// キー情報
						long lKeyLen = 0;
						// GetKeyInfo returns the key table and reports its entry count through
						// lKeyLen; the table is read only when that count is positive.
						HySDataHashTable csKeys = m_csStockData.GetKeyInfo(ref lKeyLen);
						if(lKeyLen > 0) {
							// 規定期間
							if(csKeys[HySCalLotInfoQueryFieldNames.CALC_EXEC_DATE] != null){
								// The calculation execution time is formatted with YMD_HMS_8; if
								// this cell stays empty, the registration date fills it in further
								// down.
								RainFallResultDataGridView["RainFallSpecificationPeriod", iCnt].Value = HySCalendar.GetString((HySTime)csKeys[HySCalResultDataQueryFieldNames.CALC_EXEC_DATE], HySCalendar.FORMAT.YMD_HMS_8).ToString();
							}

							// 期群ＩＤ
							if(csKeys[HySQueryFieldNames.LOT_ID] != null){
								// Each key value is cast to the type stored under that field name;
								// a value of another type makes the cast throw.
								RainFallResultDataGridView["RainFallLotID", iCnt].Value = ((HySID)csKeys[HySQueryFieldNames.LOT_ID]).ToString();
							}

							// プロジェクト名称
							if(csKeys[HySCalResultDataQueryFieldNames.PROJECT_NAME] != null){
								// Project name from the key table.
								RainFallResultDataGridView["RainFallProjectName", iCnt].Value =  ((HySString)csKeys[HySCalResultDataQueryFieldNames.PROJECT_NAME]).ToString();
							}

							// 要素ＩＤ
							if(csKeys[HySCalResultDataQueryFieldNames.ELEMENT_ID] != null){
								// Element ID from the key table, written as text.
								RainFallResultDataGridView["RainFallElementID", iCnt].Value = ((HySID)csKeys[HySCalResultDataQueryFieldNames.ELEMENT_ID]).ToString();
							}

							// 通し番号
							if(csKeys[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO] != null){
								// The serial number is written using the HySLong's own ToString.
								RainFallResultDataGridView["RainFallSerialNumber", iCnt].Value =  ((HySLong)csKeys[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO]).ToString();
							}

							// 対象
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_SUBJECT] != null){
								// Subject field from the key table.
								RainFallResultDataGridView["RainFallSubject", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_SUBJECT]).ToString();
							}

							// 状況名
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_SITUATION] != null){
								// Situation name from the key table, shown in the case name
								// column.
								RainFallResultDataGridView["RainFallCaseName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_SITUATION]).ToString();
							}

							// 目的
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_TARGET] != null){
								// Target field from the key table, shown in the object column.
								RainFallResultDataGridView["RainFallObject", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_TARGET]).ToString();
							}

							// モデル名
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE] != null){
								// The calculation type is shown in the model name column.
								RainFallResultDataGridView["RainFallModelName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE]).ToString();
							}

							// 型
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_TYPE] != null){
								// Model type from the key table.
								RainFallResultDataGridView["RainFallType", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_TYPE]).ToString();
							}

							// 管理者
							if(csKeys[HySCalResultDataQueryFieldNames.MANAGER_NAME] != null){
								// Manager name from the key table.
								RainFallResultDataGridView["RainFallManager", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MANAGER_NAME]).ToString();
							}

							// データ種別
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_TYPE] != null){
								// The data type key is a HySKind and is written through its
								// ToString.
								RainFallResultDataGridView["RainFallDataType", iCnt].Value = ((HySKind)csKeys[HySCalResultDataQueryFieldNames.DATA_TYPE]).ToString();
							}

							// ディメンジョン１
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM1] != null){
								// The dimension columns show the raw m_lValue number, so a
								// dimension of 5 appears as "5"; the water flow grid later parses
								// this same form.
								RainFallResultDataGridView["RainFallDataDim1", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM1]).m_lValue.ToString();
							}

							// ディメンジョン２
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM2] != null){
								// Second dimension, written as a plain number.
								RainFallResultDataGridView["RainFallDataDim2", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM2]).m_lValue.ToString();
							}

							// ディメンジョン３
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM3] != null){
								// Third dimension, written as a plain number.
								RainFallResultDataGridView["RainFallDataDim3", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM3]).m_lValue.ToString();
							}

							// 種類名
							if(csKeys[HySCalResultDataQueryFieldNames.ELEMENT_NAME] != null){
								// Element name from the key table.
								RainFallResultDataGridView["RainFallElementName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.ELEMENT_NAME]).ToString();
							}
						}

						// 保存名
						HySString csSName = m_csStockData.GetSaveName();
						if(csSName != null) {
							// The save name is copied as text when present.
							RainFallResultDataGridView["RainFallSaveName", iCnt].Value = csSName.ToString();
						}

						// 登録日時
						HySTime datTmp = m_csStockData.GetRegisertTime();
						// A missing registration time leaves both the registration column and any
						// empty specification period blank.
						if(datTmp != null) {
							// The registration date is formatted with YMD only (no time), unlike
							// the YMD_HMS_8 execution time above.
							RainFallResultDataGridView["RainFallRegisertTime", iCnt].Value = HySCalendar.GetString(datTmp, HySCalendar.FORMAT.YMD).ToString();

							// 規定期間が空文字列の場合
							if((RainFallResultDataGridView["RainFallSpecificationPeriod", iCnt].Value == null) || (RainFallResultDataGridView["RainFallSpecificationPeriod", iCnt].Value.ToString() == "")) {

								// 登録日時
								RainFallResultDataGridView["RainFallSpecificationPeriod", iCnt].Value = HySCalendar.GetString(datTmp, HySCalendar.FORMAT.YMD).ToString();
							}
						}

						// 備考
						HySString csRemark = m_csStockData.GetRemark();
						// The remark column is filled only when a remark exists.
						if(csRemark != null) {
							RainFallResultDataGridView["RainFallRemarks", iCnt].Value = csRemark.ToString();
						}

						// Only rows shown through the always-display path get a permanent-flag
						// value taken from the stock data's preserved period (checked when it is
						// PERMANENT).
						if(!blSDFlg){

							// データ保存期間の確認
							if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT){
								// 移管しない場合
								RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].Value = false;
							} else {
								// 永久保存の場合
								RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].Value = true;
							}
							
						} else {
							// Rows added through a data group get a read-only flag cell with no
							// value; the column style's NullValue of false makes it look
							// unchecked, and PermanentButton skips cells whose Value is null.
							RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].ReadOnly = true;
						}

						// 成果データノードリスト情報のトラバースを実施
						if(m_csIDList != null){
							// データの選択設定有無
							if(((HySString)m_csIDList[(int)lInd]).Equal(csSelected)){
								// m_csIDList is indexed by stock list position, so it needs at
								// least as many entries as m_csStockDataList, and each entry must
								// be a HySString for this cast.
								RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value = true;
							} else {
								// Any entry other than "true" (for example "false") shows as
								// unchecked.
								RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value = false;
							}
							// 元位置
							RainFallResultDataGridView["RainFallOrgPosition", iCnt].Value = lInd.ToString();
						} 
					}
				}
			}
			#endregion

			// Clearing the current cell leaves no cell selected after the rebuild.
			RainFallResultDataGridView.CurrentCell = null;

			// 水平スクロールバーは表示
			RainFallResultDataGridView.ScrollBars = ScrollBars.Both;
			// 描画再会
			RainFallResultDataGridView.ResumeLayout(true);
		}

		/// <summary>
		/// 	流量結果の一覧再描画メソッド
		/// </summary>
		private void WaterFlowTableListDsp()
		{
			// Row index of the last row added to the water flow grid; it plays the same role as
			// iCnt in RainFallTableListDsp.
			int iCnt = 0;

			// Index into HySDispDefine.SEARCHDATA_TYPE, as in the rainfall method.
			int iDataKindCnt = 0;

			// Selection marker compared with m_csIDList entries.
			HySString csSelected = new HySString("true");

			// 描画停止
			WaterFlowResultDataGridView.SuspendLayout();
			// ユーザーによる行の追加を許可しない。
			WaterFlowResultDataGridView.AllowUserToAddRows = false;
			// ユーザーによる行の削除を許可しない。
			WaterFlowResultDataGridView.AllowUserToDeleteRows = false;
			// 水平スクロールバーは非表示
			WaterFlowResultDataGridView.ScrollBars = ScrollBars.None;
			// The water flow grid is emptied before it is rebuilt.
			WaterFlowResultDataGridView.RowCount = 0;

			// 成果データリストからのデータ取出
			#region ... 成果データリストからのデータ取出

			if(m_csStockDataList != null){

				// 成果データリスト要素数分のループ
				for(long lInd = 0; lInd < m_csStockDataList.GetCount(); lInd++){

					// スタックデータ表示有無確認初期化
					bool blSDFlg = false;

					// スタックデータの取出
					m_csStockData = m_csStockDataList.GetData(lInd) as HySStockData;
					// Null or non-HySStockData entries are skipped while lInd keeps counting, so
					// stored original positions still match the stock list.
					if(m_csStockData == null) {
						continue;
					}

					// データ種別情報の取得
					HySObjectKind oSDKind = m_csStockData.GetDataKind();
					if(oSDKind == null) {
						// Entries with no data kind get no row.
						continue;
					}

					// 常時表示フラグ初期化
					bool blAlwaysDispOnFlg = false;

					// データ群の場合
					if(m_csDBPCtlInfo != null) {

						// 常時表示
						if(oSDKind.Equals(HySDataKindDefine.QUANTITY_OF_WATER_FLOW)) {

							// 行を追加する。
							WaterFlowResultDataGridView.Rows.Add(1);
							// RowCount and Rows.Count agree here because user-added rows are
							// disabled, so this is the row just added.
							iCnt = WaterFlowResultDataGridView.RowCount -1;

							// データ種別論理名の設定で行の追加
							WaterFlowResultDataGridView["WaterFlowDataKind", iCnt].Value = HySDataKindDefine.NAME_QUANTITY_OF_WATER_FLOW.ToString();

							// 常時表示判定フラグＯＮ
							blAlwaysDispOnFlg = true;
						}
					}

					// 表示データ種別チェック
					if(!blAlwaysDispOnFlg) {

						// 検索データ対象種別数分のループ
						for(iDataKindCnt = 0; iDataKindCnt < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); iDataKindCnt++){

							// 対象データ種別
							if(oSDKind.Equals(HySDispDefine.SEARCHDATA_TYPE[iDataKindCnt, 0])){

								// 流量系データ分のループ
								if((iDataKindCnt != 0) && (iDataKindCnt <= 1) && (m_csDBPCtlInfo != null)){

									// ＩＤ制御情報取得
									HySString csTmpFlg = m_csDBPCtlInfo.GetIDConditionList().GetObject(new HySString(m_csStockData.GetID().ToString())) as HySString;
									// データ群が存在する場合
									if(csTmpFlg != null){

										// データ群種別取得
										string[] strIDDataSec = csTmpFlg.ToString().Split(',');
										// 流量群の場合
										if((strIDDataSec[2].Length > 0) &&
											(strIDDataSec[2].Equals(HySDataKindDefine.QUANTITY_OF_WATER_FLOW.ToString()))) {

											// 行を追加する。
											WaterFlowResultDataGridView.Rows.Add(1);
											// Data-group water flow rows are added only for
											// SEARCHDATA_TYPE row 1 and only when the group's kind
											// field is the water flow kind.
											iCnt = WaterFlowResultDataGridView.RowCount -1;

											// データ種別論理名の設定で行の追加
											WaterFlowResultDataGridView["WaterFlowDataKind", iCnt].Value = HySDispDefine.SEARCHDATA_TYPE[iDataKindCnt, 1].ToString();

											// スタックデータ表示フラグＯＮ
											blSDFlg = true;
										}
									}
								}
							}
						}
					}

					// The fill block runs only for an entry that added a row in this iteration.
					if(blAlwaysDispOnFlg || blSDFlg){

						// データＩＤ
						string csDataID = this.m_csStockData.GetID().GetString().ToString();
						// 行を追加する。
						WaterFlowResultDataGridView["WaterFlowDataID", iCnt].Value = csDataID;

						// シミュレータ種別
						HySObjectKind oSimKind = m_csStockData.GetSimKind();
						// Simulator kind is written only when present.
						if(oSimKind != null) {
							WaterFlowResultDataGridView["WaterFlowSimulatorType", iCnt].Value = oSimKind.GetString().ToString();
						}

						// プロジェクトＩＤ
						HySID oProjID = m_csStockData.GetSimID();
						// Simulation ID, shown as the project ID.
						if(oProjID != null) {
							WaterFlowResultDataGridView["WaterFlowProjectID", iCnt].Value = oProjID.GetString().ToString();
						}

						// データ部品ＩＤ
						HySID oDPID = m_csStockData.GetPointID();
						// Point ID, shown as the data part ID.
						if(oDPID != null) {
							WaterFlowResultDataGridView["WaterFlowDataPointID", iCnt].Value = oDPID.GetString().ToString();
						}

						// キー情報
						long lKeyLen = 0;
						// The key table is read only when GetKeyInfo reports at least one entry.
						HySDataHashTable csKeys = m_csStockData.GetKeyInfo(ref lKeyLen);
						if(lKeyLen > 0) {
							// 規定期間
							if(csKeys[HySCalLotInfoQueryFieldNames.CALC_EXEC_DATE] != null){
								// Execution time with date and time; an empty value is replaced by
								// the registration date further down.
								WaterFlowResultDataGridView["WaterFlowSpecificationPeriod", iCnt].Value = HySCalendar.GetString((HySTime)csKeys[HySCalResultDataQueryFieldNames.CALC_EXEC_DATE], HySCalendar.FORMAT.YMD_HMS_8).ToString();
							}

							// 期群ＩＤ
							if(csKeys[HySQueryFieldNames.LOT_ID] != null){
								// Lot ID as text; the permanent-flag handlers use this text to
								// link rainfall and water flow rows of the same lot.
								WaterFlowResultDataGridView["WaterFlowLotID", iCnt].Value = ((HySID)csKeys[HySQueryFieldNames.LOT_ID]).ToString();
							}

							// プロジェクト名称
							if(csKeys[HySCalResultDataQueryFieldNames.PROJECT_NAME] != null){
								// Project name from the key table.
								WaterFlowResultDataGridView["WaterFlowProjectName", iCnt].Value =  ((HySString)csKeys[HySCalResultDataQueryFieldNames.PROJECT_NAME]).ToString();
							}

							// 要素ＩＤ
							if(csKeys[HySCalResultDataQueryFieldNames.ELEMENT_ID] != null){
								// Element ID from the key table.
								WaterFlowResultDataGridView["WaterFlowElementID", iCnt].Value = ((HySID)csKeys[HySCalResultDataQueryFieldNames.ELEMENT_ID]).ToString();
							}

							// 通し番号
							if(csKeys[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO] != null){
								// Serial number from the key table.
								WaterFlowResultDataGridView["WaterFlowSerialNumber", iCnt].Value =  ((HySLong)csKeys[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO]).ToString();
							}

							// 対象
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_SUBJECT] != null){
								// Subject field from the key table.
								WaterFlowResultDataGridView["WaterFlowSubject", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_SUBJECT]).ToString();
							}

							// 状況名
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_SITUATION] != null){
								// Situation name from the key table.
								WaterFlowResultDataGridView["WaterFlowCaseName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_SITUATION]).ToString();
							}

							// 目的
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_TARGET] != null){
								// Target field from the key table.
								WaterFlowResultDataGridView["WaterFlowObject", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_TARGET]).ToString();
							}

							// モデル名
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE] != null){
								// Calculation type, shown as the model name.
								WaterFlowResultDataGridView["WaterFlowModelName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE]).ToString();
							}

							// 型
							if(csKeys[HySCalResultDataQueryFieldNames.MODEL_TYPE] != null){
								// Model type from the key table.
								WaterFlowResultDataGridView["WaterFlowType", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MODEL_TYPE]).ToString();
							}

							// 管理者
							if(csKeys[HySCalResultDataQueryFieldNames.MANAGER_NAME] != null){
								// Manager name from the key table.
								WaterFlowResultDataGridView["WaterFlowManager", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.MANAGER_NAME]).ToString();
							}

							// データ種別
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_TYPE] != null){
								// Data type via the HySKind's ToString.
								WaterFlowResultDataGridView["WaterFlowDataType", iCnt].Value = ((HySKind)csKeys[HySCalResultDataQueryFieldNames.DATA_TYPE]).ToString();
							}

							// ディメンジョン１
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM1] != null){
								// First dimension as a plain number;
								// WaterFlowResultDataGridView_CellContentDoubleClick parses this
								// text back with long.Parse.
								WaterFlowResultDataGridView["WaterFlowDataDim1", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM1]).m_lValue.ToString();
								// 要素数の設定がある場合
								if(((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM1]).m_lValue > 1){
									// For multi-element data, the row's data ID (written earlier
									// in this block) becomes the key into the cell-condition list.
									HySString csKey = new HySString((string)WaterFlowResultDataGridView["WaterFlowDataID", iCnt].Value);
									// A row exists only if m_csDBPCtlInfo was non-null when it was
									// added, because both row-adding paths check it, so the
									// control info can be used here without another check.
									HySLong csPartCnt = m_csDBPCtlInfo.GetIDCellConditionList().GetObject(csKey) as HySLong;
									// A missing entry is created with a part count of 1. For
									// example, a first display with DIM1 = 5 stores 1 under that
									// data ID, and an entry that already exists is left as it is.
									if(csPartCnt == null){
										csPartCnt = new HySLong((long)1);
										m_csDBPCtlInfo.GetIDCellConditionList().AddObject(csKey, csPartCnt);
									}
								}

							}

							// ディメンジョン２
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM2] != null){
								// Second dimension as a plain number.
								WaterFlowResultDataGridView["WaterFlowDataDim2", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM2]).m_lValue.ToString();
							}

							// ディメンジョン３
							if(csKeys[HySCalResultDataQueryFieldNames.DATA_DIM3] != null){
								// Third dimension as a plain number.
								WaterFlowResultDataGridView["WaterFlowDataDim3", iCnt].Value = ((HySLong)csKeys[HySCalResultDataQueryFieldNames.DATA_DIM3]).m_lValue.ToString();
							}

							// 種類名
							if(csKeys[HySCalResultDataQueryFieldNames.ELEMENT_NAME] != null){
								// Element name from the key table.
								WaterFlowResultDataGridView["WaterFlowElementName", iCnt].Value = ((HySString)csKeys[HySCalResultDataQueryFieldNames.ELEMENT_NAME]).ToString();
							}
						}

						// 保存名
						HySString csSName = m_csStockData.GetSaveName();
						// Save name is written when present.
						if(csSName != null) {
							WaterFlowResultDataGridView["WaterFlowSaveName", iCnt].Value = csSName.ToString();
						}

						// 登録日時
						HySTime datTmp = m_csStockData.GetRegisertTime();
						// Registration time also serves as the fallback specification period.
						if(datTmp != null) {
							// Registration date in YMD format.
							WaterFlowResultDataGridView["WaterFlowRegisertTime", iCnt].Value = HySCalendar.GetString(datTmp, HySCalendar.FORMAT.YMD).ToString();

							// 規定期間が空文字列の場合
							if((WaterFlowResultDataGridView["WaterFlowSpecificationPeriod", iCnt].Value == null) || (WaterFlowResultDataGridView["WaterFlowSpecificationPeriod", iCnt].Value.ToString() == "")) {

								// 登録日時
								WaterFlowResultDataGridView["WaterFlowSpecificationPeriod", iCnt].Value = HySCalendar.GetString(datTmp, HySCalendar.FORMAT.YMD).ToString();
							}
						}

						// 備考
						HySString csRemark = m_csStockData.GetRemark();
						// Remark is written when present.
						if(csRemark != null) {
							WaterFlowResultDataGridView["WaterFlowRemarks", iCnt].Value = csRemark.ToString();
						}
 
						// Always-display rows take their flag from the preserved period; rows from
						// a data group get a read-only cell with no value, as in the rainfall
						// grid.
						if(!blSDFlg){

							// データ保存期間の確認
							if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT){
								// 移管しない場合
								WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value = false;
							} else {
								// 永久保存の場合
								WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value = true;
							}
							
						} else {
							// This cell keeps a null Value, which PermanentButton skips unless one
							// of the click handlers writes a value into it through lot ID
							// propagation.
							WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].ReadOnly = true;
						}

						// 成果データノードリスト情報のトラバースを実施
						if(m_csIDList != null){
							// データの選択設定有無
							if(((HySString)m_csIDList[(int)lInd]).Equal(csSelected)){
								// Selected entry: checked.
								WaterFlowResultDataGridView["WaterFlowDisplayCheckFlag", iCnt].Value = true;
							} else {
								// Unselected entry: unchecked.
								WaterFlowResultDataGridView["WaterFlowDisplayCheckFlag", iCnt].Value = false;
							}
							// 元位置
							WaterFlowResultDataGridView["WaterFlowOrgPosition", iCnt].Value = lInd.ToString();
						} 
					}
				}
			}
			#endregion

			// Clears the current cell so no cell is left selected after the rebuild.
			WaterFlowResultDataGridView.CurrentCell = null;

			// 水平スクロールバーは表示
			WaterFlowResultDataGridView.ScrollBars = ScrollBars.Both;
			// 描画再会
			WaterFlowResultDataGridView.ResumeLayout(true);

		}

		/// <summary>
		/// 	画面再描画メソッド
		/// </summary>
		public override void Renew()
		{

			// ボタンの使用可否設定
			this.SearchSelectButton.Enabled = false;
			// All four buttons stay disabled while both grids are rebuilt, so no click can read a
			// half-filled grid.
			this.CloseButton.Enabled = false;
			this.RainFallPermanentButton.Enabled = false;
			this.WaterFlowPermanentButton.Enabled = false;

			// 表示結果描画
			RainFallTableListDsp();	

			// 流量結果描画
			WaterFlowTableListDsp();	

			// セル部品数制御情報初期化
			csIDCellConditionListInit();

			// ボタンの使用可否設定
			this.SearchSelectButton.Enabled = true;
			// The buttons are re-enabled only after the cell-condition list has been pruned.
			this.CloseButton.Enabled = true;
			this.RainFallPermanentButton.Enabled = true;
			this.WaterFlowPermanentButton.Enabled = true;
		}

		/// <summary>
		/// 	ＦＯＲＭ上にあるコントロールの初期化を行います。
		/// </summary>
		public override void Initialize() {

			// 画面ウインドウサイズ設定
			this.iWidth_Default = HySDotNetResultSelectionHydroHyetoForm.FORM_WIDTH_DEFAULT;
			// These fields must be set before base.Initialize runs; Arrangement reads the width
			// and height fields.
			this.iHeight_Adjusted = HySDotNetResultSelectionHydroHyetoForm.FORM_HEIGHT_ADJUSTED_VALUE;

			// 画面表示時のウインドウ位置設定する。
			this.iLocattion_X = HySDotNetResultSelectionHydroHyetoForm.DESKTOP_LOCATION_X;
			// Only the X value is used as given; Arrangement replaces iLocattion_Y with a value
			// measured from the screen bottom.
			this.iLocattion_Y = HySDotNetResultSelectionHydroHyetoForm.DESKTOP_LOCATION_Y;

			// The base initialization runs last, after the size and position fields have been set.
			base.Initialize();

		}

		/// <summary>
		/// 表示画面に対するイベントのコールバックメソッド
		/// </summary>
		/// <param name="csEvent">コールバックイベント</param>
		/// <returns>true:処理成功 false:処理失敗</returns>
		public override bool EventCallback(HySSysEvent csEvent) {

			// 戻り値初期化 true:処理成功
			bool blResult = true;

			// The event is cast without a check, so a HySSysEvent that is not a HySEventObject
			// throws here.
			HySEventObject csEveObj = (HySEventObject)csEvent;

			// イベント論理番号取得
			long lEvNo = csEveObj.GetEventNo();

			// サブイベントＩＤ
			long lSubEventNo = csEveObj.GetSubEventNo();

			// スクリーンＩＤ取得表示要求イベント番号からの場合
			if(lEvNo == HySEventObject.CMND_DISP_SCREEN) {

				// コンテナの格納
				m_csContainer = ((HySEventObject)csEvent).GetSubData() as HySContainer;
				// データコンテナオブジェクトが存在する場合
				if(m_csContainer is HySDataContainer) {

					// ArrangementCorrection is given the new container and this form before the
					// display data is read.
					this.ArrangementCorrection(m_csContainer, this);

					// 表示制御コントロール情報を取得
					m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as MiteTro.HYSSOP.CoreImpl.HSBusiProc.HySDispBusiProcedureCtlInfo;
					// データＩＤリストの取得
					if(m_csDBPCtlInfo != null) {
						// ReDispButton_Click writes check states into the list assigned here, and
						// both grids read from it on the next rebuild.
						m_csIDList = m_csDBPCtlInfo.GetIDList();
					}

					// 成果データストック結果
					m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
				}

				// 表示画面再表示
				((HySScreenBase)m_csScreen).RenewScreen();
				// Display requests return without calling base.EventCallback.
				return blResult;

			} else {

				// ＤＢ更新・処理終了・画面情報更新要求メッセージの場合
				if(lEvNo == HySEventObject.CMND_DISPLY_COMMON){

					// 画面情報更新要求
					if(lSubEventNo == HySDispDefine.NOTICE_SCREEN_UPDATE){

						// データコンテナオブジェクトが存在する場合
						if(m_csContainer is HySDataContainer) {
							// 表示制御コントロール情報を取得
							m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as MiteTro.HYSSOP.CoreImpl.HSBusiProc.HySDispBusiProcedureCtlInfo;
							// データＩＤリストの取得
							if(m_csDBPCtlInfo != null) {
								// An update notice reloads control info, the ID list and the stock
								// list from the container kept by the last display request;
								// nothing is reloaded if no data container was stored.
								m_csIDList = m_csDBPCtlInfo.GetIDList();
							}

							// 成果データストック結果
							m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
						}

						// 表示画面再表示
						((HySScreenBase)m_csScreen).RenewScreen();
						// The screen renews after the fields are refreshed, which in turn calls
						// Renew to rebuild the grids.
						return blResult;

					}else if(lSubEventNo == HySDispDefine.NOTICE_DB_REQUEST_BUSY){
						// ボタンの使用可否設定
						this.SearchSelectButton.Enabled = false;
						// A busy notice disables every action button so no second request can be
						// sent while one is pending.
						this.CloseButton.Enabled = false;
						this.RainFallPermanentButton.Enabled = false;
						this.WaterFlowPermanentButton.Enabled = false;

						// Busy notices are handled here without passing them to the base class.
						return blResult;

					}else if(lSubEventNo == HySDispDefine.NOTICE_DB_REQUEST_COMPLET){

						// 無処理中メッセージ削除
						DeleteBeingProcessingMesseage();

						// ボタンの使用可否設定
						this.SearchSelectButton.Enabled = true;
						// The completion notice removes the processing message created by
						// ReDispButton_Click or PermanentButton, then enables the buttons again.
						this.CloseButton.Enabled = true;
						this.RainFallPermanentButton.Enabled = true;
						this.WaterFlowPermanentButton.Enabled = true;

						// Completion notices also return without reaching the base class.
						return blResult;
					}
				}
			}

			// 基底クラスのイベントで処理終了
			base.EventCallback(csEvent);

			// Events not handled above go to the base class, and this method returns true whatever
			// the base class returns.
			return blResult;
		}

		/// <summary>
		/// 	表示画面の配置関連メソッド
		/// </summary>
		/// <returns></returns>
		public override void Arrangement() {

			// ワークエリアのサイズ情報取得
			Rectangle csWA = Screen.GetBounds(new Point(0, 0));

			// ウインドウサイズ変更
			this.Width = iWidth_Default;
			// The form is sized from the fields set in Initialize, 360 wide and 421 high by
			// default.
			this.Height = iHeight_Adjusted;

			// Y軸の位置を求める。
			iLocattion_Y = csWA.Height - HySDotNetResultSelectionHydroHyetoForm.DESKTOP_LOCATION_Y;

			// 表示位置をマニュアル設定する。
			this.StartPosition = FormStartPosition.Manual;

			// 画面上の位置設定
			this.SetDesktopLocation(iLocattion_X, iLocattion_Y);
			// The window is forced back to normal state each time it is arranged.
			this.WindowState = FormWindowState.Normal;

		}

		/// <summary>
		/// 	選択のオン・オフ設定をオフへ全設定するメソッド
		/// </summary>
		private void AllResetButton_Click(object sender, System.EventArgs e)
		{
			// 流量結果すべての選択チェックボックス
			for(int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++) {
				// チェック状態をＯＦＦにする。
				WaterFlowResultDataGridView["WaterFlowDisplayCheckFlag", iCnt].Value = false;
			}
		}

		/// <summary>
		/// 	表示ボタンを押下時の表示対象の再表示を行うメソッド
		/// </summary>
		private void ReDispButton_Click(object sender, System.EventArgs e)
		{

			// チェック状態での再表示判定フラグ設定初期化
			bool blModOnFlg = false;

			// 選択記録情報確認
			if(m_csIDList != null) {

				// 流域平均雨量結果行数分のループ
				for(int iCnt = 0; iCnt < RainFallResultDataGridView.RowCount; iCnt++) {
					// チェック状態を取得
					HySString csTmpResult = new HySString("false");
					// The check cell is unboxed directly, so every row must hold a bool value; the
					// rebuild sets one for each row while m_csIDList is non-null, which this loop
					// also requires.
					if((bool)RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value) {
						csTmpResult = new HySString("true");
						// 再表示信号あり
						blModOnFlg = true;
					}

					// 行位置を取得
					int iTmpPos = int.Parse((string)RainFallResultDataGridView["RainFallOrgPosition", iCnt].Value);

					// ＩＤリストの元位置にチェック状態を設定する。
					m_csIDList[iTmpPos] = csTmpResult;
				}

				// 流量結果行数分のループ
				for(int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++) {
					// チェック状態を取得
					HySString csTmpResult = new HySString("false");
					// Water flow check states are written into the same ID list, each at its row's
					// original stock position.
					if((bool)WaterFlowResultDataGridView["WaterFlowDisplayCheckFlag", iCnt].Value) {
						csTmpResult = new HySString("true");
						// 再表示信号あり
						blModOnFlg = true;
					}
					// 行位置を取得
					int iTmpPos = int.Parse((string)WaterFlowResultDataGridView["WaterFlowOrgPosition", iCnt].Value);

					// ＩＤリストの元位置にチェック状態を設定する。
					m_csIDList[iTmpPos] = csTmpResult;
				}
			}

			// 再表示判定
			if(blModOnFlg) {

				// プロシージャ呼出
				this.PutEvent(HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST);

				// The processing message stays up until the NOTICE_DB_REQUEST_COMPLET notice
				// reaches EventCallback and deletes it.
				CreateBeingProcessingMesseage(this.Text.ToString(), HySDotNetResultSelectionHydroHyetoForm.RESULT_DATA_BEING_PROCESSED_MSG);

			} else {
				// 表示対象の選択ガイダンスメッセージポップアップ
				MessageBox.Show(HySDotNetResultSelectionHydroHyetoForm.SELECTION_GUIDANCE_MSG1,
					HySDotNetResultSelectionHydroHyetoForm.MSGBOX_TITLE,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// 	閉じるボタンを押下時の表示終了を行うメソッド
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// 強制クローズをコールバックへ通知する。
			m_csScreen.CloseScreen();
		}

        /// <summary>
        /// 流域平均雨量一覧の変更通知イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RainFallResultDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // 表示対象列の場合
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {

                // タイトルチェック状態の場合
                if (RainFallResultDataGridView["RainFallDisplayCheckFlag", e.RowIndex].Value != null && !(bool)RainFallResultDataGridView["RainFallDisplayCheckFlag", e.RowIndex].Value)
                {

                    // 描画停止中
                    RainFallResultDataGridView.BeginEdit(false);

                    // 行数分のループ
                    for (int iCnt = 0; iCnt < RainFallResultDataGridView.RowCount; iCnt++)
                    {
                        // ＯＮ状態の要素を検出する。
                        if (RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value != null && (bool)RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value == true)
                        {
                            // When an unchecked row's box is clicked, every other checked row is
                            // cleared first, so checking one rainfall row leaves it as the only
                            // one checked; this handler is also attached to double clicks.
                            RainFallResultDataGridView["RainFallDisplayCheckFlag", iCnt].Value = false;
                        }
                    }

                    // 描画再会
                    RainFallResultDataGridView.EndEdit();

                    // 処理を終了する
                    return;
                }


                // データ永久移管状態選択列の場合
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 12)
            {

                // Column index 12 is RainFallPermanentRepositoryFlag by its place in the
                // Columns.AddRange order, so reordering columns changes what this branch reacts
                // to.
                if (RainFallResultDataGridView["RainFallPermanentRepositoryFlag", e.RowIndex].Value != null)
                {
                    // データ永久移管フラグ反転計算
                    bool blSDFlg = ((bool)RainFallResultDataGridView["RainFallPermanentRepositoryFlag", e.RowIndex].Value == true) ? false : true;

                    // 描画停止中
                    RainFallResultDataGridView.BeginEdit(false);
                    // チェックボックスの査定
                    RainFallResultDataGridView["RainFallPermanentRepositoryFlag", e.RowIndex].Value = blSDFlg;
                    // 描画再会
                    RainFallResultDataGridView.EndEdit();

                    // 同じ期群ＩＤを持つ流量データの同値設定
                    string strTmpLotID = (string)RainFallResultDataGridView["RainFallLotID", e.RowIndex].Value;

                    // 流量結果一覧
                    for (int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++)
                    {
                        // The clicked row's flag is inverted and written directly. Water flow rows
                        // whose lot ID text equals the clicked row's lot ID get the same value;
                        // for example, checking a rainfall row of lot "A" checks every water flow
                        // row of lot "A".
                        if (WaterFlowResultDataGridView["WaterFlowLotID", iCnt].Value != null && ((string)WaterFlowResultDataGridView["WaterFlowLotID", iCnt].Value).Equals(strTmpLotID))
                        {
                            // The value is written even into cells set read-only during the
                            // rebuild, because ReadOnly only blocks user edits.
                            WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value = blSDFlg;
                        }
                    }
                }
            }
        }

		// 流量結果一覧の変更通知イベント
		private void WaterFlowResultDataGridView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{

			// データ永久移管状態選択列の場合
			if ( e.RowIndex >= 0 && e.ColumnIndex == 12 ) {

                // Column 12 is WaterFlowPermanentRepositoryFlag; a null Value means no flag was
                // ever set, and the click is ignored.
                if (WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", e.RowIndex].Value != null)
                {
                    // データ永久移管フラグ反転計算
                    bool blSDFlg = ((bool)WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", e.RowIndex].Value == true) ? false : true;

                    // テキストボックスの期群ＩＤ取得
                    string strTmpLotID = (string)WaterFlowResultDataGridView["WaterFlowLotID", e.RowIndex].Value;

                    // 描画停止中
                    WaterFlowResultDataGridView.BeginEdit(false);

                    // 流量結果一覧
                    for (int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++)
                    {
                        // Water flow rows without a lot ID are not compared.
                        if (WaterFlowResultDataGridView["WaterFlowLotID", iCnt].Value != null && ((string)WaterFlowResultDataGridView["WaterFlowLotID", iCnt].Value).Equals(strTmpLotID))
                        {
                            // The clicked row itself is not written here; only the other rows of
                            // the same lot get the inverted value.
                            if (e.RowIndex != iCnt)
                            {
                                // Other water flow rows of the same lot take the inverted value.
                                WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value = blSDFlg;
                            }
                        }
                    }

                    // 描画再会
                    WaterFlowResultDataGridView.EndEdit();

                    // 流域平均雨量一覧
                    for (int iCnt = 0; iCnt < RainFallResultDataGridView.RowCount; iCnt++)
                    {
                        // Rainfall rows of the same lot also take the inverted value, so both
                        // grids show one flag per lot.
                        if (RainFallResultDataGridView["RainFallLotID", iCnt].Value != null && ((string)RainFallResultDataGridView["RainFallLotID", iCnt].Value).Equals(strTmpLotID))
                        {
                            // The value is written even into read-only rainfall cells.
                            RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].Value = blSDFlg;
                        }
                    }
                }
			}
		}

		/// <summary>
		/// 流量結果一覧の指定セル内容のダブルクリックイベント
		/// </summary>
		private void WaterFlowResultDataGridView_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Part count for the cell-selection dialog; it is either read from the control info or
			// created with a default of 1.
			HySLong csPartCnt = null;

			// 表示対象列以外の場合
			if ( e.RowIndex >= 0 && e.ColumnIndex != 0 && e.ColumnIndex != 12) {

				// 要素数の設定がある場合
				if(WaterFlowResultDataGridView["WaterFlowDataDim1", e.RowIndex].Value != null){
					// DIM1 holds plain number text written by WaterFlowTableListDsp, so it parses
					// back to the element count.
					long lCellCount = long.Parse(WaterFlowResultDataGridView["WaterFlowDataDim1", e.RowIndex].Value.ToString());
					// Single-element data, or a missing control info, opens no dialog.
					if(lCellCount > 1 && m_csDBPCtlInfo != null){
						// The key is the row's data ID, the same key WaterFlowTableListDsp uses
						// when it registers a default part count.
						HySString csKey = new HySString((string)WaterFlowResultDataGridView["WaterFlowDataID", e.RowIndex].Value);
						csPartCnt = m_csDBPCtlInfo.GetIDCellConditionList().GetObject(csKey) as HySLong;
						if(csPartCnt == null){
							// If no entry exists yet, the dialog starts from a part count of 1.
							csPartCnt = new HySLong((long)1);
						}
						// The dialog receives the element count and the part count object.
						HySDotNetResultCellSelectForm csResultCellSelectForm = new HySDotNetResultCellSelectForm(lCellCount, csPartCnt);
						// Toggles the dialog's title-bar control box from its own default.
						csResultCellSelectForm.ControlBox = !csResultCellSelectForm.ControlBox;
						csResultCellSelectForm.StartPosition = FormStartPosition.Manual;
						// The dialog opens 10 pixels to the right of this form's top-left corner.
						csResultCellSelectForm.SetDesktopLocation(this.Location.X + 10, this.Location.Y);
						// ShowDialog blocks until the dialog closes, so the store below runs only
						// afterwards.
						csResultCellSelectForm.ShowDialog();
						// The same HySLong object given to the dialog is stored under the data ID
						// once the dialog closes.
						m_csDBPCtlInfo.GetIDCellConditionList().AddObject(csKey, csPartCnt);
					}
				}

				// データ永久移管状態選択列の場合
			} else if ( e.RowIndex >= 0 && e.ColumnIndex == 12 ) {
				// A double click on the permanent-flag column is passed to the single-click
				// handler.
				WaterFlowResultDataGridView_CellContentClick(sender, e);
			}
		}

		/// <summary>
		/// 	永久移管ボタンを押下時の一時移管データの永久移管を行うメソッド
		/// </summary>
		private void RainFallPermanentButton_Click(object sender, System.EventArgs e)
		{
			// 永久移管ボタン処理
			PermanentButton();
		}

		/// <summary>
		/// 	永久移管ボタンを押下時の一時移管データの永久移管を行うメソッド
		/// </summary>
		private void WaterFlowPermanentButton_Click(object sender, System.EventArgs e)
		{
			// 永久移管ボタン処理
			PermanentButton();
		}

		/// <summary>
		/// 	永久移管ボタンを押下時の一時移管データの永久移管を行うメソッド
		/// </summary>
		private void PermanentButton()
		{
			// 永久移管可否フラグ初期化
			bool blSDFlg = false;

			// オリジナルの位置初期化
			long lOrgPos = 0;

			// 成果データリストからのデータ取出
			if(m_csStockDataList != null){

				// 流域平均雨量結果行数分のループ
				for(int iCnt = 0; iCnt < RainFallResultDataGridView.RowCount; iCnt++) {

					// オリジナルの位置が設定されている場合
					if(RainFallResultDataGridView["RainFallOrgPosition", iCnt].Value != null) {

						// The original position links this row back to its stock entry in
						// m_csStockDataList.
						lOrgPos = long.Parse((string)RainFallResultDataGridView["RainFallOrgPosition", iCnt].Value);
						// Rows whose stock entry is missing or whose flag cell holds no value are
						// left alone.
						m_csStockData = m_csStockDataList.GetData(lOrgPos) as HySStockData;
						if(m_csStockData != null &&
							(RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].Value != null)) {
							// A checked row asks for PERMANENT preservation.
							if((bool)RainFallResultDataGridView["RainFallPermanentRepositoryFlag", iCnt].Value) {
								// blSDFlg becomes true only when a period actually changes.
								if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT) {
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.PERMANENT);
									blSDFlg = true;
								}
							} else {
								// An unchecked row asks for LONG_TERM. For example, an entry
								// stored as PERMANENT whose box is cleared is switched to
								// LONG_TERM and counts as a change.
								if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.LONG_TERM) {
									// The new period is written straight into the stock data
									// object in the list.
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
									blSDFlg = true;
								}
							}

						}
					}
				}

				// 流量結果行数分のループ
				for(int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++) {

					// オリジナルの位置が設定されている場合
					if(WaterFlowResultDataGridView["WaterFlowOrgPosition", iCnt].Value != null) {

						// Water flow rows are mapped back to the stock list the same way, through
						// their original position.
						lOrgPos = long.Parse((string)WaterFlowResultDataGridView["WaterFlowOrgPosition", iCnt].Value);
						// The stock entry at that position is updated in place.
						m_csStockData = m_csStockDataList.GetData(lOrgPos) as HySStockData;
						if(m_csStockData != null &&
							(WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value != null)) {
							// Checked means PERMANENT, as in the rainfall loop.
							if((bool)WaterFlowResultDataGridView["WaterFlowPermanentRepositoryFlag", iCnt].Value) {
								if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT) {
									// A change from any other period to PERMANENT.
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.PERMANENT);
									blSDFlg = true;
								}
							} else {
								// Unchecked means LONG_TERM.
								if(m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.LONG_TERM) {
									// A change from any other period to LONG_TERM.
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
									blSDFlg = true;
								}
							}
						}
					}
				}
			}

			// 永久移管判定
			if(blSDFlg) {

				// An update request is sent only when at least one period changed; otherwise the
				// guidance message is shown.
				HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON);
				// The event carries the screen's simulator kind, the screen ID and this form's
				// view kind.
				csEvent.SetToSimKind(m_csScreen.GetSimKind());
				csEvent.SetSuppID((HySID)m_csScreen.GetID());
				csEvent.SetData(this.GetViewKind());
				csEvent.SetSubEventNo(HySDispDefine.NOTICE_CALC_LOT_INFO_UPDATE_REQUEST);
				// The event is posted through the screen object, not through this.PutEvent as in
				// ReDispButton_Click.
				m_csScreen.PutEvent(csEvent);


				// This message stays until the completion notice arrives.
				CreateBeingProcessingMesseage(this.Text.ToString(), HySDotNetResultSelectionHydroHyetoForm.PERMANENT_PRESERVATION_BEING_PROCESSED_MSG);

			} else {
				// 表示対象の選択ガイダンスメッセージポップアップ
				MessageBox.Show(HySDotNetResultSelectionHydroHyetoForm.SELECTION_GUIDANCE_MSG3,
					HySDotNetResultSelectionHydroHyetoForm.MSGBOX_TITLE,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);

			}
		}

		/// <summary>
		/// 	セル部品数制御情報を初初期化です。
		/// </summary>
		private void csIDCellConditionListInit(){

			// セル部品数制御情報
			if((m_csDBPCtlInfo != null) && (m_csDBPCtlInfo.GetIDCellConditionList().GetCount() > 0)){

				// キー配列リスト取出
				HySDataLinkedList csCellCntKeyList = m_csDBPCtlInfo.GetIDCellConditionList().GetKeyList();
				// Removes cell-condition entries whose data ID no longer appears in the water flow
				// grid, so the list only keeps keys for rows currently shown.
				for(long lInd = 0; lInd < csCellCntKeyList.GetCount(); lInd++){

					// キー取出
					HySString csCellCntKey = csCellCntKeyList.GetData(lInd) as HySString;
					// 含有フラグ初期化
					bool blCntFlg = false;
					// 流量結果行数分のループ
					for(int iCnt = 0; iCnt < WaterFlowResultDataGridView.RowCount; iCnt++) {
						// The grid's data ID text is wrapped so it can be compared with
						// HySString.Equal.
						HySString csWKKey = new HySString(((string)WaterFlowResultDataGridView["WaterFlowDataID", iCnt].Value));
						// One matching row is enough to keep the key.
						if(csCellCntKey.Equal(csWKKey)){
							// 含有判定あり
							blCntFlg = true;
							// The search for this key stops at the first matching row.
							break;
						}
					}

					// 含有判定なし
 					if(!blCntFlg){
						// 部品数制御情報のキー削除
						m_csDBPCtlInfo.GetIDCellConditionList().DeleteData(csCellCntKey);
					}
				}
				// キー配列リスト解放
				csCellCntKeyList = null;
			}
		}

		/// <summary>
		/// フォームがクリックでアクティブ化されたときに発生します。
		/// </summary>
		private void HySDotNetResultSelectionHydroHyetoForm_Activated(object sender, System.EventArgs e)
		{
			// If the form is minimized when it becomes active, it is restored to normal size.
			if(WindowState == FormWindowState.Minimized){
				WindowState = FormWindowState.Normal;
			}
		}

		// Visual Studio によって生成。
		protected override void Dispose(bool disposing) {
			// Components are disposed only during an explicit dispose and only when the container
			// exists.
			if (disposing && components != null) {
				components.Dispose();
			}
			// The base class disposal always runs.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 	デザイナ サポートに必要なメソッドです。
		/// 	コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetResultSelectionHydroHyetoForm));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle PermanentCell = new DataGridViewCellStyle();
            DataGridViewCellStyle waterAlternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle waterHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle waterRowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle waterPermanentCell = new DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.RainFallTitle = new System.Windows.Forms.Label();
            this.RainFallPermanentButton = new System.Windows.Forms.Button();
            this.RainFallResultDataGridView = new System.Windows.Forms.DataGridView();
            this.WaterFlowPermanentButton = new System.Windows.Forms.Button();
            this.WaterAllResetButton = new System.Windows.Forms.Button();
            this.WaterFlowResultDataGridView = new System.Windows.Forms.DataGridView();
            this.WaterFlowTitle = new System.Windows.Forms.Label();
            this.SubTitleLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SearchSelectButton = new System.Windows.Forms.Button();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.RainFallDisplayCheckFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RainFallElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallSpecificationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallManager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallPermanentRepositoryFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RainFallLotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallSimulatorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallDataDim3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallSaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallRegisertTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallResultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RainFallOrgPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDisplayCheckFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WaterFlowElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowSpecificationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowManager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowPermanentRepositoryFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WaterFlowLotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowSimulatorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowDataDim3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowSaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowRegisertTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowResultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaterFlowOrgPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RainFallResultDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterFlowResultDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.RainFallTitle);
            this.splitContainer1.Panel1.Controls.Add(this.RainFallPermanentButton);
            this.splitContainer1.Panel1.Controls.Add(this.RainFallResultDataGridView);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.WaterFlowPermanentButton);
            this.splitContainer1.Panel2.Controls.Add(this.WaterAllResetButton);
            this.splitContainer1.Panel2.Controls.Add(this.WaterFlowResultDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.WaterFlowTitle);
            this.splitContainer1.Panel2.Font = null;
            // 
            // RainFallTitle
            // 
            this.RainFallTitle.AccessibleDescription = null;
            this.RainFallTitle.AccessibleName = null;
            resources.ApplyResources(this.RainFallTitle, "RainFallTitle");
            this.RainFallTitle.Name = "RainFallTitle";
            // 
            // RainFallPermanentButton
            // 
            this.RainFallPermanentButton.AccessibleDescription = null;
            this.RainFallPermanentButton.AccessibleName = null;
            resources.ApplyResources(this.RainFallPermanentButton, "RainFallPermanentButton");
            this.RainFallPermanentButton.BackgroundImage = null;
            this.RainFallPermanentButton.Font = null;
            this.RainFallPermanentButton.Name = "RainFallPermanentButton";
            this.RainFallPermanentButton.UseVisualStyleBackColor = true;
            this.RainFallPermanentButton.Click += new System.EventHandler(this.RainFallPermanentButton_Click);
            // 
            // RainFallResultDataGridView
            // 
            this.RainFallResultDataGridView.AccessibleDescription = null;
            this.RainFallResultDataGridView.AccessibleName = null;
            this.RainFallResultDataGridView.AllowUserToAddRows = false;
            this.RainFallResultDataGridView.AllowUserToDeleteRows = false;
            this.RainFallResultDataGridView.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.White;
            this.RainFallResultDataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            resources.ApplyResources(this.RainFallResultDataGridView, "RainFallResultDataGridView");
            this.RainFallResultDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.RainFallResultDataGridView.BackgroundImage = null;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.RainFallResultDataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.RainFallResultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RainFallResultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RainFallDisplayCheckFlag,
            this.RainFallElementName,
            this.RainFallSpecificationPeriod,
            this.RainFallProjectName,
            this.RainFallDataKind,
            this.RainFallSubject,
            this.RainFallCaseName,
            this.RainFallObject,
            this.RainFallModelName,
            this.RainFallType,
            this.RainFallManager,
            this.RainFallElementID,
            this.RainFallPermanentRepositoryFlag,
            this.RainFallLotID,
            this.RainFallDataID,
            this.RainFallSimulatorType,
            this.RainFallProjectID,
            this.RainFallDataPointID,
            this.RainFallDataType,
            this.RainFallDataDim1,
            this.RainFallDataDim2,
            this.RainFallDataDim3,
            this.RainFallSaveName,
            this.RainFallRegisertTime,
            this.RainFallSerialNumber,
            this.RainFallResultID,
            this.RainFallRemarks,
            this.RainFallOrgPosition});
            this.RainFallResultDataGridView.Font = null;
            this.RainFallResultDataGridView.Name = "RainFallResultDataGridView";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.RainFallResultDataGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.RainFallResultDataGridView.RowHeadersVisible = false;
            this.RainFallResultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.RainFallResultDataGridView.RowTemplate.Height = 21;
            this.RainFallResultDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RainFallResultDataGridView_CellContentClick);
            this.RainFallResultDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RainFallResultDataGridView_CellContentClick);
            // 
            // RainFallDisplayCheckFlag
            // 
            resources.ApplyResources(this.RainFallDisplayCheckFlag, "RainFallDisplayCheckFlag");
            this.RainFallDisplayCheckFlag.Name = "RainFallDisplayCheckFlag";
            this.RainFallDisplayCheckFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RainFallElementName
            // 
            resources.ApplyResources(this.RainFallElementName, "RainFallElementName");
            this.RainFallElementName.Name = "RainFallElementName";
            this.RainFallElementName.ReadOnly = true;
            // 
            // RainFallSpecificationPeriod
            // 
            resources.ApplyResources(this.RainFallSpecificationPeriod, "RainFallSpecificationPeriod");
            this.RainFallSpecificationPeriod.Name = "RainFallSpecificationPeriod";
            this.RainFallSpecificationPeriod.ReadOnly = true;
            // 
            // RainFallProjectName
            // 
            resources.ApplyResources(this.RainFallProjectName, "RainFallProjectName");
            this.RainFallProjectName.Name = "RainFallProjectName";
            this.RainFallProjectName.ReadOnly = true;
            // 
            // RainFallDataKind
            // 
            resources.ApplyResources(this.RainFallDataKind, "RainFallDataKind");
            this.RainFallDataKind.Name = "RainFallDataKind";
            this.RainFallDataKind.ReadOnly = true;
            // 
            // RainFallSubject
            // 
            resources.ApplyResources(this.RainFallSubject, "RainFallSubject");
            this.RainFallSubject.Name = "RainFallSubject";
            this.RainFallSubject.ReadOnly = true;
            // 
            // RainFallCaseName
            // 
            resources.ApplyResources(this.RainFallCaseName, "RainFallCaseName");
            this.RainFallCaseName.Name = "RainFallCaseName";
            this.RainFallCaseName.ReadOnly = true;
            // 
            // RainFallObject
            // 
            resources.ApplyResources(this.RainFallObject, "RainFallObject");
            this.RainFallObject.Name = "RainFallObject";
            this.RainFallObject.ReadOnly = true;
            // 
            // RainFallModelName
            // 
            resources.ApplyResources(this.RainFallModelName, "RainFallModelName");
            this.RainFallModelName.Name = "RainFallModelName";
            this.RainFallModelName.ReadOnly = true;
            // 
            // RainFallType
            // 
            resources.ApplyResources(this.RainFallType, "RainFallType");
            this.RainFallType.Name = "RainFallType";
            this.RainFallType.ReadOnly = true;
            // 
            // RainFallManager
            // 
            resources.ApplyResources(this.RainFallManager, "RainFallManager");
            this.RainFallManager.Name = "RainFallManager";
            this.RainFallManager.ReadOnly = true;
            // 
            // RainFallElementID
            // 
            resources.ApplyResources(this.RainFallElementID, "RainFallElementID");
            this.RainFallElementID.Name = "RainFallElementID";
            this.RainFallElementID.ReadOnly = true;
            // 
            // RainFallPermanentRepositoryFlag
            // 
            PermanentCell.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            PermanentCell.BackColor = System.Drawing.Color.White;
            PermanentCell.NullValue = false;
            this.RainFallPermanentRepositoryFlag.DefaultCellStyle = PermanentCell;
            resources.ApplyResources(this.RainFallPermanentRepositoryFlag, "RainFallPermanentRepositoryFlag");
            this.RainFallPermanentRepositoryFlag.Name = "RainFallPermanentRepositoryFlag";
            this.RainFallPermanentRepositoryFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RainFallLotID
            // 
            resources.ApplyResources(this.RainFallLotID, "RainFallLotID");
            this.RainFallLotID.Name = "RainFallLotID";
            this.RainFallLotID.ReadOnly = true;
            // 
            // RainFallDataID
            // 
            resources.ApplyResources(this.RainFallDataID, "RainFallDataID");
            this.RainFallDataID.Name = "RainFallDataID";
            this.RainFallDataID.ReadOnly = true;
            // 
            // RainFallSimulatorType
            // 
            resources.ApplyResources(this.RainFallSimulatorType, "RainFallSimulatorType");
            this.RainFallSimulatorType.Name = "RainFallSimulatorType";
            this.RainFallSimulatorType.ReadOnly = true;
            // 
            // RainFallProjectID
            // 
            resources.ApplyResources(this.RainFallProjectID, "RainFallProjectID");
            this.RainFallProjectID.Name = "RainFallProjectID";
            this.RainFallProjectID.ReadOnly = true;
            // 
            // RainFallDataPointID
            // 
            resources.ApplyResources(this.RainFallDataPointID, "RainFallDataPointID");
            this.RainFallDataPointID.Name = "RainFallDataPointID";
            this.RainFallDataPointID.ReadOnly = true;
            // 
            // RainFallDataType
            // 
            resources.ApplyResources(this.RainFallDataType, "RainFallDataType");
            this.RainFallDataType.Name = "RainFallDataType";
            this.RainFallDataType.ReadOnly = true;
            // 
            // RainFallDataDim1
            // 
            resources.ApplyResources(this.RainFallDataDim1, "RainFallDataDim1");
            this.RainFallDataDim1.Name = "RainFallDataDim1";
            this.RainFallDataDim1.ReadOnly = true;
            // 
            // RainFallDataDim2
            // 
            resources.ApplyResources(this.RainFallDataDim2, "RainFallDataDim2");
            this.RainFallDataDim2.Name = "RainFallDataDim2";
            this.RainFallDataDim2.ReadOnly = true;
            // 
            // RainFallDataDim3
            // 
            resources.ApplyResources(this.RainFallDataDim3, "RainFallDataDim3");
            this.RainFallDataDim3.Name = "RainFallDataDim3";
            this.RainFallDataDim3.ReadOnly = true;
            // 
            // RainFallSaveName
            // 
            resources.ApplyResources(this.RainFallSaveName, "RainFallSaveName");
            this.RainFallSaveName.Name = "RainFallSaveName";
            this.RainFallSaveName.ReadOnly = true;
            // 
            // RainFallRegisertTime
            // 
            resources.ApplyResources(this.RainFallRegisertTime, "RainFallRegisertTime");
            this.RainFallRegisertTime.Name = "RainFallRegisertTime";
            this.RainFallRegisertTime.ReadOnly = true;
            // 
            // RainFallSerialNumber
            // 
            resources.ApplyResources(this.RainFallSerialNumber, "RainFallSerialNumber");
            this.RainFallSerialNumber.Name = "RainFallSerialNumber";
            this.RainFallSerialNumber.ReadOnly = true;
            // 
            // RainFallResultID
            // 
            resources.ApplyResources(this.RainFallResultID, "RainFallResultID");
            this.RainFallResultID.Name = "RainFallResultID";
            this.RainFallResultID.ReadOnly = true;
            // 
            // RainFallRemarks
            // 
            resources.ApplyResources(this.RainFallRemarks, "RainFallRemarks");
            this.RainFallRemarks.Name = "RainFallRemarks";
            this.RainFallRemarks.ReadOnly = true;
            // 
            // RainFallOrgPosition
            // 
            resources.ApplyResources(this.RainFallOrgPosition, "RainFallOrgPosition");
            this.RainFallOrgPosition.Name = "RainFallOrgPosition";
            // 
            // WaterFlowPermanentButton
            // 
            this.WaterFlowPermanentButton.AccessibleDescription = null;
            this.WaterFlowPermanentButton.AccessibleName = null;
            resources.ApplyResources(this.WaterFlowPermanentButton, "WaterFlowPermanentButton");
            this.WaterFlowPermanentButton.BackgroundImage = null;
            this.WaterFlowPermanentButton.Font = null;
            this.WaterFlowPermanentButton.Name = "WaterFlowPermanentButton";
            this.WaterFlowPermanentButton.UseVisualStyleBackColor = true;
            this.WaterFlowPermanentButton.Click += new System.EventHandler(this.WaterFlowPermanentButton_Click);
            // 
            // WaterAllResetButton
            // 
            this.WaterAllResetButton.AccessibleDescription = null;
            this.WaterAllResetButton.AccessibleName = null;
            resources.ApplyResources(this.WaterAllResetButton, "WaterAllResetButton");
            this.WaterAllResetButton.BackgroundImage = null;
            this.WaterAllResetButton.Font = null;
            this.WaterAllResetButton.Name = "WaterAllResetButton";
            this.WaterAllResetButton.UseVisualStyleBackColor = true;
            this.WaterAllResetButton.Click += new System.EventHandler(this.AllResetButton_Click);
            // 
            // WaterFlowResultDataGridView
            // 
            this.WaterFlowResultDataGridView.AccessibleDescription = null;
            this.WaterFlowResultDataGridView.AccessibleName = null;
            this.WaterFlowResultDataGridView.AllowUserToAddRows = false;
            this.WaterFlowResultDataGridView.AllowUserToDeleteRows = false;
            this.WaterFlowResultDataGridView.AllowUserToResizeRows = false;
            waterAlternatingRowsStyle.BackColor = System.Drawing.Color.White;
            this.WaterFlowResultDataGridView.AlternatingRowsDefaultCellStyle = waterAlternatingRowsStyle;
            resources.ApplyResources(this.WaterFlowResultDataGridView, "WaterFlowResultDataGridView");
            this.WaterFlowResultDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WaterFlowResultDataGridView.BackgroundImage = null;
            waterHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            waterHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            waterHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            waterHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            waterHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            waterHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.WaterFlowResultDataGridView.ColumnHeadersDefaultCellStyle = waterHeaderStyle;
            this.WaterFlowResultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WaterFlowResultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WaterFlowDisplayCheckFlag,
            this.WaterFlowElementName,
            this.WaterFlowSpecificationPeriod,
            this.WaterFlowProjectName,
            this.WaterFlowDataKind,
            this.WaterFlowSubject,
            this.WaterFlowCaseName,
            this.WaterFlowObject,
            this.WaterFlowModelName,
            this.WaterFlowType,
            this.WaterFlowManager,
            this.WaterFlowElementID,
            this.WaterFlowPermanentRepositoryFlag,
            this.WaterFlowLotID,
            this.WaterFlowDataID,
            this.WaterFlowSimulatorType,
            this.WaterFlowProjectID,
            this.WaterFlowDataPointID,
            this.WaterFlowDataType,
            this.WaterFlowDataDim1,
            this.WaterFlowDataDim2,
            this.WaterFlowDataDim3,
            this.WaterFlowSaveName,
            this.WaterFlowRegisertTime,
            this.WaterFlowSerialNumber,
            this.WaterFlowResultID,
            this.WaterFlowRemarks,
            this.WaterFlowOrgPosition});
            this.WaterFlowResultDataGridView.Font = null;
            this.WaterFlowResultDataGridView.Name = "WaterFlowResultDataGridView";
            waterRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            waterRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            waterRowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            waterRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            waterRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            waterRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.WaterFlowResultDataGridView.RowHeadersDefaultCellStyle = waterRowHeaderStyle;
            this.WaterFlowResultDataGridView.RowHeadersVisible = false;
            this.WaterFlowResultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.WaterFlowResultDataGridView.RowTemplate.Height = 21;
            this.WaterFlowResultDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WaterFlowResultDataGridView_CellContentDoubleClick);
            this.WaterFlowResultDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WaterFlowResultDataGridView_CellContentClick);
            // 
            // WaterFlowDisplayCheckFlag
            // 
            resources.ApplyResources(this.WaterFlowDisplayCheckFlag, "WaterFlowDisplayCheckFlag");
            this.WaterFlowDisplayCheckFlag.Name = "WaterFlowDisplayCheckFlag";
            this.WaterFlowDisplayCheckFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // WaterFlowElementName
            // 
            resources.ApplyResources(this.WaterFlowElementName, "WaterFlowElementName");
            this.WaterFlowElementName.Name = "WaterFlowElementName";
            this.WaterFlowElementName.ReadOnly = true;
            // 
            // WaterFlowSpecificationPeriod
            // 
            resources.ApplyResources(this.WaterFlowSpecificationPeriod, "WaterFlowSpecificationPeriod");
            this.WaterFlowSpecificationPeriod.Name = "WaterFlowSpecificationPeriod";
            this.WaterFlowSpecificationPeriod.ReadOnly = true;
            // 
            // WaterFlowProjectName
            // 
            resources.ApplyResources(this.WaterFlowProjectName, "WaterFlowProjectName");
            this.WaterFlowProjectName.Name = "WaterFlowProjectName";
            this.WaterFlowProjectName.ReadOnly = true;
            // 
            // WaterFlowDataKind
            // 
            resources.ApplyResources(this.WaterFlowDataKind, "WaterFlowDataKind");
            this.WaterFlowDataKind.Name = "WaterFlowDataKind";
            this.WaterFlowDataKind.ReadOnly = true;
            // 
            // WaterFlowSubject
            // 
            resources.ApplyResources(this.WaterFlowSubject, "WaterFlowSubject");
            this.WaterFlowSubject.Name = "WaterFlowSubject";
            this.WaterFlowSubject.ReadOnly = true;
            // 
            // WaterFlowCaseName
            // 
            resources.ApplyResources(this.WaterFlowCaseName, "WaterFlowCaseName");
            this.WaterFlowCaseName.Name = "WaterFlowCaseName";
            this.WaterFlowCaseName.ReadOnly = true;
            // 
            // WaterFlowObject
            // 
            resources.ApplyResources(this.WaterFlowObject, "WaterFlowObject");
            this.WaterFlowObject.Name = "WaterFlowObject";
            this.WaterFlowObject.ReadOnly = true;
            // 
            // WaterFlowModelName
            // 
            resources.ApplyResources(this.WaterFlowModelName, "WaterFlowModelName");
            this.WaterFlowModelName.Name = "WaterFlowModelName";
            this.WaterFlowModelName.ReadOnly = true;
            // 
            // WaterFlowType
            // 
            resources.ApplyResources(this.WaterFlowType, "WaterFlowType");
            this.WaterFlowType.Name = "WaterFlowType";
            this.WaterFlowType.ReadOnly = true;
            // 
            // WaterFlowManager
            // 
            resources.ApplyResources(this.WaterFlowManager, "WaterFlowManager");
            this.WaterFlowManager.Name = "WaterFlowManager";
            this.WaterFlowManager.ReadOnly = true;
            // 
            // WaterFlowElementID
            // 
            resources.ApplyResources(this.WaterFlowElementID, "WaterFlowElementID");
            this.WaterFlowElementID.Name = "WaterFlowElementID";
            this.WaterFlowElementID.ReadOnly = true;
            // 
            // WaterFlowPermanentRepositoryFlag
            // 
            waterPermanentCell.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            waterPermanentCell.BackColor = System.Drawing.Color.White;
            waterPermanentCell.NullValue = false;
            this.WaterFlowPermanentRepositoryFlag.DefaultCellStyle = waterPermanentCell;
            resources.ApplyResources(this.WaterFlowPermanentRepositoryFlag, "WaterFlowPermanentRepositoryFlag");
            this.WaterFlowPermanentRepositoryFlag.Name = "WaterFlowPermanentRepositoryFlag";
            this.WaterFlowPermanentRepositoryFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // WaterFlowLotID
            // 
            resources.ApplyResources(this.WaterFlowLotID, "WaterFlowLotID");
            this.WaterFlowLotID.Name = "WaterFlowLotID";
            this.WaterFlowLotID.ReadOnly = true;
            // 
            // WaterFlowDataID
            // 
            resources.ApplyResources(this.WaterFlowDataID, "WaterFlowDataID");
            this.WaterFlowDataID.Name = "WaterFlowDataID";
            this.WaterFlowDataID.ReadOnly = true;
            // 
            // WaterFlowSimulatorType
            // 
            resources.ApplyResources(this.WaterFlowSimulatorType, "WaterFlowSimulatorType");
            this.WaterFlowSimulatorType.Name = "WaterFlowSimulatorType";
            this.WaterFlowSimulatorType.ReadOnly = true;
            // 
            // WaterFlowProjectID
            // 
            resources.ApplyResources(this.WaterFlowProjectID, "WaterFlowProjectID");
            this.WaterFlowProjectID.Name = "WaterFlowProjectID";
            this.WaterFlowProjectID.ReadOnly = true;
            // 
            // WaterFlowDataPointID
            // 
            resources.ApplyResources(this.WaterFlowDataPointID, "WaterFlowDataPointID");
            this.WaterFlowDataPointID.Name = "WaterFlowDataPointID";
            this.WaterFlowDataPointID.ReadOnly = true;
            // 
            // WaterFlowDataType
            // 
            resources.ApplyResources(this.WaterFlowDataType, "WaterFlowDataType");
            this.WaterFlowDataType.Name = "WaterFlowDataType";
            this.WaterFlowDataType.ReadOnly = true;
            // 
            // WaterFlowDataDim1
            // 
            resources.ApplyResources(this.WaterFlowDataDim1, "WaterFlowDataDim1");
            this.WaterFlowDataDim1.Name = "WaterFlowDataDim1";
            this.WaterFlowDataDim1.ReadOnly = true;
            // 
            // WaterFlowDataDim2
            // 
            resources.ApplyResources(this.WaterFlowDataDim2, "WaterFlowDataDim2");
            this.WaterFlowDataDim2.Name = "WaterFlowDataDim2";
            this.WaterFlowDataDim2.ReadOnly = true;
            // 
            // WaterFlowDataDim3
            // 
            resources.ApplyResources(this.WaterFlowDataDim3, "WaterFlowDataDim3");
            this.WaterFlowDataDim3.Name = "WaterFlowDataDim3";
            this.WaterFlowDataDim3.ReadOnly = true;
            // 
            // WaterFlowSaveName
            // 
            resources.ApplyResources(this.WaterFlowSaveName, "WaterFlowSaveName");
            this.WaterFlowSaveName.Name = "WaterFlowSaveName";
            this.WaterFlowSaveName.ReadOnly = true;
            // 
            // WaterFlowRegisertTime
            // 
            resources.ApplyResources(this.WaterFlowRegisertTime, "WaterFlowRegisertTime");
            this.WaterFlowRegisertTime.Name = "WaterFlowRegisertTime";
            this.WaterFlowRegisertTime.ReadOnly = true;
            // 
            // WaterFlowSerialNumber
            // 
            resources.ApplyResources(this.WaterFlowSerialNumber, "WaterFlowSerialNumber");
            this.WaterFlowSerialNumber.Name = "WaterFlowSerialNumber";
            this.WaterFlowSerialNumber.ReadOnly = true;
            // 
            // WaterFlowResultID
            // 
            resources.ApplyResources(this.WaterFlowResultID, "WaterFlowResultID");
            this.WaterFlowResultID.Name = "WaterFlowResultID";
            this.WaterFlowResultID.ReadOnly = true;
            // 
            // WaterFlowRemarks
            // 
            resources.ApplyResources(this.WaterFlowRemarks, "WaterFlowRemarks");
            this.WaterFlowRemarks.Name = "WaterFlowRemarks";
            this.WaterFlowRemarks.ReadOnly = true;
            // 
            // WaterFlowOrgPosition
            // 
            resources.ApplyResources(this.WaterFlowOrgPosition, "WaterFlowOrgPosition");
            this.WaterFlowOrgPosition.Name = "WaterFlowOrgPosition";
            // 
            // WaterFlowTitle
            // 
            this.WaterFlowTitle.AccessibleDescription = null;
            this.WaterFlowTitle.AccessibleName = null;
            resources.ApplyResources(this.WaterFlowTitle, "WaterFlowTitle");
            this.WaterFlowTitle.Name = "WaterFlowTitle";
            // 
            // SubTitleLabel
            // 
            this.SubTitleLabel.AccessibleDescription = null;
            this.SubTitleLabel.AccessibleName = null;
            resources.ApplyResources(this.SubTitleLabel, "SubTitleLabel");
            this.SubTitleLabel.AutoEllipsis = true;
            this.SubTitleLabel.ForeColor = System.Drawing.Color.Blue;
            this.SubTitleLabel.Name = "SubTitleLabel";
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
            this.SearchSelectButton.Click += new System.EventHandler(this.ReDispButton_Click);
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
            // HySDotNetResultSelectionHydroHyetoForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.SubTitleLabel);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SearchSelectButton);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "HySDotNetResultSelectionHydroHyetoForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new System.EventHandler(this.HySDotNetResultSelectionHydroHyetoForm_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RainFallResultDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterFlowResultDataGridView)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        #region コントロール定義

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button SearchSelectButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label SubTitleLabel;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Grid for rainfall rows; it is rebuilt by RainFallTableListDsp.
        /// </summary>
        private System.Windows.Forms.DataGridView RainFallResultDataGridView;
        private System.Windows.Forms.Button RainFallPermanentButton;
        private System.Windows.Forms.Label RainFallTitle;
        private System.Windows.Forms.Label WaterFlowTitle;
        private System.Windows.Forms.Button WaterFlowPermanentButton;
        private System.Windows.Forms.Button WaterAllResetButton;
        /// <summary>
        /// Grid for water flow rows; it is rebuilt by WaterFlowTableListDsp and is also the
        /// reference for pruning the cell-condition list.
        /// </summary>
        private System.Windows.Forms.DataGridView WaterFlowResultDataGridView;
        /// <summary>
        /// Column index 0 of the rainfall grid; the click handler finds it by that index.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn RainFallDisplayCheckFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallElementName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallSpecificationPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallCaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallManager;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallElementID;
        /// <summary>
        /// Column index 12 of the rainfall grid; the click handlers find it by that index.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn RainFallPermanentRepositoryFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallLotID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallSimulatorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataPointID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataDim1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataDim2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallDataDim3;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallSaveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallRegisertTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallResultID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallRemarks;
        /// <summary>
        /// Holds the stock list index as text; the column is not read-only, and the button handlers
        /// parse it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn RainFallOrgPosition;
        /// <summary>
        /// Column index 0 of the water flow grid; the double-click handler excludes it by index.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn WaterFlowDisplayCheckFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowElementName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowSpecificationPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowCaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowType;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowManager;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowElementID;
        /// <summary>
        /// Column index 12 of the water flow grid; both water flow handlers find it by that index.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn WaterFlowPermanentRepositoryFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowLotID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowSimulatorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataPointID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataDim1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataDim2;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowDataDim3;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowSaveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowRegisertTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowResultID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowRemarks;
        /// <summary>
        /// Original stock list position for water flow rows, stored as text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn WaterFlowOrgPosition;

        #endregion

        #region メンバー変数定義

        /** フォーム幅デフォルト */
        private static readonly int FORM_WIDTH_DEFAULT = 360;

        /** フォーム高さ調整値 */
        private static readonly int FORM_HEIGHT_ADJUSTED_VALUE = 421;

        /** 画面表示エリアの左上位置Ｘ軸情報 */
        private static readonly int DESKTOP_LOCATION_X = 0;

        /** 画面表示エリアの左上位置Ｙ軸情報 */
        private static readonly int DESKTOP_LOCATION_Y = 539;

        /// <summary>
        /// Message shown by ReDispButton_Click while the result data request is pending.
        /// </summary>
        public static readonly string RESULT_DATA_BEING_PROCESSED_MSG = HysDotNetViewerResources.RESULT_DATA_BEING_PROCESSED_MSG;

        /// <summary>
        /// Message shown by PermanentButton while the preservation update is pending.
        /// </summary>
        public static readonly string PERMANENT_PRESERVATION_BEING_PROCESSED_MSG = HysDotNetViewerResources.PERMANENT_PRESERVATION_BEING_PROCESSED_MSG;

        /** ガイダンスメッセージ(流域平均雨量求積対象の選択) */
        public static readonly string SELECTION_GUIDANCE_MSG1 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_RESULT");
        /** ガイダンスメッセージ(流域平均雨量) */
        public static readonly string SELECTION_GUIDANCE_MSG2 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_OTHER_RESULT");

        /** ガイダンスメッセージ(流量求積対象の選択) */
        public static readonly string SELECTION_GUIDANCE_MSG3 = HysMessage.GetString("HYS_MSG_WARNING_CHANGE_CHECKBOX");

        /** メッセージボックスタイトル */
        public static readonly string OPERATION_ERROR_MSG = "操作エラー";

        /** メッセージボックスタイトル */
        public static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");

        /** ファイルダイアログ用タイトルメッセージ */
        public static readonly string FILE_DLG_TITLE = HysDotNetViewerResources.FILE_DLG_TITLE_SAVE;

        /** 処理中ダイアログフォームタイトル */
        public static readonly string PROCESSING_FORM_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");

        #endregion

    }
}
