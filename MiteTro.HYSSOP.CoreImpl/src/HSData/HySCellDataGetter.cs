/*
 * Maps each position of an index list to a slot of a caller's HySCellData, so Data reads
 * csCell.m_dData through that map instead of directly. A non-negative entry picks a slot of the
 * given cell. A negative entry -n reads slot n of a separate fallback cell, and
 * SetIndefiniteValue(k, ...) fills slot k+1 of that cell. The map starts as identity and is edited
 * with SetIdx; XmlOUT and XmlIN save and restore it together with the fallback cell. After binary
 * deserialization the version text is reset through IDeserializationCallback.
 */
using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 2022.10.20 - 1.0.3.8
  /// 指定された区分のデータに対して指定されたインデックスのデータを取得するための機能、さらにインデックスが無効な場合に使われるデータの設定機能を提供する
  /// </summary>
  [Serializable]
  public class HySCellDataGetter : HySDataRoot, HySVersionManagement, IDeserializationCallback
	{
	  /// <summary>
	  /// 指定インデックスによるデータ取得において、そのインデックスの値がこの値であればデータ取得不可とする
	  /// </summary>
	  /// <remarks>（記入例）5次元対象のインデックス作成において、用いないインデックスがあれば、そのインデックス値にこの値を入力</remarks>
	  public static readonly long NOT_SETTING = -900000;

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// デストラクタ
	  /// </summary>
	  ~HySCellDataGetter()
	  {
		// Drops the references to the index map, fallback cell and version text when the object is
		// finalized.
		m_lIdx = null;
		m_csUndefefValCell = null;
		m_sDecodedVersion = null;
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// default constructor
	  /// </summary>
	  protected HySCellDataGetter()
	  {
		// Leaves the map and fallback cell null and the count zero; only the version text is set.
		SetNowVersion();
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// 初期化付きコンストラクタ
	  /// </summary>
	  public HySCellDataGetter(long lDim)
	  {
		m_lIdxNum = lDim;
		m_lIdx = new long[m_lIdxNum];
		for (long i = 0; i < m_lIdxNum; i++)
		{
		  // The map starts as identity: entry i reads slot i of the cell passed to Data.
		  m_lIdx[i] = i;
		}
		// The cell is one slot larger than the dimension because SetIndefiniteValue stores the
		// value for position k at slot k+1, so that a map entry of -(k+1) reaches it; slot 0 is
		// never written there.
		m_csUndefefValCell = new HySCellData(m_lIdxNum + 1);

		SetNowVersion();
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// コピーコンストラクタ
	  /// </summary>
	  public HySCellDataGetter(HySCellDataGetter csOrgData)
	  {
		m_lIdxNum = csOrgData.m_lIdxNum;
		m_lIdx = new long[m_lIdxNum];
		for (long i = 0; i < m_lIdxNum; i++)
		{
		  // Entries are copied one by one, so the new map does not share the source's array.
		  m_lIdx[i] = csOrgData.m_lIdx[i];
		}
		// The fallback cell is cloned rather than shared with the source.
		m_csUndefefValCell = csOrgData.m_csUndefefValCell.Clone();

		SetNowVersion();
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// インデックスに対するデータ設定機能
	  /// </summary>
	  public virtual void SetIdx(long lIdx, long lVal)
	  {
		// Positions outside 0..m_lIdxNum-1 are ignored silently; any value is stored as given,
		// including a negative one that selects the fallback cell.
		if (lIdx >= 0 && lIdx < m_lIdxNum)
		{
		  m_lIdx[lIdx] = lVal;
		}
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// インデックスデータ取得機能
	  /// </summary>
	  public virtual long GetIdx(long lIdx)
	  {
		if (lIdx >= 0 && lIdx < m_lIdxNum)
		{
		  return m_lIdx[lIdx];
		}
		else
		{
		  // Out-of-range positions report NOT_SETTING instead of throwing.
		  return HySCellDataGetter.NOT_SETTING;
		}
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// インデックスの取得
	  /// </summary>
	  /// <remarks>
	  /// このオブジェクトが内部で保持するインデックス配列を返す
	  /// </remarks>
	  public virtual long[] GetIdx()
	  {
		// Returns the live array, so writes through it change this map.
		return m_lIdx;
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// 次元数取得
	  /// </summary>
	  public virtual long GetIdxNum()
	  {
		return m_lIdxNum;
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// インデックス無効時に返すデータを指定する
	  /// </summary>
	  /// <param name="lDataIdx">インデックス値</param>
	  /// <param name="dVal">値</param>
	  public virtual void SetIndefiniteValue(long lDataIdx, double dVal)
	  {
		if (lDataIdx >= 0 && lDataIdx < m_lIdxNum)
		{
		  // Shifted by one: position 2 with 5.0 writes fallback slot 3, which Data reads for a map
		  // entry of -3.
		  m_csUndefefValCell.m_dData[lDataIdx + 1] = dVal;
		}
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// インデックス無効時に返すデータを取得する
	  /// </summary>
	  public virtual HySCellData GetIndefiniteValue()
	  {
		return m_csUndefefValCell;
	  }

	  /// <summary>
	  /// 2022.10.20 - 1.0.3.8
	  /// 指定セル配列データから設定されたインデックスで指定された値を取得する
	  /// </summary>
	  /// <param name="csCell">対象セル</param>
	  /// <param name="lDataIdx">データインデックス</param>
	  /// <returns></returns>
	  public virtual double Data(HySCellData csCell, long lDataIdx)
	  {
		// A null cell gives 0 without consulting the map.
		if (csCell == null) return 0;

		// Negative entries select the fallback cell: an entry of -3 reads
		// m_csUndefefValCell.m_dData[3].
		if (m_lIdx[lDataIdx] < 0)
		{
		  return m_csUndefefValCell.m_dData[0-m_lIdx[lDataIdx]];
		}
		else
		{
		  // Otherwise the entry is the slot number in the caller's cell; an entry of 4 reads
		  // csCell.m_dData[4].
		  return csCell.m_dData[m_lIdx[lDataIdx]];
		}
	  }

	  /// <summary>
	  /// XML用データOUT
	  /// </summary>
	  public virtual HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
	  {
		HySXmlNode csNode = HySXmlNode.CreateElement(HySDefine.xml_CELL_DATA_GETTER, csXmlWriter);
		HySXmlNode csInnerNode;
		// Writes one child per position holding its number and mapped value, so XmlIN can place
		// entries regardless of their order.
		for (int i = 0; i < m_lIdxNum; i++)
		{
		  csInnerNode = HySXmlNode.CreateElement(HySDefine.xml_INDEX, csXmlWriter);
		  csInnerNode.SetAttribute(HySDefine.xml_INDEX_NO, i.ToString());
		  csInnerNode.SetAttribute(HySDefine.xml_INDEX_VALUE, m_lIdx[i].ToString());
		  csNode.AppendChild(csInnerNode);
		}
		// The fallback cell is written after the index children, and only when it exists.
		if (m_csUndefefValCell != null)
		{
		  csInnerNode = m_csUndefefValCell.XmlOUT(ref csXmlWriter);
		  csNode.AppendChild(csInnerNode);
		}

		return csNode;
	  }

	  /// <summary>
	  /// XML用データIN
	  /// </summary>
	  /// <param name="csPrptyXml">このオブジェクト用のXMLデータ</param>
	  /// <returns>成功したか記録しておく，成功ならtrue，失敗ならfalse</returns>
	  public virtual Boolean XmlIN(HySXmlNode csPrptyXml)
	  {
		Boolean bRes = true;
		if (csPrptyXml == null)
		{
		  return false;
		}

		m_lIdx = null;

		HySXmlNode csNode = null;
		HySXmlNodeList csList = csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_INDEX);
		long lCnt = csList.GetCount();
		// The map is rebuilt to the count of index children, discarding the old size.
		m_lIdxNum = lCnt;
		m_lIdx = new long[m_lIdxNum];
		long lNo = 0, lMem = 0;
		for (long i = 0; i < m_lIdxNum; i++)
		{
		  csNode = csList.GetNode(i);
		  lNo = Convert.ToInt32(csNode.GetAttribute(HySDefine.xml_INDEX_NO));
		  lMem = Convert.ToInt32(csNode.GetAttribute(HySDefine.xml_INDEX_VALUE));
		  // Each entry goes to the position named by its number attribute, not to its place in the
		  // list.
		  m_lIdx[lNo] = lMem;
		}

		csList = csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_CELL_DATA);
		lCnt = csList.GetCount();
		// Only the first cell-data child is read; when there is none, the previous fallback cell
		// is kept.
		if (0 < lCnt)
		{
		  // Created with one slot, then filled by its own XmlIN, whose result becomes this
		  // method's return value.
		  m_csUndefefValCell = new HySCellData(1);
		  csNode = csList.GetNode(0);
		  bRes = m_csUndefefValCell.XmlIN(csNode);
		}

		return bRes;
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
	  /// deserializeの後の補正処理
	  /// できれば使いたくない，このクラスの利用者に特殊な設定をしてしまう可能性がある
	  /// </summary>
	  public virtual void PostDeserialize()
	  {
		// Both version branches are empty, so this only resets the decoded version to the current
		// one.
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
	  /// インデックスの次元数
	  /// </summary>
	  protected long m_lIdxNum;

	  /// <summary>
	  /// インデックス
	  /// </summary>
	  protected long[] m_lIdx;

	  /// <summary>
	  /// インデックスが設定されていない場合に使われるデータ
	  /// </summary>
	  /// <remarks>14次元対象配列で12次元目だけが設定されていない場合，それは配列と違い次のセルで値を使いたいので0ではなく設定している値が使われるべき</remarks>
	  protected HySCellData m_csUndefefValCell;

	  #endregion
	  void IDeserializationCallback.OnDeserialization(Object csObj)
	  {
		// Runs PostDeserialize once the serializer has finished restoring the object graph.
		this.PostDeserialize();
	  }

	}
}
