/*
 * Builds and runs the viewer's main MDI window. The constructor reads menu definitions from a
 * HySViewerMenuCtl and turns them into a MenuStrip tree. Each displayed, non-separator item is
 * stored in m_csMenuItemTbl under its text plus callback number, and the check-flag, enable and
 * mask methods use that key to find items again. Menu clicks go to the owning HySDotNetViewer with
 * the item's callback number and checked state. Two thread-pool timers post work to the UI thread
 * through AsyncOperation: one calls the viewer's EventWatch every 200 ms after Load, the other
 * cycles the tray icon while a calculation runs. DispStatus turns simulation events into
 * per-project status-bar text, a user close becomes a shutdown event, and window location, size
 * and state are kept in application settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSSimulator;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using System.Resources;
using System.Threading;
/********************************************************************************/
/// <remarks>
/// <para>種別：フォームクラス</para>
/// <para>概要：HySDotNetViewer画面のＭＤＩフォームクラスです。</para>
/// <para>　　　</para>
/// </remarks>
/********************************************************************************/
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
	/// HySMainForm の概要の説明です。
	/// </summary>
	[Serializable]
	public class HySDotNetMainForm : HySDotNetForm
	{
		#region 定数定義
		/// <summary>
		/// Each message string is read once, when the type is initialized, and all instances of the
		/// form share it.
		/// </summary>
		private static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_MITETRO");
		private static readonly string MSGBOX_MSG_WARNING_SIMULATION_EXECUTE = HysMessage.GetString("HYS_MSG_WARNING_SIMULATION_EXECUTE");
		private static readonly string MSGBOX_MSG_QUESTION_CONFILM_END = HysMessage.GetString("HYS_MSG_QUESTION_CONFILM_END");
		private static readonly string STATUS = HysMessage.GetString("HYS_MSG_STATUS_STATUS");
		private static readonly string COMPLETE_FORMAT = HysMessage.GetString("HYS_MSG_STATUS_COMPLETE_FORMAT");
		private static readonly string RUN_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_RUN_SIMULATION");
		private static readonly string COMPLETE_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_COMPLETE_SIMULATION");
		private static readonly string ERR_COMPLETE_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_ERR_COMPLETE_SIMULATION");
		private static readonly string STOP_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_STOP_SIMULATION");
		private static readonly string TEMPORARY_STOP_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_TEMPORARY_STOP_SIMULATION");
		private static readonly string ERR_RUN_SIMULATION = HysMessage.GetString("HYS_MSG_STATUS_ERR_RUN_SIMULATION");
		private static readonly string RENEW_MODEL = HysMessage.GetString("HYS_MSG_STATUS_RENEW_MODEL");
		private static readonly string BUILD_MODEL = HysMessage.GetString("HYS_MSG_STATUS_BUILD_MODEL");
		private static readonly string ERR_BUILD_MODEL = HysMessage.GetString("HYS_MSG_STATUS_ERR_BUILD_MODEL");
		private static readonly string RESET_MODEL = HysMessage.GetString("HYS_MSG_STATUS_RESET_MODEL");
		#endregion

		#region フィールド定義
		/********************************************************************************/
		/// <summary> メニューアイテムテーブル</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：メニューアイテムテーブルハッシュテーブル。</para>
		/// <para>[key]　：メニュー名+コールバック番号</para>
		/// <para>[value]：</para>
		/// </remarks>
		/********************************************************************************/
		protected System.Collections.Hashtable m_csMenuItemTbl;
		/********************************************************************************/
		/// <summary> メニューコントローラ</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：メニューコントローラを行うインスタンス。</para>
		/// </remarks>
		/********************************************************************************/
		protected HySViewerMenuCtl m_csViewrMenuCtl;
		/********************************************************************************/
		/// <summary> メニューストリップ</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：.NET メインメニューのインスタンス。</para>
		/// </remarks>
		/********************************************************************************/
		protected MenuStrip m_csMenuStrip;
		/********************************************************************************/
		/// <summary>ステータスストリップ</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：.net ステータスストリップのインスタンス。</para>
		/// </remarks>
		/********************************************************************************/
		protected StatusStrip m_csStatusStrip;
		/********************************************************************************/
		/// <summary>.net ステータスストリップラベル</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：ステータスストリップ上に表示する.net のステータスストリップラベル</para>
		/// </remarks>
		/********************************************************************************/
		protected ToolStripStatusLabel m_csStatusLabel;
		/********************************************************************************/
		/// <summary>ツールチップ</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：.net ツールチップのインスタンス。</para>
		/// </remarks>
		/********************************************************************************/
		protected ToolTip m_csToolTip;
		/********************************************************************************/
		/// <summary>スレッドタイマーインスタンス</summary>
		/// <value> </value>
		/// <remarks>
		/// <para>変数説明：スレッドタイマーのインスタンス</para>
		/// </remarks>
		/********************************************************************************/
		protected System.Threading.Timer m_csThreadTimerInstance;
		/********************************************************************************/
		/// <summary>メインビューワー</summary>
		/// <value></value>
		/// <remarks>
		/// <para>変数説明：メインビューワー</para>
		/// </remarks>
		/********************************************************************************/
		private MiteTro.HYSSOP.Interface.HSViewer.HySViewer m_csMainViewer;
		/// <summary>
		/// Tray icon created in InitializeComponent and registered in components. Its Icon is
		/// replaced frame by frame by ChangeAnimatedTasktrayIcon, and its Text shows whether a
		/// calculation is running.
		/// </summary>
		private System.Windows.Forms.NotifyIcon CmpNotifyIcon;

		/********************************************************************************/
		/// <summary>アイコンイメージ配列</summary>
		/// <value></value>
		/// <remarks>
		/// <para>変数説明：アイコンイメージ配列</para>
		/// </remarks>
		/********************************************************************************/
		protected Icon[] m_csTasktrayIcons; 
		/********************************************************************************/
		/// <summary>現在使用中のアイコン・イメージへのインデックス</summary>
		/// <value></value>
		/// <remarks>
		/// <para>変数説明：現在使用中のアイコン・イメージへのインデックス</para>
		/// </remarks>
		/********************************************************************************/
		protected int m_iTaskIconIndex;
		/********************************************************************************/
		/// <summary>通知領域のアイコン表示が切り替わる契機となるイベントハンドラ</summary>
		/// <value></value>
		/// <remarks>
		/// <para>変数説明：通知領域のアイコン表示が切り替わる契機となるイベントハンドラ</para>
		/// </remarks>
		/********************************************************************************/
		protected System.Threading.Timer m_csNotifyThreadTimer;
		/// <summary>
		/// Each AsyncOperation is paired with the callback below it. Post hands the callback to the
		/// synchronization context captured when the operation was created, so timer ticks from
		/// pool threads run their work on the form's thread.
		/// </summary>
		private System.ComponentModel.AsyncOperation m_csAO;
		private System.ComponentModel.AsyncOperation m_csNotifyIconAO;
		private SendOrPostCallback m_d_PostCallback;
		private SendOrPostCallback m_d_NotifyIconPostCallback;

		/********************************************************************************/
		/// <summary>最後に設定した有効/無効パターン番号</summary>
		/// <value></value>
		/// <remarks>
		/// <para>変数説明：無効にするパターン番号が設定されている時、設定しない。</para>
		/// </remarks>
		/********************************************************************************/
		private HySDotNetViewerDefine.EventKind m_eState;
		/// <summary>
		/// Counts DB tools currently running rather than holding a flag. Each start notice adds one
		/// and each end notice subtracts one, so overlapping tools keep the count above zero until
		/// the last one ends.
		/// </summary>
		private long m_lExtDBToolExecCount;								// 2008/07/17 外部DBツール起動時は、シミュレーション実行状態になる修正
        /// <summary>
        /// Maps a project name (with its trailing colon) to the status text last shown for it.
        /// DispStatus uses it to restore a project's own message for events it has no fixed text
        /// for.
        /// </summary>
        private System.Collections.Hashtable m_csDispStatusTbl;
		/// <summary>
		/// Assigned in MakeMenu and assigned again in InitializeComponent. The container left in
		/// this field owns the tray icon and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region 内部関数
		/********************************************************************************/
		/// <summary>HySDotNetMainFormコンストラクタ</summary>
		/// <param name="なし"></param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：シリアライズのためのコンストラクタ</para>
		/// </remarks>
		/********************************************************************************/
		protected HySDotNetMainForm()
		{
			// Only the designer parts are built here. The menu table, menu controller, timers,
			// icon array and viewer reference stay unset on an instance made this way.
			InitializeComponent();
		}

		/********************************************************************************/
		/// <summary>HySDotNetMainFormコンストラクタ</summary>
		/// <param name="csViewr">HySDotNetViewer</param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：ビューワのコンストラクタ</para>
		/// </remarks>
		/********************************************************************************/
		public HySDotNetMainForm(HySViewer csViewr)
		{
			// The table has to exist before MakeMenu fills it with the menu items.
			m_csMenuItemTbl = new System.Collections.Hashtable();
			//メニュー情報の取得
			m_csViewrMenuCtl = new HySViewerMenuCtl();
			// The controller loads and generates its menu definitions here, because MakeMenu walks
			// them next.
			m_csViewrMenuCtl.CheckMenu(null);		
			m_csViewrMenuCtl.GenerateMenu();
			//メニューの生成
			MakeMenu();  
			// MakeMenu runs before this call and creates the strips, timers and form layout.
			// InitializeComponent then creates the tray icon and applies resources, and only after
			// that does the menu strip take the form's font.
			InitializeComponent();
			//フォント設定
			m_csMenuStrip.Font = this.Font;
			m_csMainViewer = csViewr;
			// Five resource icons become the frames of the tray animation. Frame 0 is also the
			// idle icon shown after StopAnime.
			Icon hTempIcon0 = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources.MiteTro;
			Icon hTempIcon1 = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources.MiteTro1;
			Icon hTempIcon2 = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources.MiteTro2;
			Icon hTempIcon3 = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources.MiteTro3;
			Icon hTempIcon4 = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources.MiteTro4;

			// Starting at 0 means the first call to ChangeAnimatedTasktrayIcon shows frame 0.
			m_iTaskIconIndex = 0;
			// Each frame is copied at 32x32 so every tray frame has the same size.
			// ChangeAnimatedTasktrayIcon reads this array only at indexes 0 to 4.
			m_csTasktrayIcons = new Icon[] {
										new Icon(hTempIcon0, new Size(32, 32)),
										new Icon(hTempIcon1, new Size(32, 32)),
										new Icon(hTempIcon2, new Size(32, 32)),
										new Icon(hTempIcon3, new Size(32, 32)),
										new Icon(hTempIcon4, new Size(32, 32))};
            // 2011/01/17 ステータスバーに表示するシナリオ名を退避するためのハッシュテーブル生成
            m_csDispStatusTbl = new System.Collections.Hashtable();
		}

		/********************************************************************************/
		/// <summary>チェックフラグ設定</summary>
		/// <param name="lCallBackNo">有効フラグを設定するコールバック番号。</param>
		/// <param name="bCheckflg">有効フラグ。</param>
		/// <returns>無し</returns>
		/// <remarks>
		/// <para>機能概要：メニューのチェックフラグを設定し更新する。</para>
		/// <para>更新内容を設定しない。</para>
		/// </remarks>
		/********************************************************************************/
		public void SetCheckOnFlg(long lCallBackNo, bool bCheckflg)
		{
			ToolStripMenuItem csMenuItem = null;
			HySString csMenuKind = new HySString("");

			// The item is found by the key MakeMenu stored it under, the menu text followed by the
			// callback number: text "View" with number 12 gives "View12". An item that has no
			// table entry, such as a hidden menu or a separator, is silently left alone.
			csMenuKind = m_csViewrMenuCtl.GetMenuText(lCallBackNo);
			if(csMenuKind.ToString() != null)
			{
				csMenuItem = (System.Windows.Forms.ToolStripMenuItem)m_csMenuItemTbl[csMenuKind.ToString() + lCallBackNo.ToString()];
				if(csMenuItem != null)
				{
					csMenuItem.Checked = bCheckflg;
				}
			}
		}

		/********************************************************************************/
		/// <summary>チェックフラグ取得</summary>
		/// <param name="lCallBackNo">有効フラグを取得するコールバック番号。</param>
		/// <returns>無し</returns>
		/// <remarks>
		/// <para>機能概要：メニューのチェックフラグを取得する。</para>
		/// </remarks>
		/********************************************************************************/
		public bool GetCheckOnFlg(long lCallBackNo)
		{
			// Starts as false, so an item that can't be found reads as unchecked.
			bool bflg = false;
			ToolStripMenuItem csMenuItem = null;
			HySString csMenuKind = new HySString("");
			csMenuKind = m_csViewrMenuCtl.GetMenuText(lCallBackNo);
			if(csMenuKind.ToString() != null)
			{
				csMenuItem = (System.Windows.Forms.ToolStripMenuItem)m_csMenuItemTbl[csMenuKind.ToString() + lCallBackNo.ToString()];
				if(csMenuItem != null)
				{
					bflg = csMenuItem.Checked;
				}
			}
			return bflg;
		}

		/********************************************************************************/
		/// <summary>メニューコールバック関数</summary>
		/// <param name="sender">callメニュー用オブジェクト。</param>
		/// <returns>無し</returns>
		/// <remarks>
		/// <para>機能概要：簡易メニューのコールバック</para>
		/// </remarks>
		/********************************************************************************/
		private void MenuCallBack(Object sender, EventArgs e)
		{
			long iCallBackno = 0;
			HySString csCallBackAdrs = null;
			ToolStripMenuItem csMenuItem = null;

			string s = sender.ToString();
			// Name holds the callback number as decimal text, written when the item was built, so
			// it parses back to the number. A Name that is not numeric would make Convert throw.
			iCallBackno = System.Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
			// The kind string is found from the sender's string form together with the callback
			// number, and it is passed to the viewer unchanged.
			csCallBackAdrs = m_csViewrMenuCtl.GetKindString(new HySString(s), iCallBackno);  
			// 2008/06/06 メニュー引数追加
			m_csViewrMenuCtl.GetMenuItem(new HySString(s), iCallBackno);  
			// For items with CheckOnClick, WinForms flips Checked before it raises Click. The
			// state passed to the viewer below is therefore the state after this click.
			csMenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;

			// システムメニューへの送信また、チェックボックスの情報を渡す
			((HySDotNetViewer)m_csMainViewer).MenuCallBack(iCallBackno, csCallBackAdrs, csMenuItem.Checked);
		}

		/********************************************************************************/
		/// <summary>フォーム初期化メソッド</summary>
		/// <param name="eventType">イベント種別</param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：メインフォームを初期化する時に呼ばれ、フォーム内に表示する</para>
		///             文字列の初期化を行う。
		/// </remarks>
		/********************************************************************************/
		private void MainFormLoadEvent(Object csSender, EventArgs eEventArgs)
		{
			//MainFormの位置・サイズは変更前のLocation,ClienteSizeにする

			MainFormSettingsLoad();
			//スレッドタイマスタート
			m_csThreadTimerInstance.Change(0, 200);

			// By this point the saved location and size have been applied and the event-watch
			// timer is running, with its first tick at once and then one every 200 ms. The viewer
			// is then told that the main viewer has finished starting.
			HySEventObject csSimEventTMP = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE
				, HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE);
			m_csMainViewer.PutEvent(csSimEventTMP);
		}

		/********************************************************************************/
		/// <summary>フォームイベント監視メソッド</summary>
		/// <param name="なし"></param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：イベントタイマ内で、各アプリケーションのイベント監視メソッドを</para>
		///             呼ぶ。
		/// </remarks>
		/********************************************************************************/
		private void EventTimer(Object csSender, EventArgs eEventArgs)
		{
			((HySDotNetViewer)m_csMainViewer).EventWatch();
		}

		#region Timer処理用メソッド
		/// <summary>イベントウォッチメソッドを実行するタイマーイベント 
		/// </summary>
		private void ThreadTimer_Tick(object obj)
		{
			// メッセージループへのデリゲートをポストする
			try
			{
				// Runs on a thread-pool thread. Post queues ThreadTimer_Work onto the form's
				// thread, so EventWatch only runs there. After FormClosed calls
				// OperationCompleted, Post throws, and the empty catch absorbs any tick that was
				// still under way.
				m_csAO.Post(m_d_PostCallback, null);
			}
			catch {}
		}

		/// <summary>イベントウォッチメソッドを実行するスレッド 
		/// </summary>
		private void ThreadTimer_Work(object obj)
		{
			//非同期イベントウォッチ
			((HySDotNetViewer)m_csMainViewer).EventWatch();
		}
		#endregion

		#region メイン画面表示処理メソッド
		/********************************************************************************/
		/// <summary>メニューの作成</summary>
		/// <param name="なし"></param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：メニューリソースから、ＭＤＩフォームのメニュー生成を行う。</para>
		/// </remarks>
		/********************************************************************************/
		private void MakeMenu() 
		{
			// Builds the whole menu bar, the status strip, both timers and their async operations,
			// and the form's base layout. The constructor relies on it running before
			// InitializeComponent.
			long	               i = 0;
			HySViewerMenuItem     csViewerMenuItem;
			ToolStripMenuItem      csMenyItem;

			components = new System.ComponentModel.Container();
			// The resource manager is used further down to apply the form's localized resources
			// and to read the form icon.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetMainForm));
			m_csMenuStrip = new System.Windows.Forms.MenuStrip();
			// 二層目以下のメニュー生成
			long lLevelCount = m_csViewrMenuCtl.GetMenuLevelCount();
			// lIndex holds one position per menu level: lIndex[0] is the top-level item and
			// lIndex[k] is the child at level k+1. Child building starts at level 2 (lindex + 1).
			// Example: the third child of the first menu is the path {0, 2}.
			long lindex = 1;
			long[] lIndex = new long[lLevelCount];

			// A top-level definition whose display flag is off gets no ToolStripMenuItem and no
			// table entry, and none of its children are built.
			for(i = 0; i < m_csViewrMenuCtl.GetMainMenuCount(); i++)
			{
				csMenyItem = new ToolStripMenuItem();
				csViewerMenuItem = m_csViewrMenuCtl.GetMainMenuItem(i);
				if(csViewerMenuItem.GetMenuDisp())
				{
					// メニュー名の追加
					csMenyItem.Text = csViewerMenuItem.GetMenuText().ToString();
					// The callback number is stored as Name so MenuCallBack can parse it back.
					// Top-level items get no Click handler here, so only child items raise
					// callbacks.
					csMenyItem.Name = csViewerMenuItem.GetCallBackNo().ToString();
					//初期値を設定
					csMenyItem.Enabled = csViewerMenuItem.GetPatern(HySDotNetViewerDefine.EventKind.SYSTEMSTART);
					// Assigning through the indexer overwrites an existing entry, so two items
					// with the same text and callback number share one key and the later item
					// wins.
					m_csMenuItemTbl[csMenyItem.Text + csMenyItem.Name] = csMenyItem;
					m_csMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { csMenyItem });
					if(csViewerMenuItem.HasWindowList())
					{
						// The menu flagged for the window list becomes the MDI window list.
						// WinForms then appends the open child windows to its drop-down.
						m_csMenuStrip.MdiWindowListItem = csMenyItem;
					}
					lIndex[0] = i;
					// The top-level position is written first because the child lookup reads the
					// whole path in lIndex.
					MakeChildMenu(lindex + 1, lIndex, csMenyItem);  
				}
			} 
			//
			// m_csMenuStrip
			// 
			m_csMenuStrip.Location = new System.Drawing.Point(0, 0);
			m_csMenuStrip.TabIndex = 0;

			// 
			// m_csStatusStrip
			// 
			m_csStatusStrip = new System.Windows.Forms.StatusStrip();
			// 
			// m_csStatusLabel
			// 
			m_csStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();

			//ツールチップの作成
			m_csToolTip = new System.Windows.Forms.ToolTip(this.components);

			// 
			// m_csThreadTimerInstance
			// 
			TimerCallback tsCallback = new TimerCallback(this.ThreadTimer_Tick); 
			// Both timers are created disabled, with due time -1. MainFormLoadEvent starts this
			// one and StartAnime starts the notify-icon timer.
			m_csThreadTimerInstance = new System.Threading.Timer(tsCallback, null, -1, 1000); 
			// The operation captures the current SynchronizationContext, so later posts run
			// ThreadTimer_Work on the thread that is building the form.
			m_csAO = AsyncOperationManager.CreateOperation(this);   
			m_d_PostCallback = new SendOrPostCallback(this.ThreadTimer_Work);

			// Second timer and operation pair for the tray animation. It follows the same
			// post-to-UI-thread pattern as the event-watch timer above.
			TimerCallback tsCallback2 = new TimerCallback(this.NotifyIconThreadTimer_Tick); 
			m_csNotifyThreadTimer = new System.Threading.Timer(tsCallback2, null, -1, 1000); 
			m_csNotifyIconAO = AsyncOperationManager.CreateOperation(this);   
			m_d_NotifyIconPostCallback = new SendOrPostCallback(this.NotifyIconThreadTimer_Work);
			
			///////////////////////////////////////////////////////
			//ここから先のロジックの変更は厳禁
			///////////////////////////////////////////////////////
			this.m_csMenuStrip.SuspendLayout();
			// Layout is suspended on both strips and the form while their properties are set, and
			// it is resumed together at the end.
			this.m_csStatusStrip.SuspendLayout();
			this.SuspendLayout();			
			//ステータスバー
			this.m_csStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_csStatusLabel});
			// The strip's position plus its height matches the client size set below: 968 + 22 =
			// 990, which puts the strip at the bottom edge of the 1272x990 client area.
			this.m_csStatusStrip.Location = new System.Drawing.Point(0, 968);
			this.m_csStatusStrip.Name = "StatusStrip";
			this.m_csStatusStrip.Size = new System.Drawing.Size(1272, 22);
			this.m_csStatusStrip.TabIndex = 2;
			this.m_csStatusStrip.Text = "StatusStrip";
			
			// イベントハンドラを追加
			this.Load += new System.EventHandler(this.MainFormLoadEvent);
			// A user close is turned into a shutdown request in MainFormClosingEvent. Shown
			// restores a maximized state only after Load has restored the location and size.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClosingEvent);			
		    this.Shown += new System.EventHandler(this.MainFormShownEvent);
			//
			// HySMainForm
			//
			resources.ApplyResources(this, "$this");
			// The form's own icon comes from the resource entry of the tray icon, so the window
			// and the tray share one image.
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("CmpNotifyIcon.Icon")));
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 990);
			this.Controls.Add(this.m_csStatusStrip);
			this.Controls.Add(this.m_csMenuStrip);
			// The form becomes the MDI parent, and MainMenuStrip makes this strip the target for
			// merging MDI child menus.
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.m_csMenuStrip;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.m_csMenuStrip.ResumeLayout(false);
			this.m_csMenuStrip.PerformLayout();
			this.m_csStatusStrip.ResumeLayout(false);
			this.m_csStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/********************************************************************************/
		/// <summary>MakeChild</summary>
		/// <param name="lLevelCount　階層"></param>
		/// <param name="lIndex　親のインデックス"></param>
		/// <param name="csParentMenu　親のメニュー"></param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：MakeMenu内で呼ばれる再起処理。</para>
		/// </remarks>
		/********************************************************************************/
		//階層化対応メニュー
		private void MakeChildMenu(long lLevelCount, long[] lIndex, ToolStripMenuItem csParentMenu)
		{
			// Recursion ends once the level passes the controller's menu depth. With a depth of 3,
			// calls for levels 2 and 3 build items and a call for level 4 does nothing.
			if(lLevelCount <= m_csViewrMenuCtl.GetMenuLevelCount())
			{
				HySViewerMenuItem	 csViewerMenuItem;
				ToolStripMenuItem     csChildMenu;

				// lIndex[0] up to lIndex[lLevelCount-2] already hold the parent's path. The loop
				// overwrites only this level's slot, so sibling subtrees reuse the same array
				// without copying it.
				long lchildcnt  = m_csViewrMenuCtl.GetSubMenuCount(lLevelCount, lIndex);
				ToolStripSeparator csToolStripSeparator;

				for(long i = 0; i < lchildcnt; i++)
				{
					lIndex[lLevelCount - 1] = i;
					csViewerMenuItem = m_csViewrMenuCtl.GetSubMenuItem(lLevelCount, lIndex);
					if(csViewerMenuItem.GetMenuDisp())
					{
						// A separator gets no table entry and no children, so the mask and check
						// methods never find it.
						if(csViewerMenuItem.IsSeparator())
						{
							csToolStripSeparator = new ToolStripSeparator();
							csParentMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { csToolStripSeparator});
						}
						else
						{
							csChildMenu = new ToolStripMenuItem();
							// The new item is filled in and attached first, so the recursive call
							// below can add grandchildren to it.
							MakeChildMenu(csViewerMenuItem,csParentMenu ,csChildMenu);  //追加する時 csChildMenuに変更
							MakeChildMenu(lLevelCount + 1, lIndex, csChildMenu);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds one child item from its definition and attaches it to the parent. It is stored
		/// under the same Text + Name key as the top-level items, and the Click handler, image,
		/// shortcut and check behavior are each added only when the definition asks for them.
		/// </summary>
		private void MakeChildMenu(HySViewerMenuItem csMenuItem
									, ToolStripMenuItem csParentMenu
									, ToolStripMenuItem csChildMenu)
		{

			// メニュー名の追加
			csChildMenu.Text = csMenuItem.GetMenuText().ToString();
			csChildMenu.Name = csMenuItem.GetCallBackNo().ToString();
			//初期値を設定
			csChildMenu.Enabled = csMenuItem.GetPatern(HySDotNetViewerDefine.EventKind.SYSTEMSTART);

			m_csMenuItemTbl[csChildMenu.Text + csChildMenu.Name] = csChildMenu;
			csParentMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { csChildMenu});

			// Only definitions that have a callback get the Click handler. Other items still open
			// submenus but send nothing to the viewer.
			if(csMenuItem.HasCallBack())
			{
				// イベントハンドラを追加
				csChildMenu.Click += new System.EventHandler(this.MenuCallBack);   
			}
			if(csMenuItem.HasImage())
			{
				// The image path is the home directory, the MAIN_MENU_IMAGE_FOLDER setting and the
				// image name joined directly with no separator added. If that file doesn't exist
				// the item gets no image, but the transparent color below is still set.
				if((new HySFile(HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("MAIN_MENU_IMAGE_FOLDER"))  + csMenuItem.GetImageName())).Exist())
				{
					csChildMenu.Image = new Bitmap(HySEnvInf.GetHomeDirectory().ToString()
						+ HySEnvInf.GetEnvInf(new HySString("MAIN_MENU_IMAGE_FOLDER")).ToString()
						+ csMenuItem.GetImageName().ToString());
				}
				csChildMenu.ImageTransparentColor = System.Drawing.Color.White;
			}
			if(csMenuItem.HasShortCut())
			{
				try
				{
					// The stored shortcut is cast straight to Keys. For an invalid combination the
					// ShortcutKeys setter throws InvalidEnumArgumentException, which the catch
					// swallows, and the item is left without a shortcut.
					csChildMenu.ShortcutKeys = (Keys)((int)csMenuItem.GetShortCut());
				}	
				catch{}
			}
			if(csMenuItem.CheckOnClick())
			{
				// WinForms then toggles Checked on each click, and the definition's default
				// decides whether the item starts checked.
				csChildMenu.CheckOnClick = true;
				if(csMenuItem.GetCheckOnClickDefault())
				{
					csChildMenu.Checked = true;
				}
			}
		}

		/********************************************************************************/
		/// <summary>フォームクローズイベントメソッド</summary>
		/// <param name="eventType">イベント種別</param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：メインフォーム（ビューワー）のクローズイベントが発生する</para>
		///             状態にある時に呼ばれ、クローズイベントの発行を行う。
		/// </remarks>
		/********************************************************************************/
		private void MainFormClosingEvent(Object csSender, FormClosingEventArgs eEventArgs)
		{
			HySEventObject csSimEvent = null;

			// Only user-initiated closes are intercepted. Other close reasons, such as Windows
			// shutdown or Application.Exit, skip the prompts and are not cancelled here.
			if(eEventArgs.CloseReason == CloseReason.UserClosing)
			{
				// While the viewer reports a running calculation, the user only sees a warning and
				// no shutdown event is sent.
				if(((HySDotNetViewer)m_csMainViewer).GetCalculationFlg() == true)
				{
					MessageBox.Show(MSGBOX_MSG_WARNING_SIMULATION_EXECUTE, MSGBOX_TITLE
						, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					//プロジェクトの保存確認
					if(((HySDotNetViewer)m_csMainViewer).CheckProjectSaved() == true)
					{
						// A saved project sends the shutdown event straight away, without asking.
						csSimEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE
							, HySEventObject.CMND_SHUTDOWN_SYSTEM);
						csSimEvent.SetToSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
						m_csMainViewer.PutEvent(csSimEvent);
					}
					else
					{
						// Button2 (No) is the default, so pressing Enter on the question keeps the
						// application running.
						if(MessageBox.Show(MSGBOX_MSG_QUESTION_CONFILM_END, MSGBOX_TITLE
							, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)== DialogResult.Yes)
						{
							csSimEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE
								, HySEventObject.CMND_SHUTDOWN_SYSTEM);
							csSimEvent.SetToSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
							m_csMainViewer.PutEvent(csSimEvent);
						}
					}
				}
				// A user close is always cancelled here, even after a shutdown event has been
				// posted. The window settings below are saved on every closing attempt, including
				// cancelled ones.
				eEventArgs.Cancel = true;
			}
			// ウィンドウ状態の保存
			MainFormSettingsSave();
		}
		// 2006/04/05
		/********************************************************************************/
		/// <summary>各メニューの有効⇔無効を設定するメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：各メニューの有効⇔無効に切り替える。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		public void SetMaskMode(bool bMode, HySString csMenuText ,int iIndex)
		{
			HySViewerMenuItem csViewerMenuItem;
			// The index is lowered by one before the lookup, so callers pass a value one higher
			// than the one GetMenuItem receives: 3 becomes 2.
			csViewerMenuItem = m_csViewrMenuCtl.GetMenuItem(csMenuText, iIndex-1);
			if(csViewerMenuItem != null)
			{
				((ToolStripMenuItem)m_csMenuItemTbl[csViewerMenuItem.GetMenuText().ToString() + csViewerMenuItem.GetCallBackNo().ToString()]).Enabled 
							= bMode;
			}
		}

		/********************************************************************************/
		/// <summary>状態パラメタセットメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：引数で指定されるパラメタのメニュー設定をすべて行う。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		public void SetMaskPatern(long lPtnNo)
		{
			HySViewerMenuItem     csViewerMenuItem;
			ToolStripMenuItem      csMenuItem;
			bool               bOnOff = true;

			// Walks the whole menu tree in the same order as MakeMenu and sets Enabled from the
			// numbered pattern. Definitions with no table entry, such as hidden or separator
			// items, are skipped by the null check.
			long lLevelCount = m_csViewrMenuCtl.GetMenuLevelCount();
			long lindex = 1;
			long[] lIndex = new long[lLevelCount];
			for(long i = 0; i < m_csViewrMenuCtl.GetMainMenuCount(); i ++)
			{
				csViewerMenuItem = m_csViewrMenuCtl.GetMainMenuItem(i);
				csMenuItem = (ToolStripMenuItem)m_csMenuItemTbl[csViewerMenuItem.GetMenuText().ToString() + csViewerMenuItem.GetCallBackNo().ToString()];
				bOnOff = csViewerMenuItem.GetPatern(lPtnNo);
				if(csMenuItem != null)
				{
					csMenuItem.Enabled = bOnOff;
				}
				lIndex[0] = i;
				// Calls the long overload, which matches submenus by pattern number.
				SetMaskPatern(lindex + 1, lIndex, lPtnNo);
			}
		}

		/********************************************************************************/
		/// <summary>メニューパターン２次元取りメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：setMaskPaternから再起的に呼ばれ、有効/無効の設定を行う。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		private void SetMaskPatern(long lLevelCount, long[] lIndex, long lPtnNo)
		{
			// Ends once the level passes the menu depth. Unlike MakeChildMenu, it also visits the
			// children of hidden or separator items, but their lookups return null and change
			// nothing.
			if(lLevelCount <= m_csViewrMenuCtl.GetMenuLevelCount())
			{
				HySViewerMenuItem     csViewerMenuItem;
				ToolStripMenuItem      csMenuItem;
				bool               bOnOff = true;
				long lchildcnt = m_csViewrMenuCtl.GetSubMenuCount(lLevelCount, lIndex);
				for(long i = 0; i < lchildcnt; i++)
				{
					// Only this level's slot of the shared path array is overwritten; the parent
					// positions stay as they are.
					lIndex[lLevelCount - 1] = i;
					csViewerMenuItem = m_csViewrMenuCtl.GetSubMenuItem(lLevelCount, lIndex);
					csMenuItem = (ToolStripMenuItem)m_csMenuItemTbl[csViewerMenuItem.GetMenuText().ToString() + csViewerMenuItem.GetCallBackNo().ToString()];
					bOnOff = csViewerMenuItem.GetPatern(lPtnNo);
					if(csMenuItem != null)
					{
						csMenuItem.Enabled = bOnOff;
					}
					SetMaskPatern(lLevelCount + 1, lIndex, lPtnNo);
				}
			}
		}

		/********************************************************************************/
		/// <summary>最後にマスクした状態パラメタを返すメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：最後に設定した状態パラメタを返す。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		public HySDotNetViewerDefine.EventKind LastMaskPatern()
		{
			// Returns the last event recorded by SetMaskPatern(EventKind). Events at or above
			// EVENTMAX, and calls skipped while a DB tool runs, leave it unchanged.
			return m_eState;
		}

		/********************************************************************************/
		/// <summary>DBツール起動中か否かのフラグを受けるメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：DBツールがＨＳＶから起動中か否かのフラグを受ける。</para>
		/// <para>　　／2008年8月1日／外部ＤＢツール起動状態の判定</para>
		/// </remarks>
		/********************************************************************************/
		public void NoticeDBToolStateFlg(bool bflg)
		{
			// Example: two tools start (count 2) and one ends (count 1), and IsDBToolRun still
			// returns true.
			if(bflg == true)
			{
				m_lExtDBToolExecCount++;
			}
			else
			{
				m_lExtDBToolExecCount--;
			}
		}


		/********************************************************************************/
		/// <summary>DBツールが起動中か否か取得するメソッド</summary>
		/// <returns>DBツールが起動中か否か（true:起動中、false:起動していない）</returns>
		/// <remarks>
		/// <para>機能概要：DBツールが起動中か否かを返す。</para>
		/// <para>　　／2008年8月1日／外部ＤＢツール起動状態の判定</para>
		/// </remarks>
		/********************************************************************************/
		public bool IsDBToolRun()
		{
			bool bflg = false;
			// Any positive count means at least one DB tool is still running.
			if(m_lExtDBToolExecCount > 0)
			{
				bflg = true;
			}
			return bflg;
		}


		/********************************************************************************/
		/// <summary>システムイベント状態パラメタセットメソッド</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：引数で指定されるパラメタのメニュー設定をすべて行う。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		public void SetMaskPatern(HySDotNetViewerDefine.EventKind eEvent)
		{
			// DBツール起動中か否かを判定し使用不可かそうでなければ、リターンする。
			// ／2008年8月1日／外部ＤＢツール起動状態の判定
			if((eEvent < HySDotNetViewerDefine.EventKind.EVENTMAX) && (m_lExtDBToolExecCount > 0))
			{
				// DBツール起動中は、内部イベントからの全メニュー一括制御をしない
				return;
			}

			// 開始時はマスクしない。
			if(eEvent < HySDotNetViewerDefine.EventKind.EVENTMAX)
			{
				// Only events below EVENTMAX are recorded here, and only they are blocked while a
				// DB tool runs. Events at or above EVENTMAX skip both the check and the recording
				// but are still applied to every menu, so they work even while
				// m_lExtDBToolExecCount is above zero.
				m_eState = eEvent;
			}
			long lLevelCount = m_csViewrMenuCtl.GetMenuLevelCount();
			HySViewerMenuItem     csViewerMenuItem;
			ToolStripMenuItem      csMenuItem;

			long lindex = 1;
			long[] lIndex = new long[lLevelCount];

			for(long i = 0; i < m_csViewrMenuCtl.GetMainMenuCount(); i ++)
			{
				csViewerMenuItem = m_csViewrMenuCtl.GetMainMenuItem(i);
				csMenuItem = (ToolStripMenuItem)m_csMenuItemTbl[csViewerMenuItem.GetMenuText().ToString() + csViewerMenuItem.GetCallBackNo().ToString()];
				MenuMaskCtl(csViewerMenuItem, csMenuItem, eEvent);
				lIndex[0] = i;
				// Passing an EventKind selects the EventKind overload, so submenus are matched by
				// event number through MenuMaskCtl rather than by pattern index.
				SetMaskPatern(lindex + 1, lIndex, eEvent);
			}
		}

		/********************************************************************************/
		/// <summary>システムイベント状態パラメタセットメソッド・二回目以降より再起処理される</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：引数で指定されるパラメタのメニュー設定をすべて行う。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		private void SetMaskPatern(long lLevelCount, long[] lIndex, HySDotNetViewerDefine.EventKind eEvent)
		{
			// Same depth limit and path handling as MakeChildMenu, applied to every child,
			// including children of hidden definitions.
			if(lLevelCount <= m_csViewrMenuCtl.GetMenuLevelCount())
			{
				HySViewerMenuItem     csViewerMenuItem;
				ToolStripMenuItem      csMenuItem;

				long lchildcnt = m_csViewrMenuCtl.GetSubMenuCount(lLevelCount, lIndex);
				for(long i = 0; i < lchildcnt; i++)
				{
					lIndex[lLevelCount - 1] = i;
					csViewerMenuItem = m_csViewrMenuCtl.GetSubMenuItem(lLevelCount, lIndex);
					csMenuItem = (ToolStripMenuItem)m_csMenuItemTbl[csViewerMenuItem.GetMenuText().ToString() + csViewerMenuItem.GetCallBackNo().ToString()];
					MenuMaskCtl(csViewerMenuItem, csMenuItem, eEvent);
					SetMaskPatern(lLevelCount + 1, lIndex, eEvent);
				}
			}
		}

		/********************************************************************************/
		/// <summary>システムイベント状態パラメタセットメソッド本体</summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：引数で指定されるパラメタのメニュー設定を行う。</para>
		/// <para></para>
		/// </remarks>
		/********************************************************************************/
		public void MenuMaskCtl(HySViewerMenuItem csViewerMenuItem, ToolStripMenuItem csMenuItem, HySDotNetViewerDefine.EventKind eEvent)
		{
			// bOnOff only matters when one of the item's event slots matches.
			bool bOnOff = true;
			long lPtnNo = 0;
			// Searches the item's event slots for eEvent. If slot 2 holds it, GetPatern(2) decides
			// Enabled. If no slot matches, lPtnNo ends at EVENT_NUM and the menu item keeps its
			// current state.
			for(;lPtnNo < HySDotNetViewerDefine.EVENT_NUM; lPtnNo++)
			{
				if(eEvent == csViewerMenuItem.GetEventNo(lPtnNo))
				{
					bOnOff = csViewerMenuItem.GetPatern(lPtnNo);
					break;
				}
			}
			if((csMenuItem != null) && (lPtnNo < HySDotNetViewerDefine.EVENT_NUM))
			{
				csMenuItem.Enabled = bOnOff;
			}
		}        

		/********************************************************************************/
		/// <summary>DispStatus</summary>
		/// <param name="csEvent"></param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para>機能概要：StatusBarに現状態を表示する。</para>
		/// </remarks>
		/********************************************************************************/
		public void DispStatus(HySEventObject csEvent)
		{
			// sShown keeps the text shown before this event, so the log call at the end only fires
			// when the text actually changes.
			long evtNo = csEvent.GetEventNo();
			string sShown = m_csStatusLabel.Text;
			string projectName = ((HySDotNetViewer)m_csMainViewer).GetProjectName(csEvent).ToString();

			// A non-empty project name gets a colon, so "ProjA" becomes the prefix "ProjA:" in
			// front of the status message. An empty name adds nothing.
			if((projectName != null) && (projectName != string.Empty))
			{
				projectName = projectName + ":";
			}

			// The event's sub-data, when it is a HySString, is appended after the completion text.
			// Other sub-data types add nothing.
			if ( evtNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION )
			{
				HySString csMsgString = (csEvent.GetSubData() as HySString);
				string buf = "";
				if ( csMsgString != null )
				{
					buf = csMsgString.ToString();
				}

				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + COMPLETE_FORMAT + buf;

				// The animation stops only when the viewer reports no calculation, so the tray
				// icon keeps cycling while the viewer still reports one.
				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_START_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + RUN_SIMULATION;
				// A simulation start always starts the animation, whatever the calculation flag
				// says.
				StartAnime();
			}
			else if ( evtNo == HySEventObject.NOTICE_COMPLETE_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + COMPLETE_SIMULATION;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_SIMULATION_ABEND )
			{
				// The abnormal-end text carries the sub-data message too, in the same way as the
				// completion branch.
				HySString csMsgString = (csEvent.GetSubData() as HySString);
				string buf = "";
				if ( csMsgString != null )
				{
					buf = csMsgString.ToString();
				}
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + ERR_COMPLETE_SIMULATION+buf;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_STOP_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + STOP_SIMULATION;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_PAUSE_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + TEMPORARY_STOP_SIMULATION;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_CANNOT_START_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + ERR_RUN_SIMULATION;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_RENEW_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + RENEW_MODEL;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + BUILD_MODEL;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text = projectName + ERR_BUILD_MODEL;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
			}
			else if ( evtNo == HySEventObject.NOTICE_INITIALIZE_SIMULATION )
			{
				m_csStatusLabel.Text = "";
				m_csStatusLabel.Text =  projectName + RESET_MODEL;

				if(!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
				{
					StopAnime();
				}
            }
            else
            {
                // Other events show the text last stored for this project, so switching between
                // projects shows each one's own latest status. An empty project name is never
                // stored, so it always gives an empty bar.
                string sTmp = (string)m_csDispStatusTbl[projectName];
                if (sTmp != null)
                {
                    m_csStatusLabel.Text = sTmp; // ハッシュテーブルの文字列をセットする
                }
                else
                {
                    m_csStatusLabel.Text = ""; // その他 シナリオ読込時など
                }

                if (!((HySDotNetViewer)(m_csMainViewer)).GetCalculationFlg())
                {
                    StopAnime();
                }
            }

            // 2011/01/17 シナリオ名をキーとして、ステータスバーに表示する文字列をハッシュテーブルに保存する
            if (projectName != null && projectName != string.Empty)
            {
                // The current text is stored for this project after every event, including the
                // restore above, so the table always holds the project's latest text.
                m_csDispStatusTbl[projectName] = m_csStatusLabel.Text;
            }
            // The trial-run log gets an entry only when the bar text has changed and is not empty.
            if (m_csStatusLabel.Text != sShown && m_csStatusLabel.Text != "")
            {
                // the log gets what the status bar comes to show
                HySLog.LogOut(HySLog.TRIAL_RUN, "HySDotNetMainForm", "DispStatus", m_csStatusLabel.Text);
            }
        }

		#region Anime関係
		private void ChangeAnimatedTasktrayIcon()
		{
			// Shows the frame for the current index and then advances it. Trace: indexes 0 to 4
			// show frames 0 to 4; at index 5 the default branch resets to 0 without changing the
			// icon, and the increment makes it 1. Frame 4 therefore stays for two ticks, and later
			// cycles run 1 to 4 until StopAnime resets the index.
			switch(m_iTaskIconIndex)
			{
				case 0:
					CmpNotifyIcon.Icon = m_csTasktrayIcons[0];
					break;
				case 1:
					CmpNotifyIcon.Icon = m_csTasktrayIcons[1];
					break;
				case 2:
					CmpNotifyIcon.Icon = m_csTasktrayIcons[2];
					break;
				case 3:
					CmpNotifyIcon.Icon = m_csTasktrayIcons[3];
					break;
				case 4:
					CmpNotifyIcon.Icon = m_csTasktrayIcons[4];
					break;
				default:
					m_iTaskIconIndex = 0;
					break;
			}
			m_iTaskIconIndex++;
		}

		private void NotifyAnime(object sender, EventArgs e)
		{
			ChangeAnimatedTasktrayIcon();
		}
		#endregion

		#region
		/// <summary>通知アイコンの処理を実行するタイマーイベント 
		/// </summary>
		private void NotifyIconThreadTimer_Tick(object obj)
		{
			// メッセージループへのデリゲートをポストする
			try
			{
				// Same pattern as ThreadTimer_Tick: the tick runs on a pool thread, the icon
				// change runs on the form's thread, and a tick after OperationCompleted is
				// absorbed by the catch.
				m_csNotifyIconAO.Post(m_d_NotifyIconPostCallback, null);
			}
			catch {}
		}

		/// <summary>通知アイコンの処理を実行するスレッド 
		/// </summary>
		private void NotifyIconThreadTimer_Work(object obj)
		{
			// 通知のアイコンを切り替える
			ChangeAnimatedTasktrayIcon();
		}
		#endregion

		#region Animeスタート
		protected void StartAnime()
		{
			// The first frame changes at once and then once a second. The tray tooltip shows the
			// calculating text.
			m_csNotifyThreadTimer.Change(0, 1000);
			this.CmpNotifyIcon.Text = "MiteTroは計算中です";
		}
		#endregion

		#region Animeストップ
		protected void StopAnime()
		{
			// Disables the timer, then resets to frame 0 and shows it, which leaves the index at 1
			// for the next start.
			m_csNotifyThreadTimer.Change(-1, -1);
			this.CmpNotifyIcon.Text = "MiteTro";
			m_iTaskIconIndex = 0;
			ChangeAnimatedTasktrayIcon();
		}
		#endregion
		#endregion

		#region 画面処理
		/// <summary>画面が完全にクローズされた後のイベント</summary>
		/// <remarks>
		/// <para>画面が完全にクローズされた後のイベント</para>
		/// </remarks>
		private void HySDotNetMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// スレッドタイマとスレッドタイマ内で動作する処理を停止させる
			this.m_csThreadTimerInstance.Change(-1, -1);
			// Timers are stopped before the operations are completed, and completed before they
			// are disposed. A tick already under way can still call Post after completion, and its
			// catch absorbs the exception.
			this.m_csNotifyThreadTimer.Change(-1, -1);
			// WinFormsイベント処理終了
			this.m_csAO.OperationCompleted();
			this.m_csNotifyIconAO.OperationCompleted();
			// タイマの破棄
			this.m_csThreadTimerInstance.Dispose();
			this.m_csNotifyThreadTimer.Dispose();
		}
		#endregion

		protected override void WndProc(ref Message m)
		{
			const int WM_SYSCOMMAND = 0x112;
			const int SC_MINIMIZE = 0xF020;
			const int SC_MAXIMIZE = 0xF030;

			// When minimize or maximize is requested from the normal state, the normal location
			// and size are captured before the state changes. After the change Location and
			// ClientSize no longer describe the restored window, and MainFormSettingsSave stores
			// them only in the normal state.
			if (m.Msg == WM_SYSCOMMAND)
			{
				// 最小化ボタンがクリックされた
				if (m.WParam.ToInt32() == SC_MINIMIZE)
				{
					if (this.WindowState == FormWindowState.Normal)
					{
						// 再度表示した時のために現在の位置とサイズを保存
						MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation = this.Location;
						MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize = this.ClientSize;
					}
				}
				// 最大化ボタンがクリックされた
				else if (m.WParam.ToInt32() == SC_MAXIMIZE)
				{
					if (this.WindowState == FormWindowState.Normal)
					{
						// 再度表示した時のために現在の位置とサイズを保存
						MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation = this.Location;
						MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize = this.ClientSize;
					}
				}
			}
			// The base call must still run so the minimize or maximize actually takes effect.
			base.WndProc (ref m);
		}


		private void MainFormSettingsSave()
		{
			// ウィンドウステータスを保存
			MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormWindowState = this.WindowState;

			// Location and size are written only in the normal state. Otherwise the values
			// captured in WndProc before minimizing or maximizing are kept.
			if (this.WindowState == FormWindowState.Normal)
			{
				// 最小化/最大化状態でない場合、現在の位置とサイズを保存
				MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation = this.Location;
				MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize = this.ClientSize;
			}

			// Writes the settings to the user settings store so MainFormSettingsLoad and
			// MainFormShownEvent can read them at the next start.
			MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.Save();
		}

		private void MainFormSettingsLoad()
		{
			// ウィンドウロケーションを復元
			if (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation.X != -1)
			{
				// -1 in either coordinate means no location was saved, and the form keeps its
				// default placement.
				if (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation.Y != -1)
				{
					this.Location = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormLocation;
				}
			}

			// ウィンドウクライアントサイズを復元
			if (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize.Height != -1)
			{
				// -1 in either dimension means no size was saved, and the designer's 1272x990
				// client size remains.
				if (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize.Width != -1)
				{
					this.ClientSize = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormClientSize;
				}
			}
		}

		private void MainFormShownEvent(object sender, System.EventArgs e)
		{
			// Only a saved Maximized state is restored; a saved Minimized state opens normally.
			// This runs at Shown, after Load has restored the normal location and size, so
			// un-maximizing returns to those saved bounds.
			if (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormWindowState == FormWindowState.Maximized)
			{
				this.WindowState = MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Settings.Default.MainFormWindowState;
			}
		}


		#region Clean up any resources being used.
		/// <summary>
		/// 使用中のリソースすべてをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the tray icon, so disposing it here also disposes the
				// NotifyIcon, which removes it from the notification area.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// 設計者サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetMainForm));
            this.CmpNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // CmpNotifyIcon
            // 
            resources.ApplyResources(this.CmpNotifyIcon, "CmpNotifyIcon");
            // 
            // HySDotNetMainForm
            //
            this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Name = "HySDotNetMainForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HySDotNetMainForm_FormClosed);
			this.ResumeLayout(false);
		}

	}
}
