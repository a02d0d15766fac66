using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 計算データを作業領域として配列で保持するデータ構造，1次元連想配列と同等の構造を指し示す
  /// </summary>
  [Serializable]
  public class HySD1CellArrayData : HySCellArray
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	/// <remarks>基本、使われない</remarks>
	private HySD1CellArrayData()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 標準初期化付きコンストラクタ
	/// </summary>
	/// <param name="lCellDim">セルの数</param>
	/// <param name="lDataDimInCell">1セル中のデータの総数</param>
	public HySD1CellArrayData(long lCellDim, long lDataDimInCell) :
	  base(lCellDim, 0, 0, lDataDimInCell)
	{
	  Init(lCellDim, lDataDimInCell, true);
	  SetNowVersion();
	}

	/// <summary>
	/// コピーコンストラクタ
	/// </summary>
	/// <param name="csOrgData">コピー元データ</param>
	public HySD1CellArrayData(HySD1CellArrayData csOrgData) : base(csOrgData)
	{
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化付きコンストラクタ，HySTimeSeriesD1CellArrayDataから利用する
	/// </summary>
	/// <param name="lCellDim">セルの数</param>
	/// <param name="lDataDimInCell">1セル中のデータの総数</param>
	/// <param name="bSW">false: no characteristic is held (records of a series)</param>
	internal HySD1CellArrayData(long lCellDim, long lDataDimInCell, Boolean bSW) :
	  base(lCellDim, 0, 0, 0)
	{
	  Init(lCellDim, lDataDimInCell, bSW);
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化関数: creates every cell up front.
	/// </summary>
	/// <param name="lCellDim">セルの数</param>
	/// <param name="lDataDimInCell">1セル中のデータの総数</param>
	/// <param name="bSW">インスタンス生成したいか</param>
	protected virtual void Init(long lCellDim, long lDataDimInCell, Boolean bSW)
	{
	  base.Init(lCellDim, 0, 0, lDataDimInCell, bSW);
	  m_lDataDimInCell = lDataDimInCell;

	  m_csCellArray = new HySCellData[lCellDim];
	  for (long k = 0; k < lCellDim; k++)
	  {
		m_csCellArray[k] = new HySCellData(lDataDimInCell);
	  }
	}

	/// <summary>
	/// セルデータ配列を取得する
	/// </summary>
	/// <returns>1次元のセル配列データ構造 (held array)</returns>
	public virtual HySCellData[] GetCellData()
	{
	  return m_csCellArray;
	}

	/// <summary>
	/// 直接引数で指定したセルデータそのものを返す
	/// </summary>
	/// <returns>指定されたセルデータ，範囲外ならnull</returns>
	public HySCellData GetCellData(long lItm1)
	{
	  if (lItm1 < 0 || lItm1 >= m_lDim1)
	  {
		return null;
	  }
	  return m_csCellArray[lItm1];
	}

	/// <summary>
	/// 1セル中のデータの要素数
	/// </summary>
	public override long GetDataDimentionInCell()
	{
	  return m_lDataDimInCell;
	}

	/// <summary>
	/// 全データのコピーを行う (cells are cloned); a source of another type is ignored.
	/// </summary>
	public override void CopyData(HySCellArray csOrgData)
	{
	  HySD1CellArrayData csOrg = csOrgData as HySD1CellArrayData;
	  if (csOrg == null)
	  {
		return;
	  }

	  base.CopyData(csOrg);

	  m_lDataDimInCell = csOrg.m_lDataDimInCell;

	  m_csCellArray = new HySCellData[m_lDim1];
	  if (csOrg.m_csCellArray != null)
	  {
		for (long k = 0; k < m_lDim1; k++)
		{
		  m_csCellArray[k] = csOrg.m_csCellArray[k].Clone();
		}
	  }
	}

	/// <summary>
	/// 指定セルデータへの参照取得 (no range check)
	/// </summary>
	public override HySCellData GetCell(long lIdx1)
	{
	  return m_csCellArray[lIdx1];
	}

	/// <summary>
	/// A 1-D array does not answer to two indexes and always returns null.
	/// </summary>
	public override HySCellData GetCell(long lIdx1, long lIdx2)
	{
	  return null;
	}

	/// <summary>
	/// A 1-D array does not answer to three indexes and always returns null.
	/// </summary>
	public override HySCellData GetCell(long lIdx1, long lIdx2, long lIdx3)
	{
	  return null;
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの1次元セル配列オブジェクトを作成する
	/// </summary>
	/// <returns>単一データセル配列, null when lDataIndex is out of range</returns>
	public override HySCellArray CreateSingleDataCellArray(long lDataIndex)
	{
	  HySD1CellArrayData ret = null;
	  if (lDataIndex >= 0 && lDataIndex < m_lDataDimInCell)
	  {
		ret = new HySD1CellArrayData(m_lDim1, 1);
		ret.CopyCommonInfo(this);

		if (m_csCellDataKind != null)
		{
		  ret.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);
		}

		for (long k = 0; k < m_lDim1; k++)
		{
		  ret.m_csCellArray[k].m_dData[0] = m_csCellArray[k].m_dData[lDataIndex];
		}
	  }
	  return ret;
	}

	/// <summary>
	/// このデータ群が管理するデータセルのデータをすべて0クリアする
	/// </summary>
	public override void ClearData()
	{
	  for (long k = 0; k < m_lDim1; k++)
	  {
		m_csCellArray[k].ClearData();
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
	public override void PostDeserialize()
	{
	  base.PostDeserialize();
	  SetNowVersion();
	}

	#region - メンバ変数-
	/// <summary>
	/// データ群
	/// </summary>
	protected HySCellData[] m_csCellArray;

	/// <summary>
	/// 1セル中のデータの総数
	/// </summary>
	protected long m_lDataDimInCell = 1;
	#endregion
  }
}
