using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 地理情報メッシュの基底: one time-stamped record of a longitude × latitude mesh (kind, size
  /// and time); the derived classes hold the cells.
  /// </summary>
  [Serializable]
  public abstract class HySGeoMesh : HySDataRoot, HySTimeRecordIF, HySVersionManagement, IDeserializationCallback
  {
	/// <summary>
	/// メッシュデータ種別
	/// </summary>
	/// <remarks>
	/// The three cell shapes come first from 1 on: the property form lists them in this order
	/// and selects item (kind - 1).
	/// </remarks>
	public enum MESH_DATA_KIND
	{
	  /// <summary>正方形メッシュ</summary>
	  MESH_SQUARE = 1,
	  /// <summary>六角形メッシュ(ヨー方向)</summary>
	  MESH_HEXAGON_YAW,
	  /// <summary>六角形メッシュ(ピッチ方向)</summary>
	  MESH_HEXAGON_PITCH,
	  /// <summary>格子のみ: no cell data is held</summary>
	  NONE_CELL_DATA,
	  /// <summary>セルデータ</summary>
	  CELL_DATA,
	  /// <summary>格子: no connection pattern numbers are held</summary>
	  GRID,
	  /// <summary>高さデータ</summary>
	  HEIGHT_DATA,
	  /// <summary>2次元メッシュ</summary>
	  DIM_2_MESH,
	  /// <summary>固定座標系の等間隔緯度経度格子</summary>
	  FIXED_CRDST_REGULAR_LATLON,
	  /// <summary>XY座標と値の時系列</summary>
	  XY_COORDINATES_VALUES_SERIAL
	}

	/// <summary>
	/// 種別と大きさ指定コンストラクタ
	/// </summary>
	/// <param name="lKind">メッシュデータ種別</param>
	/// <param name="lLonDim">経度方向の分割数</param>
	/// <param name="lLatDim">緯度方向の分割数</param>
	protected HySGeoMesh(MESH_DATA_KIND lKind, long lLonDim, long lLatDim)
	{
	  m_lMeshKind = lKind;
	  m_lLonDim = lLonDim;
	  m_lLatDim = lLatDim;
	  SetNowVersion();
	}

	/// <summary>メッシュデータ種別</summary>
	public MESH_DATA_KIND GetDataMeshKind()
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

	/// <summary>
	/// セル配列を取得する (held instance, null when the mesh holds no cell data)
	/// </summary>
	public abstract HySCellArray GetCellArray();

	/// <summary>
	/// 全データのコピーを行う: kind, size and time here; the derived classes copy the cells.
	/// </summary>
	/// <param name="csOrgData">コピー元データ, null is ignored</param>
	public virtual void CopyData(HySGeoMesh csOrgData)
	{
	  if (csOrgData == null)
	  {
		return;
	  }
	  m_lMeshKind = csOrgData.m_lMeshKind;
	  m_lLonDim = csOrgData.m_lLonDim;
	  m_lLatDim = csOrgData.m_lLatDim;
	  m_csTime = csOrgData.m_csTime.Clone();
	}

	#region HySTimeRecordIF
	/// <summary>True when the time of this mesh is later than csTime.</summary>
	public bool After(HySTime csTime)
	{
	  return m_csTime.After(csTime);
	}

	/// <summary>True when the time of this mesh is earlier than csTime.</summary>
	public bool Before(HySTime csTime)
	{
	  return m_csTime.Before(csTime);
	}

	/// <summary>True when the time of this mesh equals csTime.</summary>
	public bool EqualTime(HySTime csTime)
	{
	  return m_csTime.Equals(csTime);
	}

	/// <summary>Time of this mesh (held instance).</summary>
	public HySTime GetLastTime()
	{
	  return m_csTime;
	}

	/// <summary>Copies csTime into the time of this mesh and of its cells.</summary>
	public void SetTime(HySTime csTime)
	{
	  m_csTime.SetTime(csTime);
	  if (GetCellArray() != null)
	  {
		GetCellArray().SetTime(csTime);
	  }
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

	#region - メンバ変数 -
	/// <summary>メッシュデータ種別</summary>
	protected MESH_DATA_KIND m_lMeshKind = MESH_DATA_KIND.CELL_DATA;

	/// <summary>経度方向の分割数</summary>
	protected long m_lLonDim = 1;

	/// <summary>緯度方向の分割数</summary>
	protected long m_lLatDim = 1;

	/// <summary>このメッシュの時刻</summary>
	protected HySTime m_csTime = HySTime.DEFAULT_TIME.Clone();
	#endregion
  }
}
