using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 1.0.3.9 セル配列データの基底
  /// Cells laid out in up to 3 dimensions, stamped with a time (one record of a time series).
  /// </summary>
  /// <remarks>
  /// Holds the shape, the cell characteristic (shared by all cells), the cell ID information and
  /// the time; the derived classes hold the cells.
  /// </remarks>
  [Serializable]
  public abstract class HySCellArray : HySDataRoot, HySTimeRecordIF, HySVersionManagement, IDeserializationCallback
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	protected HySCellArray()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化付きコンストラクタ
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数(未使用なら0)</param>
	/// <param name="lCellDim3">セルの3次元目要素数(未使用なら0)</param>
	/// <param name="lDataDimInCell">1セル中のデータの総数, 0 creates no characteristic</param>
	protected HySCellArray(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell)
	{
	  m_lDim1 = lCellDim1;
	  m_lDim2 = lCellDim2;
	  m_lDim3 = lCellDim3;
	  if (lDataDimInCell > 0)
	  {
		m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  }
	  SetNowVersion();
	}

	/// <summary>
	/// コピーコンストラクタ (shape and common info; the derived class copies the cells)
	/// </summary>
	protected HySCellArray(HySCellArray csOrgData)
	{
	  if (csOrgData != null)
	  {
		m_lDim1 = csOrgData.m_lDim1;
		m_lDim2 = csOrgData.m_lDim2;
		m_lDim3 = csOrgData.m_lDim3;
		CopyCommonInfoOf(csOrgData);
	  }
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化関数: sets the shape; bSW true creates a characteristic of lDataDimInCell values,
	/// false leaves none (records of a series share the series characteristic).
	/// </summary>
	protected virtual void Init(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell, Boolean bSW)
	{
	  m_lDim1 = lCellDim1;
	  m_lDim2 = lCellDim2;
	  m_lDim3 = lCellDim3;
	  if (bSW)
	  {
		m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  }
	  else
	  {
		m_csCellDataKind = null;
	  }
	}

	/// <summary>1次元目のセル配列要素数</summary>
	public long GetDimension1()
	{
	  return m_lDim1;
	}

	/// <summary>2次元目のセル配列要素数</summary>
	public long GetDimension2()
	{
	  return m_lDim2;
	}

	/// <summary>3次元目のセル配列要素数</summary>
	public long GetDimension3()
	{
	  return m_lDim3;
	}

	/// <summary>
	/// 1セル中のデータの要素数 (from the characteristic, 0 when there is none)
	/// </summary>
	public virtual long GetDataDimentionInCell()
	{
	  return m_csCellDataKind == null ? 0 : m_csCellDataKind.m_lDim;
	}

	/// <summary>単体のセルの情報構成を取得する (held instance, may be null)</summary>
	public virtual HySDataCharacteristicInCell GetCellDataCharacteristic()
	{
	  return m_csCellDataKind;
	}

	/// <summary>単体のセルの情報構成を設定する (the reference is kept)</summary>
	public virtual void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
	{
	  m_csCellDataKind = csCellChara;
	}

	/// <summary>Drops the characteristic (sets it to null).</summary>
	public virtual void NullClearCellDataKind()
	{
	  m_csCellDataKind = null;
	}

	/// <summary>セルID管理情報を取得する (held instance, may be null)</summary>
	public virtual HySCellIDManageData GetCellIDMngData()
	{
	  return m_csCellIDMngData;
	}

	/// <summary>セルID管理情報を設定する (the reference is kept)</summary>
	public virtual void SetCellIDMngData(HySCellIDManageData csCellIDMngData)
	{
	  m_csCellIDMngData = csCellIDMngData;
	}

	/// <summary>
	/// 全データのコピーを行う: shape and common info here; the derived classes copy the cells.
	/// </summary>
	/// <param name="csOrgData">コピー元データ, null is ignored</param>
	public virtual void CopyData(HySCellArray csOrgData)
	{
	  if (csOrgData == null)
	  {
		return;
	  }
	  m_lDim1 = csOrgData.m_lDim1;
	  m_lDim2 = csOrgData.m_lDim2;
	  m_lDim3 = csOrgData.m_lDim3;
	  CopyCommonInfo(csOrgData);
	}

	/// <summary>
	/// セル以外の共通情報をコピーする: time, cell characteristic (cloned) and cell ID information
	/// (cloned). The shape is not copied.
	/// </summary>
	protected virtual void CopyCommonInfo(HySCellArray csOrgData)
	{
	  CopyCommonInfoOf(csOrgData);
	}

	private void CopyCommonInfoOf(HySCellArray csOrgData)
	{
	  if (csOrgData == null)
	  {
		return;
	  }
	  m_csTime = csOrgData.m_csTime == null ? HySTime.DEFAULT_TIME.Clone() : csOrgData.m_csTime.Clone();
	  m_csCellDataKind = csOrgData.m_csCellDataKind == null ? null : csOrgData.m_csCellDataKind.Clone();
	  if (csOrgData.m_csCellIDMngData == null)
	  {
		m_csCellIDMngData = null;
	  }
	  else
	  {
		m_csCellIDMngData = new HySCellIDManageData();
		m_csCellIDMngData.CopyData(csOrgData.m_csCellIDMngData);
	  }
	}

	/// <summary>指定セルデータへの参照取得(1次元), null when the array has another shape</summary>
	public abstract HySCellData GetCell(long lIdx1);

	/// <summary>指定セルデータへの参照取得(2次元), null when the array has another shape</summary>
	public abstract HySCellData GetCell(long lIdx1, long lIdx2);

	/// <summary>指定セルデータへの参照取得(3次元), null when the array has another shape</summary>
	public abstract HySCellData GetCell(long lIdx1, long lIdx2, long lIdx3);

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データのセル配列オブジェクトを作成する
	/// </summary>
	/// <returns>単一データセル配列, null when lDataIndex is out of range</returns>
	public abstract HySCellArray CreateSingleDataCellArray(long lDataIndex);

	/// <summary>
	/// このデータ群が管理するデータセルのデータをすべて0クリアする
	/// </summary>
	public abstract void ClearData();

	#region HySTimeRecordIF
	/// <summary>True when the time of this array is later than csTime.</summary>
	public bool After(HySTime csTime)
	{
	  return m_csTime != null && m_csTime.After(csTime);
	}

	/// <summary>True when the time of this array is earlier than csTime.</summary>
	public bool Before(HySTime csTime)
	{
	  return m_csTime != null && m_csTime.Before(csTime);
	}

	/// <summary>True when the time of this array equals csTime.</summary>
	public bool EqualTime(HySTime csTime)
	{
	  return m_csTime != null && m_csTime.Equals(csTime);
	}

	/// <summary>Time of this array (held instance).</summary>
	public HySTime GetLastTime()
	{
	  return m_csTime;
	}

	/// <summary>Copies csTime into the time of this array.</summary>
	public void SetTime(HySTime csTime)
	{
	  if (m_csTime == null)
	  {
		m_csTime = HySTime.DEFAULT_TIME.Clone();
	  }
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

	#region - メンバ変数-
	/// <summary>セル配列の1次元目要素数</summary>
	protected long m_lDim1 = 1;

	/// <summary>セル配列の2次元目要素数</summary>
	protected long m_lDim2 = 0;

	/// <summary>セル配列の3次元目要素数</summary>
	protected long m_lDim3 = 0;

	/// <summary>単体のセルの情報構成, null when not held (records of a series)</summary>
	protected HySDataCharacteristicInCell m_csCellDataKind;

	/// <summary>セルID管理情報</summary>
	protected HySCellIDManageData m_csCellIDMngData;

	/// <summary>このデータの時刻</summary>
	protected HySTime m_csTime = HySTime.DEFAULT_TIME.Clone();
	#endregion
  }
}
