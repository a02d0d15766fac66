/*
 * Holds the settings of a merge element that takes cell data from several upstream inputs and
 * passes it on through a fixed set of output send patterns. SetInputConnectionInfoList fills
 * per-slot tables from the input list: the upstream element ID, the send pattern ID and its cell
 * data characteristic. It also hands each upstream property a cell data getter.
 * SetOutputCellCharacteristic pushes the output characteristic onto each matching send pattern and
 * replaces the nested McMergeConnection table with one sized by the output data number. XmlOUT and
 * XmlIN write and read the output characteristic, one node per input slot and the connection table
 * inside a single MargeInfo element, and Clone and CopyInf build field-by-field copies.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using static MiteTro.HYSSOP.CoreImpl.HSData.HySDefine;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.Interface;
using MiteTro.BELVOLOR.Interface.Data;

using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data {
	/// <summary>
	/// 実行設定情報を記録するクラス。
	/// こちらは統合データモデルジェネレータ用
	/// </summary>
	/// <remarks>
	/// このクラスはMarshalByRefObjectを継承し、
	/// かつXMLシリアル化を利用してデータの直列化を行っています。
	/// このため、データクラスのメンバ変数に本クラス派生物があると
	/// 復元（リモート（他アプリケーションドメイン）生成）されるときに
	/// コンストラクタを呼び出さなくなってしまいます。
	/// 本フレームワークでは、コンストラクタも必要なコードがあるため、
	/// 上記対策として一旦本クラスのコンストラクタを呼びます。
	///	</remarks>
	[global::System.Serializable]
	public class McDataMergePropertyInfo
		: McCellModelPropertyInfo, HySVersionManagement
	{

		#region メンバ定数宣言(public)

		/// <summary> 1要素のセル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_SINGLE_CELL_SERIAL				= "ポイント時系列出力";
		/// <summary> 1要素のセル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_SINGLE_CELL_SERIAL				= new HySID("OUT_PTN_SINGLE_CELL_SERIAL");


		/// <summary> 1次元セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D1_CELL_SERIAL					= "１次元時系列出力";
		/// <summary> 1次元セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D1_CELL_SERIAL					= new HySID("OUT_PTN_D1_CELL_SERIAL");

		/// <summary> 2次元セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D2_CELL_SERIAL					= "２次元時系列出力";
		/// <summary> 2次元セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D2_CELL_SERIAL					= new HySID("OUT_PTN_D2_CELL_SERIAL");

		/// <summary> 3次元セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D3_CELL_SERIAL					= "３次元時系列出力";
		/// <summary> 3次元セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D3_CELL_SERIAL					= new HySID("OUT_PTN_D3_CELL_SERIAL");

		
		/// <summary> 1次元GIS用セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD1_CELL_SERIAL				= "ＧＩＳ：１次元時系列出力";
		/// <summary> 1次元GIS用セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD1_CELL_SERIAL				= new HySID("OUT_PTN_GEOD1_CELL_SERIAL");

		/// <summary> 2次元GIS用セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD2_CELL_SERIAL				= "ＧＩＳ：２次元時系列出力";
		/// <summary> 2次元GIS用セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD2_CELL_SERIAL				= new HySID("OUT_PTN_GEOD2_CELL_SERIAL");

		/// <summary> 3次元GIS用セル時系列レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD3_CELL_SERIAL				= "ＧＩＳ：３次元時系列出力";
		/// <summary> 3次元GIS用セル時系列レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD3_CELL_SERIAL				= new HySID("OUT_PTN_GEOD3_CELL_SERIAL");


		/// <summary> 1次元セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D1_CELL						= "１次元定常出力";
		/// <summary> 1次元セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D1_CELL							= new HySID("OUT_PTN_D1_CELL");

		/// <summary> 2次元セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D2_CELL						= "２次元定常出力";
		/// <summary> 2次元セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D2_CELL							= new HySID("OUT_PTN_D2_CELL");

		/// <summary> 3次元セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_D3_CELL						= "３次元定常出力";
		/// <summary> 3次元セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_D3_CELL							= new HySID("OUT_PTN_D3_CELL");

		
		/// <summary> 1次元GIS用セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD1_CELL						= "ＧＩＳ：１次元定常出力";
		/// <summary> 1次元GIS用セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD1_CELL						= new HySID("OUT_PTN_GEOD1_CELL");

		/// <summary> 2次元GIS用セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD2_CELL						= "ＧＩＳ：２次元定常出力";
		/// <summary> 2次元GIS用セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD2_CELL						= new HySID("OUT_PTN_GEOD2_CELL");

		/// <summary> 3次元GIS用セル定常レベルの出力パターン ID の文字列 </summary>
		[NonSerialized]
		public static string					OUT_NAME_GEOD3_CELL						= "ＧＩＳ：３次元定常出力";
		/// <summary> 3次元GIS用セル定常レベルの出力パターン ID </summary>
		[NonSerialized]
		static public HySID						OUT_PTN_GEOD3_CELL						= new HySID("OUT_PTN_GEOD3_CELL");

		#endregion



		#region メンバ定数宣言(private)

		//------------------------------
		//	XMLタグ定義
		//------------------------------

		/// <summary>合体情報タグ名</summary>
		[NonSerialized]	static public readonly string	xml_MARGE_INFOR							= "MargeInfo";
		/// <summary>受信ポートタグ名</summary>
		[NonSerialized]	static public readonly string	xml_INPUT_INFOR							= "ReceivePortInfo";
		/// <summary>受信要素IDタグ名</summary>
		[NonSerialized]	static public readonly string	xml_INPUT_ELEMENTID						= "ReceiveElementID";

		#endregion



		#region メンバ変数宣言(protected)

		/// <summary>出力側のセルデータ特性</summary>
		protected	HySDataCharacteristicInCell		m_csOutCellChara;

		/// <summary>受信要素ID情報</summary>
		protected	HySID[]							m_csInElementID;
		/// <summary>受信パターンID情報</summary>
		protected	HySID[]							m_csInPatternID;
		/// <summary>受信セルデータ情報情報</summary>
		protected	HySDataCharacteristicInCell[]	m_csInCellChara;
		/// <summary>受信経路種別情報</summary>
		protected	InterpolateType[]				m_eInterpolateType;

		/// <summary>合体設定データ</summary>
		protected	McMergeConnection				m_csConnectionData;

		#endregion



		#region メンバ変数宣言(private)

		/// <summary> バージョン情報管理用インターフェース_デシリアル時バージョン情報格納先 </summary>
		private string m_sDecodedVersion;

		#endregion



		#region メンバ原型宣言(public)

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="csLibraryID">モデルライブラリID</param>
		/// <param name="csModelKind">モデル種別</param>
		public McDataMergePropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
			: base(csLibraryID, csModelKind)
		{
			//バージョン情報のセット
			SetNowVersion();
		}

		/// <summary>Property of model kind csModelKind (as read from another property) made by library csLibraryID.</summary>
		public McDataMergePropertyInfo(HySID csLibraryID, HySKind csModelKind)
			: this(csLibraryID, new HySObjectKind(csModelKind.GetString()))
		{
		}
		
		/// <summary>
		/// 要素情報のクローン。
		/// </summary>
		/// <returns>複製された要素情報</returns>
		public override McPropertyInfoRoot	Clone()
		{
			// Builds a new instance with the same library ID and model kind so the constructor
			// runs and sets the version, then CopyInf fills in the remaining state from this one.
			McDataMergePropertyInfo csEventPrpty
				= new McDataMergePropertyInfo(m_csLibraryID, m_csModelKind);
			csEventPrpty.CopyInf(this);

			return(csEventPrpty);
		}


		#endregion



		#region メンバ仮想原型宣言(protected)

		/// <summary> 複製クローン用。全く同じモデル情報を作成 </summary>
		protected override void	CopyInf(McPropertyInfoRoot csOrgObj)
		{
			// Base state is copied first; everything below reads the source's tables, which are
			// sized by the source's m_lInputNum.
			base.CopyInf(csOrgObj);

			// Only a McDataMergePropertyInfo source carries the merge tables; for any other type
			// the as-cast yields null and only the base part is copied.
			McDataMergePropertyInfo csOrgData	= csOrgObj as McDataMergePropertyInfo;

			if (csOrgData != null)
			{
				// 出力セル特性情報
				if (csOrgData.m_csOutCellChara != null)
				{
					// The characteristic is cloned instead of being assigned by reference.
					m_csOutCellChara	= csOrgData.m_csOutCellChara.Clone();
				}

				// ↑の色々情報
				if (csOrgData.m_lInputNum > 0)
				{
					// データテーブル作成
					m_csInElementID		= new HySID[csOrgData.m_lInputNum];
					m_csInPatternID		= new HySID[csOrgData.m_lInputNum];
					m_csInCellChara		= new HySDataCharacteristicInCell[csOrgData.m_lInputNum];
					m_eInterpolateType	= new InterpolateType[csOrgData.m_lInputNum];
				}

				// Each slot is copied at the same index, so slot i lines up across all four
				// tables; null element IDs, pattern IDs and characteristics stay null in the copy,
				// and interpolation types, being enum values, are copied directly.
				for (long i = 0; i < csOrgData.m_lInputNum; i++)
				{
					// 受信要素
					if (csOrgData.m_csInElementID[i] != null)
					{
						m_csInElementID[i]	= csOrgData.m_csInElementID[i].Clone();
					}

					// 受信パターンID
					if (csOrgData.m_csInPatternID[i] != null)
					{
						m_csInPatternID[i]	= csOrgData.m_csInPatternID[i].Clone();
					}

					// 入力セル特性情報
					if (csOrgData.m_csInCellChara[i] != null)
					{
						m_csInCellChara[i]	= csOrgData.m_csInCellChara[i].Clone();
					}

					// 補間種別
					m_eInterpolateType[i]	= csOrgData.m_eInterpolateType[i];
				}

				// 合体設定データ
				if (csOrgData.m_csConnectionData != null)
				{
					// The copy constructor rebuilds the cell index, receive port index and element
					// ID tables, cloning each element ID.
					m_csConnectionData = new McMergeConnection(csOrgData.m_csConnectionData);
				}
			}
		}

		#endregion
		



		#region メンバ仮想原型宣言(public)

		/// <summary>
		/// パターンAIDの接続情報をセット。用途としては、
		/// 単純計算とか時系列とか
		/// </summary>
		/// <param name="csList">リンクリスト</param>
		public override void SetInputConnectionInfoList(HySDataLinkedList csList)
		{
			// The base call runs first; the tables below are sized by m_lInputNum and filled from
			// m_csInputList as they stand after it.
			base.SetInputConnectionInfoList(csList);

			// With no inputs nothing below runs, so tables and interpolation types from an earlier
			// call stay as they were.
			if (m_lInputNum > 0)
			{
				// Interpolation types set earlier are kept only when the table already matches the
				// input count; a missing or wrongly sized table is rebuilt with every slot set to
				// LinearInterpolate, e.g. going from 2 to 3 inputs resets all three slots, not
				// just the new one.
				if (m_eInterpolateType == null)
				{
					m_eInterpolateType	= new InterpolateType[m_lInputNum];
					for (long i = 0; i < m_lInputNum; i++)
					{
						this.m_eInterpolateType[i] = InterpolateType.LinearInterpolate;
					}
				}
				else if(m_eInterpolateType.Length != m_lInputNum)
				{
					m_eInterpolateType	= new InterpolateType[m_lInputNum];
					for (long i = 0; i < m_lInputNum; i++)
					{
						this.m_eInterpolateType[i] = InterpolateType.LinearInterpolate;
					}
				}

				// テーブル作成
				this.m_csInElementID = new HySID[m_lInputNum];
				// Unlike the interpolation types, element IDs, pattern IDs and characteristics are
				// reallocated on every call and refilled from the current input list.
				this.m_csInPatternID = new HySID[m_lInputNum];
				this.m_csInCellChara = new HySDataCharacteristicInCell[m_lInputNum];


				McCellArrayTranInfoPropertyInfo			csOtherPropertyInfo	= null;
				McTranInfoPattern						csTranInfoPattern	= null;

				// The cursor starts at the first entry and is advanced once per pass, so slot i
				// describes the i-th entry of the input list.
				this.m_csInputList.SetCursorFirst();
				for (long i = 0; i < m_lInputNum; i++)
				{
					// 上流側のモデル要素IDが設定されたセル入力情報にアクセス
					csOtherPropertyInfo
						= ((this.m_csInputList.GetCursorData() as McModelInfo).GetPropertyInfo()) as McCellArrayTranInfoPropertyInfo;

					// An input whose property is not a McCellArrayTranInfoPropertyInfo, or that
					// has no upper model, leaves its slot null in the element ID, pattern ID and
					// characteristic tables.
					if (csOtherPropertyInfo != null)
					{
						if (csOtherPropertyInfo.GetUpperModelInfo() != null)
						{
							// 要素IDの記録
							m_csInElementID[i]	= csOtherPropertyInfo.GetUpperModelInfo().GetElementID();

							// パターンIDの記録
							csTranInfoPattern = csOtherPropertyInfo.GetSendTranInfoPattern() as McTranInfoPattern;
							// The pattern ID and characteristic are recorded only when the
							// upstream send pattern is a McTranInfoPattern.
							if (csTranInfoPattern != null)
							{
								m_csInPatternID[i] = csTranInfoPattern.GetPatternID();

								// 受信レイヤの内容をデータ取得に反映
								m_csInCellChara[i]	= csTranInfoPattern.GetCellDataCharacteristic();
								// The upstream property receives a new cell data getter sized by
								// the number of data in the received characteristic.
								if (m_csInCellChara[i] != null)
								{
									// 結合情報
									csOtherPropertyInfo.SetCellDataGetter(new HySCellDataGetter(m_csInCellChara[i].GetDataNumber()));
								}
							}
						}
					}

					// Advancing outside the checks keeps the cursor in step with i even when a
					// slot is skipped.
					m_csInputList.MoveCursorNext();
				}
			}
		}


		/// <summary>
		/// 出力側のセルデータ特性情報登録
		/// </summary>
		public virtual void	SetOutputCellCharacteristic(HySDataCharacteristicInCell csOutCellChara)
		{
			// The characteristic is stored by reference, and the same object is handed to each
			// send pattern updated below.
			m_csOutCellChara = csOutCellChara;

			//出力側の時系列層情報を再セットする
			McTranInfoPattern		csPtn = GetSendPattern(OUT_PTN_SINGLE_CELL_SERIAL) as McTranInfoPattern;
			// Each of the seven time-series output patterns that exists as a McTranInfoPattern
			// receives the characteristic; a pattern that is missing or of another type is
			// skipped.
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_D1_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_D2_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_D3_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD1_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD2_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD3_CELL_SERIAL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}


			//出力側の定常層情報を再セットする
			csPtn = GetSendPattern(OUT_PTN_D1_CELL) as McTranInfoPattern;;
			// The six steady output patterns are handled the same way, thirteen patterns in all.
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_D2_CELL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_D3_CELL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD1_CELL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD2_CELL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}
			csPtn = GetSendPattern(OUT_PTN_GEOD3_CELL) as McTranInfoPattern;;
			if (csPtn != null)
			{
				csPtn.SetCellDataCharacteristic(m_csOutCellChara);
			}

			// 処理設定データ
			long	lParamNum		= csOutCellChara.GetDataNumber();
			// The merge connection table is replaced, not resized, so slot settings made earlier
			// through SetIdx are lost; its size comes from the output data number, and a null
			// argument fails at GetDataNumber above.
			m_csConnectionData		= new McMergeConnection(lParamNum);

			if (m_csOutputList != null)
			{
				m_csOutputList.SetCursorFirst();
				for (long i = 0; i < m_lOutputNum; i++)
				{
					McModelInfo						csModelInfo		= this.m_csOutputList.GetCursorData() as McModelInfo;
					McCellArrayTranInfoPropertyInfo	csCellPrptyInf	= csModelInfo.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;

					m_csOutputList.MoveCursorNext();
				}
			}
		}

		/// <summary>
		/// 出力側のセルデータ特性情報取得
		/// </summary>
		/// <returns>出力側のセルデータ特性情報</returns>
		public virtual HySDataCharacteristicInCell	GetOutputCellCharacteristic()
		{
			return m_csOutCellChara;
		}

		/// <summary>
		/// 入力側のセルデータ特性情報取得
		/// </summary>
		/// <returns>入力側のセルデータ特性情報テーブル</returns>
		public virtual HySDataCharacteristicInCell[]	GetInputCellCharacteristic()
		{
			// These getters return the live arrays, not copies, so a caller's changes affect this
			// object; the arrays are null until SetInputConnectionInfoList, XmlIN or CopyInf fills
			// them.
			return m_csInCellChara;
		}

		/// <summary>
		/// 受信要素IDテーブル取得
		/// </summary>
		/// <returns>受信要素IDテーブル</returns>
		public virtual HySID[]	GetInputElementID()
		{
			return m_csInElementID;
		}

		/// <summary>
		/// 受信経路種別テーブル取得
		/// </summary>
		/// <returns>受信経路種別テーブル</returns>
		public virtual InterpolateType[]	GetInputInterpolateType()
		{
			return m_eInterpolateType;
		}

		/// <summary>
		/// 合体設定を取得
		/// </summary>
		/// <returns>合体設定を取得</returns>
		public virtual McMergeConnection	GetMergeConnection()
		{
			return m_csConnectionData;
		}


		/// <summary>
		/// XML出力
		/// </summary>
		/// <param name="csXmlWriter">XMLライター</param>
		/// <returns>XMLデータ</returns>
		public override HySXmlNode XmlOUT(ref HySXmlWriter csXmlWriter)
		{
			// The base element is written first and the MargeInfo element is appended to it last,
			// which is where XmlIN looks for it.
			HySXmlNode		csPrptyXml	= base.XmlOUT(ref csXmlWriter);
			HySXmlNode		csData		= HySXmlNode.CreateElement(xml_MARGE_INFOR, csXmlWriter);
			HySXmlNode		csNode		= null;

			// With no output characteristic no characteristic child is written, and XmlIN on that
			// data then returns false.
			if (m_csOutCellChara != null)
			{
				//-------------------------------
				//	出力セルデータ特性情報
				//-------------------------------

				//	セルデータ特性XML
				
				csNode = m_csOutCellChara.XmlOUT(ref csXmlWriter);
				csData.AppendChild(csNode);
			}

			//-------------------------------
			//	入力情報
			//-------------------------------

			for (long i = 0; i < m_lInputNum; i++)
			{
				//	ポート情報XML
				csNode = HySXmlNode.CreateElement(xml_MARGE_INFOR, csXmlWriter);

				//	要素ID
				if (m_csInElementID[i] != null)
				{
					// Each input slot becomes a nested node with the same MargeInfo tag; a null
					// element ID is written as an empty attribute, which XmlIN reads back as a
					// HySID rather than null.
					csNode.SetAttribute(xml_INPUT_ELEMENTID, m_csInElementID[i].ToString());
				}
				else
				{
					csNode.SetAttribute(xml_INPUT_ELEMENTID, "");
				}

				//	補間種別
				if (m_eInterpolateType[i] == InterpolateType.LinearInterpolate)
				{
					// Any interpolation type other than linear or next, Non included, is written
					// as the no-interpolation value.
					csNode.SetAttribute(McDefine.xml_INTERPOLATETYPE, HySDefine.sLINEAR_INTERPOLATE);	
				}
				else if (m_eInterpolateType[i] == InterpolateType.NextInterpolate)
				{
					csNode.SetAttribute(McDefine.xml_INTERPOLATETYPE, HySDefine.sGET_NEXT_DATA_INTERPOLATE);	
				}
				else
				{
					csNode.SetAttribute(McDefine.xml_INTERPOLATETYPE, HySDefine.sNO_INTERPOLATE);	
				}

				csData.AppendChild(csNode);
			}

			//-------------------------------
			//	合体設定データ要素の出力
			//-------------------------------
			if (m_csConnectionData != null)
			{
				//	合体設定データ出力
				csNode = m_csConnectionData.XmlOUT(ref csXmlWriter);
				csData.AppendChild(csNode);
			}

			// The connection table node sits after the input slot nodes inside MargeInfo; XmlIN
			// finds each part by tag, not by position.
			csPrptyXml.AppendChild(csData);

			return (csPrptyXml);
		}


		/// <summary>
		/// XML入力
		/// </summary>
		/// <param name="csPrptyXml">XMLデータ</param>
		/// <returns>復元の成功失敗</returns>
		public override bool XmlIN(HySXmlNode csPrptyXml)
		{
			// bResult starts from the base result and is only ever set to false below, so a base
			// failure is reported even when the merge data reads correctly.
			bool	bResult	= base.XmlIN(csPrptyXml);

			//	合体情報格納タグを検索
			HySXmlNode		csNode		= null;
			HySXmlNodeList	csNodeList	= csPrptyXml.GetChildNodeListByTagName(xml_MARGE_INFOR);
			// Only the first MargeInfo child is read; without one the method returns false and the
			// merge tables keep their earlier values.
			HySXmlNode		csDataNode	= csNodeList.GetNode(0);
			if (csDataNode != null)
			{
				//--------------------------------
				// 出力レイヤ
				//--------------------------------

				// セルデータ情報内の出力セルデータ特性情報
				csNodeList	= csDataNode.GetChildNodeListByTagName(HySDefine.xml_DATA_CHARACTERISTIC_IN_CELL);
				csNode		= csNodeList.GetNode(0);
				if (csNode != null)
				{
					// The characteristic built here is filled from XML and passed through
					// SetOutputCellCharacteristic, which also pushes it onto the send patterns and
					// rebuilds the connection table from its data number.
					HySDataCharacteristicInCell	csCellChara
						= new HySDataCharacteristicInCell(1);
					csCellChara.XmlIN(csNode);
					SetOutputCellCharacteristic(csCellChara);
				}
				else
				{
					// A missing output characteristic marks the read as failed, but the input
					// slots and the connection table are still read.
					bResult = false;
				}

				//--------------------------------
				//	入力側
				//--------------------------------

				//	要素ＩＤ（文字列）
				string		sElementID;
				long		lPortDim;

				//	ポート情報ノードアクセス
				csNodeList	= csDataNode.GetChildNodeListByTagName(xml_MARGE_INFOR);
				// The slot count comes from the number of nested MargeInfo nodes, not from
				// m_lInputNum.
				lPortDim	= csNodeList.GetCount();

				// 配列生成
				m_csInElementID			= new HySID[lPortDim];
				// Pattern IDs and characteristics are allocated but left null, because the XML
				// holds only element IDs and interpolation types per slot.
				m_csInPatternID			= new HySID[lPortDim];
				m_csInCellChara			= new HySDataCharacteristicInCell[lPortDim];
				m_eInterpolateType		= new InterpolateType[lPortDim];

				for (long i = 0; i < lPortDim; i++)
				{
					csNode = csNodeList.GetNode(i);

					// 受信要素ID情報
					sElementID = csNode.GetAttribute(xml_INPUT_ELEMENTID);
					m_csInElementID[i]	= new HySID(sElementID);

					// 経路特別情報
					sElementID = csNode.GetAttribute(McDefine.xml_INTERPOLATETYPE);
					// Text matching neither the linear nor the next value maps to
					// InterpolateType.Non.
					if (sElementID == HySDefine.sLINEAR_INTERPOLATE)
					{
						m_eInterpolateType[i]	= InterpolateType.LinearInterpolate;
					}
					else if (sElementID == HySDefine.sGET_NEXT_DATA_INTERPOLATE)
					{
						m_eInterpolateType[i]	= InterpolateType.NextInterpolate;
					}
					else
					{
						m_eInterpolateType[i]		= InterpolateType.Non;
					}
				}


				//--------------------------------
				// 合体設定データ
				//--------------------------------
				csNodeList	= csDataNode.GetChildNodeListByTagName(McMergeConnection.xml_MARGE_CONNECTION);
				csNode		= csNodeList.GetNode(0);
				if (csNode != null)
				{
					// This is read after SetOutputCellCharacteristic, so a stored table replaces
					// the one built there; without a stored table the table sized by the output
					// data number remains.
					m_csConnectionData	= new McMergeConnection(1);
					m_csConnectionData.XmlIN(csNode);
				}
			}
			else
			{
				bResult = false;
			}

			return (bResult);
		}

		#endregion



		#region メンバ仮想宣言(Public)

		/// <summary>
		///  デコードされたバージョン情報を取得
		/// </summary>
		/// <returns>デコードされたバージョン情報</returns>
		public string GetDecodedVersion()
		{
			return m_sDecodedVersion;
		}

		/// <summary>
		///  正しいバージョン情報を取得
		/// </summary>
		/// <returns>正しいバージョン情報</returns>
		public string GetNowVersion()
		{
			// The current version is a fixed string that PostDeserialize compares the decoded
			// version against.
			return "1.00";
		}

		/// <summary>
		/// バージョン情報を最新化する
		/// </summary>
		public void SetNowVersion()
		{
			this.m_sDecodedVersion = GetNowVersion();
		}

		/// <summary>
		/// デシリアル後処理
		/// </summary>
		public override void  PostDeserialize()
		{
			base.PostDeserialize();

			//-----旧バージョンチェック-----
			if(GetDecodedVersion() != GetNowVersion())
			{
				// A decoded version that differs or is missing is overwritten with the current
				// one; no stored data is converted.
				SetNowVersion();
			}
		}
		#endregion

		/// <summary>
		/// 合体設定データ
		/// </summary>
		[global::System.Serializable]
		public class McMergeConnection : HySCellDataGetter, HySVersionManagement
		{
			/// <summary> 合体設定タグ名 </summary>
			[NonSerialized]
			public	static readonly string	xml_MARGE_CONNECTION			= "MargeConnection";
			/// <summary> 受信ポートインデックスタグ名 </summary>
			[NonSerialized]
			public	static readonly string	xml_INPORT_INDEX				= "InPortIdx";

			/// <summary> 受信ポートインデックス </summary>
			protected	long[]					m_InCnctIdx;
			/// <summary> 受信ポート要素ID </summary>
			protected	HySID[]					m_csInElementID;

			/// <summary> バージョン情報管理用インターフェース_デシリアル時バージョン情報格納先 </summary>
			private string m_sDecodedVersion;

			/// <summary>
			/// デフォルトコンストラクタ（デシリアル用）
			/// </summary>
			protected McMergeConnection()
				:base(1)
			{
				//バージョン情報のセット
				SetNowVersion();
			}

			/// <summary>
			/// コンストラクタ。
			/// </summary>
			/// <param name="lDim">セル数</param>
			public McMergeConnection(long lDim)
				:base(lDim)
			{
				// m_lIdx and m_lIdxNum are not declared here and come from HySCellDataGetter; the
				// loop runs over m_lIdxNum while the two new arrays take lDim.
				m_InCnctIdx	= new long[lDim];
				m_csInElementID	= new HySID[lDim];
				for (long i = 0; i < m_lIdxNum; i++)
				{
					// Each slot starts with its own negative cell index, e.g. slots 0, 1, 2 get
					// -1, -2, -3, plus a receive port index of -1 and an element ID built from an
					// empty string.
					this.m_lIdx[i]		= -1 - i;
					this.m_InCnctIdx[i]	= -1;
					m_csInElementID[i]	= new HySID("");
				}

				//バージョン情報のセット
				SetNowVersion();
			}

			/// <summary>
			/// コピーコンストラクタ。
			/// </summary>
			/// <param name="csOrgData">複製データ用元データセル</param>
			public McMergeConnection(McMergeConnection csOrgData)
				: base(csOrgData)
			{
				// The arrays take m_lIdxNum as set by the base copy constructor; the source arrays
				// must have at least that many entries and non-null element IDs, since each one is
				// cloned.
				m_InCnctIdx		= new long[m_lIdxNum];
				m_csInElementID = new HySID[m_lIdxNum];

				for (long i = 0; i < m_lIdxNum; i++)
				{
					m_InCnctIdx[i]		= csOrgData.m_InCnctIdx[i];
					m_csInElementID[i]	= csOrgData.m_csInElementID[i].Clone();
				}

				//バージョン情報のセット
				SetNowVersion();
			}

			/// <summary>
			/// 自分の格納インデックス値を指定インデックスにセット
			/// </summary>
			/// <param name="lIdx">インデックス</param>
			/// <param name="lCnctIdxVal">受信ポートインデックス</param>
			/// <param name="csElmID">受信ポート要素ID</param>
			/// <param name="lCellIdxVal">執行子格納インデクス</param>
			public virtual void SetIdx(long lIdx, long lCnctIdxVal, HySID csElmID, long lCellIdxVal)
			{
				// An out-of-range index is ignored without error; csElmID must not be null because
				// it is cloned, and lCellIdxVal goes into the base cell index table.
				if (lIdx >= 0 && lIdx < this.m_lIdxNum)
				{
					m_lIdx[lIdx]		= lCellIdxVal;
					m_InCnctIdx[lIdx]	= lCnctIdxVal;
					m_csInElementID[lIdx] = csElmID.Clone();
				}
			}

			/// <summary>
			/// 指定インデックスのパターンIDへのポート接続番号を取得する
			/// </summary>
			/// <returns>受信セルデータ接続に使うポート番号</returns>
			public virtual long[] GetConnectIdx()
			{
				// Returns the live array, so callers see later SetIdx changes.
				return m_InCnctIdx;
			}

			/// <summary>
			/// 指定インデックスのパターンIDへのポート接続番号を取得する
			/// </summary>
			/// <returns>受信セルデータ接続に使う要素ID</returns>
			public virtual HySID[] GetConnectElementID()
			{
				return m_csInElementID;
			}

			/// <summary>
			/// XML出力
			/// </summary>
			/// <param name="csXmlWriter">XMLライター</param>
			/// <returns>XMLデータ</returns>
			public override HySXmlNode	XmlOUT(ref HySXmlWriter csXmlWriter)
			{
				HySXmlNode		csNode		= null;
				HySXmlNode		csNodeLs	= HySXmlNode.CreateElement(xml_MARGE_CONNECTION, csXmlWriter);

				// One INDEX node per slot carries its slot number, receive port index, element ID
				// and cell index; XmlIN places values by that number, not by node order.
				for (int i = 0; i < m_lIdxNum; i++)
				{
					csNode = HySXmlNode.CreateElement(HySDefine.xml_INDEX, csXmlWriter);
					csNode.SetAttribute(HySDefine.xml_INDEX_NO, i.ToString());
					// The receive port index is written with each slot so that XmlIN restores it.
					csNode.SetAttribute(xml_INPORT_INDEX, m_InCnctIdx[i].ToString());
					csNode.SetAttribute(xml_INPUT_ELEMENTID, m_csInElementID[i].ToString());
					csNode.SetAttribute(HySDefine.xml_INDEX_VALUE, this.m_lIdx[i].ToString());

					csNodeLs.AppendChild(csNode);
				}

				return (csNodeLs);
			}

			/// <summary>
			/// XML入力
			/// </summary>
			/// <param name="csPrptyXml">XMLデータ</param>
			/// <returns>復元の成功失敗</returns>
			public override bool XmlIN(HySXmlNode csPrptyXml)
			{
				// The result stays true unless the input is null or the optional undefined-value
				// cell fails to read; the index data itself is not checked.
				bool	bResult	= true;

				if (csPrptyXml == null)
				{
					return false;
				}

				// The old index table is dropped and m_lIdxNum is reset to the count of INDEX
				// nodes, so the size follows the XML rather than the constructor argument, which
				// lets the outer XmlIN start from new McMergeConnection(1).
				this.m_lIdx		= null;

				//-----------------------------
				//	データ次元数
				//-----------------------------
				HySXmlNode		csNode		= null;
				HySXmlNodeList	csNodeList	= csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_INDEX);
				long			lDim		= csNodeList.GetCount();
				m_lIdxNum					= lDim;

				//-----------------------------
				//	データ確保
				//-----------------------------
				m_lIdx				= new long[m_lIdxNum];
				m_csInElementID		= new HySID[m_lIdxNum];
				m_InCnctIdx			= new long[m_lIdxNum];
				//-----------------------------
				//	データ取得
				//-----------------------------
				string	sWork;
				long	lIndexNo	= 0;
				long	lWork		= 0;

				for (long i = 0; i < m_lIdxNum; i++)
				{
					csNode = csNodeList.GetNode(i);

					// Each slot is stored at its INDEX_NO, which must be below the node count;
					// slot numbers and cell index values parse as 32-bit integers, the receive
					// port index as 64-bit.
					lIndexNo = System.Convert.ToInt32(csNode.GetAttribute(HySDefine.xml_INDEX_NO));

					sWork = csNode.GetAttribute(xml_INPUT_ELEMENTID);
					m_csInElementID[lIndexNo] = new HySID(sWork);

					sWork = csNode.GetAttribute(xml_INPORT_INDEX);
					// A missing or empty receive port index leaves the slot at 0, the new array's
					// default, not at the -1 the sizing constructor uses.
					if (!string.IsNullOrEmpty(sWork))
					{
						m_InCnctIdx[lIndexNo] = System.Convert.ToInt64(sWork);
					}


					sWork = csNode.GetAttribute(HySDefine.xml_INDEX_VALUE);
					lWork = System.Convert.ToInt32(sWork);

					m_lIdx[lIndexNo]	= lWork;
				}

				//-----------------------------
				//	無効値データ取得
				//-----------------------------
				csNodeList = csPrptyXml.GetChildNodeListByTagName(HySDefine.xml_CELL_DATA);
				lDim = csNodeList.GetCount();

				// The undefined-value cell is replaced only when a CELL_DATA child exists;
				// otherwise it keeps its earlier value.
				if (lDim > 0)
				{
					m_csUndefefValCell	= new HySCellData(1);
					csNode				= csNodeList.GetNode(0);
					bResult				= m_csUndefefValCell.XmlIN(csNode);
				}

				return (bResult);
			}

			/// <summary>
			///  デコードされたバージョン情報を取得
			/// </summary>
			/// <returns>デコードされたバージョン情報</returns>
			public string GetDecodedVersion()
			{
				return m_sDecodedVersion;
			}

			/// <summary>
			///  正しいバージョン情報を取得
			/// </summary>
			/// <returns>正しいバージョン情報</returns>
			public string GetNowVersion()
			{
				return "1.00";
			}

			/// <summary>
			/// バージョン情報を最新化する
			/// </summary>
			public void SetNowVersion()
			{
				this.m_sDecodedVersion = GetNowVersion();
			}

			/// <summary>
			/// デシリアル後処理
			/// </summary>
			public override void PostDeserialize()
			{
				//-----旧バージョンチェック-----
				if (GetDecodedVersion() != GetNowVersion())
				{
					// Unlike the outer class, this override does not call the base
					// PostDeserialize.
					SetNowVersion();
				}
			}
		}
	}
}
