/*
 * Chooses the current record from series data by time. It sets the cursor at the current time, and
 * if that returns 0 it tries SetCursorPlus with the same time. A record found this way is unpacked
 * into the 1D, 2D or 3D cell-array slot, unwrapping geo mesh wrappers. It also keeps a version
 * string; the constructor and PostDeserialize both set it to "1.00".
 */
using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	/// <summary>
	/// Summary description for HySGetNextTimeInterpolator.
	/// 
	/// This source file is encoded with UTF-8.
	/// </summary>
	[Serializable()]
	public class HySGetNextTimeInterpolator : HySIdleInterpolator, HySVersionManagement
	{
		/// <summary>
		/// Holds the version that GetDecodedVersion reports; it is set by the constructor and by
		/// PostDeserialize.
		/// </summary>
		string m_sDecodedVersion;
		
		public HySGetNextTimeInterpolator()
		{
			// バージョン設定
			this.SetNowVersion();
		}
		
		protected override void GetCurrentRecord()
		{
			HySTimeRecordIF csData;
			
			if ( m_csSeriesData == null )
			{
				// Without series data, the three current slots keep their earlier values.
				return;
			}
			// They are cleared before the lookup, so a failed lookup leaves all three null.
			m_csCurrentD1Data = null;
			m_csCurrentD2Data = null;
			m_csCurrentD3Data = null;

			long lRtn = 0;
			lRtn = m_csSeriesData.SetCursor( m_csCurrentTime );
			if( lRtn == 0 )
			{
				lRtn = m_csSeriesData.SetCursorPlus( m_csCurrentTime );
			}
			// A positive result from either cursor call means a record is under the cursor.
			if ( lRtn > 0 )
			{
				// 基本アプローチ
				csData           = m_csSeriesData.GetCursorData() as HySTimeRecordIF;
				// Each slot takes the record directly if it is that cell-array type, or the cell
				// array inside the matching geo wrapper; a record of none of these types leaves
				// all three null.
				m_csCurrentD1Data = csData as HySD1CellArrayData;
				HySGeoDim1Data csDim1 = csData as HySGeoDim1Data;
				if ( csDim1 != null )
				{
					m_csCurrentD1Data = csDim1.GetCellArray() as HySD1CellArrayData;
				}
				m_csCurrentD2Data = csData as HySD2CellArrayData;
				HySGeoDim2MeshData csDim2 = csData as HySGeoDim2MeshData;
				if ( csDim2 != null )
				{
					m_csCurrentD2Data = csDim2.GetCellArray() as HySD2CellArrayData;
				}
				m_csCurrentD3Data = csData as HySD3CellArrayData;
				HySGeoDim3MeshData csDim3 = csData as HySGeoDim3MeshData;
				if ( csDim3 != null )
				{
					m_csCurrentD3Data = csDim3.GetCellArray() as HySD3CellArrayData;
				}

			}
		}

		#region HySVersionManagement メンバ

		/// <summary>
		/// デコードされたバージョンを返す.
		/// 
		/// 最後に_Serializeを行った際に取得したバージョンを返す
		/// 
		/// </summary>
		/// <returns></returns>
		public string GetDecodedVersion()
		{
			return m_sDecodedVersion;
		}

		/// <summary>
		/// 現在のバージョンを返す.
		/// 
		/// 最新のバージョンを名称で返す
		/// 
		/// </summary>
		/// <returns></returns>
		public string GetNowVersion()
		{
			return "1.00";
		}

		/// <summary>
		/// 現在のバージョンにする
		/// 
		/// <p>
		///（Post_Serializeで使ってはいけない）
		/// </p>
		/// 
		/// </summary>
		public void SetNowVersion()
		{
			m_sDecodedVersion = this.GetNowVersion();
		}
		#endregion

		/// <summary>
		/// _Serializeの後処理
		/// バージョンによって、Serialize前には登録できなかった値を強制的に変更する場合はここで処理する
		/// </summary>
		public override void PostDeserialize()
		{
			String	sLastVersion = this.GetDecodedVersion();
			
			// Any stored version other than "1.00" is replaced by the current one.
			if ( sLastVersion != this.GetNowVersion() )
			{
				// 現在のバージョン情報にする
				this.SetNowVersion();
			}
		}
	}
}
