/*
 * A time series of 3-D meshes that holds the kind, the size and the cell characteristic shared by
 * its records. It can be built from a template mesh, from another series whose records are copied,
 * or from a name alone. New records come from CreateNewRecord, which sizes their cells from the
 * series' characteristic. CreateSingleDataMeshSerial builds the same series with only one value
 * per cell.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 3次元地理情報メッシュ(HySGeoDim3MeshData)の時系列
  /// </summary>
  [Serializable]
  public class HySGeoDim3MeshSerialData : HySGeoMeshSerial
  {
	/// <summary>
	/// HySGeoDim3MeshDataの種別・大きさ・型情報で空の時系列を作る (no record is added)
	/// </summary>
	/// <param name="csMesh">ひな形になるメッシュ</param>
	public HySGeoDim3MeshSerialData(HySGeoDim3MeshData csMesh) :
	  base(csMesh.GetDataMeshKind(), csMesh.GetLonDimension(), csMesh.GetLatDimension(), csMesh.GetAltDimension(),
		   csMesh.GetCellArray() == null ? 0 : csMesh.GetCellArray().GetDataDimentionInCell())
	{
	  // The characteristic is cloned, so later changes to the template's characteristic don't
	  // reach this series; without one, the base's fresh characteristic of the same dimension
	  // stays.
	  HySCellArray csCellArray = csMesh.GetCellArray();
	  if (csCellArray != null && csCellArray.GetCellDataCharacteristic() != null)
	  {
		m_csCellDataKind = csCellArray.GetCellDataCharacteristic().Clone();
	  }
	  SetNowVersion();
	}

	/// <summary>
	/// コピーコンストラクタ (the records are copied)
	/// </summary>
	/// <param name="csOrgData">コピー元データ</param>
	public HySGeoDim3MeshSerialData(HySGeoDim3MeshSerialData csOrgData) :
	  base(csOrgData.m_lMeshKind, csOrgData.m_lLonDim, csOrgData.m_lLatDim, csOrgData.m_lAltDim, 0)
	{
	  // The base is built with cell dimension 0, and CopyData then replaces the kind, size,
	  // characteristic and records with copies of the source's.
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// データ名指定コンストラクタ: a regular latitude/longitude grid of 1 × 1 × 1 cells holding
	/// one value each.
	/// </summary>
	/// <param name="csName">データ名</param>
	public HySGeoDim3MeshSerialData(HySString csName) :
	  base(HySGeoMesh.MESH_DATA_KIND.FIXED_CRDST_REGULAR_LATLON, 1, 1, 1, 1)
	{
	  m_csName = new HySString(csName);
	  SetNowVersion();
	}

	/// <summary>
	/// 新規レコード(HySGeoDim3MeshData)を作成して返す (not added to the series)
	/// </summary>
	public override HySTimeRecordIF CreateNewRecord()
	{
	  // With false, the record's cells get no characteristic of their own; the value count per
	  // cell comes from the series' characteristic, so 3 values per cell gives records of 3
	  // values.
	  return new HySGeoDim3MeshData(m_lMeshKind, m_lLonDim, m_lLatDim, m_lAltDim, GetDataDimInCell(), false);
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの時系列を作成する
	/// </summary>
	/// <returns>単一データ時系列, null when lDataIndex is out of range</returns>
	public override HySGeoMeshSerial CreateSingleDataMeshSerial(long lDataIndex)
	{
	  // Valid indices run from 0 to the value count minus 1; with 3 values per cell, index 3
	  // returns null.
	  if (lDataIndex < 0 || lDataIndex >= GetDataDimInCell())
	  {
		return null;
	  }
	  // The 1 × 1 × 1 shape set by this constructor is overwritten by CopyCommonInfo; the
	  // characteristic is then narrowed, so the records made below take their cell size from it.
	  HySGeoDim3MeshSerialData csRet = new HySGeoDim3MeshSerialData(this.m_csName);
	  csRet.CopyCommonInfo(this);
	  csRet.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);

	  long lCnt = GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySGeoDim3MeshData csOrgRecord = GetData(i) as HySGeoDim3MeshData;
		HySGeoDim3MeshData csNewRecord = (HySGeoDim3MeshData)csRet.CreateNewRecord();
		csNewRecord.SetTime(csOrgRecord.GetLastTime());
		// Both are null for a NONE_CELL_DATA mesh, and then only the time is carried over.
		HySCellData[,,] csOrgCells = csOrgRecord.GetMeshData();
		HySCellData[,,] csNewCells = csNewRecord.GetMeshData();
		if (csOrgCells != null && csNewCells != null)
		{
		  for (long lAlt = 0; lAlt < m_lAltDim; lAlt++)
		  {
			for (long lLat = 0; lLat < m_lLatDim; lLat++)
			{
			  for (long lLon = 0; lLon < m_lLonDim; lLon++)
			  {
				// With lDataIndex 2, each cell's third value becomes the new cell's first value.
				csNewCells[lLon, lLat, lAlt].m_dData[0] = csOrgCells[lLon, lLat, lAlt].m_dData[lDataIndex];
			  }
			}
		  }
		}
		// Records are appended in source order.
		csRet.m_csDataList.AddLast(csNewRecord);
	  }
	  // The last time is cloned, so the two series don't share it.
	  csRet.m_csLastTime = m_csLastTime.Clone();
	  return csRet;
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
  }
}
