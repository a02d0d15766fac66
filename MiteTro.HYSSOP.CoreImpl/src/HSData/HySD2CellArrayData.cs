using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 計算データを作業領域として配列で保持するデータ構造，2次元連想配列と同等の構造を指し示す
  /// </summary>
  /// <remarks>
  /// 複雑なデータ構造を持つティックの一次記憶機能用 \n
  /// すべてのデータの文字列キーによる参照は唯一なものであるとみなす
  /// </remarks>
  [Serializable]
  public class HySD2CellArrayData : HySCellArray
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	/// <remarks>基本、使われない</remarks>
	private HySD2CellArrayData()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 標準初期化付きコンストラクタ
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
  /// <param name="lDataDimInCell">1セル中のデータの総数</param>
  public HySD2CellArrayData(long lCellDim1, long lCellDim2, long lDataDimInCell) :
		base(lCellDim1, lCellDim2, 0, lDataDimInCell)//1.0.3.9 HySCellArray構造更新に伴い継承変更
	{
	  Init(lCellDim1, lCellDim2, lDataDimInCell, true);
	  SetNowVersion();
	}

  /// <summary>
  /// コピーコンストラクタ
  /// </summary>
  /// <param name="csOrgData">コピー元データ</param>
  public HySD2CellArrayData(HySD2CellArrayData csOrgData) : base(csOrgData)
	{
	  CopyData(csOrgData);

	  SetNowVersion();
	}

	/// <summary>
	/// 初期化付きコンストラクタ，HySTimeSeriesD2CellArrayDataから利用する
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
  /// <param name="lDataDimInCell">1セル中のデータの総数</param>
  /// <param name="bSW">呼び出しを区別するためのスイッチ</param>
  internal HySD2CellArrayData(long lCellDim1, long lCellDim2, long lDataDimInCell, Boolean bSW) : 
		base(lCellDim1, lCellDim2, 0, 0)//1.0.3.9 HySCellArray構造更新に伴い継承変更
	{
	  Init(lCellDim1, lCellDim2, lDataDimInCell, bSW);

	  SetNowVersion();
	}

	/// <summary>
	/// 初期化関数
	/// </summary>
	/// <param name="lCellDim1">セルの1次元目要素数</param>
	/// <param name="lCellDim2">セルの2次元目要素数</param>
  /// <param name="lDataDimInCell">1セル中のデータの総数</param>
  /// <param name="bSW">インスタンス生成したいか</param>
  protected virtual void Init(long lCellDim1, long lCellDim2, long lDataDimInCell, Boolean bSW)
  {
	//1.0.3.9 HySCellArray構造更新に伴い継承変更
	base.Init(lCellDim1, lCellDim2, 0, lDataDimInCell, bSW);
	m_lDataDimInCell = lDataDimInCell;

	// The array is indexed [dim1, dim2]. Every cell is created up front, so GetCell and ClearData
	// can assume no null entries.
	m_csCellArray = new HySCellData[lCellDim1, lCellDim2];
	for (long j = 0; j < lCellDim2; j++)
	{
	  for (long k = 0; k < lCellDim1; k++)
	  {
		m_csCellArray[k,j] = new HySCellData(lDataDimInCell);
	  }
	}
  }

  /// <summary>
  /// セルデータ配列を取得する
  /// </summary>
  /// <returns>2次元のセル配列データ構造</returns>
  public virtual HySCellData[,] GetCellData()
  {
	return m_csCellArray;
  }

	/// <summary>
	/// 直接引数で指定したセルデータそのものを返す
	/// </summary>
	/// <param name="lItm1">1次元目のインデックス</param>
	/// <param name="lItm2">2次元目のインデックス</param>
	/// <returns>直接指定された地点のセルデータ，範囲外ならnull</returns>
	public HySCellData GetCellData(long lItm1, long lItm2)
	{
	  //1.0.3.9 HySCellArray構造更新に伴い継承変更
	  if (lItm1 < 0 || lItm1 >= m_lDim1 ||
		  lItm2 < 0 || lItm2 >= m_lDim2)
	  {
		return null;
	  }

	  return m_csCellArray[lItm1, lItm2];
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
	  HySD2CellArrayData csOrg = csOrgData as HySD2CellArrayData;
	  if (csOrg == null)
	  {
		// A source of another type is ignored and leaves this object unchanged.
		return ;
	  }

	  base.CopyData(csOrg);

	  m_lDataDimInCell = csOrg.m_lDataDimInCell;

	  // The array is sized from the dimensions that base.CopyData has just copied, which is why
	  // base.CopyData must run first.
	  m_csCellArray = new HySCellData[m_lDim1, m_lDim2];
	  if (csOrg.m_csCellArray != null)
	  {
        for (long j = 0; j < m_lDim2; j++)
        {
		  for (long k = 0; k < m_lDim1; k++)
		  {
            // Cells are cloned, so this array shares no cell with the source. A null cell in the
            // source throws here.
            m_csCellArray[k, j] = csOrg.m_csCellArray[k, j].Clone();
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
	  // A 2-D array does not answer to one index and always returns null.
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
	  // This overload has no range check and throws when out of range, unlike GetCellData(long,
	  // long), which returns null.
	  return m_csCellArray[lIdx1, lIdx2];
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
	  return null;
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの2次元セル配列オブジェクトを作成する
	/// </summary>
	/// <param name="lDataIndex">取り出すデータの位置指定インデックス</param>
	/// <returns>単一データセル配列</returns>
	public override HySCellArray CreateSingleDataCellArray(long lDataIndex)
	{
	  HySD2CellArrayData ret = null;
	  // An index outside the data count returns null instead of an array.
	  if (lDataIndex >= 0 && lDataIndex < m_lDataDimInCell)
	  {
		// The new array holds one value per cell; with 5 values per cell and lDataIndex 2, each
		// new cell holds only the old value 2.
		ret = new HySD2CellArrayData(m_lDim1, m_lDim2, 1);
		// Common info is copied before the characteristic is replaced, so the narrowed
		// characteristic is the one that stays.
		ret.CopyCommonInfo(this);

		if (m_csCellDataKind != null)
		{
		  // The characteristic is narrowed to the chosen item so that its meaning matches the
		  // single value.
		  ret.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);
		}

		for (long j = 0; j < m_lDim2; j++)
  	    {
		  for (long k = 0; k < m_lDim1; k++)
		  {
			ret.m_csCellArray[k, j].m_dData[0] = m_csCellArray[k, j].m_dData[lDataIndex];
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
	  for (long j = 0; j < m_lDim2; j++)
	  {
		for (long k = 0; k < m_lDim1; k++)
		{
		  m_csCellArray[k,j].ClearData();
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
  /// 1.0.3.9 HySCellArray構造更新に伴い継承変更
  /// </summary>
  protected HySCellData[,] m_csCellArray;

  /// <summary>
  /// 1.0.3.9 HySCellArray構造更新に伴い継承変更
  /// </summary>
  protected long m_lDataDimInCell = 1;
  #endregion
	}
}
