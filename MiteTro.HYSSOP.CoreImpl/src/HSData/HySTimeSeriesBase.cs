using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 時系列データの基底: records (HySTimeRecordIF) kept in the order they were added, the time
  /// of the newest record, a cursor and a limit on the number of records held.
  /// </summary>
  [Serializable]
  public abstract class HySTimeSeriesBase : HySDataRoot, HySVersionManagement, IDeserializationCallback
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	protected HySTimeSeriesBase()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 新規レコードを作成して返す (not added to the series)
	/// </summary>
	public abstract HySTimeRecordIF CreateNewRecord();

	/// <summary>
	/// レコードの追加: appended at the end; when the limit is reached the oldest records are
	/// dropped first. The last time becomes the time of the record. null is ignored.
	/// </summary>
	public virtual void AddData(HySTimeRecordIF csAddRecord)
	{
	  if (csAddRecord == null)
	  {
		return;
	  }
	  while (m_csDataList.GetCount() > 0 && m_csDataList.GetCount() >= m_lMaxDataNum)
	  {
		m_csDataList.RemoveData(m_csDataList.GetFirstData());
	  }
	  m_csDataList.AddLast(csAddRecord);
	  SetLastTime(csAddRecord.GetLastTime());
	}

	/// <summary>
	/// 時間記憶域データのコピーを行う: last time, limit and the records (records are shared, not
	/// copied; the derived classes copy them).
	/// </summary>
	public virtual void CopyData(HySTimeSeriesBase csOrgTimeSeriesData)
	{
	  if (csOrgTimeSeriesData == null || ReferenceEquals(csOrgTimeSeriesData, this))
	  {
		return;
	  }
	  m_csDataList.Clear();
	  m_lMaxDataNum = csOrgTimeSeriesData.m_lMaxDataNum;
	  long lCnt = csOrgTimeSeriesData.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		m_csDataList.AddLast(csOrgTimeSeriesData.m_csDataList.GetData(i));
	  }
	  m_csLastTime = csOrgTimeSeriesData.m_csLastTime.Clone();
	}

	/// <summary>
	/// 記録数
	/// </summary>
	public long GetCount()
	{
	  return m_csDataList.GetCount();
	}

	/// <summary>
	/// 全レコード削除; the last time returns to the default time.
	/// </summary>
	public virtual void Clear()
	{
	  m_csDataList.Clear();
	  m_csLastTime = HySTime.DEFAULT_TIME.Clone();
	}

	/// <summary>
	/// N番目(古い順, 0から)のレコード, null outside the series
	/// </summary>
	public HySTimeRecordIF GetData(long lOrderNum)
	{
	  return m_csDataList.GetData(lOrderNum) as HySTimeRecordIF;
	}

	/// <summary>
	/// 最終(最新)レコード, null when empty
	/// </summary>
	public HySTimeRecordIF GetLastData()
	{
	  return GetData(m_csDataList.GetCount() - 1);
	}

	/// <summary>
	/// 最終レコードを削除して返す (null when empty); the last time becomes that of the new last
	/// record.
	/// </summary>
	public HySTimeRecordIF RemoveLastData()
	{
	  HySTimeRecordIF csRet = GetLastData();
	  if (csRet != null)
	  {
		m_csDataList.RemoveData(csRet);
		ResetLastTime();
	  }
	  return csRet;
	}

	/// <summary>
	/// 指定時刻より後のレコードを削除する; the last time becomes that of the new last record.
	/// </summary>
	/// <returns>削除したレコード数</returns>
	public long RemoveAfterData(HySTime csTime)
	{
	  long lRemoved = 0;
	  for (long i = m_csDataList.GetCount() - 1; i >= 0; i--)
	  {
		HySTimeRecordIF csRecord = GetData(i);
		if (csRecord != null && csRecord.After(csTime))
		{
		  m_csDataList.RemoveData(csRecord);
		  lRemoved++;
		}
	  }
	  if (lRemoved > 0)
	  {
		ResetLastTime();
	  }
	  return lRemoved;
	}

	/// <summary>
	/// カーソルを先頭へ
	/// </summary>
	public void SetCursorFirst()
	{
	  m_csDataList.SetCursorFirst();
	}

	/// <summary>
	/// カーソルを次へ
	/// </summary>
	public void MoveCursorNext()
	{
	  m_csDataList.MoveCursorNext();
	}

	/// <summary>
	/// カーソル位置のレコード, null past the end
	/// </summary>
	public HySTimeRecordIF GetCursorData()
	{
	  return m_csDataList.GetCursorData() as HySTimeRecordIF;
	}

	/// <summary>
	/// カーソルを指定時刻のレコードへ
	/// </summary>
	/// <returns>records from the cursor to the end; 0 (cursor unchanged) when no record has the time</returns>
	public long SetCursor(HySTime csTime)
	{
	  long lCnt = m_csDataList.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySTimeRecordIF csRecord = GetData(i);
		if (csRecord != null && csRecord.EqualTime(csTime))
		{
		  MoveCursorTo(i);
		  return lCnt - i;
		}
	  }
	  return 0;
	}

	/// <summary>
	/// カーソルを指定時刻より後の最初のレコードへ
	/// </summary>
	/// <returns>records from the cursor to the end; 0 (cursor past the end) when none is later</returns>
	public long SetCursorPlus(HySTime csTime)
	{
	  long lCnt = m_csDataList.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySTimeRecordIF csRecord = GetData(i);
		if (csRecord != null && csRecord.After(csTime))
		{
		  MoveCursorTo(i);
		  return lCnt - i;
		}
	  }
	  MoveCursorTo(lCnt);
	  return 0;
	}

	private void MoveCursorTo(long lIndex)
	{
	  m_csDataList.SetCursorFirst();
	  for (long i = 0; i < lIndex; i++)
	  {
		m_csDataList.MoveCursorNext();
	  }
	}

	private void ResetLastTime()
	{
	  HySTimeRecordIF csLast = GetLastData();
	  m_csLastTime = (csLast == null || csLast.GetLastTime() == null) ?
		HySTime.DEFAULT_TIME.Clone() : csLast.GetLastTime().Clone();
	}

	/// <summary>True when the last time is later than csTime.</summary>
	public bool After(HySTime csTime)
	{
	  return m_csLastTime.After(csTime);
	}

	/// <summary>True when the last time is earlier than csTime.</summary>
	public bool Before(HySTime csTime)
	{
	  return m_csLastTime.Before(csTime);
	}

	/// <summary>True when the last time equals csTime.</summary>
	public bool EqualTime(HySTime csTime)
	{
	  return m_csLastTime.Equals(csTime);
	}

	/// <summary>Time of the newest record (held instance).</summary>
	public HySTime GetLastTime()
	{
	  return m_csLastTime;
	}

	/// <summary>Copies csTime into the last time.</summary>
	public void SetLastTime(HySTime csTime)
	{
	  m_csLastTime.SetTime(csTime);
	}

	/// <summary>
	/// 最大記録データ数を設定する (applies from the next AddData)
	/// </summary>
	public void SetMaxHoldDataNum(long lMaxDataNum)
	{
	  m_lMaxDataNum = lMaxDataNum;
	}

	/// <summary>
	/// 最大記録データ数
	/// </summary>
	public long GetMaxHoldDataNum()
	{
	  return m_lMaxDataNum;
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
	  if (m_csDataList == null)
	  {
		m_csDataList = new HySDataLinkedList();
	  }
	  if (m_csLastTime == null)
	  {
		m_csLastTime = HySTime.DEFAULT_TIME.Clone();
	  }
	  SetNowVersion();
	}

	void IDeserializationCallback.OnDeserialization(Object csObj)
	{
	  this.PostDeserialize();
	}

	#region - メンバ変数 -
	/// <summary>
	/// レコード群 (oldest first)
	/// </summary>
	protected HySDataLinkedList m_csDataList = new HySDataLinkedList();

	/// <summary>
	/// レコード群 (short name of m_csDataList)
	/// </summary>
	protected HySDataLinkedList l
	{
	  get { return m_csDataList; }
	}

	/// <summary>
	/// 最新追加情報時刻
	/// </summary>
	protected HySTime m_csLastTime = HySTime.DEFAULT_TIME.Clone();

	/// <summary>
	/// 最大記録データ数 (unlimited by default)
	/// </summary>
	protected long m_lMaxDataNum = long.MaxValue;
	#endregion
  }
}
