/*
 * Keeps a bounded time series of three-dimensional cell-array records that serves as a data path
 * between an upper and a lower element. Records are McD3CellArrayTranInfo objects taken from and
 * given back to McTranInfoDataPool. The pool key is a record-kind string built from the
 * dimensions, plus the project id when BELVOLOR_CELL_SERIAL_COMMON_USE is true. AddData keeps the
 * series ordered by time and evicts the oldest record once m_lMaxDataNum is reached. Connection
 * ids, endpoint elements, interpolation and send/receive cell data all live in the shared
 * m_csCommonInfo.
 */
using System;

using static MiteTro.HYSSOP.CoreImpl.HSData.HySDefine;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
	/// <summary>
	/// セルアレイのデータ経路
	/// </summary>
	[Serializable]
	public class McTimeSeriesD3CellArrayTranInfo : HySTimeSeriesD3CellArrayData, McTranInfo, McTranInfoIFCellType, McTranInfoIFTimeSeriesType, HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
	{
		#region メンバ変数
		/// <summary>
		/// Pool key for this series' records, rebuilt by every Init call from the current
		/// dimensions.
		/// </summary>
		protected HySObjectKind m_csRecordKind;
		/// <summary>
		/// Set once Init has registered a pool template, so later Init calls only rebuild
		/// m_csRecordKind and never register again.
		/// </summary>
		protected bool m_bCallFlg;

		protected void Init(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell){

			// Dimensions are written in reverse cell order: Dim1=10, Dim2=20, Dim3=30,
			// DataDimInCell=2 gives "<McD3CellArrayTranInfo full name>[30,20,10,2]", so series
			// with different shapes use different pool entries.
			HySString sJointRecordKind = new HySString(typeof(McD3CellArrayTranInfo).FullName + "[" + lCellDim3.ToString() + "," + lCellDim2.ToString() + "," + lCellDim1.ToString() + "," + lDataDimInCell.ToString() + "]");//レコードのクラス情報ID

			m_csRecordKind = new HySObjectKind(sJointRecordKind);	//util.HySStringクラスに則ってクラスIDを決定する

			//初期化データを登録
			if(!m_bCallFlg && m_csCommonInfo.GetSendCellData() != null){

				bool bCellSerialCommonUse = false;
				// Convert.ToBoolean accepts only "true" or "false" in any letter case; any other
				// non-null value throws FormatException here, and likewise in NewRecord, AddData
				// and SetUpperElmTimeStep.
				HySString sEnv=HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");

				if(sEnv!=null){
					bCellSerialCommonUse =System.Convert.ToBoolean(sEnv.ToString());
				}

				if(bCellSerialCommonUse){
					// Registers an unfilled record as the template for this kind, under this
					// project's key or under the shared "" key. It runs only once send cell data
					// exists, as it does when SetProperty reaches Init.
					McTranInfoDataPool.RegistData(this.m_sPrjID, m_csRecordKind, new McD3CellArrayTranInfo(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell, false));
				}else{
					McTranInfoDataPool.RegistData("", m_csRecordKind, new McD3CellArrayTranInfo(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell, false));
				}

				m_bCallFlg=true;
			}
		}

		/// <summary>
		/// Initialized by a field initializer, so it already exists when a constructor calls Init.
		/// </summary>
		protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();		//データ経路に共通の情報

		protected string m_sPrjID = "";//プロジェクト識別名
		#endregion

		#region コンストラクタ

		/// <summary>
		/// Used only by Clone; the 1x1x1x1 shape and the unset max count are replaced by CopyInfo.
		/// </summary>
		private McTimeSeriesD3CellArrayTranInfo():base(1, 1, 1, 1){
			SetNowVersion();
		}

		/// <summary>
		/// csPropertyInfo must be a McCellArrayTranInfoPropertyInfo, or the casts throw
		/// InvalidCastException.
		/// </summary>
		public McTimeSeriesD3CellArrayTranInfo(McPropertyInfoRoot csPropertyInfo):
			base(
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim2(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim3(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell()
			){

			long lDataDimInCell = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell();

			// With a send pattern, the data dimension per cell is taken from the pattern; its cell
			// dimensions land in throwaway locals, so the cell counts always come from the
			// property info.
			McTranInfoPattern csTranInfoPattern = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern() as McTranInfoPattern;

			if(csTranInfoPattern != null){
				long lDim1=0, lDim2=0, lDim3=0;
				csTranInfoPattern.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDataDimInCell);
			}

			m_lMaxDataNum = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetMaxRecordDataNum();

			long lCellDim1, lCellDim2, lCellDim3;
			lCellDim1 = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1();
			lCellDim2 = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim2();
			lCellDim3 = ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim3();

			Init(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell);	//インスタンスの初期化

			// Sets the cell-id data on the base class itself, not on the local m_csCellIDMngData
			// field that SetProperty writes.
			base.SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetCellIDMngData());

			// Builds the receive cell data from the property info and points it back at this
			// series, so reads through it see these records.
			m_csCommonInfo.CreateMcReceiveCellData((McCellArrayTranInfoPropertyInfo)csPropertyInfo);

			m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);

			SetNowVersion();
		}

		/// <summary>
		/// Init runs before m_lMaxDataNum is set; Init does not read it.
		/// </summary>
		protected McTimeSeriesD3CellArrayTranInfo(long lCellDim1, long lCellDim2, long lCellDim3, long lDataDimInCell, long lMaxDataNum):
			base(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell){

			Init(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell);

			m_lMaxDataNum = lMaxDataNum;

			SetNowVersion();

		}

		/// <summary>
		/// Stores the characteristic in both the base series and m_csCommonInfo so the two stay in
		/// agreement.
		/// </summary>
		public override void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara){

			base.SetCellDataCharacteristic(csCellChara);
			m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
		}
		#endregion

		/// <summary>要素情報の追加を行う</summary>
		public McD3CellArrayTranInfo NewRecord(){

			// Same switch as in Init, so records come from the pool where Init registered the
			// template for this kind.
			bool bCellSerialCommonUse = false;
			HySString sEnv=HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");

			if(sEnv != null){
				bCellSerialCommonUse = System.Convert.ToBoolean(sEnv.ToString());
			}

			if(bCellSerialCommonUse){
				return (McD3CellArrayTranInfo)McTranInfoDataPool.GetNewData(this.m_sPrjID, m_csRecordKind, m_csCommonInfo);
			}else{
				return (McD3CellArrayTranInfo)McTranInfoDataPool.GetNewData(m_csRecordKind);
			}
		}

		/// <summary>新しいレコードを作成する</summary>
		/// <returns>新しいレコード</returns>
		public override HySTimeRecordIF CreateNewRecord(){

			// Sends the base class's record creation to the pool instead of allocating directly.
			return NewRecord();
		}

		/// <summary>時系列データにレコード単位で情報の追加を行う</summary>
		/// <param name="csAddRecord">要素レコード</param>
		/// <remarks>
		/// データの最後の時刻が渡されたデータの初期時刻より未来だった場合には、
		/// データを渡されたデータの初期時刻以前のデータをすべて破棄し、時刻データも同様に変更する。<br>
		/// ただしデータが存在しない場合は時刻のみすてばよい<br>
		///
		/// データ数が時系列レコードに保持できる最大数と等しくなるような場合には、
		/// 先頭データを削除し、時刻配列を書き換えする
		/// </remarks>
		public override void AddData(HySTimeRecordIF csAddRecord){

			//まず前処理で現在の時系列リストから無効となるデータを削除する
			HySTime csTime=csAddRecord.GetLastTime();

			// If Before is false for the new record's time, RemoveAfterData trims later records,
			// and a last record at exactly that time is dropped too, so no two records share a
			// time.
			if(!Before(csTime)){
				//すでに終了しているか、時刻が重複している場合
				RemoveAfterData(csTime);
				if(EqualTime(csTime)){
					m_csDataList.RemoveLastData();
				}
			}

			// csAddRecord must be a McD3CellArrayTranInfo; otherwise csArray is null and
			// SetLastTime at the end throws.
			McD3CellArrayTranInfo csArray=csAddRecord as McD3CellArrayTranInfo;

			//保持できるデータの数を超えている場合、古い時系列データを削除する。
			if(GetCount() >= m_lMaxDataNum){

				// The evicted record goes back to the pool below so NewRecord can reuse it.
				McD3CellArrayTranInfo csOldArray=(McD3CellArrayTranInfo)m_csDataList.RemoveData(0);

				bool bCellSerialCommonUse = false;
				HySString sEnvInf = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");

				if(sEnvInf != null){
					bCellSerialCommonUse =System.Convert.ToBoolean(sEnvInf.ToString());
				}

				// Per-project pooling is used only when BELVOLOR_CELL_SERIAL_COMMON_USE converts to
				// true; Init, NewRecord, AddData and SetUpperElmTimeStep all read the same
				// variable, so changing it between calls mixes the two pools.
				if(bCellSerialCommonUse){
					McTranInfoDataPool.TrashData(this.m_sPrjID, m_csRecordKind, m_lMaxDataNum, csOldArray, m_csCommonInfo);
				}else{
					McTranInfoDataPool.TrashData(m_csRecordKind, csOldArray);
				}
			}

			//最後尾にデータを挿入する
			m_csDataList.AddLast(csArray);

			//時刻を更新
			SetLastTime(csArray.GetLastTime());
		}

		/// <summary>要素情報の追加を行う</summary>
		/// <param name="csRecord">要素レコード</param>
		/// <remarks>
		/// データの最後の時刻が渡されたデータの初期時刻より未来だった場合には、
		/// データを渡されたデータの初期時刻以前のデータをすべて破棄し、時刻データも同様に変更する。<br>
		/// ただしデータが存在しない場合は時刻のみすてばよい<br>
		///
		/// データ数が時系列レコードに保持できる最大数と等しくなるような場合には、
		/// 先頭データを削除し、時刻配列を書き換えする
		/// </remarks>
		public void AddRecord(McD3CellArrayTranInfo csRecord){

			// Typed entry point; time trimming and eviction come from AddData.
			AddData(csRecord);
		}

		/// <summary>最終時刻のレコードを削除する。</summary>
		public new McD3CellArrayTranInfo RemoveLastData(){

			// These typed accessors cast the base result and throw if the base series holds
			// another record type.
			return (McD3CellArrayTranInfo)base.RemoveLastData();
		}

		/// <summary>カーソル位置のデータを戻す。</summary>
		public new McD3CellArrayTranInfo GetCursorData(){

			return (McD3CellArrayTranInfo)base.GetCursorData();
		}

		/// <summary>最終時刻のデータを戻す。</summary>
		public new McD3CellArrayTranInfo GetLastData(){

			return (McD3CellArrayTranInfo)base.GetLastData();
		}

		/// <summary>序数番目のレコードを戻す。</summary>
		/// <param name="lOrderNum">指定したい場所</param>
		public new McD3CellArrayTranInfo GetData(long lOrderNum){

			return (McD3CellArrayTranInfo)base.GetData(lOrderNum);
		}

		/// <summary>同じ種類の McTimeSeriesD3CellArrayTranInfo かどうか</summary>
		/// <param name="csTranInfo">比較情報</param>
		/// <returns>true(同じ種類)false(違う種類)</returns>
		public virtual bool SameKind(McTranInfo csTranInfo){

			bool bRet = false;

			// Any instance of this class or a subclass counts as the same kind; dimensions are not
			// compared.
			if(csTranInfo != null && csTranInfo as McTimeSeriesD3CellArrayTranInfo != null){
				bRet = true;
			}

			return bRet;
		}

		/// <summary>値を 0 に戻す</summary>
		public virtual void ResetData(){

			// Delegates to the base Clear; none of this class's own fields are changed here.
			Clear();
		}

		/// <summary>インスタンス情報のクローンを作成する</summary>
		/// <returns>クローン</returns>
		public virtual McTranInfo Clone(){

			// Built empty through the private constructor, then filled by CopyInfo.
			McTimeSeriesD3CellArrayTranInfo csObj = new McTimeSeriesD3CellArrayTranInfo();

			csObj.CopyInfo(this);
			return csObj;
		}

		/// <summary>情報の複製を行う。</summary>
		/// <param name="csOrgInfo">複製する情報</param>
		/// <returns>成功：true 失敗：false</returns>
		public virtual bool CopyInfo(McTranInfo csOrgInfo){

			McTimeSeriesD3CellArrayTranInfo csOrgArrayTran =  csOrgInfo as McTimeSeriesD3CellArrayTranInfo;

			if(csOrgArrayTran == null) return false;

			//データ構造のコピー
			m_csRecordKind = new HySObjectKind(csOrgArrayTran.m_csRecordKind.GetString());

			m_lDim1 = csOrgArrayTran.m_lDim1;
			m_lDim2 = csOrgArrayTran.m_lDim2;
			m_lDim3 = csOrgArrayTran.m_lDim3;

			m_lMaxDataNum = csOrgArrayTran.m_lMaxDataNum;
			// Copying the flag stops a later Init on the copy from registering the pool template a
			// second time.
			m_bCallFlg = csOrgArrayTran.m_bCallFlg;
			// Assigned before the record loop so NewRecord draws from the source's pool under the
			// source's kind.
			m_sPrjID = csOrgArrayTran.m_sPrjID;

			//データ自体のコピー
			McD3CellArrayTranInfo csSrc = null;
			McD3CellArrayTranInfo csNew = null;

			// Removes old records first so the copy holds only the source's records.
			Clear();

			long lNum = csOrgArrayTran.GetCount();
			HySDataLinkedList csDataList = csOrgArrayTran.m_csDataList;

			for(long i=0;i<lNum;++i){

				csSrc = (McD3CellArrayTranInfo)csDataList.GetData(i);
				csNew = NewRecord();

				csNew.CopyData(csSrc);
				// Goes through AddData, so the copied m_lMaxDataNum and time ordering are enforced
				// during the copy.
				AddRecord(csNew);
			}

			// Common info is copied last, after the records, from the source series.
			m_csCommonInfo.CopyInfo(csOrgArrayTran.m_csCommonInfo);

			return true;
		}

		/// <summary>
		/// 古い時系列データを新しい時系列データに連続性を持つように情報を複製する。
		/// </summary>
		/// <param name="csOrgInfo">複製する情報</param>
		/// <returns>成功：true 失敗：false</returns>
		/// <remarks>
		/// セル数が異なる場合は全情報を複製する<br>
		/// </remarks>
		public virtual bool LastDataCopy(McTranInfo csOrgInfo){

			bool bRet = false;

			McTimeSeriesD3CellArrayTranInfo csOrgArrayTran =  csOrgInfo as McTimeSeriesD3CellArrayTranInfo;

			if(csOrgArrayTran == null){
				return false;
			}

			//セル数が異なる場合は対象のCONSからのコピーとなる
			if(m_lDim1!=csOrgArrayTran.m_lDim1 || m_lDim2!=csOrgArrayTran.m_lDim2 || m_lDim3!=csOrgArrayTran.m_lDim3){

				bRet = CopyInfo(csOrgArrayTran);

			}else{

				bRet = true;

				McD3CellArrayTranInfo csOrgArray = null;

				//COMの時刻までCONSのカーソルをすすめる。
				long lFlg = csOrgArrayTran.SetCursorPlus(this.GetLastTime());

				//保持数分のコピーを行う
				for(long i=0; i < lFlg; ++i){

					csOrgArray = csOrgArrayTran.GetCursorData();		//COMのデータ取得

					//データ作成
					McD3CellArrayTranInfo csNew = NewRecord();

					//セルデータをコピーする
					csNew.CopyInfo(csOrgArray);

					//コピーしたものを登録
					AddData(csNew);

					//カーソルを次に進める
					csOrgArrayTran.MoveCursorNext();
				}
			}
			return bRet;
		}

		/// <summary>
		///  与えられた情報をもとに接続点の不連続性を解決する
		/// </summary>
		/// <param name="csOrgTran">コピーする情報</param>
		public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran){

McTimeSeriesD3CellArrayTranInfo csOrgCellArray = csOrgTran as McTimeSeriesD3CellArrayTranInfo;

if(csOrgCellArray != null){
	// Only the common info is replaced by a clone; records, dimensions and pool key stay as they
	// were.
	m_csCommonInfo = csOrgCellArray.GetCommonInf().Clone() as McTranInfoCommon;
}
		}


		/// <summary>要素要求情報を設定する</summary>
		/// <param name="csPropertyInfo">要素要求情報</param>
		/// <remarks>
		/// 送信者要求情報を与えられた場合送信用にセルデータを作る<br>
		/// 受信者要求情報を与えられた場合受信用にセルデータを作る<br>
		/// セル数が指定されている場合にはセル数を変更する
		/// </remarks>
		public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo){

			McCellArrayTranInfoPropertyInfo csPropInfo = csPropertyInfo as McCellArrayTranInfoPropertyInfo;

			// Property info of any other type is ignored without error.
			if(csPropInfo == null) return;

			McTranInfoPattern csReceiveInfoPtn = csPropInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
			McReceiveCellData csReceiveCellData = m_csCommonInfo.GetReceiveCellData();

			// A receive pattern rebuilds the receive cell data and gives the same interpolation
			// type to both it and the common info.
			if(csReceiveInfoPtn != null){

				//受信要求に関するセル情報データを生成する
				m_csCommonInfo.CreateMcReceiveCellData(csPropInfo);

				csReceiveCellData = m_csCommonInfo.GetReceiveCellData();
				csReceiveCellData.SetInterpolateType(csReceiveInfoPtn.GetInterpolateType());
				m_csCommonInfo.SetInterpolateType(csReceiveInfoPtn.GetInterpolateType());

			}

			// The getter and back-reference go to whichever receive cell data is current, new or
			// already there.
			csReceiveCellData.SetCellDataGetter(csPropInfo.GetCellDataGetter());
			csReceiveCellData.SetTranInfo(this);

			McTranInfoPattern csTranInfoPtn = csPropInfo.GetSendTranInfoPattern() as McTranInfoPattern;

			// A send pattern creates send cell data before Init, so Init can register the pool
			// template if it has not yet done so.
			if(csTranInfoPtn != null){

				m_csCellDataKind = csTranInfoPtn.GetCellDataCharacteristic();

				//送信データ要求に関するセル情報データを生成する
				m_csCommonInfo.CreateSendCellData(csPropInfo);

				McSendCellData csSendCellData = m_csCommonInfo.GetSendCellData();

				csSendCellData.SetTranInfoPattern(csTranInfoPtn);
				csSendCellData.SetID(csTranInfoPtn.GetPatternID());
				csSendCellData.SetTranInfo(this);

				long lDim1=0, lDim2=0, lDim3=0, lDataDimInCell=0;
				// Only the data dimension per cell is kept from the pattern; the three cell counts
				// are overwritten just below with the property info's values.
				csTranInfoPtn.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDataDimInCell);

				//変更後のセル数
				lDim1 = csPropInfo.GetDim1();
				lDim2 = csPropInfo.GetDim2();
				lDim3 = csPropInfo.GetDim3();

				Init(lDim1, lDim2, lDim3, lDataDimInCell);
			}

			m_csCellIDMngData = csPropInfo.GetCellIDMngData();

			//保持データ数（マルチレートで時間ステップごと、そして時系列モードで時系列を保持するに必要）
			this.SetMaxHoldDataNum(csPropInfo.GetMaxRecordDataNum());
		}

		/// <summary>要素要求情報を設定する</summary>
		/// <param name="csPropertyInfo">要素要求情報</param>
		public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo){
		}

		/// <summary>共通情報を戻す</summary>
		/// <returns>共通情報クラスインスタンス</returns>
		public virtual McTranCommonCellDataIF GetCommonInf(){

			return m_csCommonInfo;
		}

		/// <summary>
		/// These accessors all read m_csCommonInfo, so their results change when
		/// MakeRelayPortDataTransContinuity replaces it.
		/// </summary>
		public virtual HySID GetConnectionID(){

			return m_csCommonInfo.GetConnectionID();
		}

		public virtual HySString GetConnectionName(){

			return m_csCommonInfo.GetConnectionName();
		}

		public virtual HySID GetUpperElementID(){

			return m_csCommonInfo.GetUpperElementID();
		}

		public virtual HySID GetLowerElementID(){

			return m_csCommonInfo.GetLowerElementID();
		}

		public virtual McElement GetUpperElement(){

			return m_csCommonInfo.GetUpperElement();
		}

		public virtual McElement GetLowerElement(){

			return m_csCommonInfo.GetLowerElement();
		}

		/// <summary>時系列データのデータの補完方法を設定する。</summary>
		/// <param name="eInterpolateType">時系列データのデータの補完方法</param>
		public virtual void SetInterpolateType(InterpolateType eInterpolateType){

			m_csCommonInfo.SetInterpolateType(eInterpolateType);
		}

		/// <summary>時系列データのデータの補完方法を戻す。</summary>
		/// <returns>時系列データのデータの補完方法</returns>
		public virtual InterpolateType GetInterpolateType(){

			return m_csCommonInfo.GetInterpolateType();
		}

		/// <summary>受信用の時系列セルデータを戻す</summary>
		/// <returns>時系列セルデータ</returns>
		public virtual McReceiveCellDataIF GetReceiveCellData(){

			return m_csCommonInfo.GetReceiveCellData();
		}

		/// <summary>送信用の時系列セルデータを戻す</summary>
		/// <returns>時系列セルデータ</returns>
		public virtual McSendCellDataIF GetSendCellData(){

			return m_csCommonInfo.GetSendCellData();
		}

		/// <summary>時系列セルアレイデータの各時刻の次元を戻す</summary>
		/// <param name="lDim1">1次元配列セル数</param>
		/// <param name="lDim2">2次元配列セル数</param>
		/// <param name="lDim3">3次元配列セル数</param>
		/// <returns>次元数</returns>
		public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3){

			lDim1 = GetDimension1();
			lDim2 = GetDimension2();
			lDim3 = GetDimension3();
			// The return value is always 3, the number of dimensions.
			return 3;
		}

		/// <summary>最終時刻のデータ（セルアレイ）を抜き出す</summary>
		/// <returns>最終時刻のセルアレイ</returns>
		public virtual HySCellArray GetLastCellArrayData(){

			McD3CellArrayTranInfo a_csReceiveCellObj =  GetLastData();

			// Returns null when GetLastData yields null.
			if(a_csReceiveCellObj != null){
				return a_csReceiveCellObj.GetLastCellArrayData();
			}
			return null;
		}

		public virtual HySObjectKind GetTranInfoKind(){

			// The same kind for every instance, whatever its dimensions.
			return McTranInfoDefine.D3_CELL_SERIAL;
		}

		/// <summary>要素の時間ステップを設定する。</summary>
		public void SetUpperElmTimeStep(){

			// Stays null when there is no upper element and is passed to the pool as null.
			HySTime csDeltaTime = null;

			if(m_csCommonInfo.GetUpperElement() != null){
				csDeltaTime = m_csCommonInfo.GetUpperElement().GetCalModel().GetDeltaTime();
			}

			bool bCellSerialCommonUse = false;
			HySString sEnvInf = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");

			if(sEnvInf != null){
				bCellSerialCommonUse = System.Convert.ToBoolean(sEnvInf.ToString());
			}

			// McTranInfoDataPool.m_bCommonUseFlg is a static field, so clearing it affects every
			// series; this method never sets it back to true.
			if(!bCellSerialCommonUse){
				McTranInfoDataPool.m_bCommonUseFlg=false;
			}

			McTranInfoDataPool.SetUpperElmTimeStep(this.m_sPrjID, this.m_csRecordKind, csDeltaTime, m_lMaxDataNum, m_csCommonInfo);
		}

		/// <summary>プロジェクト識別名を登録する。</summary>
		public void SetPrjID(string sPrjID){

			// The id is read at each pool call, so with common use on, records fetched before and
			// after a change come from different project pools.
			this.m_sPrjID = sPrjID;
		}

		#region HySVersionManagementの実装

		private string m_sDecodedVersion;

		public string GetDecodedVersion(){
			return m_sDecodedVersion;
		}

		public string GetNowVersion(){
			return "1.00";
		}

		public void SetNowVersion(){
			m_sDecodedVersion = GetNowVersion();
		}

		public void PostDeserialize(){
			base.PostDeserialize();

			// Any other decoded version is just overwritten with "1.00"; no field is converted.
			if(GetDecodedVersion() != GetNowVersion()){

				SetNowVersion();
			}
		}

		/// <summary>
		/// Implemented explicitly, so the serializer reaches PostDeserialize after the object graph
		/// has been rebuilt.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object csObj){
			PostDeserialize();
		}
		#endregion
		#region McTranInfoIFCellTypeの実装

		/// <summary>
		/// Explicit interface members that forward to the base class's cell-id and time-comparison
		/// code.
		/// </summary>
		void McTranInfoIFCellType.SetCellIDMngData(HySCellIDManageData csCellIDMngData){
			base.SetCellIDMngData(csCellIDMngData);
		}

		HySCellIDManageData McTranInfoIFCellType.GetCellIDMngData(){
			return base.GetCellIDMngData();
		}
		#endregion

		#region McTranInfoIFTimeSeriesTypeの実装

		bool McTranInfoIFTimeSeriesType.After(HySTime csTime){
			return base.After(csTime);
		}
		#endregion

	}
}
