/*
 * An abstract base for STG add-in screens that receive display data, send events and close
 * themselves. The sub data from each display event goes to the derived class's SetDispData. Events
 * to send and the removal of a closing screen both go to the viewer job, but only when it is a
 * McSTGSysDotNetViewerJobBase. Exceptions raised while closing are logged and not thrown to the
 * caller.
 */
using System;

using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
	/// <summary>
	/// STGシステム画面基底クラス
	/// </summary>
	public abstract class McSTGSysScreenBase : HySDotNetAddInBaseScreen
	{
		/// <summary>
		/// 表示データを設定する
		/// </summary>
		/// <param name="csDispData"> 表示データ </param>
		protected abstract void SetDispData( HySDataRoot csDispData );

		/// <summary>
		/// ビューワージョブからの表示データを設定する
		/// </summary>
		/// <param name="csEvent"> 表示データ </param>
		public override void SetDispEventData( HySSysEvent csEvent )
		{
			// The event must be a HySEventObject, or the cast throws; its sub data, which can be
			// null, goes unchanged to SetDispData.
			HySDataRoot dispData = ((HySEventObject)csEvent).GetSubData();
			SetDispData(dispData);
		}

		/// <summary>
		/// STGのDotNetViewerJobにイベントを送信し、処理を要求する
		/// </summary>
		/// <param name="csEvent"> システムイベント </param>
		public virtual void PutEvent( HySEventObject csEvent )
        {
            // If the viewer job is not an STG viewer job, the event is not sent anywhere and no
            // error is raised.
            if(this.m_csVJob is McSTGSysDotNetViewerJobBase)
			{
				((McSTGSysDotNetViewerJobBase)this.m_csVJob).PutEvent( csEvent );
			}												 
		}

		/// <summary>
		/// シミュレータの画面を閉じる
		/// </summary>
		public override void CloseScreen()
		{
			try
			{
				// The form is closed only if it is a McSTGSysFormBase. The screen is then removed
				// from the viewer job, and any exception from either step is written to the online
				// log.
				if( m_csHysFormObj is McSTGSysFormBase )
				{
					((McSTGSysFormBase)m_csHysFormObj).Close();
				}

				if(this.m_csVJob is McSTGSysDotNetViewerJobBase)
				{
					((McSTGSysDotNetViewerJobBase)this.m_csVJob).DeleteUserScreen(this);
				}
			}
			catch(Exception ex)
			{
				HySLog.LogOut(HySLog.ONLINE, "McSTGSysScreenBase", "CloseScreen", BelvolorSTGSystemViewBaseResource.STATEMENT_CATCH_EXCEPTION + ex.Message);
			}
		}
	}
}
