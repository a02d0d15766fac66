using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// セル配列データ(HySCellArray)の時系列の基底: the records share the cell characteristic and
  /// the cell ID information held here.
  /// </summary>
  [Serializable]
  public abstract class HySTimeSeriesCellArray : HySTimeSeriesBase
  {
	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	protected HySTimeSeriesCellArray()
	{
	  SetNowVersion();
	}

	/// <summary>
	/// 1セル中のデータの要素数 (0 without a characteristic)
	/// </summary>
	public virtual long GetDataDimentionInCell()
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

	/// <summary>セルID管理情報を取得する (held instance, may be null)</summary>
	public virtual HySCellIDManageData GetCellIDMngData()
	{
	  return m_csCellIDMngData;
	}

	/// <summary>セルID管理情報を設定する (the reference is kept)</summary>
	public virtual void SetCellIDMngData(HySCellIDManageData csCellIDMngData)
	{
	  m_csCellIDMngData = csCellIDMngData;
	}

	/// <summary>
	/// DataRoot等を除くTimeSeriesBaseの共通情報をコピーする: characteristic and cell ID
	/// information (cloned) and the record limit. Records and last time are not copied.
	/// </summary>
	protected virtual void CopyCommonInfo(HySTimeSeriesCellArray csOrgData)
	{
	  m_csCellDataKind = csOrgData.m_csCellDataKind == null ? null : csOrgData.m_csCellDataKind.Clone();
	  if (csOrgData.m_csCellIDMngData == null)
	  {
		m_csCellIDMngData = null;
	  }
	  else
	  {
		m_csCellIDMngData = new HySCellIDManageData();
		m_csCellIDMngData.CopyData(csOrgData.m_csCellIDMngData);
	  }
	  m_lMaxDataNum = csOrgData.m_lMaxDataNum;
	}

	/// <summary>
	/// 同じ形の空の時系列を作る (shape and data count only)
	/// </summary>
	protected abstract HySTimeSeriesCellArray CreateInstance();

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの時系列を作成する: every record is
	/// narrowed to value lDataIndex, times are kept.
	/// </summary>
	/// <returns>単一データ時系列, null when lDataIndex is out of range</returns>
	public virtual HySTimeSeriesCellArray CreateSingleDataCellArray(long lDataIndex)
	{
	  if (m_csCellDataKind == null || lDataIndex < 0 || lDataIndex >= m_csCellDataKind.m_lDim)
	  {
		return null;
	  }
	  HySTimeSeriesCellArray csRet = CreateInstance();
	  csRet.CopyCommonInfo(this);
	  csRet.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);

	  long lCnt = m_csDataList.GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySCellArray csRecord = m_csDataList.GetData(i) as HySCellArray;
		HySCellArray csSingle = (csRecord == null) ? null : csRecord.CreateSingleDataCellArray(lDataIndex);
		if (csSingle != null)
		{
		  // Records of a series share the series characteristic, so the record keeps none.
		  csSingle.NullClearCellDataKind();
		  csRet.m_csDataList.AddLast(csSingle);
		}
	  }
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

	#region - メンバ変数 -
	/// <summary>
	/// 単体のセルの情報構成 (shared by all records)
	/// </summary>
	protected HySDataCharacteristicInCell m_csCellDataKind;

	/// <summary>
	/// セルID管理情報
	/// </summary>
	protected HySCellIDManageData m_csCellIDMngData;
	#endregion
  }
}
