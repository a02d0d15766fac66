using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 3次元地理情報メッシュ: one time-stamped longitude × latitude × altitude mesh of cells.
  /// </summary>
  /// <remarks>
  /// The cells are indexed [longitude, latitude, altitude]. A NONE_CELL_DATA mesh holds no
  /// cells, a GRID mesh no connection pattern numbers.
  /// </remarks>
  [Serializable]
  public class HySGeoDim3MeshData : HySGeoMesh
  {
	/// <summary>
	/// 種別と大きさ指定コンストラクタ: the cells carry their own characteristic of
	/// lCellDataDim values.
	/// </summary>
	/// <param name="lKind">メッシュデータ種別</param>
	/// <param name="lLonDim">経度方向の分割数</param>
	/// <param name="lLatDim">緯度方向の分割数</param>
	/// <param name="lAltDim">高度方向の分割数</param>
	/// <param name="lCellDataDim">1セル中のデータ数</param>
	public HySGeoDim3MeshData(MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lAltDim, long lCellDataDim) :
	  base(lKind, lLonDim, lLatDim)
	{
	  Init(lKind, lLonDim, lLatDim, lAltDim, lCellDataDim, true);
	  SetNowVersion();
	}

	/// <summary>
	/// レコード用コンストラクタ，HySGeoDim3MeshSerialDataから利用する: the cells carry no
	/// characteristic (the series holds it).
	/// </summary>
	internal HySGeoDim3MeshData(MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lAltDim, long lCellDataDim, Boolean bSW) :
	  base(lKind, lLonDim, lLatDim)
	{
	  Init(lKind, lLonDim, lLatDim, lAltDim, lCellDataDim, bSW);
	  SetNowVersion();
	}

	/// <summary>
	/// 初期化関数: sets kind and size and makes new cells (unless NONE_CELL_DATA) and pattern
	/// numbers (unless GRID).
	/// </summary>
	/// <param name="lKind">メッシュデータ種別</param>
	/// <param name="lLonDim">経度方向の分割数</param>
	/// <param name="lLatDim">緯度方向の分割数</param>
	/// <param name="lAltDim">高度方向の分割数</param>
	/// <param name="lCellDataDim">1セル中のデータ数</param>
	/// <param name="bSW">true: the cells carry a characteristic of lCellDataDim values</param>
	protected virtual void Init(MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lAltDim, long lCellDataDim, Boolean bSW)
	{
	  m_lMeshKind = lKind;
	  m_lLonDim = lLonDim;
	  m_lLatDim = lLatDim;
	  m_lAltDim = lAltDim;
	  m_csCellArray = null;
	  if (lKind != MESH_DATA_KIND.NONE_CELL_DATA)
	  {
		m_csCellArray = new HySD3CellArrayData(lLonDim, lLatDim, lAltDim, lCellDataDim, bSW);
	  }
	  m_lPatternNo = null;
	  if (lKind != MESH_DATA_KIND.GRID)
	  {
		m_lPatternNo = new long[lAltDim, lLatDim, lLonDim];
	  }
	}

	/// <summary>高度方向の分割数</summary>
	public long GetAltDimension()
	{
	  return m_lAltDim;
	}

	/// <summary>
	/// メッシュのセルデータ, indexed [longitude, latitude, altitude] (null without cell data)
	/// </summary>
	public HySCellData[,,] GetMeshData()
	{
	  return m_csCellArray == null ? null : m_csCellArray.GetCellData();
	}

	/// <summary>
	/// セル配列を取得する (held instance, null without cell data)
	/// </summary>
	public override HySCellArray GetCellArray()
	{
	  return m_csCellArray;
	}

	/// <summary>保持セルデータの型情報の設定 (the reference is kept; ignored without cell data)</summary>
	public virtual void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
	{
	  if (m_csCellArray != null)
	  {
		m_csCellArray.SetCellDataCharacteristic(csCellChara);
	  }
	}

	/// <summary>セルID管理情報を設定する (the reference is kept; ignored without cell data)</summary>
	public void SetCellIDMngData(HySCellIDManageData csCellIDMngData)
	{
	  if (m_csCellArray != null)
	  {
		m_csCellArray.SetCellIDMngData(csCellIDMngData);
	  }
	}

	/// <summary>
	/// 全データのコピーを行う: kind, size, time, cells and pattern numbers become copies of the
	/// source's. A source that is not a 3-D mesh is ignored.
	/// </summary>
	public override void CopyData(HySGeoMesh csOrgData)
	{
	  HySGeoDim3MeshData csOrg = csOrgData as HySGeoDim3MeshData;
	  if (csOrg == null)
	  {
		return;
	  }
	  base.CopyData(csOrg);
	  m_lAltDim = csOrg.m_lAltDim;
	  m_csCellArray = csOrg.m_csCellArray == null ? null : new HySD3CellArrayData(csOrg.m_csCellArray);
	  m_lPatternNo = csOrg.m_lPatternNo == null ? null : (long[,,])csOrg.m_lPatternNo.Clone();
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
	/// <summary>高度方向の分割数</summary>
	protected long m_lAltDim = 1;

	/// <summary>セルデータ, [longitude, latitude, altitude] (null for NONE_CELL_DATA)</summary>
	protected HySD3CellArrayData m_csCellArray;

	/// <summary>接続パターン番号, [altitude, latitude, longitude] (null for GRID)</summary>
	protected long[,,] m_lPatternNo;
	#endregion
  }
}
