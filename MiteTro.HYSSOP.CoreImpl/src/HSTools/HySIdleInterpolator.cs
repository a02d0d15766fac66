using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
  /// <summary>
  /// 補間を行わない補間器: the current record of a time series is the one at exactly the current
  /// time, taken as it is; its cells are held by dimension.
  /// </summary>
  [Serializable]
  public class HySIdleInterpolator : HySVersionManagement, IDeserializationCallback
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	public HySIdleInterpolator()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 現在時刻のレコードを取り出す: the record at exactly m_csCurrentTime; a geometry record
	/// gives its cell array. The three current arrays stay null when no record has that time.
	/// </summary>
	protected virtual void GetCurrentRecord()
	{
	  if (m_csSeriesData == null)
	  {
		return;
	  }
	  m_csCurrentD1Data = null;
	  m_csCurrentD2Data = null;
	  m_csCurrentD3Data = null;
	  if (m_csSeriesData.SetCursor(m_csCurrentTime) > 0)
	  {
		HySTimeRecordIF csData = m_csSeriesData.GetCursorData();
		HySGeoDim1Data csDim1 = csData as HySGeoDim1Data;
		HySGeoMesh csMesh = csData as HySGeoMesh;
		HySCellArray csCells = csData as HySCellArray;
		if (csDim1 != null)
		{
		  csCells = csDim1.GetCellArray();
		}
		else if (csMesh != null)
		{
		  csCells = csMesh.GetCellArray();
		}
		m_csCurrentD1Data = csCells as HySD1CellArrayData;
		m_csCurrentD2Data = csCells as HySD2CellArrayData;
		m_csCurrentD3Data = csCells as HySD3CellArrayData;
	  }
	}

	private String m_sDecodedVersion;

	public string GetDecodedVersion()
	{
	  return m_sDecodedVersion;
	}

	public string GetNowVersion()
	{
	  return "1.00";
	}

	public void SetNowVersion()
	{
	  m_sDecodedVersion = GetNowVersion();
	}

	/// <summary>
	/// deserializeの後の補正処理
	/// </summary>
	public virtual void PostDeserialize()
	{
	  SetNowVersion();
	}

	void IDeserializationCallback.OnDeserialization(Object csObj)
	{
	  this.PostDeserialize();
	}

	#region - メンバ変数 -
	/// <summary>補間対象の時系列</summary>
	protected HySTimeSeriesBase m_csSeriesData;

	/// <summary>現在時刻</summary>
	protected HySTime m_csCurrentTime = HySTime.DEFAULT_TIME.Clone();

	/// <summary>現在時刻の1次元セル配列 (null when the current record is of another shape)</summary>
	protected HySD1CellArrayData m_csCurrentD1Data;

	/// <summary>現在時刻の2次元セル配列 (null when the current record is of another shape)</summary>
	protected HySD2CellArrayData m_csCurrentD2Data;

	/// <summary>現在時刻の3次元セル配列 (null when the current record is of another shape)</summary>
	protected HySD3CellArrayData m_csCurrentD3Data;
	#endregion
  }
}
