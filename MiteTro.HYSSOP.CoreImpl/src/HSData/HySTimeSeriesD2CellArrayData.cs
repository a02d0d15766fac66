/*
 * Keeps a time series whose records are two-dimensional HySD2CellArrayData grids of m_lDim1 ×
 * m_lDim2 cells. The records share one data characteristic, which also labels what each value
 * position in a cell means. Records come from CreateNewRecord, or CopyData deep-copies them in
 * after clearing the current ones, walking the source with its cursor. SetDataMeaning and
 * GetDataMeaning read and write that characteristic by value position.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 2025.11.22 1.0.6.0.D3
  /// 2次元セル配列データを時系列として保持する
  /// </summary>
  [Serializable]
  public class HySTimeSeriesD2CellArrayData : HySTimeSeriesCellArray
  {
	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// デフォルトコンストラクタ
	/// </summary>
	/// <remarks>基本、使われない</remarks>
	private HySTimeSeriesD2CellArrayData()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// 配置および構成数指定標準コンストラクタ
	/// </summary>
	/// <param name="lCellDim1">セル配置1次元目の数</param>
	/// <param name="lCellDim2">セル配置2次元目の数</param>
	/// <param name="lDataDimInCell">セルデータ区分数</param>
	public HySTimeSeriesD2CellArrayData(long lCellDim1, long lCellDim2, long lDataDimInCell)
	{
	  // Only the shape and characteristic are set; the series starts without records.
	  m_lDim1 = lCellDim1;
	  m_lDim2 = lCellDim2;
	  m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// コピーコンストラクタ
	/// </summary>
	/// <param name="csOrgData"></param>
	public HySTimeSeriesD2CellArrayData(HySTimeSeriesD2CellArrayData csOrgData)
	{
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// HySD2CellArrayDataの名称において、配置時程表になるCellArrayオブジェクトを作る
	/// </summary>
	/// <param name="csCellArray">配置時程表になるCellArrayオブジェクト</param>
	public HySTimeSeriesD2CellArrayData(HySD2CellArrayData csCellArray)
	{
	  m_lDim1 = csCellArray.GetDimension1();
	  m_lDim2 = csCellArray.GetDimension2();
	  // The characteristic and cell ID data are copied, not shared with the given grid.
	  m_csCellDataKind = csCellArray.GetCellDataCharacteristic().Clone();

	  //セルデータインデックス情報のコピー
	  m_csCellIDMngData = new HySCellIDManageData();
	  m_csCellIDMngData.CopyData(csCellArray.GetCellIDMngData());

	  SetNowVersion();
	}

	/// <summary>
	/// 1次元目のセル配列要素数取得
	/// </summary>
	/// <returns>1次元目のセル配列要素数，記録がなければ-1</returns>
	public long GetDimension1()
	{
	  return m_lDim1;
	}

	/// <summary>
	/// 2次元目のセル配列要素数取得
	/// </summary>
	/// <returns>2次元目のセル配列要素数，記録がなければ-1</returns>
	public long GetDimension2()
	{
	  return m_lDim2;
	}

	/// <summary>
	/// 新規レコードを作成して返す
	/// </summary>
	/// <returns>新規レコード</returns>
	/// <remarks>
	/// 作ろうとしているセルデータ配列の次元数に応じて正しくキャストして対応する
	/// </remarks>
	public override HySTimeRecordIF CreateNewRecord()
	{
	  // Passes false as the switch; that HySD2CellArrayData constructor hands 0 to its base, but
	  // its Init still allocates every cell with m_csCellDataKind.m_lDim values.
	  return new HySD2CellArrayData(m_lDim1, m_lDim2, m_csCellDataKind.m_lDim, false);
	}

	/// <summary>
	/// 時間記憶域データのコピーを行う（独自にキャストを行って，１段階コピーを行う）
	/// </summary>
	/// <param name="csOrgTimeSeriesData">コピー元データ</param>
	public override void CopyData(HySTimeSeriesBase csOrgTimeSeriesData)
	{
	  HySTimeSeriesD2CellArrayData csOrg = csOrgTimeSeriesData as HySTimeSeriesD2CellArrayData;
	  HySD2CellArrayData csOrgTime = null;
	  if (csOrg != null)
	  {
		CopyCommonInfo(csOrg);
		m_csLastTime = csOrg.m_csLastTime.Clone();

		// Current records are cleared before copying.
		l.Clear();

		long lCnt = csOrg.GetCount();
		// Moves the source's cursor, which stays where the walk ended.
		csOrg.SetCursorFirst();
		for (long i = 0; i < lCnt; i++)
		{
		  csOrgTime = csOrg.GetCursorData() as HySD2CellArrayData;
		  // Each record is deep-copied through the HySD2CellArrayData copy constructor, which
		  // clones every cell.
		  AddData(new HySD2CellArrayData(csOrgTime));
		  csOrg.MoveCursorNext();
		}
	  }
	}

	//DataRoot等を除くTimeSeriesBaseの共通情報をコピーする
	protected override void CopyCommonInfo(HySTimeSeriesCellArray csOrgData)
	{
	  base.CopyCommonInfo(csOrgData);
	  HySTimeSeriesD2CellArrayData csOrg = csOrgData as HySTimeSeriesD2CellArrayData;
	  m_lDim1 = csOrg.m_lDim1;
	  // Both dimensions are taken after the base copy.
	  m_lDim2 = csOrg.m_lDim2;
	}

	/// <summary>
	/// 2022.09.26 
	/// このデータの指定位置に格納されているデータの意味(単位など)の設定
	/// </summary>
	/// <param name="lDimItemNo">設定したいデータ番号(数珠状データ上の位置)</param>
	/// <param name="csMeaning">データの意味</param>
	public void SetDataMeaning(long lDimItemNo, HySObjectKind csMeaning)
	{
	  // Positions outside 0..m_lDim-1 are ignored; the stored meaning is a clone, so later changes
	  // to csMeaning do not reach it.
	  if(lDimItemNo >= 0 && lDimItemNo < m_csCellDataKind.m_lDim)
	  {
		m_csCellDataKind.m_csDataKind[lDimItemNo] = csMeaning.Clone();
	  }
	}

	/// <summary>
	/// 2022.09.26
	/// このデータの指定位置に格納されているデータが何であるかの確認
	/// </summary>
	/// <param name="lDimItemNo">知りたいデータ番号(数珠状データ上の位置)</param>
	/// <returns>指定されたデータの意味，無効な場合null</returns>
	public HySObjectKind GetDataMeaning(long lDimItemNo)
	{
	  HySObjectKind csRet = null;
	  if (lDimItemNo >= 0 && lDimItemNo < m_csCellDataKind.m_lDim)
	  {
		// Returns the stored object itself, so changing it changes this series' characteristic;
		// out-of-range positions give null.
		csRet = m_csCellDataKind.m_csDataKind[lDimItemNo];
	  }
	  return csRet;
	}

	/// <summary>
	/// クローン作成
	/// </summary>
	/// <returns>作成されたクローン</returns>
	/// <remarks>
	/// 継承クラスでこの関数を宣言しながらクラスが定義されなかった場合、編集不能にしておきたいオブジェクトに対する防御機能がつくれないので、宣言した全ての継承クラスはこの関数を定義しなければならない
	/// </remarks>
	protected override HySTimeSeriesCellArray CreateInstance()
	{
	  // Same shape and value count, with no records.
	  return new HySTimeSeriesD2CellArrayData(this.m_lDim1, this.m_lDim2, this.m_csCellDataKind.m_lDim);
	}

	private String m_sDecodedVersion;

	/// <summary>
	/// 2022.10.20 - 1.0.3.8
	/// </summary>
	public string GetDecodedVersion()
	{
	  return m_sDecodedVersion;
	}

	/// <summary>
	/// 2022.10.20 - 1.0.3.8
	/// </summary>
	public string GetNowVersion()
	{
	  return "1.00";
	}

	/// <summary>
	/// 2022.10.20 - 1.0.3.8
	/// </summary>
	public void SetNowVersion()
	{
	  m_sDecodedVersion = GetNowVersion();
	}

	/// <summary>
	/// 2022.10.20 - 1.0.3.8
	/// deserializeの後の補正処理
	/// できれば使いたくない，このクラスの利用者に特殊な設定をしてしまう可能性がある
	/// </summary>
	public override void PostDeserialize()
	{
	  // Both version branches are empty, so after the base correction this only resets the decoded
	  // version.
	  base.PostDeserialize();
	  if (GetDecodedVersion() == GetNowVersion())
	  {

	  }
	  else if (GetDecodedVersion() == "1.00")
	  {
	  }
	  SetNowVersion();
	}

	#region - メンバ変数 -
	/// <summary>
	/// 1次元配置数
	/// </summary>
	protected long m_lDim1 = 1;

	/// <summary>
	/// 2次元配置数
	/// </summary>
	protected long m_lDim2 = 1;
	#endregion
  }
}
