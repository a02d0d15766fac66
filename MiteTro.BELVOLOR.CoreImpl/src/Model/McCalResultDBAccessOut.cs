/*
 * Buffers the time-series records that arrive on a model element's single input. It keeps one
 * record per thinning interval and writes the buffer to a database once it fills or when the
 * calculation is suspended or completed. The connection checks accept exactly one input of a
 * listed cell-array or geo-mesh type and reject any output. Calculate creates the buffer on its
 * first call, shaped by the input's runtime type, then pulls every record newer than m_csLastTime.
 * RegisterData splits the buffer into one stock entry per data item, keyed by project, element,
 * lot and batch number. Initialize copies the thinning size into the thinning count, so
 * SetProperty must run first for the first record to be kept; FileOUT and FileIN save and restore
 * the running state.
 */
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.FileIO;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
namespace MiteTro.BELVOLOR.CoreImpl.Model
{
	/// <summary>
	/// Terminal model element: its state between Calculate calls lives in the protected fields
	/// below, which the save and restore methods at the end carry across a file round trip.
	/// </summary>
	public class McCalResultDBAccessOut : McIOCtlModlBase, McOutModelCtlIF, McCalModel, McRoot, HySRoot
	{
		/// <summary>モデルプロパティキー： 出力時間系列データ保存バッファサイズ </summary>
		public static readonly string MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY = "StoreDataSize";
		/// <summary>モデルプロパティ名： 出力時間系列データ保存バッファサイズ </summary>
		public static readonly string MODEL_DBACCESS_OUT_STOREDATA_SIZE_NAME = BelvolorImplResources.MODEL_DBACCESS_OUT_STOREDATA_SIZE_NAME;

		/// <summary>モデルプロパティキー： 計算結果データ出力間引き時間ステップ数 </summary>
		public static readonly string MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY = "ThinOutSize";
		/// <summary>モデルプロパティ名： 計算結果データ出力間引き時間ステップ数 </summary>
		public static readonly string MODEL_DBACCESS_OUT_THIN_OUT_SIZE_NAME = BelvolorImplResources.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_NAME;

		/// <summary>モデルプロパティデフォルト値： 計算結果データ保存バッファサイズ </summary>
		public static readonly long DEFAULT_STOREDATA_SIZE = 100;

		/// <summary>モデルプロパティデフォルト値： 計算結果データ出力間引きサイズ </summary>
		public static readonly long DEFAULT_THIN_OUT_SIZE = 30;

		/// <summary>DBアクセスクラス</summary>
		protected HySCommonDBA m_csDBAccess;

		/// <summary>シミュレーションデータのコンテナ </summary>
		protected HySSimulationDataContainer m_csDataContainer;

		/// <summary>モデルプロパティ値： 計算結果データ保持数 </summary>
		protected long m_lStoreDataMaxSize;

		/// <summary>モデルプロパティ値： 計算結果データ出力間引きサイズ </summary>
		protected long m_lThinOutDataSize;

		/// <summary>値： 計算結果データDB登録直前データ</summary>
		protected HySTimeRecordIF m_csLastDataBackUp;

		/// <summary>値： 計算結果データ保存域</summary>
		protected HySTimeSeriesBase m_csStoreData;

		/// <summary>値： 計算結果データのデータ種別</summary>
		protected HySObjectKind m_csStoreDataType;

		/// <summary>値：サイズ1,2,3 </summary>
		protected HySLong[] m_csStoreDataDimentionList;

		/// <summary>値： 計算結果データDB登録回数</summary>
		protected long m_lCalResultRegistNo;

		/// <summary>値： 計算結果データ出力間引きデータ数</summary>
		protected long m_lThinOutDataCount;

		/// <summary>値： 計算結果データ最終更新時刻</summary>
		protected HySTime m_csLastTime = HySTime.DEFAULT_TIME.Clone();

		/// <summary>クラス名</summary>
		private static readonly string CLASS_NAME = "McCalResultDBAccessOut";

		/// <summary>
		/// 引数を持たないコンストラクタ
		/// </summary>
		public McCalResultDBAccessOut()
		{
			// The database accessor is fixed here to the file-based calculation result accessor;
			// RegisterData hands every buffered batch to its RegisterNew.
			m_csDBAccess = new MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase.HySCalResultDataDBA();
		}


		/// <summary>
		/// 派生クラスに固有の初期化を行う
		/// </summary>
		/// <param name="csInitialData">変更後の初期値(任意のクラスをキャストして使用する)</param>
		/// <returns>true:成功 false:失敗</returns>
		protected override bool Initialize(ref McPropertyInfoRoot csInitialData)
		{
			// 値を初期化する
			m_csStoreData = null;
			// The data kind and the three dimensions stay empty until CreateStoreData fills them
			// on the first Calculate, and CreateBaseStockData puts them into every DB key.
			m_csStoreDataType = null;
			m_csStoreDataDimentionList = new HySLong[3];
			for (int ii = 0; ii < m_csStoreDataDimentionList.Length; ii++)
			{
				m_csStoreDataDimentionList[ii] = new HySLong(0);
			}

			m_lCalResultRegistNo = 0;
			// Starting the count at the thinning size makes the first record after initialization
			// be stored at once. Example with size 30: record 1 is stored and the count resets to
			// 0, records 2 to 31 raise it to 30, and record 32 is stored, so one record in 31 is
			// kept.
			m_lThinOutDataCount = m_lThinOutDataSize;
			// The existing time object is overwritten rather than replaced, and the default time
			// makes every input record after it count as new.
			m_csLastTime.SetTime(HySTime.DEFAULT_TIME);
			m_csLastDataBackUp = null;

			return true;
		}


		/// <summary>
		/// シミュレータ固有の接続チェック			
		/// </summary>
		/// <param name="csErrorInf">エラー内容</param>
		/// <returns>true:成功 false:失敗</returns>
		protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf)
		{
			// Each failed check adds an entry to csErrorInf and clears bRet; the later checks run
			// only while bRet is still true.
			bool bRet = true;

			// The input's runtime type is compared with Type.Equals, so only these exact classes
			// pass and a subclass of one of them is rejected as an unexpected type.
			System.Type[] ctClassNameList = { typeof(McD1CellArrayTranInfo),					// 単一セル１次元配列計測データ
											  typeof(McD2CellArrayTranInfo),					// 単一セル２次元配列計測データ
											  typeof(McD3CellArrayTranInfo),					// 単一セル３次元配列計測データ
											  typeof(McTimeSeriesSingleCellTranInfo),			// 単一セル計測データ
											  typeof(McTimeSeriesD1CellArrayTranInfo),		// 単一セル１次元配列計測データ
											  typeof(McTimeSeriesD2CellArrayTranInfo),		// 単一セル２次元配列計測データ
											  typeof(McTimeSeriesD3CellArrayTranInfo),		// 単一セル３次元配列計測データ
											  typeof(McGeoDim2MeshTranInfo),					// Geo2次元メッシュ情報
											  typeof(McGeoDim3MeshTranInfo),					// Geo3次元メッシュ情報
											  typeof(McTimeSeriesGeoD2MeshTranInfo),			// 時系列版Geo2次元メッシュ情報
											  typeof(McTimeSeriesGeoD3MeshTranInfo)			// 時系列版Geo3次元メッシュ情報
		};
			// 入力データ数のチェック
			if (m_lInputDataNum != 1)
			{
				// 1以外は、エラー出力
				csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT, BelvolorImplResources.STATEMENT_NEED_ELEMENT_PORT);
				bRet = false;
			}
			else
			{
				// 入力元がセル版テーブルデータかのチェック
				bool b_IsTargetTranInfo = false;
				// Only index 0 is inspected, because the count check above has already required
				// exactly one input.
				System.Type ctClassName = m_csInputData[0].GetType();
				foreach (System.Type ctTempName in ctClassNameList)
				{
					if (ctTempName.Equals(ctClassName) == true)
					{
						b_IsTargetTranInfo = true;
						break;
					}
				}

				if (b_IsTargetTranInfo == false)
				{
					//　対象外の場合
					csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT, BelvolorImplResources.STATEMENT_UNEXPECT_DATA_TYPE);
					bRet = false;
				}

			}
			// 前段でエラーの場合は、ここでの計算が出来ないので、Skipする
			if (bRet == true)
			{
				// データ特性情報のnullチェック
				if (((McTranInfoIFCellType)m_csInputData[0]).GetCellDataCharacteristic() == null)
				{
					// データ特性情報がnullの場合、エラー出力
					csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT, BelvolorImplResources.STATEMENT_NO_CELLDATA_CHARA);
					bRet = false;
				}
				else
				{
					// 記録項目のユニークチェック (モデルからDBへ登録する場合の制約
					HySDataCharacteristicInCell geCharaInfo = ((McTranInfoIFCellType)m_csInputData[0]).GetCellDataCharacteristic();
					// Each data kind is counted against every entry of the characteristic with ==.
					// Example: kinds A, B, A give a count of 2 for A at index 0, which records the
					// repeat error, and the outer loop then stops. RegisterData relies on this
					// uniqueness, because it produces one stock entry per kind.
					for (long lCharaIndex = 0; lCharaIndex < geCharaInfo.GetDataNumber(); lCharaIndex++)
					{
						long lDataCount = 0;
						HySObjectKind csSearchClass = null;

						csSearchClass = geCharaInfo.GetDataKind(lCharaIndex);

						// データ種別の検索回数を算出
						for (long lCharInfoCount = 0; lCharInfoCount < geCharaInfo.GetDataNumber(); lCharInfoCount++)
						{
							if (geCharaInfo.GetDataKind(lCharInfoCount) == csSearchClass)
							{
								lDataCount++;
								if (lDataCount > 1)
								{
									// 重複エラー出力
									csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT, BelvolorImplResources.STATEMENT_CLASSIFICAT_REPEAT);
									bRet = false;
								}
							}
						}

						// エラーが出たら、ループを抜ける
						if (bRet == false)
						{
							// Stopping after the first kind with a repeat limits the errors to
							// those found for that one kind.
							break;
						}
					}
				}
			}

			return bRet;
		}


		/// <summary>
		/// シミュレータ固有の接続チェック			
		/// </summary>
		/// <param name="csErrorInf">エラー内容</param>
		/// <returns>true:成功 false:失敗</returns>
		protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf)
		{
			// This element only consumes data, so any output connection at all fails the check.
			bool bRet = true;

			// 出力の接続数が、ゼロ以上の場合は、エラー
			if (m_lOutputDataNum > 0)
			{
				csErrorInf.AddCheckErrorData(m_csElement.GetID(), McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT, BelvolorImplResources.STATEMENT_NOT_ELEMENT_PORT);
				bRet = false;
			}

			return bRet;
		}


		/// <summary>
		/// 複数入力を単一出力の計画時間の単位でデータ統合を行う
		/// </summary>
		/// <returns>McDefine.CALCULATION_NORMAL_RETURN:正常終了 McDefine.CALCULATION_FORCE_STOP_RETURN:強制停止終了 McDefine.CALCULATION_IMPOSSIBLE_RETURN:異常終了</returns>
		protected override long DataFusion()
		{
			// 戻り値を初期化する
			long lRet = McDefine.CALCULATION_NORMAL_RETURN;

			// Inputs are read directly from m_csInputData in Calculate, so there is nothing to
			// merge here.
			return lRet;
		}

		/// <summary>
		/// 入力データを間引いてデータ保存域に保持し、保存数に達したらDBに登録する
		/// </summary>
		/// <param name="csInputDataList">入力データリスト</param>
		/// <returns>McDefine.CALCULATION_NORMAL_RETURN:正常終了 McDefine.CALCULATION_FORCE_STOP_RETURN:DB登録失敗</returns>
		public override long Calculate(ref HySDataLinkedList csInputDataList)
		{
			// 処理状態をクリアする
			base.Calculate(ref csInputDataList);

			// データ保存域が生成されていなかったら創る
			if (m_csStoreData == null)
			{
				// The buffer is built lazily because its class, data kind and dimensions all
				// depend on the runtime type of the connected input. Once it exists, it is reused
				// for the rest of the run or replaced by FileIN.
				m_csStoreData = CreateStoreData(m_csInputData[0], m_lStoreDataMaxSize);
			}

			// 入力データが途切れるまで繰り返す
			HySTime csTranInfoLast = GetTranInfoLastTime(m_csInputData[0]);
			// Each GetReceiveData call moves m_csLastTime to the fetched record's time, which is
			// what ends this loop. csTranInfoLast is read once, so records appended during the
			// loop wait for the next call.
			while (csTranInfoLast.After(m_csLastTime))
			{
				// 最終取得時刻の次の記録を取り出す
				HySTimeRecordIF csRecord = GetReceiveData(m_csInputData[0]);

				// 間引き回数が、間引く回数と同じだったら
				if (m_lThinOutDataCount >= m_lThinOutDataSize)
				{
					// データ保存域に記録を追加する
					AddStoreData(csRecord);
					// AddStoreData has already cleared the pending backup, so after a stored
					// record nothing is pending until the next skipped one.
					m_lThinOutDataCount = 0;
				}
				else
				{
					// 直前データを更新する
					m_csLastDataBackUp = csRecord;
					// A skipped record is held only as the latest backup, so ForceRegistration can
					// still write the final unstored record when the run is suspended or
					// completed.
					m_lThinOutDataCount++;
				}

				// データ保存域がデータ保存数以上だったら
				if (m_csStoreData.GetCount() >= m_lStoreDataMaxSize)
				{
					// DBに強制登録する
					if (!RegisterData())
					{
						// On a failed write the buffer keeps its records, but m_csLastTime has
						// already moved past the consumed input, so those input records are not
						// fetched again.
						return McDefine.CALCULATION_FORCE_STOP_RETURN;
					}
				}

			}

			// Reached once every input record up to the time read before the loop has been taken.
			return McDefine.CALCULATION_NORMAL_RETURN;
		}


		/// <summary>
		/// データ保存域を作成する
		/// </summary>
		/// <param name="csTranInfo">計算結果</param>
		/// <param name="lStoreDataMaxSize">保存できるデータ数</param>
		/// <returns>データ保存域</returns>
		protected virtual HySTimeSeriesBase CreateStoreData(McTranInfo csTranInfo, long lStoreDataMaxSize)
		{
			// 戻り値を宣言する
			HySTimeSeriesBase csStoreData = null;

			// 時系列セル配列と記録の生成
			if (csTranInfo is McD1CellArrayTranInfo)
			{
				// Each branch pairs a time-series buffer class with the kind constant that becomes
				// the DB key. Single records and series of the same shape map to the same serial
				// kind, for example both one-dimensional cell inputs give D1_CELL_SERIAL.
				csStoreData = new HySTimeSeriesD1CellArrayData((HySD1CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D1_CELL_SERIAL;
			}
			else if (csTranInfo is McD2CellArrayTranInfo)
			{
				csStoreData = new HySTimeSeriesD2CellArrayData((HySD2CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D2_CELL_SERIAL;
			}
			else if (csTranInfo is McD3CellArrayTranInfo)
			{
				csStoreData = new HySTimeSeriesD3CellArrayData((HySD3CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D3_CELL_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesSingleCellTranInfo)
			{
				// 時系列単一セルは、1次元配列セルに変換し登録する
				csStoreData = new HySTimeSeriesD1CellArrayData((HySTimeSeriesD1CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D1_CELL_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesD1CellArrayTranInfo)
			{
				csStoreData = new HySTimeSeriesD1CellArrayData((HySTimeSeriesD1CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D1_CELL_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesD2CellArrayTranInfo)
			{
				csStoreData = new HySTimeSeriesD2CellArrayData((HySTimeSeriesD2CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D2_CELL_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesD3CellArrayTranInfo)
			{
				csStoreData = new HySTimeSeriesD3CellArrayData((HySTimeSeriesD3CellArrayData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D3_CELL_SERIAL;
			}
			else if (csTranInfo is McGeoDim2MeshTranInfo)
			{
				// Single two-dimensional meshes and two-dimensional mesh series both record
				// D2_GIS_MESH_SERIAL, and the three-dimensional branches below mirror this
				// pattern.
				csStoreData = new HySGeoDim2MeshSerialData((HySGeoDim2MeshData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D2_GIS_MESH_SERIAL;
			}
			else if (csTranInfo is McGeoDim3MeshTranInfo)
			{
				csStoreData = new HySGeoDim3MeshSerialData((HySGeoDim3MeshData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D3_GIS_MESH_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesGeoD2MeshTranInfo)
			{
				csStoreData = new HySGeoDim2MeshSerialData((HySGeoDim2MeshSerialData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D2_GIS_MESH_SERIAL;
			}
			else if (csTranInfo is McTimeSeriesGeoD3MeshTranInfo)
			{
				csStoreData = new HySGeoDim3MeshSerialData((HySGeoDim3MeshSerialData)csTranInfo);
				m_csStoreDataType = HySDataKindDefine.D3_GIS_MESH_SERIAL;
			}

			// サイズ情報の取得
			((McTranInfoIFCellType)csTranInfo).GetDimension(ref m_csStoreDataDimentionList[0].m_lValue, ref m_csStoreDataDimentionList[1].m_lValue, ref m_csStoreDataDimentionList[2].m_lValue);

			// 全てのデータを削除する
			csStoreData.Clear();

			// 保存できるデータ数をセットする
			csStoreData.SetMaxHoldDataNum(lStoreDataMaxSize);

			// Clear leaves the buffer empty whatever the constructor took from the input, so only
			// records chosen by the thinning logic enter it. Its hold limit equals the count at
			// which Calculate triggers a DB write.
			return csStoreData;
		}


		/// <summary>
		/// 入力データの最終時刻を取得する
		/// </summary>
		/// <param name="csTranInfo">計算結果</param>
		/// <returns>入力データの最終時刻（カレントではない）</returns>
		protected virtual HySTime GetTranInfoLastTime(McTranInfo csTranInfo)
		{
			// A series input reports the time of its newest record, while a single-record input
			// reports its own time; either one bounds the Calculate loop.
			HySTime csTime = null;

			// 入力データの時系列セル配列データの最終時刻を取得する
			if (csTranInfo is HySTimeSeriesBase)
			{
				csTime = ((HySTimeSeriesBase)csTranInfo).GetLastTime();
			}
			else
			{
				csTime = ((HySTimeRecordIF)csTranInfo).GetLastTime();
			}
			return csTime;
		}


		/// <summary>
		/// 入力データから最終取得時刻の次の記録を取得する
		/// </summary>
		/// <param name="csTranInfo">計算結果</param>
		/// <returns>入力データの最終時刻の次の記録</returns>
		protected virtual HySTimeRecordIF GetReceiveData(McTranInfo csTranInfo)
		{
			// A series input yields the record just after m_csLastTime through its cursor; any
			// other input is treated as a single record.
			HySTimeRecordIF csRecord = null;

			if (csTranInfo is HySTimeSeriesBase)
			{
				// 入力データを時系列データとして扱う
				HySTimeSeriesBase csTimeTranInfo = (HySTimeSeriesBase)csTranInfo;

				// 時系列セル配列データのカレントを最新時刻にセットする（これをやってないと、カレント前のデータが取れない）
				csTimeTranInfo.SetCursorPlus(m_csLastTime);

				// 時系列セル配列データを取得する
				csRecord = csTimeTranInfo.GetCursorData();

			}
			else
			{
				// A non-series input is itself the record, so its own time becomes m_csLastTime,
				// and Calculate takes it only once until that time advances.
				csRecord = (HySTimeRecordIF)csTranInfo;
			}

			// データ最終取得時刻に、機能対象時刻を保存する
			m_csLastTime.SetTime(csRecord.GetLastTime());

			// Storing this time is what lets the next SetCursorPlus start after the record just
			// returned.
			return csRecord;
		}


		/// <summary>
		/// データ保存域に検索対象項目を追加する
		/// </summary>
		/// <param name="csRecord">時系列セル計算結果レコード</param>
		/// <returns>なし</returns>
		protected virtual void AddStoreData(HySTimeRecordIF csRecord)
		{
			// The record is created by the buffer itself and filled through CopyData. The input
			// record is cast to the cell base or the mesh base to match the buffer's class, so its
			// shape must match the buffer's.
			if (IsGeoMeshSerial(m_csStoreData) == false)
			{
				// 時系列セル配列のレコード生成
				HySCellArray csStoreRecord = (HySCellArray)m_csStoreData.CreateNewRecord();

				// 時系列記録データへ記録データをコピー
				csStoreRecord.CopyData((HySCellArray)csRecord);

				// データ保存域へ時系列記録データ登録
				m_csStoreData.AddData(csStoreRecord);
			}
			else
			{
				// 地理情報メッシュのレコード生成
				HySGeoMesh csStoreRecord = (HySGeoMesh)m_csStoreData.CreateNewRecord();

				// 時系列記録データへ記録データをコピー
				csStoreRecord.CopyData((HySGeoMesh)csRecord);

				// データ保存域へ時系列記録データ登録
				m_csStoreData.AddData(csStoreRecord);
			}
			// 直前データ保存域をnullにする
			m_csLastDataBackUp = null;
		}


		/// <summary>
		///一時中断時のコールバックメソッド
		/// </summary>
		/// <returns>true:成功 false:失敗</returns>
		public override bool SuspendCalculation()
		{
			// 登録データを強制書き込みに行く
			if (ForceRegistration() == false)
			{
				// Suspension and completion both flush through ForceRegistration and differ in
				// nothing else here.
				return false;
			}
			return true;
		}


		/// <summary>
		///計算終了時のコールバックメソッド
		/// </summary>
		/// <returns>true:成功 false:失敗</returns>
		public override bool CompleteCalculation()
		{
			// 登録データを強制書き込みに行く
			if (ForceRegistration() == false)
			{
				// A failed final write is reported to the caller as false.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 登録データの強行書き込みを実行する
		/// </summary>
		/// <returns>true:成功 false:失敗</returns>
		protected virtual bool ForceRegistration()
		{
			// 直前データ保存域がnullでないか
			if (m_csLastDataBackUp != null)
			{
				// 直前記録をデータ保存域に保持する
				AddStoreData(m_csLastDataBackUp);
			}
			// Adding the pending backup first puts the last skipped record into the same batch. A
			// buffer that is still null, because Calculate never ran, or one that is empty makes
			// this return true without a DB call.
			bool bRet = true;
			// データ保存域に残っていたら
			if (m_csStoreData != null && m_csStoreData.GetCount() > 0)
			{
				// DBに強制登録する
				bRet =  RegisterData();
			}
			return bRet;
		}


		/// <summary>
		/// 計算結果データ格納域に、存在するデータをDB登録する
		/// </summary>
		/// <returns>成功 : true 失敗 : false</returns>
		protected virtual bool RegisterData()
		{
			// DBAエラーを表示するため、メソッド名を取得する
			string sMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

			// 計算結果一覧
			HySStockDataList csCalcResultList = new HySStockDataList();

			// 入力データからベースになるストックデータを作る
			HySStockData csBaseStockData = CreateBaseStockData();

			// 入力データのデータ特性情報から記録項目ごとに計算結果一覧を設定する
			HySDataCharacteristicInCell csCharaInfo = ((McTranInfoIFCellType)m_csInputData[0]).GetCellDataCharacteristic();
			// One stock entry is built per data item, each cloned from the same base key data and
			// carrying only that item's series. Example: a buffer with 3 items yields 3 entries,
			// sent together in a single RegisterNew call.
			for (long lCharaIndex = 0; lCharaIndex < csCharaInfo.GetDataNumber(); lCharaIndex++)
			{
				// ストックデータにデータクラスをセットする
				HySStockData csDataInfo = csBaseStockData.Clone() ;

				// 記録単位ごとにデータ型を生成
				HySObjectKind csClass = GetSingleDataKind(csCharaInfo, lCharaIndex);
				
				// A missing data kind stops the batch before any DB call, leaving the buffer and
				// the batch number unchanged.
				if (csClass == null)
				{
					McLog.DebugOut(m_csSimTime, m_csElement.GetID(), CLASS_NAME, sMethodName, BelvolorImplResources.STATEMENT_DATA_TYPE_INDENT);
					// Calculate turns this false into a forced stop; the suspend and completion
					// paths return it as a failure.
					return false;
				}

				// データ種別
				csDataInfo.SetDataKind(csClass);

				// 記録単位ごとに計算結果情報を作る
				csDataInfo.SetData(CreateSingleKindData(lCharaIndex));

				// 計算結果一覧に登録
				csCalcResultList.AddLast(csDataInfo);
			}

			// DBにストックする
			if (m_csDBAccess.RegisterNew(csCalcResultList) == false)
			{
				// After a failed write the buffer is not cleared and m_lCalResultRegistNo is not
				// raised.
				McLog.DebugOut(m_csSimTime, m_csElement.GetID(), CLASS_NAME, sMethodName, BelvolorImplResources.STATEMENT_CALC_RESULT_DB_REGIST_NG);
				return false;
			}

			// データ格納域の時間系列セル計算結果を削除する
			m_csStoreData.Clear();

			// 計算結果データDB登録回数をインクリメントする
			m_lCalResultRegistNo++;

			// The batch number rises only after a successful write, so the batches of one lot
			// carry 0, 1, 2 and so on under CALC_RESULT_SEQNO.
			return true;
		}

		/// <summary>
		/// ベースとなるストックデータを作成する
		/// </summary>
		/// <returns>ベースとなるストックデータ</returns>
		protected virtual HySStockData CreateBaseStockData()
		{
			// エレメントＩＤ作成
			HySID csElementId = (HySID)((McCmnElement)m_csElement).GetID();

			// エレメント名作成
			HySString csElementName = ((McCmnElement)m_csElement).GetElementName();

			// プロジェクト制御データの取得
			McProjectInfData csProjectInfo = (McProjectInfData)m_csDataContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO);

			// 計算ロットデータの取得
			HySCalcLotInfo csCalcLotIf = (HySCalcLotInfo)m_csDataContainer.GetData(HySCalcLotInfo.DATA_KEY_CALC_LOT);

			// ストックデータ作成
			HySStockData csStockInfo = new HySStockData(McDefine.SIMULATOR_KIND, csProjectInfo.GetProjectID());

			// キー情報の登録データ作成
			HySDataHashTable csKeyInfo = new HySDataHashTable();
			// These project attributes come from the data container, so SetSimDataContainer must
			// have been called before the first write. The lot ID and execution date below also
			// come from that container.
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, csProjectInfo.GetProjectName());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MANAGER_NAME, csProjectInfo.GetAdminName());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE, csProjectInfo.GetModelCalcType());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MODEL_SITUATION, csProjectInfo.GetModelSituation());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MODEL_SUBJECT, csProjectInfo.GetModelSubject());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MODEL_TARGET, csProjectInfo.GetModelTarget());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.MODEL_TYPE, csProjectInfo.GetModelType());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, csElementId);
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_NAME, csElementName);
			// The data kind and dimensions are the values set by CreateStoreData, or restored by
			// FileIN, for the current buffer.
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, m_csStoreDataType);
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, m_csStoreDataDimentionList[0]);
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM2, m_csStoreDataDimentionList[1]);
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM3, m_csStoreDataDimentionList[2]);
			csKeyInfo.AddObject(HySQueryFieldNames.LOT_ID, csCalcLotIf.GetCalcLotID());
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE, csCalcLotIf.GetCalcExecDate());
			// A new HySLong wraps the current count, so each batch key holds its own number.
			csKeyInfo.AddObject(HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO, new HySLong(m_lCalResultRegistNo));
			csStockInfo.SetKeyInfo(csKeyInfo);

			// 保存機能は、並列計算結果データテーブルに登録に変更する
			csStockInfo.SetPeservedPeriod(HySStockData.PeservedPeriod.CALCULATION_RESULT);

			// RegisterData clones this object once per data item and then adds that item's kind
			// and data.
			return csStockInfo;
		}


		/// <summary>
		/// カレント地理情報メッシュであるか
		/// </summary>
		/// <param name="csTimeSeriesData">時系列情報</param>
		/// <returns>true:メッシュ地理情報メッシュ false:配列セル</returns>
		protected bool IsGeoMeshSerial(HySTimeSeriesBase csTimeSeriesData)
		{
			// The is test returns false for null, so a buffer that is not yet created counts as
			// cell data.
			return csTimeSeriesData is HySGeoMeshSerial;
		}

		/// <summary>
		/// 記録処理単位ごとのデータ種別を作る
		/// </summary>
		/// <param name="csCharaIncell">データ特性情報</param>
		/// <param name="lDataIndex">記録処理単位のインデックス</param>
		/// <returns>記録単位のデータ種別(失敗の場合は、null)</returns>
		protected virtual HySObjectKind GetSingleDataKind(HySDataCharacteristicInCell csCharaIncell, long lDataIndex)
		{
			// 戻り値を宣言する
			HySObjectKind csClass = null;

			// Cell data keeps a clone of the characteristic's kind, while mesh data gets the GIS
			// counterpart of that kind; a null result makes RegisterData abort the batch.
			if (IsGeoMeshSerial(m_csStoreData) == false)
			{
				// 記録単位のデータ種別を作成する
				csClass = csCharaIncell.m_csDataKind[lDataIndex].Clone();
			}
			else
			{
				// 記録単位のデータ種別をGIS系に変換して作成する
				csClass = HySDataKindDefine.GetGISDataKind(csCharaIncell.m_csDataKind[lDataIndex]);
			}

			return csClass;
		}


		/// <summary>
		/// 記録処理単位ごとの時系列計算結果を作る
		/// </summary>
		/// <param name="lDataIndex">記録処理単位のインデックス</param>
		/// <returns>記録単位の時系列計算結果情報</returns>
		protected virtual HySTimeSeriesBase CreateSingleKindData(long lDataIndex)
		{
			// 戻り値を宣言する
			HySTimeSeriesBase csInfo = null;

			// The cast follows the same mesh-or-cell test, so the buffer must be either a
			// HySTimeSeriesCellArray or a HySGeoMeshSerial.
			if (IsGeoMeshSerial(m_csStoreData) == false)
			{
				// 記録単位ごとに計算結果情報を作る
				csInfo = ((HySTimeSeriesCellArray)m_csStoreData).CreateSingleDataCellArray(lDataIndex);
			}
			else
			{
				// 記録単位ごとに計算結果情報を作る
				csInfo = ((HySGeoMeshSerial)m_csStoreData).CreateSingleDataMeshSerial(lDataIndex);
			}

			return csInfo;
		}

		/// <summary>
		/// モデルに必要なプロパティ情報を取得する
		/// </summary>
		/// <param name="csPropertyInfo">プロパティの情報</param>
		/// <returns>true:成功 false:失敗</returns>
		public override bool SetProperty(McModelPropertyIF csPropertyInfo)
		{
			// 戻り値を初期化する
			bool bRet = true;
			// The argument is cast to the concrete property class, and GetInfo writes the values
			// straight into the fields by reference.
			McModelPropertyInfo csModelPropertyInfo = (McModelPropertyInfo)csPropertyInfo;


			// モデルプロパティ情報から、DB計算結果データ出力の計算結果データ保存バッファサイズを取得
			csModelPropertyInfo.GetInfo(MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY, ref m_lStoreDataMaxSize);
			// 計算結果データ格納先が既に作られていたら
			if (m_csStoreData != null)
			{
				// An existing buffer gets the new hold limit at once, which matters when the
				// property is changed online in the middle of a run.
				m_csStoreData.SetMaxHoldDataNum(m_lStoreDataMaxSize);
			}

			// モデルプロパティ情報から、計算結果データ出力間引きサイズを取得
			csModelPropertyInfo.GetInfo(MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY, ref m_lThinOutDataSize);

			// The thinning count is not reset, so a new thinning size is compared against the
			// count already reached. The method returns true in every case.
			return bRet;
		}


		/// <summary>
		/// 固有データのファイル出力雛形を作成するメソッド
		/// </summary>
		/// <returns>固有データのファイル出力雛形</returns>
		public override McCmnElementOutData CreateOutData()
		{
			// This empty holder is what FileOUT fills and FileIN reads back.
			return new McCalResultDBAOutData();
		}


		/// <summary>
		/// 固有データのファイル出力を行うメソッド
		/// </summary>
		/// <param name="csData">固有データの出力オブジェクト</param>
		/// <returns>常にtrue</returns>
		public override bool FileOUT(HySDataRoot csData)
		{
			// 値を明示的にキャストする
			McCalResultDBAOutData csOutData = (McCalResultDBAOutData)csData;

			// データ格納域の情報設定
			csOutData.SetStoreData(m_csStoreData);

			// 計算結果データDB登録回数
			csOutData.SetCalResultRegistNo(m_lCalResultRegistNo);

			// データ最終取得時刻
			csOutData.SetLastTime(m_csLastTime);

			// 計算結果データのデータ種別値
			csOutData.SetStoreDataType(m_csStoreDataType);

			// サイズ1,2,3
			csOutData.SetStoreDataDimentionList(m_csStoreDataDimentionList);

			// 計算結果データ出力間引きデータ数
			csOutData.SetThinOutDataCount(m_lThinOutDataCount);

			// The buffer, counters, last time, data kind and dimensions are saved. The pending
			// backup record and the two property values are not part of this state; the properties
			// come back through SetProperty.
			return true;
		}

		/// <summary>
		/// 固有データのファイル入力を行うメソッド
		/// </summary>
		/// <param name="csData">固有データの入力オブジェクト</param>
		/// <returns>常にtrue</returns>
		public override bool FileIN(HySDataRoot csData)
		{
			// 値を明示的にキャストする
			McCalResultDBAOutData csInData = (McCalResultDBAOutData)csData;

			// データ格納域の時間系列セル計算情報設定
			m_csStoreData = csInData.GetStoreData();

			// 計算結果データDB登録回数
			m_lCalResultRegistNo = csInData.GetCalResultRegistNo();

			// データ最終取得時刻
			m_csLastTime = csInData.GetLastTime();

			// 計算結果データのデータ種別値
			m_csStoreDataType = csInData.GetStoreDataType();

			// サイズ1,2,3
			m_csStoreDataDimentionList = csInData.GetStoreDataDimentionList();

			// 計算結果データ出力間引きデータ数
			m_lThinOutDataCount = csInData.GetThinOutDataCount();

			// A restored non-null buffer keeps Calculate from creating a new one, and the restored
			// last time decides which input records count as new.
			return true;
		}


		/// <summary>
		/// シミュレーションデータのコンテナを設定する
		/// </summary>
		/// <param name="csDataContainer">シミュレーションデータのコンテナ</param>
		/// <returns>なし</returns>
		public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
		{
			// CreateBaseStockData reads the project and lot information from this container on
			// every DB write.
			m_csDataContainer = csDataContainer;
		}



		/// <summary>
		/// オンラインモード固有のプロパティを変更する
		/// </summary>
		/// <param name="csPropertyInfo">変更後のプロパティの情報(任意のクラスをキャストして使用する)</param>
		/// <returns>true:成功 false:失敗</returns>
		public override bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
		{
			// クラスのキャストを行う(継承した場合は、このキャストを変更する）
			McModelPropertyIF csChangePropertyInfo = csPropertyInfo as McModelPropertyIF;

			// Online changes go through SetProperty, so the buffer limit and the thinning size
			// follow the same rules as at setup.
			return SetProperty(csChangePropertyInfo);

		}


		/// <summary>
		/// オンラインモード対応の初期化する
		/// </summary>
		/// <param name="csInitialData">初期値</param>
		/// <param name="csOutputDataList">出力先データリスト</param>
		/// <param name="csInputDataList">入力データリスト</param>
		/// <returns>処理結果 成功:true 失敗:false</returns>
		public override bool OnlineInitialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
		{
			// Nothing is reset here: the buffer, counters and last time carry on from their
			// current values.
			return true;
		}
	}
}
