/*
 * Shows stored calculation results and calculation lots in a grid, lets the user tick rows to load
 * or to keep permanently, and sends the choices out as events. EventCallback takes the container
 * from display events and stores the control info, the ID list and the stock data list in shared
 * fields. Renew then rebuilds the grid from those fields through TableListDsp. The grid can be
 * re-sorted, so each row keeps its original index in the hidden OrgPosition column. The button
 * handlers use that index to write ticks back into the same ID list and stock data objects.
 * Buttons are disabled while a database request is busy and enabled again when the completion
 * notice arrives.
 */
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	using System;
	using System.Collections;

	using System.Drawing;
	using System.Windows.Forms;


	using MiteTro.HYSSOP.CoreImpl;

	using MiteTro.HYSSOP.Interface.HSData;

	using MiteTro.HYSSOP.CoreImpl.HSData;

	using MiteTro.HYSSOP.CoreImpl.HSBusiProc;

	using MiteTro.HYSSOP.CoreImpl.HSTools;

	using MiteTro.HYSSOP.CoreImpl.HSViewer;
	using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
	using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

	/// <summary>
	/// ＨｙＳＤｏｔＮｅｔ版の計算結果選択画面兼計算ロット画面クラスです
	/// </summary> 
	public partial class HySDotNetResultSelectionForm : HySReportSearchFormBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The search/select, close and permanent buttons are disabled and enabled together by
		/// Renew and by the busy and complete notices in EventCallback.
		/// </summary>
		private System.Windows.Forms.Button SearchSelectButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Panel Panel1;
		/// <summary>
		/// Cells are addressed by column name and row index. Rows are refilled by TableListDsp, and
		/// the user may re-sort them.
		/// </summary>
		private System.Windows.Forms.DataGridView ResultDataGridView;
		private System.Windows.Forms.Label SubTitleLabel;
		private System.Windows.Forms.Button AllResetButton;
		private System.Windows.Forms.Button PermanentButton;
		private System.Windows.Forms.Button HelpJump_button;
		/// <summary>
		/// The column fields follow the order of Columns.AddRange in InitializeComponent.
		/// PermanentRepositoryFlag is the thirteenth, index 12, which
		/// ResultDataGridView_CellContentClick compares against directly.
		/// </summary>
		private DataGridViewCheckBoxColumn DisplayCheckFlag;
		private DataGridViewTextBoxColumn ElementName;
		private DataGridViewTextBoxColumn SpecificationPeriod;
		private DataGridViewTextBoxColumn ProjectName;
		private DataGridViewTextBoxColumn DataKind;
		private DataGridViewTextBoxColumn Subject;
		private DataGridViewTextBoxColumn CaseName;
		private DataGridViewTextBoxColumn Object;
		private DataGridViewTextBoxColumn ModelName;
		private DataGridViewTextBoxColumn Type;
		private DataGridViewTextBoxColumn Manager;
		private DataGridViewTextBoxColumn ElementID;
		/// <summary>
		/// Ticked means the stock data's preserved period is PERMANENT. Lot rows leave this cell's
		/// value null and make it read-only.
		/// </summary>
		private DataGridViewCheckBoxColumn PermanentRepositoryFlag;
		/// <summary>
		/// Rows that share a LotID are ticked and unticked together in the permanent column.
		/// </summary>
		private DataGridViewTextBoxColumn LotID;
		private DataGridViewTextBoxColumn DataID;
		private DataGridViewTextBoxColumn SimulatorType;
		private DataGridViewTextBoxColumn ProjectID;
		private DataGridViewTextBoxColumn DataPointID;
		private DataGridViewTextBoxColumn DataType;
		private DataGridViewTextBoxColumn DataDim1;
		private DataGridViewTextBoxColumn DataDim2;
		private DataGridViewTextBoxColumn DataDim3;
		private DataGridViewTextBoxColumn SaveName;
		private DataGridViewTextBoxColumn RegisertTime;
		private DataGridViewTextBoxColumn SerialNumber;
		private DataGridViewTextBoxColumn ResultID;
		private DataGridViewTextBoxColumn Remarks;
		/// <summary>
		/// Holds the row's index in the stock data list and the ID list as a string, so a sorted
		/// row still maps back to its data.
		/// </summary>
		private DataGridViewTextBoxColumn OrgPosition;

		/// <summary>
		/// 計算結果選択画面兼計算ロットの画面サイズ横変更値（デフォルト）
		/// </summary>
		private static readonly int FORM_WIDTH_DEFAULT = 360;
		/// <summary>
		/// 計算結果選択画面兼計算ロットの画面サイズ縦変更値
		/// </summary>
		private static readonly int FORM_HEIGHT_ADJUSTED_VALUE = 428;
		/// <summary>
		/// 計算結果選択画面兼計算ロットの画面位置初期表示X
		/// </summary>
		private static readonly int DESKTOP_LOCATION_X = 0;
		/// <summary>
		/// 計算結果選択画面兼計算ロットの画面位置初期表示Y
		/// </summary>
		private static readonly int DESKTOP_LOCATION_Y = 310;

		/// <summary>
		/// 召喚時（処理中）メッセージ　計算結果明細データ取得
		/// </summary>
		public static readonly string RESULT_DATA_BEING_PROCESSED_MSG = HysDotNetViewerResources.RESULT_DATA_BEING_PROCESSED_MSG;
		/// <summary>
		/// 召喚時（処理中）メッセージ　永久保存
		/// </summary>
		public static readonly string PERMANENT_PRESERVATION_BEING_PROCESSED_MSG = HysDotNetViewerResources.PERMANENT_PRESERVATION_BEING_PROCESSED_MSG;
		/// <summary>
		/// 選択誘導メッセージ
		/// </summary>
		public static readonly string SELECTION_GUIDANCE_MSG1 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_RESULT");
		/// <summary>
		/// 選択誘導メッセージ
		/// </summary>
		public static readonly string SELECTION_GUIDANCE_MSG2 = HysMessage.GetString("HYS_MSG_WARNING_SELECT_OTHER_RESULT");
		/// <summary>
		/// 選択誘導メッセージ
		/// </summary>
		public static readonly string SELECTION_GUIDANCE_MSG3 = HysMessage.GetString("HYS_MSG_WARNING_CHANGE_CHECKBOX");
		/// <summary>
		/// 操作エラー
		/// </summary>
		public static readonly string OPERATION_ERROR_MSG = "操作エラー";
		/// <summary>
		/// メッセージボックスのタイトル
		/// </summary>
		public static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");
		/// <summary>
		/// ファイルダイアログのタイトル
		/// </summary>
		public static readonly string FILE_DLG_TITLE = HysDotNetViewerResources.FILE_DLG_TITLE_SAVE;
		/// <summary>
		/// 処理中画面のタイトル
		/// </summary>
		public static readonly string PROCESSING_FORM_TITLE = HysMessage.GetString("HYS_MSG_TITLE_OPERATION_RESULT");

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HySDotNetResultSelectionForm()
		{

			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// An empty list lets TableListDsp fill OrgPosition and untick every row before any
			// display event has supplied the real list.
			m_csIDList = new ArrayList();
		}

		/// <summary>
		/// 計算結果選択画面兼計算ロットのLoad
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void HySDotNetResultSelectionForm_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// DBから表示情報を取得し、表示する
		/// </summary>
		private void TableListDsp()
		{
			// DBから表示情報を取得する
			int iLoop;

			// The value "true" is the marker for a ticked entry in the ID list, as written by
			// ReDispButton_Click.
			HySString objFlase = new HySString("true");

			//表示情報が更新したから、DataGrid更新を一時的に停止する
			ResultDataGridView.SuspendLayout();
			//ユーザの行更新を許可しない
			ResultDataGridView.AllowUserToAddRows = false;
			//ユーザの行削除を許可しない
			ResultDataGridView.AllowUserToDeleteRows = false;
			// Scroll bars are turned off while rows are rebuilt and turned back on once filling is
			// done.
			ResultDataGridView.ScrollBars = ScrollBars.None;
			//行数初期化
			ResultDataGridView.RowCount = 0;
			// With no stock data list, the grid stays at zero rows.
			if (m_csStockDataList != null)
			{
				long lCount = m_csStockDataList.GetCount();

				// All rows are created up front so that each cell below can be set by column name
				// and row index.
				ResultDataGridView.RowCount = (int)lCount;
				//取得件数分ループ
				for (iLoop = 0; iLoop < lCount; iLoop++)
				{
					// Set when the data kind matches the lot entry of SEARCHDATA_TYPE. It decides
					// whether the permanent cell is filled or made read-only.
					bool bLotInfoFlag = false;
					long lPosition = iLoop;
					string strDisp = null;
					// m_csStockData is a shared field that PermanentButton_Click also reuses.
					// After this loop it holds the last item.
					m_csStockData = m_csStockDataList.GetData(lPosition) as HySStockData;
					if (m_csStockData != null)
					{
						strDisp = m_csStockData.GetID().GetString().ToString();
						ResultDataGridView["DataID", iLoop].Value = strDisp;

						HySObjectKind csSimKind = m_csStockData.GetSimKind();
						if (csSimKind != null)
						{
							ResultDataGridView["SimulatorType", iLoop].Value = csSimKind.GetString().ToString();
						}

						HySID csSimID = m_csStockData.GetSimID();
						if (csSimID != null)
						{
							ResultDataGridView["ProjectID", iLoop].Value = csSimID.GetString().ToString();
						}

						HySID csPointID = m_csStockData.GetPointID();
						if (csPointID != null)
						{
							ResultDataGridView["DataPointID", iLoop].Value = csPointID.GetString().ToString();
						}

						HySObjectKind csDataKind = m_csStockData.GetDataKind();
						if (csDataKind != null)
						{
							// The name is looked up in the data kind table only when control info
							// is present. Otherwise, or when nothing matches there,
							// SEARCHDATA_TYPE is searched.
							bool bFound = false;
							if (m_csDBPCtlInfo != null)
							{
								for (int iCounter = 0; iCounter < HySDataKindDefine.m_DataKindList.GetLength(0); iCounter++)
								{
									if (csDataKind.Equals(HySDataKindDefine.m_DataKindList[iCounter]))
									{
										ResultDataGridView["DataKind", iLoop].Value = HySDataKindDefine.m_DataKindNameList[iCounter].ToString();
										bFound = true;
										break;
									}
								}
							}
							if (!bFound)
							{
								// Row 0 of SEARCHDATA_TYPE is never used. Only a match on row 1
								// sets the name and marks the row as a calculation lot. Matches on
								// later rows leave DataKind empty.
								for (int iCounter = 0; iCounter < HySDispDefine.SEARCHDATA_TYPE.GetLength(0); iCounter++)
								{
									if (csDataKind.Equals(HySDispDefine.SEARCHDATA_TYPE[iCounter, 0]) && iCounter != 0)
									{
										if (iCounter == 1)
										{
											ResultDataGridView["DataKind", iLoop].Value = HySDispDefine.SEARCHDATA_TYPE[iCounter, 1].ToString();
											bLotInfoFlag = true;
										}
									}
								}
							}
						}

						// GetKeyInfo reports its entry count through lCnt. The key fields are read
						// only when it is above zero.
						long lCnt = 0;
						HySDataHashTable csHashTable = m_csStockData.GetKeyInfo(ref lCnt);
						if (lCnt > 0)
						{
							// Every key field is optional. A missing entry leaves its cell empty,
							// and each present entry is cast to the type that field is read as.
							if (csHashTable[HySCalLotInfoQueryFieldNames.CALC_EXEC_DATE] != null)
							{
								ResultDataGridView["SpecificationPeriod", iLoop].Value = HySCalendar.GetString((HySTime)csHashTable[HySCalResultDataQueryFieldNames.CALC_EXEC_DATE], HySCalendar.FORMAT.NORMAL_TIME).ToString();
							}
							if (csHashTable[HySQueryFieldNames.LOT_ID] != null)
							{
								ResultDataGridView["LotID", iLoop].Value = ((HySID)csHashTable[HySQueryFieldNames.LOT_ID]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.PROJECT_NAME] != null)
							{
								ResultDataGridView["ProjectName", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.PROJECT_NAME]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.ELEMENT_ID] != null)
							{
								ResultDataGridView["ElementID", iLoop].Value = ((HySID)csHashTable[HySCalResultDataQueryFieldNames.ELEMENT_ID]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO] != null)
							{
								ResultDataGridView["SerialNumber", iLoop].Value = ((HySLong)csHashTable[HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MODEL_SUBJECT] != null)
							{
								ResultDataGridView["Subject", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MODEL_SUBJECT]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MODEL_SITUATION] != null)
							{
								ResultDataGridView["CaseName", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MODEL_SITUATION]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MODEL_TARGET] != null)
							{
								ResultDataGridView["Object", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MODEL_TARGET]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE] != null)
							{
								ResultDataGridView["ModelName", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MODEL_TYPE] != null)
							{
								ResultDataGridView["Type", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MODEL_TYPE]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.MANAGER_NAME] != null)
							{
								ResultDataGridView["Manager", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.MANAGER_NAME]).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.DATA_TYPE] != null)
							{
								ResultDataGridView["DataType", iLoop].Value = ((HySKind)csHashTable[HySCalResultDataQueryFieldNames.DATA_TYPE]).ToString();
							}

							if (csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM1] != null)
							{
								// The three dimension sizes are shown as plain numbers from the
								// HySLong value.
								ResultDataGridView["DataDim1", iLoop].Value = (((HySLong)(csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM1])).m_lValue).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM2] != null)
							{
								ResultDataGridView["DataDim2", iLoop].Value = (((HySLong)(csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM2])).m_lValue).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM3] != null)
							{
								ResultDataGridView["DataDim3", iLoop].Value = (((HySLong)(csHashTable[HySCalResultDataQueryFieldNames.DATA_DIM3])).m_lValue).ToString();
							}
							if (csHashTable[HySCalResultDataQueryFieldNames.ELEMENT_NAME] != null)
							{
								ResultDataGridView["ElementName", iLoop].Value = ((HySString)csHashTable[HySCalResultDataQueryFieldNames.ELEMENT_NAME]).ToString();
							}
						}

						HySString csSaveName = m_csStockData.GetSaveName();
						if (csSaveName != null)
						{
							ResultDataGridView["SaveName", iLoop].Value = csSaveName.ToString();
						}
						// The registration time fills its own column and also serves as a fallback
						// for the period column.
						HySTime csRegisertTime = m_csStockData.GetRegisertTime();
						if (csRegisertTime != null)
						{
							ResultDataGridView["RegisertTime", iLoop].Value = HySCalendar.GetString(csRegisertTime, HySCalendar.FORMAT.NORMAL_TIME).ToString();
							//並び替えを表示できる為、仕様期間は登録時刻をセットする
							if (ResultDataGridView["SpecificationPeriod", iLoop].Value == null || ResultDataGridView["SpecificationPeriod", iLoop].Value.ToString() == "")
							{
								// For example, a stored item with no execution date in its key
								// info shows its registration time here, so every row still has a
								// value when this column is sorted.
								ResultDataGridView["SpecificationPeriod", iLoop].Value = HySCalendar.GetString(csRegisertTime, HySCalendar.FORMAT.NORMAL_TIME).ToString();
							}
						}
						HySString csRemarks = m_csStockData.GetRemark();
						if (csRemarks != null)
						{
							ResultDataGridView["Remarks", iLoop].Value = csRemarks.ToString();
						}
						// Only non-lot rows get a true or false value. A lot row's cell keeps a
						// null value, so both permanent handlers skip it.
						if (!bLotInfoFlag)
						{
							// PERMANENT shows ticked; any other period (long term, a calculation
							// result) shows unticked. PermanentButton_Click writes these back as
							// PERMANENT or LONG_TERM.
							if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT)
							{
								// LONG_TERM and any other non-permanent period show unticked.
								ResultDataGridView["PermanentRepositoryFlag", iLoop].Value = false;
							}
							else
							{
								ResultDataGridView["PermanentRepositoryFlag", iLoop].Value = true;
							}
						}
						else
						{
							// 計算ロットの場合は永久保存不可とする
							ResultDataGridView["PermanentRepositoryFlag", iLoop].ReadOnly = true;
						}

						//HySDispBusiProcedureCtlInfoからのリスト情報より、表示ポインタを取得
						if (m_csIDList != null)
						{
							// The ID list is indexed by the row's original position. Rows beyond
							// its entries start unticked. Only entries equal to
							// "true" (the value held in objFlase) start ticked.
							if (iLoop < m_csIDList.Count && ((HySString)m_csIDList[iLoop]).Equal(objFlase))
							{
								// For example, with an ID list of ["false","true"], row 1 starts
								// ticked and row 0 starts unticked.
								ResultDataGridView["DisplayCheckFlag", iLoop].Value = true;
							}
							else
							{
								ResultDataGridView["DisplayCheckFlag", iLoop].Value = false;
							}
							//元の位置を表示するために、どこに因る
							ResultDataGridView["OrgPosition", iLoop].Value = iLoop.ToString();
						}
					}
				}
			}
			//カーソルを設定しない
			ResultDataGridView.CurrentCell = null;
			// Scroll bars are restored after CurrentCell is cleared, so no cell is selected when
			// filling ends.
			ResultDataGridView.ScrollBars = ScrollBars.Both;
			//表示情報が更新したから、DataGrid更新
			ResultDataGridView.ResumeLayout(true);
		}

		/// <summary>
		/// 表示を最新にする
		/// </summary>
		public override void Renew()
		{
			// The three action buttons stay disabled while the grid is rebuilt, so no handler can
			// read a half-filled grid.
			SearchSelectButton.Enabled = false;
			CloseButton.Enabled = false;
			PermanentButton.Enabled = false;

			TableListDsp();

			SearchSelectButton.Enabled = true;
			CloseButton.Enabled = true;
			PermanentButton.Enabled = true;
		}

		/// <summary>
		/// 計算結果選択画面兼計算ロットの初期化
		/// </summary>
		public override void Initialize()
		{
			// The base Initialize is called after these fields are set, so it sees this screen's
			// size and position values.
			this.iWidth_Default = FORM_WIDTH_DEFAULT;
			this.iHeight_Adjusted = FORM_HEIGHT_ADJUSTED_VALUE;
			this.iLocattion_X = DESKTOP_LOCATION_X;
			this.iLocattion_Y = DESKTOP_LOCATION_Y;
			base.Initialize();
		}

		/// <summary>
		/// イベント呼出し
		/// </summary>
		/// <param name="csEvent">システムイベント</param>
		/// <returns></returns>
		public override bool EventCallback(HySSysEvent csEvent)
		{
			// Always returns true. Handles display-screen events and the screen update, busy and
			// complete notices itself, and passes every other event to the base class.
			HySString objFalse = new HySString("false");
			bool bRet = true;
			HySEventObject csEventObject = (HySEventObject)csEvent;
			long lCmndNo = csEventObject.GetEventNo();
			HySID csObjID = csEventObject.GetSuppID(); // 呼出し元情報
			long lSubEventnNo = csEventObject.GetSubEventNo();

			if (lCmndNo == HySEventObject.CMND_DISP_SCREEN)
			{
				// The sub data is expected to be a container. Any other type leaves the shared
				// fields unchanged, but the screen is still renewed.
				m_csContainer = csEventObject.GetSubData() as HySContainer;
				if (m_csContainer is HySDataContainer)
				{
					// 字体のサイズを調整する
					ArrangementCorrection(m_csContainer, this);

					// The control info supplies the ID list of display ticks, and its parent
					// screen kind can hide the permanent button.
					m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
					if (m_csDBPCtlInfo != null)
					{
						m_csIDList = m_csDBPCtlInfo.GetIDList();
						// 操作区分が計算ロット参照の場合、永久保存不可とする
						if (m_csDBPCtlInfo.GetParentsScreenKind().Equals(HySDefine.DISP_FORM_HQ_GRAPH))
						{
							// When opened from the graph screen, the button is hidden, so
							// permanent saving can't be started here.
							PermanentButton.Visible = false;
						}
					}
					m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
				}
				((HySScreenBase)m_csScreen).RenewScreen();
			}
			else if (lCmndNo == HySEventObject.CMND_DISPLY_COMMON)
			{
				// On a screen update, the control info, ID list and stock data list are read again
				// from the container kept by the last display event.
				if (lSubEventnNo == HySDispDefine.NOTICE_SCREEN_UPDATE)
				{
					//格納クラスがコンテナクラスの場合
					if (m_csContainer is HySDataContainer)
					{
						m_csDBPCtlInfo = m_csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
						//表示コントロールのクラスが存在する時
						if (m_csDBPCtlInfo != null)
						{
							m_csIDList = m_csDBPCtlInfo.GetIDList();
						}
						m_csStockDataList = m_csContainer.GetData(HySDispDefine.STOCKDATALIST_KEYS) as HySStockDataList;
					}
					((HySScreenBase)m_csScreen).RenewScreen();
				}
				else if (lSubEventnNo == HySDispDefine.NOTICE_DB_REQUEST_BUSY)
				{
					// A database request is running, so the action buttons stay off until the
					// complete notice arrives.
					SearchSelectButton.Enabled = false;
					CloseButton.Enabled = false;
					PermanentButton.Enabled = false;
				}
				else if (lSubEventnNo == HySDispDefine.NOTICE_DB_REQUEST_COMPLET)
				{
					// Closes the processing message opened by ReDispButton_Click or
					// PermanentButton_Click.
					DeleteBeingProcessingMesseage();
					SearchSelectButton.Enabled = true;
					CloseButton.Enabled = true;
					PermanentButton.Enabled = true;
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
			return bRet;
		}

		/// <summary>
		/// 画面のレイアウトを制御する
		/// </summary>
		public override void Arrangement()
		{
			// 画面サイズ横変更
			System.Drawing.Rectangle scSize;
			// The screen is found through the point (0,0). For a screen 1080 pixels tall, the form
			// becomes 360 wide and 1080 − 428 = 652 tall.
			System.Drawing.Point scPoint = new System.Drawing.Point();
			scPoint.X = 0;
			scPoint.Y = 0;
			scSize = Screen.GetBounds(scPoint);
			this.Width = iWidth_Default;
			// 画面サイズ縦変更
			this.Height = scSize.Height - iHeight_Adjusted;

			// Manual start position lets SetDesktopLocation place the form at the set coordinates.
			StartPosition = FormStartPosition.Manual;

			// 画面が表示される位置
			SetDesktopLocation(iLocattion_X, iLocattion_Y);

			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// すべての選択ACTION
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void AllResetButton_Click(object sender, System.EventArgs e)
		{
			// Unticks the display column only. The ID list is not changed until ReDispButton_Click
			// copies the ticks back.
			for (int i = 0; i < ResultDataGridView.RowCount; i++)
			{
				ResultDataGridView["DisplayCheckFlag", i].Value = false;
			}
		}

		/// <summary>
		/// 選択したﾃﾞｰﾀ再読み込みACTION
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void ReDispButton_Click(object sender, System.EventArgs e)
		{
			// Becomes true when at least one row is ticked for display, and decides between
			// sending the request and showing the warning.
			bool bFlag = false;

			if (m_csIDList != null)
			{
				//選択したﾃﾞｰﾀの情報を更新する
				for (int i = 0; i < ResultDataGridView.RowCount; i++)
				{
					HySString objFlag = new HySString("false");

					if ((bool)ResultDataGridView["DisplayCheckFlag", i].Value)
					{
						objFlag = new HySString("true");
						bFlag = true;
					}

					// The original position is used because the grid may have been re-sorted.
					// Writing by row index would tick the wrong entries.
					int iPosition = int.Parse((string)ResultDataGridView["OrgPosition", i].Value);

					// The tick is stored in the shared ID list, which is taken from the control
					// info, as "true" or "false".
					m_csIDList[iPosition] = objFlag;
				}
			}

			if (bFlag)
			{
				//選択したです
				PutEvent(HySEventObject.CMND_DISPLY_COMMON, HySDispDefine.NOTICE_CALC_RESULT_DATA_REQUEST);

				//選択したので処理中メッセージを生成する
				CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, RESULT_DATA_BEING_PROCESSED_MSG);
			}
			else
			{
				MessageBox.Show(SELECTION_GUIDANCE_MSG1, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// 閉じるACTION
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// Closing goes through m_csScreen, not through Form.Close.
			m_csScreen.CloseScreen();
		}

		/// <summary>
		/// 永久保存列のチェック動作。
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void ResultDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			//如果单击是的是永久保存预约列
			if (e.RowIndex >= 0 && e.ColumnIndex == 12 && ResultDataGridView["PermanentRepositoryFlag", e.RowIndex].Value != null)
			{
				// チェックの変更
				bool bCheck = (bool)ResultDataGridView["PermanentRepositoryFlag", e.RowIndex].Value ? false : true;
				// LotIDを取る
				string strLotID = (string)ResultDataGridView["LotID", e.RowIndex].Value;
				// LotIDが同じ場合は、チェックの状態を同じにする
				ResultDataGridView.BeginEdit(false);
				// For example, if rows 0, 3 and 5 share a LotID and row 3 is clicked while its
				// value is false, rows 0 and 5 are set to true.
				for (int i = 0; i < ResultDataGridView.RowCount; i++)
				{
					if (ResultDataGridView["LotID", i].Value != null)
					{
						if (((string)ResultDataGridView["LotID", i].Value).Equals(strLotID) && e.RowIndex != i)
						{
							ResultDataGridView["PermanentRepositoryFlag", i].Value = bCheck;
						}
					}
				}
				ResultDataGridView.EndEdit();
			}
		}

		/// <summary>
		/// 永久保存予約ACTION
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void PermanentButton_Click(object sender, System.EventArgs e)
		{
			// Becomes true only when at least one stock item's preserved period actually changes.
			// Otherwise no event is sent.
			bool bFlag = false;
			//計算結果データィのクラスコレクションが存在する時
			if (m_csStockDataList != null)
			{
				long lCount = ResultDataGridView.RowCount;
				//計算結果系データクラスコレクションのサイズ分ループする
				for (int iCounter = 0; iCounter < lCount; iCounter++)
				{
					// The stock item is found through the row's original position, so sorting
					// doesn't change which item is updated.
					long lPosition = long.Parse((string)ResultDataGridView["OrgPosition", iCounter].Value);
					m_csStockData = m_csStockDataList.GetData(lPosition) as HySStockData;
					if (m_csStockData != null)
					{
						if (ResultDataGridView["PermanentRepositoryFlag", iCounter].Value != null)
						{
							//チェックの状態を取る
							if ((bool)ResultDataGridView["PermanentRepositoryFlag", iCounter].Value)
							{
								// Ticked rows become PERMANENT and unticked rows become LONG_TERM.
								// Rows already in that state are left alone and don't count as a
								// change.
								if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.PERMANENT)
								{
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.PERMANENT);
									bFlag = true;
								}
							}
							else
							{
								if (m_csStockData.GetPeservedPeriod() != HySStockData.PeservedPeriod.LONG_TERM)
								{
									m_csStockData.SetPeservedPeriod(HySStockData.PeservedPeriod.LONG_TERM);
									bFlag = true;
								}
							}
						}
					}
				}
			}
			if (bFlag)
			{
				//計算ロット情報の更新にイベント
				HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISPLY_COMMON);
				csEvent.SetToSimKind(m_csScreen.GetSimKind());
				csEvent.SetSuppID((HySID)m_csScreen.GetID());
				csEvent.SetData(GetViewKind());
				csEvent.SetSubEventNo(HySDispDefine.NOTICE_CALC_LOT_INFO_UPDATE_REQUEST);
				m_csScreen.PutEvent(csEvent);

				//計算ロット情報を更新したので処理中メッセージを生成する
				CreateBeingProcessingMesseage(PROCESSING_FORM_TITLE, PERMANENT_PRESERVATION_BEING_PROCESSED_MSG);
			}
			else
			{
				// Shown when no row's preserved period changed.
				MessageBox.Show(SELECTION_GUIDANCE_MSG3, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// 計算結果選択画面兼計算ロット動作
		/// </summary>
		/// <param name="sender">senderオブジェクト</param>
		/// <param name="e">eオブジェクト</param>
		private void HySDotNetResultSelectionForm_Activated(object sender, System.EventArgs e)
		{
			// When the form is activated while minimized, it is restored to normal size.
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetResultSelectionForm));
			DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.SubTitleLabel = new System.Windows.Forms.Label();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SearchSelectButton = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.PermanentButton = new System.Windows.Forms.Button();
			this.AllResetButton = new System.Windows.Forms.Button();
			this.ResultDataGridView = new System.Windows.Forms.DataGridView();
			this.DisplayCheckFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SpecificationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Manager = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PermanentRepositoryFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.LotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SimulatorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DataDim3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RegisertTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ResultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OrgPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HelpJump_button = new System.Windows.Forms.Button();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ResultDataGridView)).BeginInit();
			this.SuspendLayout();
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
			// Panel1
			// 
			this.Panel1.AccessibleDescription = null;
			this.Panel1.AccessibleName = null;
			resources.ApplyResources(this.Panel1, "Panel1");
			this.Panel1.BackgroundImage = null;
			this.Panel1.Controls.Add(this.PermanentButton);
			this.Panel1.Controls.Add(this.AllResetButton);
			this.Panel1.Controls.Add(this.ResultDataGridView);
			this.Panel1.Font = null;
			this.Panel1.Name = "Panel1";
			// 
			// PermanentButton
			// 
			this.PermanentButton.AccessibleDescription = null;
			this.PermanentButton.AccessibleName = null;
			resources.ApplyResources(this.PermanentButton, "PermanentButton");
			this.PermanentButton.BackgroundImage = null;
			this.PermanentButton.Font = null;
			this.PermanentButton.Name = "PermanentButton";
			this.PermanentButton.UseVisualStyleBackColor = true;
			this.PermanentButton.Click += new System.EventHandler(this.PermanentButton_Click);
			// 
			// AllResetButton
			// 
			this.AllResetButton.AccessibleDescription = null;
			this.AllResetButton.AccessibleName = null;
			resources.ApplyResources(this.AllResetButton, "AllResetButton");
			this.AllResetButton.BackgroundImage = null;
			this.AllResetButton.Font = null;
			this.AllResetButton.Name = "AllResetButton";
			this.AllResetButton.UseVisualStyleBackColor = true;
			this.AllResetButton.Click += new System.EventHandler(this.AllResetButton_Click);
			// 
			// ResultDataGridView
			// 
			this.ResultDataGridView.AccessibleDescription = null;
			this.ResultDataGridView.AccessibleName = null;
			this.ResultDataGridView.AllowUserToAddRows = false;
			this.ResultDataGridView.AllowUserToDeleteRows = false;
			this.ResultDataGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
			this.ResultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.ResultDataGridView, "ResultDataGridView");
			this.ResultDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
			this.ResultDataGridView.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.ResultDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.ResultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ResultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayCheckFlag,
            this.ElementName,
            this.SpecificationPeriod,
            this.ProjectName,
            this.DataKind,
            this.Subject,
            this.CaseName,
            this.Object,
            this.ModelName,
            this.Type,
            this.Manager,
            this.ElementID,
            this.PermanentRepositoryFlag,
            this.LotID,
            this.DataID,
            this.SimulatorType,
            this.ProjectID,
            this.DataPointID,
            this.DataType,
            this.DataDim1,
            this.DataDim2,
            this.DataDim3,
            this.SaveName,
            this.RegisertTime,
            this.SerialNumber,
            this.ResultID,
            this.Remarks,
            this.OrgPosition});
			this.ResultDataGridView.Font = null;
			this.ResultDataGridView.Name = "ResultDataGridView";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.ResultDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.ResultDataGridView.RowHeadersVisible = false;
			this.ResultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
			this.ResultDataGridView.RowTemplate.Height = 21;
			this.ResultDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultDataGridView_CellContentClick);
			this.ResultDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultDataGridView_CellContentClick);
			// 
			// DisplayCheckFlag
			// 
			resources.ApplyResources(this.DisplayCheckFlag, "DisplayCheckFlag");
			this.DisplayCheckFlag.Name = "DisplayCheckFlag";
			this.DisplayCheckFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// ElementName
			// 
			resources.ApplyResources(this.ElementName, "ElementName");
			this.ElementName.Name = "ElementName";
			this.ElementName.ReadOnly = true;
			// 
			// SpecificationPeriod
			// 
			resources.ApplyResources(this.SpecificationPeriod, "SpecificationPeriod");
			this.SpecificationPeriod.Name = "SpecificationPeriod";
			this.SpecificationPeriod.ReadOnly = true;
			// 
			// ProjectName
			// 
			resources.ApplyResources(this.ProjectName, "ProjectName");
			this.ProjectName.Name = "ProjectName";
			this.ProjectName.ReadOnly = true;
			// 
			// DataKind
			// 
			resources.ApplyResources(this.DataKind, "DataKind");
			this.DataKind.Name = "DataKind";
			this.DataKind.ReadOnly = true;
			// 
			// Subject
			// 
			resources.ApplyResources(this.Subject, "Subject");
			this.Subject.Name = "Subject";
			this.Subject.ReadOnly = true;
			// 
			// CaseName
			// 
			resources.ApplyResources(this.CaseName, "CaseName");
			this.CaseName.Name = "CaseName";
			this.CaseName.ReadOnly = true;
			// 
			// Object
			// 
			resources.ApplyResources(this.Object, "Object");
			this.Object.Name = "Object";
			this.Object.ReadOnly = true;
			// 
			// ModelName
			// 
			resources.ApplyResources(this.ModelName, "ModelName");
			this.ModelName.Name = "ModelName";
			this.ModelName.ReadOnly = true;
			// 
			// Type
			// 
			resources.ApplyResources(this.Type, "Type");
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;
			// 
			// Manager
			// 
			resources.ApplyResources(this.Manager, "Manager");
			this.Manager.Name = "Manager";
			this.Manager.ReadOnly = true;
			// 
			// ElementID
			// 
			resources.ApplyResources(this.ElementID, "ElementID");
			this.ElementID.Name = "ElementID";
			this.ElementID.ReadOnly = true;
			// 
			// PermanentRepositoryFlag
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.NullValue = false;
			this.PermanentRepositoryFlag.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.PermanentRepositoryFlag, "PermanentRepositoryFlag");
			this.PermanentRepositoryFlag.Name = "PermanentRepositoryFlag";
			this.PermanentRepositoryFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// LotID
			// 
			resources.ApplyResources(this.LotID, "LotID");
			this.LotID.Name = "LotID";
			this.LotID.ReadOnly = true;
			// 
			// DataID
			// 
			resources.ApplyResources(this.DataID, "DataID");
			this.DataID.Name = "DataID";
			this.DataID.ReadOnly = true;
			// 
			// SimulatorType
			// 
			resources.ApplyResources(this.SimulatorType, "SimulatorType");
			this.SimulatorType.Name = "SimulatorType";
			this.SimulatorType.ReadOnly = true;
			// 
			// ProjectID
			// 
			resources.ApplyResources(this.ProjectID, "ProjectID");
			this.ProjectID.Name = "ProjectID";
			this.ProjectID.ReadOnly = true;
			// 
			// DataPointID
			// 
			resources.ApplyResources(this.DataPointID, "DataPointID");
			this.DataPointID.Name = "DataPointID";
			this.DataPointID.ReadOnly = true;
			// 
			// DataType
			// 
			resources.ApplyResources(this.DataType, "DataType");
			this.DataType.Name = "DataType";
			this.DataType.ReadOnly = true;
			// 
			// DataDim1
			// 
			resources.ApplyResources(this.DataDim1, "DataDim1");
			this.DataDim1.Name = "DataDim1";
			this.DataDim1.ReadOnly = true;
			// 
			// DataDim2
			// 
			resources.ApplyResources(this.DataDim2, "DataDim2");
			this.DataDim2.Name = "DataDim2";
			this.DataDim2.ReadOnly = true;
			// 
			// DataDim3
			// 
			resources.ApplyResources(this.DataDim3, "DataDim3");
			this.DataDim3.Name = "DataDim3";
			this.DataDim3.ReadOnly = true;
			// 
			// SaveName
			// 
			resources.ApplyResources(this.SaveName, "SaveName");
			this.SaveName.Name = "SaveName";
			this.SaveName.ReadOnly = true;
			// 
			// RegisertTime
			// 
			resources.ApplyResources(this.RegisertTime, "RegisertTime");
			this.RegisertTime.Name = "RegisertTime";
			this.RegisertTime.ReadOnly = true;
			// 
			// SerialNumber
			// 
			resources.ApplyResources(this.SerialNumber, "SerialNumber");
			this.SerialNumber.Name = "SerialNumber";
			this.SerialNumber.ReadOnly = true;
			// 
			// ResultID
			// 
			resources.ApplyResources(this.ResultID, "ResultID");
			this.ResultID.Name = "ResultID";
			this.ResultID.ReadOnly = true;
			// 
			// Remarks
			// 
			resources.ApplyResources(this.Remarks, "Remarks");
			this.Remarks.Name = "Remarks";
			this.Remarks.ReadOnly = true;
			// 
			// OrgPosition
			// 
			resources.ApplyResources(this.OrgPosition, "OrgPosition");
			this.OrgPosition.Name = "OrgPosition";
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
			// HySDotNetResultSelectionForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = null;
			this.Controls.Add(this.HelpJump_button);
			this.Controls.Add(this.SubTitleLabel);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.SearchSelectButton);
			this.Controls.Add(this.Panel1);
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = "HySDotNetResultSelectionForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Activated += new System.EventHandler(this.HySDotNetResultSelectionForm_Activated);
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ResultDataGridView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
