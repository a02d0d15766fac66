using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 地理情報メッシュ時系列の基底: records (HySGeoMesh) of one kind and size, sharing the cell
  /// characteristic, the location (longitude and latitude range) and the altitude range held
  /// here.
  /// </summary>
  [Serializable]
  public abstract class HySGeoMeshSerial : HySTimeSeriesBase
  {
	/// <summary>
	/// 種別と大きさ指定コンストラクタ
	/// </summary>
	/// <param name="lKind">メッシュデータ種別</param>
	/// <param name="lLonDim">経度方向の分割数</param>
	/// <param name="lLatDim">緯度方向の分割数</param>
	/// <param name="lAltDim">高度方向の分割数 (0 for a 2-D mesh)</param>
	/// <param name="lCellDataDim">1セル中のデータ数</param>
	protected HySGeoMeshSerial(HySGeoMesh.MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lAltDim, long lCellDataDim)
	{
	  m_lMeshKind = lKind;
	  m_lLonDim = lLonDim;
	  m_lLatDim = lLatDim;
	  m_lAltDim = lAltDim;
	  m_csCellDataKind = new HySDataCharacteristicInCell(lCellDataDim);
	  m_csName = new HySString("");
	  SetNowVersion();
	}

	/// <summary>メッシュデータ種別</summary>
	public HySGeoMesh.MESH_DATA_KIND GetDataMeshKind()
	{
	  return m_lMeshKind;
	}

	/// <summary>経度方向の分割数</summary>
	public long GetLonDimension()
	{
	  return m_lLonDim;
	}

	/// <summary>緯度方向の分割数</summary>
	public long GetLatDimension()
	{
	  return m_lLatDim;
	}

	/// <summary>高度方向の分割数 (0 for a 2-D mesh)</summary>
	public long GetAltDimension()
	{
	  return m_lAltDim;
	}

	/// <summary>経度方向の分割数を設定する (records made afterwards take it)</summary>
	public void SetLonDimension(long lLonDim)
	{
	  m_lLonDim = lLonDim;
	}

	/// <summary>緯度方向の分割数を設定する (records made afterwards take it)</summary>
	public void SetLatDimension(long lLatDim)
	{
	  m_lLatDim = lLatDim;
	}

	/// <summary>1セル中のデータ数 (from the characteristic)</summary>
	protected long GetDataDimInCell()
	{
	  return m_csCellDataKind == null ? 0 : m_csCellDataKind.m_lDim;
	}

	/// <summary>単体のセルの情報構成を取得する (held instance)</summary>
	public virtual HySDataCharacteristicInCell GetCellDataCharacteristic()
	{
	  return m_csCellDataKind;
	}

	/// <summary>単体のセルの情報構成を設定する (the reference is kept)</summary>
	public virtual void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
	{
	  m_csCellDataKind = csCellChara;
	}

	/// <summary>位置(経度・緯度の範囲)を設定する</summary>
	public void SetLocation(double dLonMin, double dLonMax, double dLatMin, double dLatMax)
	{
	  m_dLonMin = dLonMin;
	  m_dLonMax = dLonMax;
	  m_dLatMin = dLatMin;
	  m_dLatMax = dLatMax;
	}

	/// <summary>位置(経度・緯度の範囲)を取得する</summary>
	public void GetLocation(ref double dLonMin, ref double dLonMax, ref double dLatMin, ref double dLatMax)
	{
	  dLonMin = m_dLonMin;
	  dLonMax = m_dLonMax;
	  dLatMin = m_dLatMin;
	  dLatMax = m_dLatMax;
	}

	/// <summary>高度の範囲を設定する</summary>
	public void SetAltitude(double dAltMin, double dAltMax)
	{
	  m_dAltMin = dAltMin;
	  m_dAltMax = dAltMax;
	}

	/// <summary>高度の範囲を取得する</summary>
	public void GetAltitude(ref double dAltMin, ref double dAltMax)
	{
	  dAltMin = m_dAltMin;
	  dAltMax = m_dAltMax;
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの時系列を作成する: same kind, size,
	/// location and times, every cell holding only value lDataIndex.
	/// </summary>
	/// <returns>単一データ時系列, null when lDataIndex is out of range</returns>
	public abstract HySGeoMeshSerial CreateSingleDataMeshSerial(long lDataIndex);

	/// <summary>
	/// 時系列データのコピーを行う: common information and copies of every record (the source's
	/// cursor is not moved). A source that is not a mesh series is ignored.
	/// </summary>
	public override void CopyData(HySTimeSeriesBase csOrgTimeSeriesData)
	{
	  HySGeoMeshSerial csOrg = csOrgTimeSeriesData as HySGeoMeshSerial;
	  if (csOrg == null || ReferenceEquals(csOrg, this))
	  {
		return;
	  }
	  CopyCommonInfo(csOrg);
	  m_csDataList.Clear();
	  long lCnt = csOrg.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySGeoMesh csRecord = (HySGeoMesh)CreateNewRecord();
		csRecord.CopyData(csOrg.GetData(i) as HySGeoMesh);
		m_csDataList.AddLast(csRecord);
	  }
	  m_csLastTime = csOrg.m_csLastTime.Clone();
	}

	/// <summary>
	/// レコード以外の共通情報をコピーする: kind, size, characteristic (cloned), location,
	/// altitude range and record limit.
	/// </summary>
	protected virtual void CopyCommonInfo(HySGeoMeshSerial csOrgData)
	{
	  m_csName = new HySString(csOrgData.m_csName);
	  m_lMeshKind = csOrgData.m_lMeshKind;
	  m_lLonDim = csOrgData.m_lLonDim;
	  m_lLatDim = csOrgData.m_lLatDim;
	  m_lAltDim = csOrgData.m_lAltDim;
	  m_csCellDataKind = csOrgData.m_csCellDataKind == null ? null : csOrgData.m_csCellDataKind.Clone();
	  m_dLonMin = csOrgData.m_dLonMin;
	  m_dLonMax = csOrgData.m_dLonMax;
	  m_dLatMin = csOrgData.m_dLatMin;
	  m_dLatMax = csOrgData.m_dLatMax;
	  m_dAltMin = csOrgData.m_dAltMin;
	  m_dAltMax = csOrgData.m_dAltMax;
	  m_lMaxDataNum = csOrgData.m_lMaxDataNum;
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
	public override void PostDeserialize()
	{
	  base.PostDeserialize();
	  if (m_csName == null)
	  {
		m_csName = new HySString("");
	  }
	  SetNowVersion();
	}

	#region - メンバ変数 -
	/// <summary>データ名</summary>
	protected HySString m_csName;

	/// <summary>メッシュデータ種別</summary>
	protected HySGeoMesh.MESH_DATA_KIND m_lMeshKind;

	/// <summary>経度方向の分割数</summary>
	protected long m_lLonDim;

	/// <summary>緯度方向の分割数</summary>
	protected long m_lLatDim;

	/// <summary>高度方向の分割数</summary>
	protected long m_lAltDim;

	/// <summary>単体のセルの情報構成 (shared by all records)</summary>
	protected HySDataCharacteristicInCell m_csCellDataKind;

	/// <summary>経度の最小・最大</summary>
	protected double m_dLonMin, m_dLonMax;

	/// <summary>緯度の最小・最大</summary>
	protected double m_dLatMin, m_dLatMax;

	/// <summary>高度の最小・最大</summary>
	protected double m_dAltMin, m_dAltMax;
	#endregion
  }
}
