/*
 * Holds a three-dimensional grid of HySCellData on top of the shared HySCellArray bookkeeping,
 * with the same number of double values in each cell. Construction allocates every cell up front,
 * indexed [dim1, dim2, dim3]. CopyData replaces the grid with clones of another grid of this type.
 * Only the three-index GetCell returns a cell; the one- and two-index overloads return null.
 * CreateSingleDataCellArray splits one value position out into a new grid with one value per cell,
 * and ClearData calls ClearData on each cell.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 計算データを作業領域として配列で保持するデータ構造，3次元連想配列と同等の構造を指し示す
  /// </summary>
  /// <remarks>
  /// 複雑なデータ構造を持つティックの一次記憶機能用 \n
  /// すべてのデータの文字列キーによる参照は唯一なものであるとみなす
  /// </remarks>
  [Serializable]
  public class HySD3CellArrayData : HySCellArray
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	/// <remarks>基本、使われない</remarks>
	private HySD3CellArrayData()
	{
	  // Leaves the grid unallocated; only the version text is set.
	  SetNowVersion();
	}

	/// <summary>
	/// 標準初期化付きコンストラクタ
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
	/// <param name="lCellDim3">セルの3次元目要素数</param>
	/// <param name="lDataDimInCell">1セル中データ数</param>
	public HySD3CellArrayData(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell) :
		base(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell)//1.0.3.9 HySCellArray構造更新に伴い継承変更
	{
	  // Allocates every cell once the base constructor has run.
	  Init(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell, true);
	  SetNowVersion();
	}

	/// <summary>
	/// コピーコンストラクタ
	/// </summary>
	/// <param name="csOrgData">コピー元データ</param>
	public HySD3CellArrayData(HySD3CellArrayData csOrgData) :
	  base(csOrgData)//1.0.3.9 HySCellArray構造更新に伴い継承変更
	{
	  // Deep copy: CopyData clones each source cell.
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化付きコンストラクタ，HySTimeSeriesD3CellArrayDataから利用する
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
	/// <param name="lCellDim3">セルの3次元目要素数</param>
	/// <param name="lDataDimInCell">1セル中データ数</param>
	/// <param name="bSW">呼び出しを区別するためのスイッチ</param>
	internal HySD3CellArrayData(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell, Boolean bSW) :
	  base(lCellDim1, lCellDim2, lCellDim3, 0)//1.0.3.9 HySCellArray構造更新に伴い継承変更
	{
	  // The base receives 0 as the data count here while Init receives the real count, and Init
	  // allocates cells regardless of the switch, so cells are still sized by lDataDimInCell.
	  Init(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell, bSW);

	  SetNowVersion();
	}

	/// <summary>
	/// 初期化関数
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
	/// <param name="lCellDim3">セルの3次元目要素数</param>
	/// <param name="lDataDimInCell">1セル中データ数</param>
	/// <param name="bSW">インスタンス生成したいか</param>
	protected override void Init(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell, Boolean bSW)
  {
	//1.0.3.9 HySCellArray構造更新に伴い継承変更
	base.Init(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell, bSW);

	// Kept here as well as passed to base.Init, because GetDataDimentionInCell and
	// CreateSingleDataCellArray read this field.
	m_lDataDimInCell = lDataDimInCell;

	m_csCellArray = new HySCellData[lCellDim1, lCellDim2, lCellDim3];
	for (long k = 0; k < lCellDim3; k++)
	{
	  for (long j = 0; j < lCellDim2; j++)
	  {
		for (long i = 0; i < lCellDim1; i++)
		{
		  // Each cell gets its own array of lDataDimInCell values; for 2×3×4 cells this loop
		  // creates 24 HySCellData objects.
		  m_csCellArray[i, j, k] = new HySCellData(lDataDimInCell);
		}
	  }
	}
  }

  /// <summary>
  /// セルデータ配列を取得する
  /// </summary>
  /// <returns>3次元のセル配列データ構造</returns>
  public HySCellData[,,] GetCellData()
  {
	// Returns the live grid, so changes to its cells change this object.
	return m_csCellArray;
  }

  /// <summary>
  /// 1セル中のデータの要素数
  /// </summary>
  /// <returns>1セル中のデータの総数</returns>
  public override long GetDataDimentionInCell()
  {
	return m_lDataDimInCell;
  }

  /// <summary>
  /// 2022.09.26　データ引き渡し機能の多次元化に伴う見直し
  /// 全データのコピーを行う
  /// </summary>
  /// <param name="csOrgData">コピー元データ</param>
  /// <remarks>
  /// 自分自身初期化(初期化を伴わない変更はこの関数の次元数にあったものを使い分けることで行うこと)
  /// 自分のセルデータのメモリサイズを変えておく
  /// </remarks>
  public override void CopyData(HySCellArray csOrgData)
	{
	  // A source of any other HySCellArray type is ignored, and this grid is left unchanged.
	  HySD3CellArrayData csOrg = csOrgData as HySD3CellArrayData;
	  if (csOrg == null)
	  {
		return ;
	  }

	  base.CopyData(csOrg);

	  m_lDataDimInCell = csOrg.m_lDataDimInCell;

	  // Sized from m_lDim1..m_lDim3 as they stand after base.CopyData, replacing the old grid.
	  m_csCellArray = new HySCellData[m_lDim1, m_lDim2, m_lDim3];
	  // With a null source grid, the new grid is left full of null cells.
	  if (csOrg.m_csCellArray != null)
	  {
		for (long k = 0; k < m_lDim3; k++)
		{
		  for (long j = 0; j < m_lDim2; j++)
		  {
			for (long i = 0; i < m_lDim1; i++)
			{
			  // Cloned, so the two grids do not share cells.
			  m_csCellArray[i, j, k] = csOrg.m_csCellArray[i, j, k].Clone();
			}
		  }
		}
	  }
	}

	/// <summary>
	/// 指定セルデータへの参照取得
	/// </summary>
	/// <param name="lIdx1">1次元目のインデックス</param>
	/// <returns>指定されたインデックスに合致するデータセルへの参照，記録がない場合はnullを返す</returns>
	public override HySCellData GetCell(long lIdx1)
	{
	  // This grid is only addressed with three indexes; the one- and two-index forms always return
	  // null.
	  return null;
	}

	/// <summary>
	/// 指定セルデータへの参照取得
	/// </summary>
	/// <param name="lIdx1">1次元目のインデックス</param>
	/// <param name="lIdx2">2次元目のインデックス</param>
	/// <returns>指定されたインデックスに合致するデータセルへの参照，記録がない場合はnullを返す</returns>
	public override HySCellData GetCell(long lIdx1, long lIdx2)
	{
	  return null;
	}

	/// <summary>
	/// 指定セルデータへの参照取得
	/// </summary>
	/// <param name="lIdx1">1次元目のインデックス</param>
	/// <param name="lIdx2">2次元目のインデックス</param>
	/// <param name="lIdx3">3次元目のインデックス</param>
	/// <returns>指定されたインデックスに合致するデータセルへの参照，記録がない場合はnullを返す</returns>
	public override HySCellData GetCell(long lIdx1, long lIdx2, long lIdx3)
	{
	  // Indexes go straight into the array, so a value outside 0..dim-1 throws
	  // IndexOutOfRangeException.
	  return m_csCellArray[lIdx1,lIdx2,lIdx3];
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの3次元セル配列オブジェクトを作成する
	/// </summary>
	/// <param name="lDataIndex">取り出すデータの位置指定インデックス</param>
	/// <returns>単一データセル配列</returns>
	public override HySCellArray CreateSingleDataCellArray(long lDataIndex)
	{
	  HySD3CellArrayData ret = null;
	  // Returns null when lDataIndex is outside 0..m_lDataDimInCell-1.
	  if (lDataIndex >= 0 && lDataIndex < m_lDataDimInCell)
	  {
		// Same cell shape as this grid, but one value per cell.
		ret = new HySD3CellArrayData(m_lDim1, m_lDim2, m_lDim3, 1);
		ret.CopyCommonInfo(this);

		if (m_csCellDataKind != null)
		{
		  // The data characteristic is narrowed to the chosen position, when one is present.
		  ret.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);
		}
		for (long k = 0; k < m_lDim3; k++)
	    {
		  for (long j = 0; j < m_lDim2; j++)
		  {
			for (long i = 0; i < m_lDim1; i++)
			{
			  // With 3 values per cell and lDataIndex 2, each new cell's only value is the old
			  // cell's third value.
			  ret.m_csCellArray[i, j, k].m_dData[0] = m_csCellArray[i, j, k].m_dData[lDataIndex];
			}
		  }
	    }
	  }

	  return ret;
	}

	/// <summary>
	/// このデータ群が管理するデータセルのデータをすべて0クリアする
	/// </summary>
	/// <remarks>セルデータをExcelなどで利用したい時に，利用者側でDataCharacteristic情報を見つつセルデータの0クリアを行うと，インデックスが少しでも変化した場合に予期せぬ動作をして戸惑うことに配慮して作成した</remarks>
	public override void ClearData()
	{
	  for (long k = 0; k < m_lDim3; k++)
	  {
		for (long j = 0; j < m_lDim2; j++)
		{
		  for (long i = 0; i < m_lDim1; i++)
		  {
			// Each cell clears its own values; the grid and its shape stay as they are.
			m_csCellArray[i,j,k].ClearData();
		  }
		}
	  }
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
	  // Runs the base correction first; both version branches below are empty, so this only resets
	  // the decoded version.
	  base.PostDeserialize();
	  if (GetDecodedVersion() == GetNowVersion())
	  {

	  }
	  else if (GetDecodedVersion() == "1.00")
	  {
	  }
	  SetNowVersion();
	}

  #region - メンバ変数-
  /// <summary>
  /// データ群，連想配列として扱う
  /// </summary>
  protected HySCellData[,,] m_csCellArray;

  /// <summary>
  /// 1.0.3.9 HySCellArray構造更新に伴い継承変更
  /// </summary>
  protected long m_lDataDimInCell = 1;
  #endregion
  }
}
