/*
 * Manages the calculation-control screen by pairing it with a McSTGCalCtlForm. Initialize creates
 * that form, and SetViewer, ShowScreen and CloseScreen all use it, so Initialize must run first.
 * Notices from the viewer job, such as model construction results or calculation start, stop and
 * completion, are passed to the form and followed by a redraw. User commands such as start, stop,
 * reset, save and open go back to the viewer job through MenuCallBack. The STG manage data
 * received in SetDispEventData is held in a field and used by the completion check, project
 * editing and project deletion.
 */
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;

using System;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.CoreImpl.HSData;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.BELVOLOR.Interface;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSTools;

using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
	/// <summary>
	/// STG計算制御画面管理クラス
	/// </summary>
	public class McSTGCalCtlScreen : HySDotNetScreen
	{
		/// <summary>
		/// メッセージタイトル
		/// </summary>
		private static readonly string TITLE_CMP = BelvolorSTGSystemViewBaseResource.MESSAGE_TITLE_CMP;
		/// <summary>
		/// 文言
		/// </summary>
		private static readonly string MSG_PROJECT_ID = BelvolorSTGSystemViewBaseResource.PROJECT_ID;
		/// <summary>
		/// 文言
		/// </summary>
		private static readonly string MSG_ERROR_MODEL_CONST = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_MODEL_CONST;
		/// <summary>
		/// 文言
		/// </summary>
		private static readonly string MSG_ERROR_MODEL_CREATE = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_MODEL_CREATE;
		/// <summary>
		/// 文言
		/// </summary>
		private static readonly string MSG_ERROR_CAL_START = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_CAL_START;

		/// <summary>
		/// 使用フォーム
		/// </summary>
		protected McSTGCalCtlForm m_csSTGCalCtlForm;

		/// <summary>
		/// STG管理情報
		/// </summary>
		protected McSTGSysManageData m_csSTGMngData;

		/// <summary>
		/// Colour choices for a project's name on the form: RED marks a failed construction or
		/// start, and CONTROL is set after a project is deleted.
		/// </summary>
		internal enum ColorNo
		{
			BLACK,
			RED,
			CONTROL,
		}

	/// <summary>
	/// 生成・消滅
	/// </summary>
	public McSTGCalCtlScreen()
	{
	}
        /// <summary>
        /// 生成・消滅
        /// </summary>
        public McSTGCalCtlScreen(HySViewer csDotNetViewr)
            : base(csDotNetViewr)
        {
        }

        /// <summary>
        /// 生成・消滅
        /// </summary>
        ~McSTGCalCtlScreen()
	{
	}

		/// <summary>
		/// 初期化
		/// </summary>
		public override void Initialize()
		{
			// The form receives this screen, and SetViewForm registers it as the screen's view
			// form.
			this.m_csSTGCalCtlForm = new McSTGCalCtlForm( this ) ;
			this.SetViewForm( this.m_csSTGCalCtlForm ) ;

			// With StartPosition set to Manual, Windows Forms uses the position set next, so the
			// form opens at (5, 5) on the desktop instead of a system-chosen place.
			this.m_csSTGCalCtlForm.StartPosition = FormStartPosition.Manual ;
			this.m_csSTGCalCtlForm.SetDesktopLocation( 5 , 5 ) ;
		}

		/// <summary>
		/// 終了
		/// </summary>
		public override void Terminate()
		{
		}

		/// <summary>
		/// Viewer設定
		/// </summary>
		public override void SetViewer( HySViewer csViewer )
		{
			// The form becomes an MDI child of the viewer's main form. The viewer must be a
			// HySDotNetViewer, or the cast throws, and Initialize must have run so the form
			// exists.
			this.m_csDotNetVeiewer		= csViewer ;
			this.m_csSTGCalCtlForm.MdiParent	 = ( (HySDotNetViewer)m_csDotNetVeiewer ).GetMainForm() ;
		}

		/// <summary>
		/// 画面表示
		/// </summary>
		public override void ShowScreen()
		{
			this.m_csSTGCalCtlForm.Show() ;
		}

		/// <summary>
		/// 画面非表示
		/// </summary>
		public override void CloseScreen()
		{
            // The form is closed first, and then the viewer job removes this screen from its list.
            this.m_csSTGCalCtlForm.Close();

			( (HySDotNetViewerJob)this.m_csVJob ).DeleteScreen( this ) ;
		}

		/// <summary>
		/// 画面計算開始
		/// </summary>
		public override void InitiateScreen()
		{
            //NOP
		}


		/// <summary>
		/// イベントデータ設定
		/// </summary>
		/// <param name="csEvent">システムイベント</param>
		public override void SetDispEventData( HySSysEvent csEvent )
		{
			// The event must be a HySEventObject; any other HySSysEvent makes this cast throw
			// InvalidCastException.
			HySEventObject	eventObj = (HySEventObject)csEvent ;
			long	eventNo		= eventObj.GetEventNo() ;
			long	subEventNo	= eventObj.GetSubEventNo() ;

			if( eventNo == HySEventObject.CMND_DISP_SCREEN )
			{
				// If the sub data is not McSTGSysManageData, "as" gives null, so the field is
				// cleared and the form is not given new data.
				this.m_csSTGMngData = eventObj.GetSubData() as McSTGSysManageData ;
				if( this.m_csSTGMngData != null )
				{
					this.m_csSTGCalCtlForm.SetSTGMngData( this.m_csSTGMngData ) ;
				}

				// When a project is opened, the three steps run in this order: read the CSV file
				// name, build the CSV file, then notify the form.
				if( subEventNo == McSTGSysDefine.EVNO_NOTICE_OPEN_STG )
				{
					this.m_csSTGCalCtlForm.ReadCSVFileName() ;
					this.m_csSTGCalCtlForm.MakeCsvFile() ;
					this.m_csSTGCalCtlForm.NoticeSTGOpen() ;
				}
			}
		}

		/// <summary>
		/// イベント処理
		/// </summary>
		/// <param name="csEvent">システムイベント</param>
		/// <returns>処理の結果の可否</returns>
		public override bool EventCallback( HySSysEvent csEvent )
		{
		
			// Every event is reported as handled, and nothing is done with it.
			return true ;
		}


		/// <summary>
		/// STG設定メニュー完了に通知
		/// </summary>
		public virtual void CompleteSTGSet()
		{
			((McSTGSysDotNetViewerJobBase)this.m_csVJob).CompleteSTGSet( this.m_csSTGMngData ) ;
		}


		/// <summary>
		/// STGモデル作成失敗通知
		/// </summary>
		public virtual void STGModelNG( HySID csPrjID, long lEventNo )
		{
			// シミュレーションモデル異常通知表示
			this.m_csSTGCalCtlForm.SetPrjNameColorSet( csPrjID, ColorNo.RED ) ;
			// Redraws the project area so the red name colour set just before appears.
			this.m_csSTGCalCtlForm.DispPrjArea() ;

			// A model construction failure also stops the refresh timer and resets the display. An
			// STG model creation failure only shows the dialog and leaves the timer and display as
			// they were.
			if( lEventNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION )
			{
				// The message shows the error text, a line break, the project-ID label and the
				// project's ID.
				MessageBox.Show
				(
					MSG_ERROR_MODEL_CONST + Environment.NewLine + MSG_PROJECT_ID + csPrjID.ToString()	,
					TITLE_CMP , MessageBoxButtons.OK , MessageBoxIcon.Error
				);
				this.m_csSTGCalCtlForm.RefleshTimerOnOff( false ) ;
				this.m_csSTGCalCtlForm.DispReset();
			}
			else if( lEventNo == McSTGSysDefine.EVNO_NOTICE_NG_STG_MODELCONSTRUCTION )
			{
				MessageBox.Show
				(
					MSG_ERROR_MODEL_CREATE + Environment.NewLine + MSG_PROJECT_ID + csPrjID.ToString() ,
					TITLE_CMP , MessageBoxButtons.OK , MessageBoxIcon.Error
				);
			}
		}

		/// <summary>
		/// STGモデル完成通知
		/// </summary>
		public virtual void CompleteSTGModelConstruction()
		{
			this.m_csSTGCalCtlForm.CompleteSTGModelConstruction() ;
			DispReflesh() ;
		}

		/// <summary>
		/// STGに通知 初期処理
		/// </summary>
		public virtual void NoticeSTGCalInitialize()
		{
			this.m_csSTGCalCtlForm.NoticeSTGCalInitialize() ;
			DispReflesh() ;
			DispReflesh() ;
		}

		/// <summary>
		/// STGに通知 開始失敗
		/// </summary>
		public virtual void NoticeSTGCalStartNG( HySID csPrjID )
		{
			// シミュレーション開始異常通知表示
			this.m_csSTGCalCtlForm.SetPrjNameColorSet( csPrjID, ColorNo.RED ) ;
			// As in STGModelNG, the name turns red before the dialog. After it closes, the refresh
			// timer is stopped and the display is reset.
			this.m_csSTGCalCtlForm.DispPrjArea() ;

			MessageBox.Show
				(
					MSG_ERROR_CAL_START + Environment.NewLine + MSG_PROJECT_ID + csPrjID.ToString(),
					TITLE_CMP , MessageBoxButtons.OK , MessageBoxIcon.Error
				) ;
			this.m_csSTGCalCtlForm.RefleshTimerOnOff( false ) ;
			this.m_csSTGCalCtlForm.DispReset();

		}

		/// <summary>
		/// STGに通知 開始
		/// </summary>
		public virtual void NoticeSTGCalStart()
		{
			this.m_csSTGCalCtlForm.NoticeSTGCalStart() ;
			DispReflesh() ;
		}

		/// <summary>
		/// STGに通知 停止
		/// </summary>
		public virtual void NoticeSTGCalStop()
		{
			this.m_csSTGCalCtlForm.NoticeSTGCalStop() ;
			DispReflesh() ;
		}
		
		/// <summary>
		/// STGに通知 完了
		/// </summary>
		public virtual void NoticeSTGCalComplete()
		{
			this.m_csSTGCalCtlForm.NoticeSTGCalComplete() ;
			DispReflesh() ;
			// The refresh timer is turned off only when the calculation type, as an int, is -1.
			// For any other type it keeps running after completion.
			if( (int)this.m_csSTGMngData.GetSTGCalType() == -1 )
			{
				this.m_csSTGCalCtlForm.RefleshTimerOnOff( false ) ;
			}
		}

		/// <summary>
		/// シミュレーション開始
		/// </summary>
		public virtual void STGCalStart()
		{
			// The start request goes to the viewer job first, then the display is redrawn, then
			// the busy-display timer is turned on. STGCalStop turns that timer off, and
			// STGCalReset leaves it unchanged.
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_CMND_STG_CAL_START, true ) ;
			DispReflesh() ;

			// 処理中表示切替
			this.m_csSTGCalCtlForm.RefleshTimerOnOff( true ) ;

		}

		/// <summary>
		/// シミュレーション一時停止
		/// </summary>
		public virtual void STGCalStop()
		{
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_CMND_STG_CAL_STOP, true ) ;
			DispReflesh() ;

			// 処理中表示切替
			this.m_csSTGCalCtlForm.RefleshTimerOnOff( false ) ;

		}

		/// <summary>
		/// シミュレーションリセット
		/// </summary>
		public virtual void STGCalReset()
		{
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_CMND_STG_CAL_RESET, true ) ;
			DispReflesh() ;

		}

		/// <summary>
		/// 新規保存(同名保存)
		/// </summary>
		public virtual void NewSaveSTGProject()
		{
			// Saving and opening are only forwarded to the viewer job as menu commands; this
			// screen does no file work for them.
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_NEW_SAVE_STG, true );
		}

		/// <summary>
		/// 上書き保存
		/// </summary>
		public virtual void SaveSTGProject()
		{
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_SAVE_STG, true ) ;
		}

		/// <summary>
		/// 開く
		/// </summary>
		public virtual void LoadSTGProject()
		{
			this.m_csVJob.MenuCallBack( McSTGSysDefine.EVNO_OPEN_STG, true ) ;
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		public virtual void DispReflesh()
		{
			// The form's own DispReflesh updates its content, and Control.Refresh then forces an
			// immediate repaint.
			this.m_csSTGCalCtlForm.DispReflesh();
			this.m_csSTGCalCtlForm.Refresh();
		}

		/// <summary>
		/// STG管理情報を返す
		/// </summary>
		/// <returns>STG管理情報</returns>
		public virtual McSTGSysManageData GetSTGSysMngData()
		{
			// Returns null until a CMND_DISP_SCREEN event has carried STG manage data.
			return m_csSTGMngData ;
		}

		/// <summary>
		/// シミュレーションプロジェクト読込
		/// </summary>
		internal virtual void PrjEdit( HySID csPrjID )
		{
			HySSimulationDataContainer	dataCntr ;

			// The container already stored for the project is used first, and the saved project
			// file is read only when none is stored.
			dataCntr = m_csSTGMngData.GetDataContainer( csPrjID ) ;
			if( dataCntr == null )
			{
				HySString path = m_csSTGMngData.GetSavePrjctFileNameWithPath( csPrjID ) ;
				HySFile	file = new HySFile( path ) ;
				try
				{
					// The file is opened for reading only, without creating directories. If
					// opening, reading or closing throws, the exception is dropped in the empty
					// catch. When no container results, the method stops without doing anything
					// more.
					file.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR ) ;
					dataCntr = file.DataRead() as HySSimulationDataContainer ;
					file.Close() ;
				}
				catch{}
			}

			if( dataCntr != null )
			{
				// Storing the container means a later edit of the same project skips the file
				// read.
				m_csSTGMngData.SetDataContainer( csPrjID, dataCntr ) ;

				// ビジネスプロシージャに新規モデル生成依頼
				HySEventObject	eventObj ;
				// Asks the business procedure to create a new simulator of
				// McDefine.SIMULATOR_KIND, using the project ID and the container. The event is
				// sent through PutEvent, while the next two events go straight to the viewer job.
				eventObj = new HySEventObject( HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_NEW_SIMULATOR_CREATE ) ;
				eventObj.SetToSimKind( McDefine.SIMULATOR_KIND ) ;
				eventObj.SetSuppID( csPrjID ) ;
				eventObj.SetData( dataCntr ) ;
				this.PutEvent( eventObj ) ;

				// 表示画面切替
				eventObj = new HySEventObject( HySSysEvent.OBJID_VIEWER , HySEventObject.CMND_DISP_SCREEN ) ;
				eventObj.SetSuppID( csPrjID ) ;
				eventObj.SetToSimKind( this.GetSimKind() ) ; 
				eventObj.SetData( McDefine.HYM_MODELCTL_SCREEN ) ;
				this.GetViewerJob().EventCallback( eventObj ) ;

				// 編集対象変更通知
				eventObj = new HySEventObject( HySSysEvent.OBJID_VIEWER , HySEventObject.ARBITRARY_EVENT, McDefine.HYM_DATACONTAINER_SEND ) ;
				eventObj.SetSuppID( csPrjID ) ;
				eventObj.SetToSimKind( this.GetSimKind() ) ; 
				eventObj.SetData( dataCntr ) ;
				this.GetViewerJob().EventCallback( eventObj ) ;
			}
		}

		/// <summary>
		/// シミュレーションプロジェクト削除
		/// </summary>
		internal virtual void PrjDel( HySID csPrjID )
		{
			// The Yes/No dialog defaults to No, so pressing Enter does not delete the project.
			DialogResult result = MessageBox.Show( BelvolorSTGSystemViewBaseResource.MESSAGE_INFO_DEL_PROJECT, BelvolorSTGSystemViewBaseResource.MESSAGE_TITLE_DEL,
													MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );

			if( result == DialogResult.Yes )
			{
				// The project data is deleted, and the project's name is set back to the CONTROL
				// colour and redrawn.
				this.m_csSTGMngData.DeleteData( csPrjID ) ;
				this.m_csSTGCalCtlForm.SetPrjNameColorSet( csPrjID, ColorNo.CONTROL ) ;
				this.m_csSTGCalCtlForm.DispPrjArea() ;
			}
		}

		/// <summary>
		/// 取説を開く
		/// </summary>
		internal virtual void DispHelp()
		{
			// The manual's file name comes from the TGC_OPERATION_MANUAL_FILENAME setting. The
			// path is the home directory, then "\help\", then the culture directory and the file
			// name, and no separator is added between those last two.
			HySString tgcFileName = HySEnvInf.GetEnvInf( new HySString( "TGC_OPERATION_MANUAL_FILENAME" ) ) ;
			Help.ShowHelp( new Control(), HySEnvInf.GetHomeDirectory().ToString() + "\\help\\" + HySEnvInf.GetCultureDirectory().ToString() + tgcFileName.ToString() ) ;
		}

		/// <summary>
		/// Undoイベント通知
		/// </summary>
		public override void NoticeUndoEvent()
		{
			// The form exists only after Initialize, so this method and the edit-notice methods
			// below skip forwarding while it is null.
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeUndoEvent() ;
			}
		}

		/// <summary>
		/// Redoイベント通知
		/// </summary>
		public override void NoticeRedoEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeRedoEvent() ;
			}
		}

		/// <summary>
		/// Cutイベント通知
		/// </summary>
		public override void NoticeCutEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeCutEvent() ;
			}
		}

		/// <summary>
		/// Copyイベント通知
		/// </summary>
		public override void NoticeCopyEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeCopyEvent() ;
			}
		}

		/// <summary>
		/// Pasteイベント通知
		/// </summary>
		public override void NoticePasteEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticePasteEvent() ;
			}
		}

		/// <summary>
		/// Deleteイベント通知
		/// </summary>
		public override void NoticeDeleteEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeDeleteEvent() ;
			}
		}

		/// <summary>
		/// AllSelectイベント通知
		/// </summary>
		public override void NoticeAllSelectEvent()
		{
			if( m_csSTGCalCtlForm != null )
			{
				m_csSTGCalCtlForm.NoticeAllSelectEvent() ;
			}
		}
	}
}
