/*
 * Keeps a time series whose records are one-dimensional HySD1CellArrayData cell arrays, all
 * sharing the cell count m_lDim1 and the data characteristic stored here. Constructors set only
 * the shape and characteristic. Records come from CreateNewRecord, or CopyData copies them in by
 * walking the source series with its cursor and adding a deep copy of each record. CreateInstance
 * makes an empty series of the same shape.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 2025.11.22 1.0.6.0.D3
  /// 1次元セル配列データを時系列として保持する
  /// </summary>
  [Serializable]
  public class HySTimeSeriesD1CellArrayData : HySTimeSeriesCellArray
  {
	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// デフォルトコンストラクタ
	/// </summary>
	/// <remarks>基本、使われない</remarks>
	private HySTimeSeriesD1CellArrayData()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// 標準コンストラクタ
	/// </summary>
	/// <param name="lDataDimInCell"></param>
	public HySTimeSeriesD1CellArrayData(long lDataDimInCell)
	{
	  // The single-argument form fixes the cell count at 1.
	  m_lDim1 = 1;
	  m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// 配置および構成数指定標準コンストラクタ
	/// </summary>
	/// <param name="lCellDim">セルの数</param>
	/// <param name="lDataDimInCell"></param>
	public HySTimeSeriesD1CellArrayData(long lCellDim, long lDataDimInCell)
	{
	  m_lDim1 = lCellDim;
	  m_csCellDataKind = new HySDataCharacteristicInCell(lDataDimInCell);
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// コピーコンストラクタ
	/// </summary>
	/// <param name="csOrgData"></param>
	public HySTimeSeriesD1CellArrayData(HySTimeSeriesD1CellArrayData csOrgData)
	{
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// 2025.11.22 1.0.6.0.D3
	/// HySD1CellArrayDataの名称において、配置時程表になるCellArrayオブジェクトを作る
	/// </summary>
	/// <param name="csCellArray">配置時程表になるCellArrayオブジェクト</param>
	public HySTimeSeriesD1CellArrayData(HySD1CellArrayData csCellArray)
	{
	  m_lDim1 = csCellArray.GetDimension1();
	  // The characteristic is cloned and the cell ID data copied into a new object, so the series
	  // shares neither with the given array; no records are added.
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
	/// 新規レコードを作成して返す
	/// </summary>
	/// <returns>新規レコード</returns>
	/// <remarks>
	/// 作ろうとしているセルデータ配列の次元数に応じて正しくキャストして対応する
	/// </remarks>
	public override HySTimeRecordIF CreateNewRecord()
	{
	  // Passes false as the switch, giving a record of m_lDim1 cells that each hold the
	  // characteristic's value count.
	  return new HySD1CellArrayData(m_lDim1, m_csCellDataKind.m_lDim, false);
	}

	/// <summary>
	/// 時間記憶域データのコピーを行う（独自にキャストを行って，１段階コピーを行う）
	/// </summary>
	/// <param name="csOrgTimeSeriesData">コピー元データ</param>
	public override void CopyData(HySTimeSeriesBase csOrgTimeSeriesData)
	{
	  HySTimeSeriesD1CellArrayData csOrg = csOrgTimeSeriesData as HySTimeSeriesD1CellArrayData;
	  HySD1CellArrayData csOrgTime = null;
	  if (csOrg != null)
	  {
		CopyCommonInfo(csOrg);
		// Common info and the last time are copied before the records.
		m_csLastTime = csOrg.m_csLastTime.Clone();

		// Existing records are discarded before the source's records are appended.
		l.Clear();

		long lCnt = csOrg.GetCount();
		// Moves the source's own cursor, which is left where the walk ended.
		csOrg.SetCursorFirst();
		for (long i = 0; i < lCnt; i++)
		{
		  csOrgTime = csOrg.GetCursorData() as HySD1CellArrayData;
		  // Each record is copied through its copy constructor rather than shared.
		  AddData(new HySD1CellArrayData(csOrgTime));
		  csOrg.MoveCursorNext();
		}
	  }
	}

	//DataRoot等を除くTimeSeriesBaseの共通情報をコピーする
	protected override void CopyCommonInfo(HySTimeSeriesCellArray csOrgData)
	{
	  base.CopyCommonInfo(csOrgData);
	  HySTimeSeriesD1CellArrayData csOrg = csOrgData as HySTimeSeriesD1CellArrayData;
	  // Runs after the base copy so that the cell count matches the source.
	  m_lDim1 = csOrg.m_lDim1;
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
	  // Only the shape and value count carry over; the new series has no records.
	  return new HySTimeSeriesD1CellArrayData(this.m_lDim1, this.m_csCellDataKind.m_lDim);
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
	/// 1次元目の順方向計算セル要素数
	/// </summary>
	protected long m_lDim1 = 1;
	#endregion
  }
}
