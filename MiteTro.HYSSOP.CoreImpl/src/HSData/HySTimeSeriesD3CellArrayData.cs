using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 3次元セル配列データ(HySD3CellArrayData)を時系列として保持する
  /// </summary>
  [Serializable]
  public class HySTimeSeriesD3CellArrayData : HySTimeSeriesCellArray
  {
	/// <summary>
	/// 配置および構成数指定標準コンストラクタ
	/// </summary>
	/// <param name="lCellDim1">セル配置1次元目の数</param>
	/// <param name="lCellDim2">セル配置2次元目の数</param>
	/// <param name="lCellDim3">セル配置3次元目の数</param>
	/// <param name="lDataDimInCell">セルデータ区分数</param>
	public HySTimeSeriesD3CellArrayData(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell)
	{
	  m_lDim1 = lCellDim1;
	  m_lDim2 = lCellDim2;
	  m_lDim3 = lCellDim3;
	  m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  SetNowVersion();
	}

	/// <summary>
	/// コピーコンストラクタ (the records are copied)
	/// </summary>
	/// <param name="csOrgData">コピー元データ</param>
	public HySTimeSeriesD3CellArrayData(HySTimeSeriesD3CellArrayData csOrgData)
	{
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// HySD3CellArrayDataの配置・型情報・セルID管理情報で空の時系列を作る (no record is added)
	/// </summary>
	/// <param name="csCellArray">ひな形になるセル配列</param>
	public HySTimeSeriesD3CellArrayData(HySD3CellArrayData csCellArray)
	{
	  m_lDim1 = csCellArray.GetDimension1();
	  m_lDim2 = csCellArray.GetDimension2();
	  m_lDim3 = csCellArray.GetDimension3();
	  m_csCellDataKind = csCellArray.GetCellDataCharacteristic().Clone();

	  //セルデータインデックス情報のコピー
	  m_csCellIDMngData = new HySCellIDManageData();
	  m_csCellIDMngData.CopyData(csCellArray.GetCellIDMngData());

	  SetNowVersion();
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
	/// 新規レコード(HySD3CellArrayData, sharing the series characteristic)を作成して返す
	/// </summary>
	public override HySTimeRecordIF CreateNewRecord()
	{
	  return new HySD3CellArrayData(m_lDim1, m_lDim2, m_lDim3, m_csCellDataKind.m_lDim, false);
	}

	/// <summary>
	/// 時間記憶域データのコピーを行う: common information and copies of every record (the
	/// source's cursor is not moved). A source of another type is ignored.
	/// </summary>
	/// <param name="csOrgTimeSeriesData">コピー元データ</param>
	public override void CopyData(HySTimeSeriesBase csOrgTimeSeriesData)
	{
	  HySTimeSeriesD3CellArrayData csOrg = csOrgTimeSeriesData as HySTimeSeriesD3CellArrayData;
	  if (csOrg == null || ReferenceEquals(csOrg, this))
	  {
		return;
	  }
	  CopyCommonInfo(csOrg);
	  m_csLastTime = csOrg.m_csLastTime.Clone();
	  l.Clear();
	  long lCnt = csOrg.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		l.AddLast(new HySD3CellArrayData(csOrg.GetData(i) as HySD3CellArrayData));
	  }
	}

	//DataRoot等を除くTimeSeriesBaseの共通情報をコピーする
	protected override void CopyCommonInfo(HySTimeSeriesCellArray csOrgData)
	{
	  base.CopyCommonInfo(csOrgData);
	  HySTimeSeriesD3CellArrayData csOrg = csOrgData as HySTimeSeriesD3CellArrayData;
	  m_lDim1 = csOrg.m_lDim1;
	  m_lDim2 = csOrg.m_lDim2;
	  m_lDim3 = csOrg.m_lDim3;
	}

	/// <summary>
	/// 同じ形の空の時系列を作る (shape and data count only)
	/// </summary>
	protected override HySTimeSeriesCellArray CreateInstance()
	{
	  return new HySTimeSeriesD3CellArrayData(m_lDim1, m_lDim2, m_lDim3, m_csCellDataKind.m_lDim);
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
	  SetNowVersion();
	}

	#region - メンバ変数 -
	/// <summary>1次元配置数</summary>
	protected long m_lDim1 = 1;

	/// <summary>2次元配置数</summary>
	protected long m_lDim2 = 1;

	/// <summary>3次元配置数</summary>
	protected long m_lDim3 = 1;
	#endregion
  }
}
