using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 1次元地理情報データ: one time-stamped row of cells along a line.
  /// </summary>
  [Serializable]
  public class HySGeoDim1Data : HySDataRoot, HySTimeRecordIF, HySVersionManagement, IDeserializationCallback
  {
	/// <summary>
	/// 大きさ指定コンストラクタ
	/// </summary>
	/// <param name="lCellDim">セルの数</param>
	/// <param name="lDataDimInCell">1セル中のデータ数</param>
	public HySGeoDim1Data(long lCellDim, long lDataDimInCell)
	{
	  m_csCellArray = new HySD1CellArrayData(lCellDim, lDataDimInCell);
	  SetNowVersion();
	}

	/// <summary>
	/// セル配列を取得する (held instance)
	/// </summary>
	public HySCellArray GetCellArray()
	{
	  return m_csCellArray;
	}

	#region HySTimeRecordIF
	/// <summary>True when the time of this data is later than csTime.</summary>
	public bool After(HySTime csTime)
	{
	  return m_csTime.After(csTime);
	}

	/// <summary>True when the time of this data is earlier than csTime.</summary>
	public bool Before(HySTime csTime)
	{
	  return m_csTime.Before(csTime);
	}

	/// <summary>True when the time of this data equals csTime.</summary>
	public bool EqualTime(HySTime csTime)
	{
	  return m_csTime.Equals(csTime);
	}

	/// <summary>Time of this data (held instance).</summary>
	public HySTime GetLastTime()
	{
	  return m_csTime;
	}

	/// <summary>Copies csTime into the time of this data.</summary>
	public void SetTime(HySTime csTime)
	{
	  m_csTime.SetTime(csTime);
	}
	#endregion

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
	  if (m_csTime == null)
	  {
		m_csTime = HySTime.DEFAULT_TIME.Clone();
	  }
	  SetNowVersion();
	}

	void IDeserializationCallback.OnDeserialization(Object csObj)
	{
	  this.PostDeserialize();
	}

	#region - メンバ変数 -
	/// <summary>セルデータ</summary>
	protected HySD1CellArrayData m_csCellArray;

	/// <summary>このデータの時刻</summary>
	protected HySTime m_csTime = HySTime.DEFAULT_TIME.Clone();
	#endregion
  }
}
