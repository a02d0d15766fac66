using System;
using System.Globalization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 2次元地理情報メッシュ(HySGeoDim2MeshData)の時系列
  /// </summary>
  /// <remarks>
  /// CSVファイル(.d2gis)の形式: a header, then one line per record.
  /// <code>
  /// HySGeoDim2MeshSerialData,Ver1.0,&lt;data name&gt;
  /// MeshKind,&lt;MESH_DATA_KIND name&gt;
  /// Array,&lt;longitude count&gt;,X,&lt;latitude count&gt;
  /// Location,&lt;lon min&gt;,&lt;lon max&gt;,&lt;lat min&gt;,&lt;lat max&gt;
  /// Altitude,&lt;alt min&gt;,&lt;alt max&gt;
  /// DataKind,&lt;kind of value 0&gt;,&lt;kind of value 1&gt;,...
  /// Label,&lt;label of value 0&gt;,...
  /// Unit,&lt;unit of value 0&gt;,...
  /// Time,Data
  /// &lt;time in seconds&gt;,&lt;values&gt;
  /// </code>
  /// The values of a record run latitude by latitude, longitude inside, all values of one cell
  /// together: (lon0,lat0) v0 v1 …, (lon1,lat0) v0 v1 …, …, (lon0,lat1) …. Numbers are written
  /// in the invariant culture.
  /// </remarks>
  [Serializable]
  public class HySGeoDim2MeshSerialData : HySGeoMeshSerial
  {
	/// <summary>CSVファイルの1行目の識別子</summary>
	private const string CSV_ID = "HySGeoDim2MeshSerialData";

	/// <summary>CSVファイルの版</summary>
	private const string CSV_VERSION = "Ver1.0";

	/// <summary>
	/// 種別と大きさ指定コンストラクタ
	/// </summary>
	/// <param name="lKind">メッシュデータ種別</param>
	/// <param name="lLonDim">経度方向の分割数</param>
	/// <param name="lLatDim">緯度方向の分割数</param>
	/// <param name="lCellDataDim">1セル中のデータ数</param>
	public HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lCellDataDim) :
	  base(lKind, lLonDim, lLatDim, 0, lCellDataDim)
	{
	  SetNowVersion();
	}

	/// <summary>
	/// HySGeoDim2MeshDataの種別・大きさ・型情報で空の時系列を作る (no record is added)
	/// </summary>
	/// <param name="csMesh">ひな形になるメッシュ</param>
	public HySGeoDim2MeshSerialData(HySGeoDim2MeshData csMesh) :
	  base(csMesh.GetDataMeshKind(), csMesh.GetLonDimension(), csMesh.GetLatDimension(), 0,
		   csMesh.GetCellArray() == null ? 0 : csMesh.GetCellArray().GetDataDimentionInCell())
	{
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
	public HySGeoDim2MeshSerialData(HySGeoDim2MeshSerialData csOrgData) :
	  base(csOrgData.m_lMeshKind, csOrgData.m_lLonDim, csOrgData.m_lLatDim, 0, 0)
	{
	  CopyData(csOrgData);
	  SetNowVersion();
	}

	/// <summary>
	/// データ名指定コンストラクタ: a regular latitude/longitude grid of 1 × 1 cells holding one
	/// value each; the size is set afterwards.
	/// </summary>
	/// <param name="csName">データ名</param>
	public HySGeoDim2MeshSerialData(HySString csName) :
	  base(HySGeoMesh.MESH_DATA_KIND.FIXED_CRDST_REGULAR_LATLON, 1, 1, 0, 1)
	{
	  m_csName = new HySString(csName);
	  SetNowVersion();
	}

	/// <summary>
	/// 新規レコード(HySGeoDim2MeshData)を作成して返す (not added to the series)
	/// </summary>
	public override HySTimeRecordIF CreateNewRecord()
	{
	  return new HySGeoDim2MeshData(m_lMeshKind, m_lLonDim, m_lLatDim, GetDataDimInCell(), false);
	}

	/// <summary>
	/// 指定データインデックスのみ取り出した単一データの時系列を作成する
	/// </summary>
	/// <returns>単一データ時系列, null when lDataIndex is out of range</returns>
	public override HySGeoMeshSerial CreateSingleDataMeshSerial(long lDataIndex)
	{
	  if (lDataIndex < 0 || lDataIndex >= GetDataDimInCell())
	  {
		return null;
	  }
	  HySGeoDim2MeshSerialData csRet = new HySGeoDim2MeshSerialData(m_lMeshKind, m_lLonDim, m_lLatDim, 1);
	  csRet.CopyCommonInfo(this);
	  csRet.m_csCellDataKind = m_csCellDataKind.CreateSingleDataCharacteristic(lDataIndex);

	  long lCnt = GetCount();
	  for (long i = 0; i < lCnt; i++)
	  {
		HySGeoDim2MeshData csOrgRecord = GetData(i) as HySGeoDim2MeshData;
		HySGeoDim2MeshData csNewRecord = (HySGeoDim2MeshData)csRet.CreateNewRecord();
		csNewRecord.SetTime(csOrgRecord.GetLastTime());
		HySCellData[,] csOrgCells = csOrgRecord.GetMeshData();
		HySCellData[,] csNewCells = csNewRecord.GetMeshData();
		if (csOrgCells != null && csNewCells != null)
		{
		  for (long lLat = 0; lLat < m_lLatDim; lLat++)
		  {
			for (long lLon = 0; lLon < m_lLonDim; lLon++)
			{
			  csNewCells[lLon, lLat].m_dData[0] = csOrgCells[lLon, lLat].m_dData[lDataIndex];
			}
		  }
		}
		csRet.m_csDataList.AddLast(csNewRecord);
	  }
	  csRet.m_csLastTime = m_csLastTime.Clone();
	  return csRet;
	}

	#region CSVファイル
	/// <summary>
	/// CSVファイルのヘッダを書く (the file is open for writing)
	/// </summary>
	/// <param name="csFile">出力ファイル</param>
	/// <returns>0: 正常, -1: 書き込み失敗</returns>
	public long CSVHeaderWrite(HySFile csFile)
	{
	  long lDim = GetDataDimInCell();
	  string sKinds = "DataKind";
	  string sLabels = "Label";
	  string sUnits = "Unit";
	  for (long i = 0; i < lDim; i++)
	  {
		sKinds += "," + (m_csCellDataKind.m_csDataKind[i] == null ? "" : m_csCellDataKind.m_csDataKind[i].ToString());
		sLabels += "," + m_csCellDataKind.m_csLabel[i];
		sUnits += "," + m_csCellDataKind.m_csUnit[i];
	  }
	  string[] sLines = {
		CSV_ID + "," + CSV_VERSION + "," + m_csName.ToString(),
		"MeshKind," + m_lMeshKind.ToString(),
		"Array," + m_lLonDim.ToString() + ",X," + m_lLatDim.ToString(),
		"Location," + NumText(m_dLonMin) + "," + NumText(m_dLonMax) + "," + NumText(m_dLatMin) + "," + NumText(m_dLatMax),
		"Altitude," + NumText(m_dAltMin) + "," + NumText(m_dAltMax),
		sKinds,
		sLabels,
		sUnits,
		"Time,Data" };
	  foreach (string sLine in sLines)
	  {
		if (csFile.WriteText(sLine) != 0)
		{
		  return -1;
		}
	  }
	  return 0;
	}

	/// <summary>
	/// CSVファイルに1レコード分の行を追加する (the file is open for writing)
	/// </summary>
	/// <param name="csFile">出力ファイル</param>
	/// <param name="csRecord">出力するメッシュ(this series' size and data count)</param>
	/// <returns>0: 正常, -1: 書き込み失敗</returns>
	public long CSVDataAppend(HySFile csFile, HySGeoDim2MeshData csRecord)
	{
	  System.Text.StringBuilder csLine = new System.Text.StringBuilder(NumText(csRecord.GetLastTime().GetTime()));
	  HySCellData[,] csCells = csRecord.GetMeshData();
	  long lDim = GetDataDimInCell();
	  for (long lLat = 0; lLat < m_lLatDim; lLat++)
	  {
		for (long lLon = 0; lLon < m_lLonDim; lLon++)
		{
		  for (long i = 0; i < lDim; i++)
		  {
			csLine.Append(',').Append(NumText(csCells[lLon, lLat].m_dData[i]));
		  }
		}
	  }
	  return csFile.WriteText(csLine.ToString()) == 0 ? 0 : -1;
	}

	/// <summary>
	/// CSVファイルのヘッダを読み，その種別・大きさ・位置・型情報の空の時系列を作る (the file is
	/// open for reading; the data lines are read next by ReadCSVFileDataOnly)
	/// </summary>
	/// <param name="csFile">入力ファイル</param>
	/// <returns>作成した時系列, null when the header is not of this form</returns>
	public static HySGeoDim2MeshSerialData CSVHeaderRead(HySFile csFile)
	{
	  string[][] sHead = new string[9][];
	  for (int i = 0; i < sHead.Length; i++)
	  {
		sHead[i] = ReadFields(csFile);
		if (sHead[i] == null)
		{
		  return null;
		}
	  }
	  string[] sId = sHead[0], sKind = sHead[1], sArray = sHead[2], sLoc = sHead[3], sAlt = sHead[4];
	  string[] sKinds = sHead[5], sLabels = sHead[6], sUnits = sHead[7], sTitle = sHead[8];
	  if (sId[0] != CSV_ID || sId.Length < 2 || sId[1] != CSV_VERSION ||
		  sKind[0] != "MeshKind" || sKind.Length != 2 ||
		  sArray[0] != "Array" || sArray.Length != 4 ||
		  sLoc[0] != "Location" || sLoc.Length != 5 ||
		  sAlt[0] != "Altitude" || sAlt.Length != 3 ||
		  sKinds[0] != "DataKind" || sLabels[0] != "Label" || sUnits[0] != "Unit" ||
		  sLabels.Length != sKinds.Length || sUnits.Length != sKinds.Length ||
		  sTitle[0] != "Time")
	  {
		return null;
	  }
	  HySGeoMesh.MESH_DATA_KIND lKind;
	  long lLonDim, lLatDim;
	  double[] dLoc = new double[6];
	  if (!Enum.TryParse(sKind[1], out lKind) || !Enum.IsDefined(typeof(HySGeoMesh.MESH_DATA_KIND), lKind) ||
		  !long.TryParse(sArray[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out lLonDim) ||
		  !long.TryParse(sArray[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out lLatDim) ||
		  !ParseNum(sLoc[1], out dLoc[0]) || !ParseNum(sLoc[2], out dLoc[1]) ||
		  !ParseNum(sLoc[3], out dLoc[2]) || !ParseNum(sLoc[4], out dLoc[3]) ||
		  !ParseNum(sAlt[1], out dLoc[4]) || !ParseNum(sAlt[2], out dLoc[5]))
	  {
		return null;
	  }

	  long lDim = sKinds.Length - 1;
	  HySGeoDim2MeshSerialData csRet = new HySGeoDim2MeshSerialData(lKind, lLonDim, lLatDim, lDim);
	  csRet.m_csName = new HySString(sId.Length > 2 ? sId[2] : "");
	  csRet.SetLocation(dLoc[0], dLoc[1], dLoc[2], dLoc[3]);
	  csRet.SetAltitude(dLoc[4], dLoc[5]);
	  for (long i = 0; i < lDim; i++)
	  {
		csRet.m_csCellDataKind.SetDataKind(i, sLabels[i + 1], new HySObjectKind(sKinds[i + 1]), sUnits[i + 1]);
	  }
	  return csRet;
	}

	/// <summary>
	/// CSVファイルのデータ行を最後まで読み，1行を1レコードとして追加する (the header was read by
	/// CSVHeaderRead; empty lines are skipped)
	/// </summary>
	/// <param name="csFile">入力ファイル</param>
	/// <exception cref="FormatException">a line that is not a time and this series' values</exception>
	public void ReadCSVFileDataOnly(HySFile csFile)
	{
	  long lDim = GetDataDimInCell();
	  long lValues = m_lLonDim * m_lLatDim * lDim;
	  string[] sFields;
	  while ((sFields = ReadFields(csFile)) != null)
	  {
		if (sFields.Length == 1 && sFields[0].Trim() == "")
		{
		  continue;
		}
		double dTime;
		if (sFields.Length != lValues + 1 || !ParseNum(sFields[0], out dTime))
		{
		  throw new FormatException("not a data line of " + CSV_ID + ": " + string.Join(",", sFields));
		}
		HySGeoDim2MeshData csRecord = (HySGeoDim2MeshData)CreateNewRecord();
		csRecord.SetTime(new HySTime(dTime));
		HySCellData[,] csCells = csRecord.GetMeshData();
		long lField = 1;
		for (long lLat = 0; lLat < m_lLatDim; lLat++)
		{
		  for (long lLon = 0; lLon < m_lLonDim; lLon++)
		  {
			for (long i = 0; i < lDim; i++)
			{
			  double dValue;
			  if (!ParseNum(sFields[lField++], out dValue))
			  {
				throw new FormatException("not a number in " + CSV_ID + ": " + sFields[lField - 1]);
			  }
			  csCells[lLon, lLat].m_dData[i] = dValue;
			}
		  }
		}
		AddData(csRecord);
	  }
	}

	/// <summary>次の行をカンマで区切って返す, null at the end of the file</summary>
	private static string[] ReadFields(HySFile csFile)
	{
	  string sLine = null;
	  if (csFile.ReadText(ref sLine) != 1 || sLine == null)
	  {
		return null;
	  }
	  return sLine.Split(',');
	}

	/// <summary>数値の文字列 (invariant culture, round trip)</summary>
	private static string NumText(double dValue)
	{
	  return dValue.ToString("R", CultureInfo.InvariantCulture);
	}

	/// <summary>数値の読み取り (invariant culture)</summary>
	private static bool ParseNum(string sText, out double dValue)
	{
	  return double.TryParse(sText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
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
	public override void PostDeserialize()
	{
	  base.PostDeserialize();
	  SetNowVersion();
	}
  }
}
