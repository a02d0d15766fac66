/*
 * An abstract base for a layered ocean element in a cell-connected simulation, storing its state
 * per depth layer in a shared calculation-info object. SetProperty casts that object, applies the
 * layer count and allocates work arrays, and CheckReceiveDataConnection then builds the predation,
 * breathing, excretion/death and debug transfer patterns, each sized by that layer count.
 * Initialize loads per-layer masses, and SendInitData pushes a first send. Each step, ReceiveData
 * clears death, splits incoming food requests among predators, splits food requests among prey and
 * accumulates dissolved O2; SendData then sends captured food, requests, gases and
 * excretion/death. Static helpers compute depth-based temperature, density, viscosity, sinking
 * speed, uptake curves and light attenuation.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using System.Collections.Generic;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
	/// <summary>
	/// 海中要素モデルクラス
	/// </summary>
	public abstract class MzOceanModelElement : McInterCnnctModel
	{
		/// <summary>
		/// 海中状態格納クラス（モデル初期条件）
		/// </summary>
		protected MzOceanModelElementCalInfo m_csOcnBacedlInf;

		/// <summary>
		/// Per-layer sum of food requests received from predators, seeded with 1E-8 in
		/// ReceiveReqPREDATION so the ratio division there never divides by zero; allocated in
		/// SetProperty with one slot per layer.
		/// </summary>
		private double[] m_dWorkSumLayer;
		private double[] m_dPredation;
		/// <summary>
		/// Per-layer mean density of eaten food: ReceivePREDATION accumulates mass times density
		/// here and then divides by the total eaten mass, or sets it to the element's own bulk
		/// density when there are no food connections.
		/// </summary>
		private double[] m_dFoodDcty;

		/// <summary>
		/// 海中カラムモデルインスタンス
		/// </summary>
		private static MzOceanAreaColumnModel m_gOceanColumModel = null;

		/// <summary>
		/// 大気モデルインスタンス
		/// </summary>
		private static MzOceanAtmosphere m_gOceanAtmosphereModel = null;

		/// <summary>
		/// 重力加速度
		/// </summary>
		private static double GG = 9.8;

		/// <summary>
		/// 各深度の水温
		/// </summary>
		public static double D0_Temperature = 21.0;
		/// <summary>
		/// Anchor temperatures at depths 0, 100, 250, 600, 1000, 2000 and 3000 used by
		/// Temperature's piecewise-linear interpolation; they are public static, so changing one
		/// alters Temperature, Co_Viscosity and DroppingV for every element.
		/// </summary>
		public static double D100_Temperature = 15.0;
		public static double D250_Temperature = 10.0;
		public static double D600_Temperature = 5.0;
		public static double D1000_Temperature = 3.0;
		public static double D2000_Temperature = 2.0;
		public static double D3000_Temperature = 1.5;

		/// <summary>
		/// 海中カラムモデルインスタンスをセット
		/// </summary>
		public static MzOceanAreaColumnModel OceanColumModel { set { m_gOceanColumModel = value; } }
		/// <summary>
		/// 大気モデルインスタンスをセット
		/// </summary>
		public static MzOceanAtmosphere OceanAtmosphereModel { set { m_gOceanAtmosphereModel = value; } }

		/// <summary>
		/// 海中カラムモデルの計算情報を取得
		/// </summary>
		protected MzOceanAreaColumnModelCalInfo GetOceanAreaColumnCalInfo()
		{
			// m_gOceanColumModel is static and set only through the OceanColumModel setter, so it
			// must be assigned before this runs; the cell is chosen by this element's longitude
			// and latitude cell indices.
			MzOceanAreaColumnModelCalInfo retInfo = m_gOceanColumModel.GetOcnColumModel(m_csOcnBacedlInf.m_XLonCellPosNo, m_csOcnBacedlInf.m_YLatCellPosNo);
			return retInfo;
		}

		/// <summary>
		/// 伝送コネクション作成処理（受信）
		/// </summary>
		/// <param name="csErrorInf">エラー情報格納用</param>
		/// <returns>true:成功　false:失敗</returns>
		protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
		{
			bool bRet = true;
			// Cast again here so the pattern builders below, which size their ratio arrays by
			// m_lLayerNumber, read the typed calc info; the layer count must already be set
			// through SetProperty or the arrays get whatever count the calc info holds.
			m_csOcnBacedlInf = (MzOceanModelElementCalInfo)m_csCalInfo;

			(m_csRcvPredationCnnct, m_csSndPredationCnnct) = PrepareRcvSndPattern(MzOceanBaseDefine.PREDATION);
			// Excretion and death only send, so this pattern comes from the send-only connection
			// list.
			m_csSndExcretionDeathCnnct = PrepareSndPattern(MzOceanBaseDefine.EXCRETION_DEATH);

			(m_csRcvBreathingCnnct, m_csSndBreathingCnnct) = PrepareRcvSndPattern(MzOceanBaseDefine.BREATHING);

			m_csDebugSendCnnct = PrepareSndPattern(MzOceanBaseDefine.DEBUG_OUT);
			// Returns true in every case; csErrorInf is not written.
			return bRet;
		}

		/// <summary>
		/// 伝送コネクション作成処理（送信）
		/// </summary>
		/// <param name="csErrorInf">エラー情報格納用</param>
		/// <returns>true:成功　false:失敗</returns>
		protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
		{
			bool bRet = true;
			// No send-side set-up is done; all connections are built on the receive side.
			return bRet;
		}

		/// <summary>
		/// 伝送に使うDataの箱を用意
		/// </summary>
		protected virtual (McPatternRdvSndTranInfoPair, McPatternRdvSndTranInfoPair) PrepareRcvSndPattern(HySID csPatternID)
		{
			// If no entry in m_csMutualConnectionPatternList matches the ID, both patterns come
			// back with only m_PatternID set and all other fields left as constructed.
			McPatternRdvSndTranInfoPair rcvPattern = new();
			McPatternRdvSndTranInfoPair sndPattern = new();

			List<McReceiveCellDataIF> rcvDatList = new();
			List<McSendCellDataIF> rcvDatList2 = new();
			List<McReceiveCellDataIF> sndDatList = new();
			List<McSendCellDataIF> sndDatList2 = new();

			rcvPattern.m_PatternID = csPatternID;
			sndPattern.m_PatternID = csPatternID;

			// Only the first pattern whose ID matches is used, because the loop breaks after
			// filling it.
			for (int i = 0; i < m_csMutualConnectionPatternList.Count; i++)
			{
				// The ID is compared through HySIdentifier's Equals, not by reference.
				if (((HySIdentifier)csPatternID).Equals(m_csMutualConnectionPatternList[i].m_PatternID))
				{
					for (int j = 0; j < m_csMutualConnectionPatternList[i].m_RcvSndPairList.Count; j++)
					{
						var tmp = m_csMutualConnectionPatternList[i].m_RcvSndPairList[j];
						// Item1 (receive endpoint) and Item2 (send endpoint) go into parallel
						// lists, so index j in m_csRcvInfArry and m_csSndInfArry refers to the
						// same connection pair; entries with any other direction kind are skipped.
						if (tmp.Item4 == McSndRcvTypeKbn.Rcv)
						{
							rcvDatList.Add(tmp.Item1);
							rcvDatList2.Add(tmp.Item2);
						}
						else if (tmp.Item4 == McSndRcvTypeKbn.Snd)
						{
							sndDatList.Add(tmp.Item1);
							sndDatList2.Add(tmp.Item2);
						}
					}

					rcvPattern.m_RcvInfNum = rcvDatList.Count;
					rcvPattern.m_csRcvInfArry = rcvDatList.ToArray();
					// Ratio arrays get one row per connection pair here; each row is filled with
					// one value per layer further down.
					rcvPattern.m_dRcvRatioData = new double[rcvPattern.m_RcvInfNum][];

					rcvPattern.m_csSndInfArry = rcvDatList2.ToArray();
					rcvPattern.m_dSendRatioData = new double[rcvPattern.m_RcvInfNum][];


					// For the send half, m_RcvInfNum is the count of Snd pairs and serves as the
					// loop bound in ReceiveReqPREDATION and SendPREDATION.
					sndPattern.m_RcvInfNum = sndDatList.Count;
					sndPattern.m_csRcvInfArry = sndDatList.ToArray();
					sndPattern.m_dRcvRatioData = new double[sndPattern.m_RcvInfNum][];

					sndPattern.m_csSndInfArry = sndDatList2.ToArray();
					sndPattern.m_dSendRatioData = new double[sndPattern.m_RcvInfNum][];



					//RcvのRatioの設定
					for (int j = 0; j < rcvPattern.m_RcvInfNum; j++)
					{
						rcvPattern.m_dRcvRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						rcvPattern.m_dSendRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						for (int k = 0; k < m_csOcnBacedlInf.m_lLayerNumber; k++)
						{
							rcvPattern.m_dRcvRatioData[j][k] = 0;
							// Receive ratios start at 0 and send ratios at 1.0, so until the first
							// receive step recomputes them, each connection gets the full
							// per-layer amount, not a share.
							rcvPattern.m_dSendRatioData[j][k] = 1.0;
						}
					}

					//SendのRatio設定
					for (int j = 0; j < sndPattern.m_RcvInfNum; j++)
					{
						sndPattern.m_dRcvRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						sndPattern.m_dSendRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						for (int k = 0; k < m_csOcnBacedlInf.m_lLayerNumber; k++)
						{
							sndPattern.m_dRcvRatioData[j][k] = 0;
							sndPattern.m_dSendRatioData[j][k] = 1.0;
						}
					}
					// Stop after the first matching pattern.
					break;
				}
			}
			return (rcvPattern, sndPattern);
		}

		/// <summary>
		/// 伝送に使うDataの箱を用意
		/// </summary>
		protected virtual McPatternRdvSndTranInfoPair PrepareSndPattern(HySID csPatternID)
		{
			McPatternRdvSndTranInfoPair sndPattern = new();

			List<McSendCellDataIF> sndDatList2 = new();

			sndPattern.m_PatternID = csPatternID;

			// Same search as PrepareRcvSndPattern, but over the send-only list, keeping only
			// OnlySnd entries.
			for (int i = 0; i < m_csSendOnlyConnectionPatternList.Count; i++)
			{
				if (((HySIdentifier)csPatternID).Equals(m_csSendOnlyConnectionPatternList[i].m_PatternID))
				{
					for (int j = 0; j < m_csSendOnlyConnectionPatternList[i].m_RcvSndPairList.Count; j++)
					{
						var tmp = m_csSendOnlyConnectionPatternList[i].m_RcvSndPairList[j];
						if (tmp.Item4 == McSndRcvTypeKbn.OnlySnd)
						{
							sndDatList2.Add(tmp.Item2);
						}
					}

					// m_RcvInfNum here counts send endpoints even though there is no receive side;
					// SendEXCRETION_DEATH uses it as the number of receivers to split between.
					sndPattern.m_RcvInfNum = sndDatList2.Count;
					// There is no receive side, so m_csRcvInfArry is null and code using this
					// pattern must not read it.
					sndPattern.m_csRcvInfArry = null;
					sndPattern.m_dRcvRatioData = new double[sndDatList2.Count][];

					sndPattern.m_csSndInfArry = sndDatList2.ToArray();
					sndPattern.m_dSendRatioData = new double[sndPattern.m_RcvInfNum][];

					//SendのRatio設定
					for (int j = 0; j < sndPattern.m_RcvInfNum; j++)
					{
						sndPattern.m_dRcvRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						sndPattern.m_dSendRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						for (int k = 0; k < m_csOcnBacedlInf.m_lLayerNumber; k++)
						{
							sndPattern.m_dRcvRatioData[j][k] = 0;
							sndPattern.m_dSendRatioData[j][k] = 1.0;
						}
					}
					break;
				}
			}
			return sndPattern;
		}
		/// <summary>
		/// 伝送に使うDataの箱を用意
		/// </summary>
		protected virtual McPatternRdvSndTranInfoPair PrepareRcvPattern(HySID csPatternID)
		{
			McPatternRdvSndTranInfoPair rcvPattern = new();


			List<McReceiveCellDataIF> rcvDatList = new();
			rcvPattern.m_PatternID = csPatternID;
			// Mirror of PrepareSndPattern for the receive-only list: only OnlyRcv entries are kept
			// and m_csSndInfArry is left null.
			for (int i = 0; i < m_csRcvOnlyConnectionPatternList.Count; i++)
			{
				if (((HySIdentifier)csPatternID).Equals(m_csRcvOnlyConnectionPatternList[i].m_PatternID))
				{
					for (int j = 0; j < m_csRcvOnlyConnectionPatternList[i].m_RcvSndPairList.Count; j++)
					{
						var tmp = m_csRcvOnlyConnectionPatternList[i].m_RcvSndPairList[j];
						if (tmp.Item4 == McSndRcvTypeKbn.OnlyRcv)
						{
							rcvDatList.Add(tmp.Item1);
						}
					}

					rcvPattern.m_RcvInfNum = rcvDatList.Count;
					rcvPattern.m_csRcvInfArry = rcvDatList.ToArray();
					rcvPattern.m_dRcvRatioData = new double[rcvPattern.m_RcvInfNum][];

					rcvPattern.m_csSndInfArry = null;
					rcvPattern.m_dSendRatioData = new double[rcvPattern.m_RcvInfNum][];

					//餌やり側
					for (int j = 0; j < rcvPattern.m_RcvInfNum; j++)
					{
						rcvPattern.m_dRcvRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						rcvPattern.m_dSendRatioData[j] = new double[m_csOcnBacedlInf.m_lLayerNumber];
						for (int k = 0; k < m_csOcnBacedlInf.m_lLayerNumber; k++)
						{
							rcvPattern.m_dRcvRatioData[j][k] = 0;
							rcvPattern.m_dSendRatioData[j][k] = 1.0;
						}
					}
					break;
				}
			}
			return rcvPattern;
		}

		/// <summary>
		/// 初期値設定を受けて、クラス要素を初期化
		/// </summary>
		/// <param name="csInitialData">モデルの初期値情報</param>
		/// <param name="lInputDataNum">初期値設定され、値を持つ入力要素数</param>
		/// <param name="csInputCellData">入力要素一覧</param>
		/// <returns>false:失敗　true:成功</returns>
		protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
		{
			// csInitialData must be an McInitialInfo; any other type gives null here and InitMass
			// then fails on GetInfo.
			McInitialInfo csInDt = csInitialData as McInitialInfo;
			// Clear runs before InitMass so the freshly loaded masses are not wiped.
			m_csOcnBacedlInf.Clear();

			InitMass(ref csInDt);

			//現在の全質量をあらかじめコピー
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				// Until the first ReceiveReqPREDATION resets it, the requested predation mass
				// equals the element's own mass in each layer.
				m_csOcnBacedlInf.m_TotalReqedPredationMass[i] = m_csOcnBacedlInf.m_TotalSelfMass[i];
			}

			//比率係数はあらかじめ１にしておく
			for (int i = 0; i < m_csSndPredationCnnct.m_RcvInfNum; i++)
			{
				for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
				{
					// Every predator connection starts with a send ratio of 1.0 in each layer,
					// matching the values set when the pattern was built.
					m_csSndPredationCnnct.m_dSendRatioData[i][j] = 1.0;
				}
			}

			return true;
		}

		protected override bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
		{

			// Sends the current state once at start-up, going through the same SendData path used
			// every step.
			SendData();

			return true;
		}

		/// <summary>
		/// 初期化で利用する質量を用意する
		/// </summary>
		/// <param name="csInDt">初期値情報の取得先</param>
		protected virtual void InitMass(ref McInitialInfo csInDt)
		{
			// Reads the seven fixed keys TotalMass_L0 to TotalMass_L6 into indices 0 to 6, so
			// m_TotalSelfMass needs at least seven entries whatever the layer count; dTmp is
			// reused across all keys.
			double dTmp = 0;
			csInDt.GetInfo("TotalMass_L0", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[0] = dTmp;

			csInDt.GetInfo("TotalMass_L1", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[1] = dTmp;

			csInDt.GetInfo("TotalMass_L2", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[2] = dTmp;

			csInDt.GetInfo("TotalMass_L3", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[3] = dTmp;

			csInDt.GetInfo("TotalMass_L4", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[4] = dTmp;

			csInDt.GetInfo("TotalMass_L5", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[5] = dTmp;

			csInDt.GetInfo("TotalMass_L6", ref dTmp);
			m_csOcnBacedlInf.m_TotalSelfMass[6] = dTmp;
		}

		/// <summary>
		/// プロパティをセットする
		/// </summary>
		/// <param name="csCellMdlPropertyInfo">Mc取得プロパティ情報</param>
		/// <returns>結果True/False</returns>
		public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
		{
			// The base call runs first because it supplies m_csCalInfo, which is cast on the next
			// line.
			bool bRet = base.SetProperty(csCellMdlPropertyInfo);
			m_csOcnBacedlInf = (MzOceanModelElementCalInfo)m_csCalInfo;
			McCellModelPropertyInfo csPrptyInf = csCellMdlPropertyInfo as McCellModelPropertyInfo;
			if (csPrptyInf != null)
			{
				// The step length is copied into m_csDltTime from the property's step time.
				m_csDltTime = new(csPrptyInf.GetStepTime());
				//各モデルゾーン要素の特性などを入れてみる
				bRet = SetLayerProperty(ref csPrptyInf);
				m_dWorkSumLayer = new double[m_csOcnBacedlInf.m_lLayerNumber];
				m_dPredation = new double[m_csOcnBacedlInf.m_lLayerNumber];
				m_dFoodDcty = new double[m_csOcnBacedlInf.m_lLayerNumber];
				for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
				{
					m_dWorkSumLayer[i] = 0;
					m_dPredation[i] = 0.0;
					m_dFoodDcty[i] = 0.0;
				}
			}

			return bRet;
		}
		/// <summary>
		/// 色々なレイヤー向けの設定
		/// </summary>
		/// <param name="csPrptyInfo"></param>
		/// <returns>結果True/False</returns>
		protected virtual bool SetLayerProperty(ref McCellModelPropertyInfo csPrptyInfo)
		{
			// 7 is the layer count used when GetInfo leaves lTemp unchanged.
			long lTemp = 7;            //デフォルト値
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_lLayerNumber), ref lTemp);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dDepth), ref m_csOcnBacedlInf.m_dDepth);
			// The count is applied through SetLayerNum after the depth is read, not written
			// straight into the field.
			m_csOcnBacedlInf.SetLayerNum(lTemp);
			return true;
		}

		/// <summary>
		/// 代謝に関する値を格納
		/// </summary>
		/// <param name="csPrptyInfo"></param>
		/// <returns>結果True/False</returns>
		protected virtual bool SetMetabolism(ref McCellModelPropertyInfo csPrptyInfo)
		{
			// Each key is the field's own name via nameof, so renaming a field in the calc-info
			// class also renames the property key it is read from.
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_CapturedRatio), ref m_csOcnBacedlInf.m_CapturedRatio);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dSelfSize), ref m_csOcnBacedlInf.m_dSelfSize);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dSelfWeight), ref m_csOcnBacedlInf.m_dSelfWeight);

			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dBulkDensity), ref m_csOcnBacedlInf.m_dBulkDensity);

			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dEatK), ref m_csOcnBacedlInf.m_dEatK);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dMetabolismK), ref m_csOcnBacedlInf.m_dMetabolismK);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dEexcretionRatio), ref m_csOcnBacedlInf.m_dEexcretionRatio);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dEexcretionSize), ref m_csOcnBacedlInf.m_dEexcretionSize);

			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_O2AbsRatio), ref m_csOcnBacedlInf.m_O2AbsRatio);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_CO2GenRatio), ref m_csOcnBacedlInf.m_CO2GenRatio);

			return true;
		}
		/// <summary>
		/// 代謝に関する値を格納（増殖について）
		/// </summary>
		/// <param name="csPrptyInfo"></param>
		/// <returns>結果True/False</returns>
		protected virtual bool SetMetabolism2(ref McCellModelPropertyInfo csPrptyInfo)
		{
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dMaxProliferation), ref m_csOcnBacedlInf.m_dMaxProliferation);
			// These two ratios are also read in SetMetabolism, so a subclass calling both reads
			// them twice from the same keys.
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_O2AbsRatio), ref m_csOcnBacedlInf.m_O2AbsRatio);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_CO2GenRatio), ref m_csOcnBacedlInf.m_CO2GenRatio);
			return true;
		}

		/// <summary>
		/// 排出に関する値を格納する
		/// </summary>
		/// <param name="csPrptyInfo"></param>
		protected virtual void SetEexcretion(ref McCellModelPropertyInfo csPrptyInfo)
		{
			// The same two keys as in SetMetabolism; this lets excretion be loaded without the
			// other metabolism values.
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dEexcretionRatio), ref m_csOcnBacedlInf.m_dEexcretionRatio);
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dEexcretionSize), ref m_csOcnBacedlInf.m_dEexcretionSize);
		}

		/// <summary>
		/// 死亡に関する値を格納
		/// </summary>
		/// <param name="csPrptyInfo"></param>
		/// <returns>結果True/False</returns>
		protected virtual bool SetDeath(ref McCellModelPropertyInfo csPrptyInfo)
		{
			// Death ratio is the fraction of own mass that CalDeath removes per call.
			csPrptyInfo.GetInfo(nameof(m_csOcnBacedlInf.m_dDeathRatio), ref m_csOcnBacedlInf.m_dDeathRatio);
			return true;
		}

		/// <summary>
		/// データの受信処理
		/// </summary>
		protected override void ReceiveData()
		{
			//全層・関連値を１クリアにしておく
			ClearAllCalValue();

			//捕食に関わる餌やり
			//受信データの処理
			ReceiveReqPREDATION();
			//捕食に関わる食べ物
			//受信データの処理
			ReceivePREDATION();

			//呼吸について
			ReceiveBREATHING();
		}

		/// <summary>
		/// データの送信処理
		/// </summary>
		protected override void SendData()
		{
			//餌を送信
			SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 0.1, 0.005);
			//餌を要求
			SendReqPREDATION(m_csOcnBacedlInf.m_ReqFoodMass);

			//呼吸
			SendBREATHING();
			//排出・死亡ガスも
			SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);
		}

		/// <summary>
		/// 毎ステップ事に自身のClose状態を初期化する
		/// </summary>
		protected virtual void ClearAllCalValue()
		{
			//全層を一旦初期化
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				// Death has to be reset each step because CalDeath adds to m_Death and then
				// subtracts the whole accumulated value from own mass.
				m_csOcnBacedlInf.m_Death[i] = 0;
			}
		}

		/// <summary>
		/// 受信処理（餌やり側に対して）
		/// </summary>
		protected virtual void ReceiveReqPREDATION()
		{
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				// Seeding with 1E-8 keeps the ratio division below finite for layers where no
				// predator asks for food; those ratios come out near 0.
				m_dWorkSumLayer[i] = 1E-8;
				m_csOcnBacedlInf.m_TotalReqedPredationMass[i] = 0;
			}
			//毎ステップ受け取った餌やり要求から各層間の重量比率を求める
			for (int i = 0; i < m_csSndPredationCnnct.m_RcvInfNum; i++)
			{
				// A predator whose data is null is skipped, so its row in m_dRcvRatioData keeps
				// last step's values and still feeds the ratio below.
				HySCellData[] tmp = m_csSndPredationCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
				if (tmp != null)
				{
					for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
					{
						// Slot 0 of each predator's data is its requested mass per layer; the
						// total excludes the 1E-8 seed.
						m_csOcnBacedlInf.m_TotalReqedPredationMass[j] += tmp[j].m_dData[0];
						m_csSndPredationCnnct.m_dRcvRatioData[i][j] = tmp[j].m_dData[0];
						m_dWorkSumLayer[j] += tmp[j].m_dData[0];
					}
				}
			}
			//ここで比率を再計算
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				for (int j = 0; j < m_csSndPredationCnnct.m_RcvInfNum; j++)
				{
					// Each predator's share is its request over the layer total: requests 3 and 1
					// give a sum of 4 (plus 1E-8) and ratios near 0.75 and 0.25, so SendPREDATION
					// splits captured mass 3:1.
					m_csSndPredationCnnct.m_dSendRatioData[j][i] = m_csSndPredationCnnct.m_dRcvRatioData[j][i] / m_dWorkSumLayer[i];
				}
			}

		}

		/// <summary>
		/// 受信処理（食べ物に対して）
		/// </summary>
		protected virtual void ReceivePREDATION()
		{
			//餌を受信
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				// Seeded with 1E-8 so the two divisions below never divide by zero; the seed is
				// subtracted back at the end when food connections exist.
				m_csOcnBacedlInf.m_EatenMass[i] = 1E-8;
				m_csOcnBacedlInf.m_TotalFoodMass[i] = 1E-8;
				m_dFoodDcty[i] = 1E-8;
			}
			for (int i = 0; i < m_csRcvPredationCnnct.m_RcvInfNum; i++)
			{
				HySCellData[] tmp = m_csRcvPredationCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
				if (tmp != null)
				{
					for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
					{
						// Slot 0 is the mass this element actually ate from that prey and slot 4
						// the prey's density, matching the layout SendPREDATION writes.
						m_csOcnBacedlInf.m_EatenMass[j] += tmp[j].m_dData[0];
						m_dFoodDcty[j] += tmp[j].m_dData[0] * tmp[j].m_dData[4];

						// Slot 3 is the prey's own total mass, so food requests are later split in
						// proportion to prey biomass.
						m_csOcnBacedlInf.m_TotalFoodMass[j] += tmp[j].m_dData[3];
						m_csRcvPredationCnnct.m_dRcvRatioData[i][j] = tmp[j].m_dData[3];
					}
				}
			}

			//餌やり比率の更新
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				for (int j = 0; j < m_csRcvPredationCnnct.m_RcvInfNum; j++)
				{
					// Example: prey masses 30 and 10 in a layer give ratios of about 0.75 and
					// 0.25, and SendReqPREDATION asks each prey for that share of the request.
					m_csRcvPredationCnnct.m_dSendRatioData[j][i] = m_csRcvPredationCnnct.m_dRcvRatioData[j][i] / m_csOcnBacedlInf.m_TotalFoodMass[i];
				}
				// Mass-weighted mean density of food: 2 units at 1.1 and 2 units at 1.3 give (2.2
				// + 2.6) / 4 = 1.2.
				m_dFoodDcty[i] = m_dFoodDcty[i] / m_csOcnBacedlInf.m_EatenMass[i];
			}

			if (m_csRcvPredationCnnct.m_RcvInfNum > 0)
			{
				for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
				{
					if (m_csOcnBacedlInf.m_EatenMass[h] <= 0)
					{
						m_csOcnBacedlInf.m_dExcretionDencity[h] = m_csOcnBacedlInf.m_dBulkDensity;
					}
					else
					{
						// Excretion density mixes own bulk density with food density weighted by
						// mass: own mass 8 at 1.0 plus 2 eaten at 1.5 gives (8 + 3) / 10 = 1.1.
						m_csOcnBacedlInf.m_dExcretionDencity[h] = (m_csOcnBacedlInf.m_dBulkDensity * m_csOcnBacedlInf.m_TotalSelfMass[h] + m_dFoodDcty[h] * m_csOcnBacedlInf.m_EatenMass[h]) / (m_csOcnBacedlInf.m_TotalSelfMass[h] + m_csOcnBacedlInf.m_EatenMass[h]);
					}
					// Remove the 1E-8 seeds so eaten and food masses hold only received amounts.
					m_csOcnBacedlInf.m_EatenMass[h] -= 1E-8;
					m_csOcnBacedlInf.m_TotalFoodMass[h] -= 1E-8;
				}
				// With food connections the work ends here; below runs only when there are none.
				return;
			}
			for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
			{
				// With no food connections, food density falls back to own bulk density,
				// m_dExcretionDencity keeps its previous values and the eaten and food masses keep
				// their 1E-8 seeds.
				m_dFoodDcty[h] = m_csOcnBacedlInf.m_dBulkDensity;
			}
		}

        /// <summary>
        /// 餌やり
        /// </summary>
        protected virtual void SendPREDATION(double[] dSendFoodDt, double dCRatio, double dMRatio)
        {
            HySCellData[] tmpDt = null;
            for (int i = 0; i < m_csSndPredationCnnct.m_RcvInfNum; i++)
            {
                // A null buffer stops the loop, so no later predators receive food this step.
                tmpDt = m_csSndPredationCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (tmpDt == null)
                {
                    break;
                }
                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Slot layout: 0 is this predator's share of captured mass, 1 and 2 are fixed
                    // fractions of it (0.1 and 0.005 from SendData), 3 is own total mass (used by
                    // the predator for its ratios) and 4 is own bulk density.
                    tmpDt[j].m_dData[0] = dSendFoodDt[j] * m_csSndPredationCnnct.m_dSendRatioData[i][j];
                    tmpDt[j].m_dData[1] = dCRatio * tmpDt[j].m_dData[0];
                    tmpDt[j].m_dData[2] = dMRatio * tmpDt[j].m_dData[0];
                    tmpDt[j].m_dData[3] = m_csOcnBacedlInf.m_TotalSelfMass[j];
                    tmpDt[j].m_dData[4] = m_csOcnBacedlInf.m_dBulkDensity;
                }
            }
            if (m_csSndPredationCnnct.m_RcvInfNum > 0)
            {
                for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
                {
                    // Captured mass is zeroed once sent, and only when predators exist; with none
                    // it stays and carries into the next step.
                    m_csOcnBacedlInf.m_dCapturedMass[h] = 0;
                }
            }
        }

        /// <summary>
        /// 餌の要求
        /// </summary>
        protected virtual void SendReqPREDATION(double[] dReqFoodDt)
        {
            HySCellData[] tmpDt = null;
            for (int i = 0; i < m_csRcvPredationCnnct.m_RcvInfNum; i++)
            {
                tmpDt = m_csRcvPredationCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (tmpDt == null)
                {
                    break;
                }
                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // The request is split by the prey-biomass ratios computed in
                    // ReceivePREDATION.
                    tmpDt[j].m_dData[0] = dReqFoodDt[j] * m_csRcvPredationCnnct.m_dSendRatioData[i][j];
                }
            }
        }

        /// <summary>
        /// 呼吸に関する受信
        /// </summary>
        protected virtual void ReceiveBREATHING()
        {
            //溶存に関して、毎ステップ加算して取得する
            for (int i = 0; i < m_csRcvBreathingCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] tmpDt = m_csRcvBreathingCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
                if (tmpDt != null)
                {
                    for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                    {
                        // Values are added, not assigned, so m_O2 grows across steps;
                        // ClearAllCalValue resets only m_Death.
                        m_csOcnBacedlInf.m_O2[j] += tmpDt[j].m_dData[0];
                    }
                }
            }
        }

        /// <summary>
        /// 呼吸に関する送信
        /// </summary>
        protected virtual void SendBREATHING()
        {
            HySCellData[] tmpDt = null;
            for (int i = 0; i < m_csRcvBreathingCnnct.m_RcvInfNum; i++)
            {
                // Gases go out through the send endpoint paired with each breathing receive
                // endpoint; a null buffer stops the loop.
                tmpDt = m_csRcvBreathingCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (tmpDt == null)
                {
                    break;
                }
                for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
                {
                    // Slot 0 is the requested O2, slot 1 the CO2, and slots 2 and 3 the two other
                    // gas values, all per layer.
                    tmpDt[h].m_dData[0] = m_csOcnBacedlInf.m_ReqO2[h];
                    tmpDt[h].m_dData[1] = m_csOcnBacedlInf.m_CO2[h];
                    tmpDt[h].m_dData[2] = m_csOcnBacedlInf.m_Gass1[h];
                    tmpDt[h].m_dData[3] = m_csOcnBacedlInf.m_Gass2[h];
                }
            }
        }

        /// <summary>
        /// NOM/POM、埋没　排出
        /// </summary>
        /// <param name="dDensityExt">排出物の密度</param>
        /// <param name="dDensityDth">死骸の密度</param>
        protected virtual void SendEXCRETION_DEATH(double[] dDensityExt, double dDensityDth)
        {
            HySCellData[] tmpDt = null;
            double dRatio = 1.0;
            for (int i = 0; i < m_csSndExcretionDeathCnnct.m_RcvInfNum; i++)
            {
                // Each receiver gets an equal share: with 2 receivers dRatio is 0.5, so each gets
                // half of the excretion and death mass.
                dRatio = 1.0 / m_csSndExcretionDeathCnnct.m_RcvInfNum;
                tmpDt = m_csSndExcretionDeathCnnct.m_csSndInfArry[i].PrepareSendCellD1();
                if (tmpDt == null)
                {
                    break;
                }
                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    // Slot 0 is excreted mass, 2 excretion particle size (own size times the
                    // excretion size factor), 3 excretion density, 4 dead mass, 6 own size and 7
                    // dead-body density; slots 1 and 5 are not written.
                    tmpDt[j].m_dData[0] = m_csOcnBacedlInf.m_ExcretionMass[j] * dRatio;
                    tmpDt[j].m_dData[2] = m_csOcnBacedlInf.m_dSelfSize * m_csOcnBacedlInf.m_dEexcretionSize;
                    // Both densities are scaled by m_dIncDctyRatio; from SendData these are the
                    // excretion density from ReceivePREDATION and the bulk density.
                    tmpDt[j].m_dData[3] = dDensityExt[j] * m_csOcnBacedlInf.m_dIncDctyRatio;
                    tmpDt[j].m_dData[4] = m_csOcnBacedlInf.m_Death[j] * dRatio;
                    tmpDt[j].m_dData[6] = m_csOcnBacedlInf.m_dSelfSize;
                    tmpDt[j].m_dData[7] = dDensityDth * m_csOcnBacedlInf.m_dIncDctyRatio;
                }
            }
        }

        /// <summary>
        /// ここで代謝・捕食を計算して残り重量を変える
        /// </summary>
        protected virtual void CalMetabolism()
        {
            double dTmp = 0;
            for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
            {
                // Uses m_EatenMass from ReceivePREDATION, so it has to run after that step: eating
                // 10 with an excretion ratio of 0.3 gives 3 excreted and adds 7 to own mass.
                m_csOcnBacedlInf.m_ExcretionMass[h] = m_csOcnBacedlInf.m_EatenMass[h] * m_csOcnBacedlInf.m_dEexcretionRatio;
                //ここで代謝しない部分
                dTmp = m_csOcnBacedlInf.m_EatenMass[h] * (1 - m_csOcnBacedlInf.m_dEexcretionRatio);
                m_csOcnBacedlInf.m_TotalSelfMass[h] += dTmp;
            }
            //食べた分は、あらかじめ自分の重量に足しておいて、排出重量を計算して、その分を減らす
        }

        /// <summary>
        /// ここで捕食量を取得、自分の現在質量から削減
        /// </summary>
        protected virtual double[] CalCapture()
        {
            for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
            {
                // Captures the full request only when own mass exceeds request divided by the
                // capture ratio; a zero ratio makes this test false, and the else branch then
                // yields 0.
                if (m_csOcnBacedlInf.m_TotalSelfMass[h] > m_csOcnBacedlInf.m_TotalReqedPredationMass[h] / m_csOcnBacedlInf.m_CapturedRatio)
                {
                    m_csOcnBacedlInf.m_dCapturedMass[h] = m_csOcnBacedlInf.m_TotalReqedPredationMass[h];
                }
                else
                {
                    // Otherwise the capture is 99% of the capturable part: own mass 100 and ratio
                    // 0.5 give 49.5.
                    m_csOcnBacedlInf.m_dCapturedMass[h] = m_csOcnBacedlInf.m_TotalSelfMass[h] * m_csOcnBacedlInf.m_CapturedRatio * 0.99;
                }
                //で、ここを驚異的に減らす必要がある、一気に持って行かれて笑った
                if (m_csOcnBacedlInf.m_dCapturedMass[h] > m_csOcnBacedlInf.m_TotalSelfMass[h] * m_csOcnBacedlInf.m_CapturedRatio * 0.99)
                {
                    // This clamp also limits the first branch: own mass 100, ratio 0.5 and a
                    // request of 49.8 pass the test above (100 > 99.6) but are cut to 49.5.
                    m_csOcnBacedlInf.m_dCapturedMass[h] = m_csOcnBacedlInf.m_TotalSelfMass[h] * m_csOcnBacedlInf.m_CapturedRatio * 0.99;
                }
                //そのあとで、Selfの質量から引く
                m_csOcnBacedlInf.m_TotalSelfMass[h] -= m_csOcnBacedlInf.m_dCapturedMass[h];
            }
            // Returns the same array held in the calc info, which SendPREDATION later zeroes after
            // sending.
            return m_csOcnBacedlInf.m_dCapturedMass;
        }

        /// <summary>
        /// ここで死亡量を取得、自分の現在質量から削減
        /// </summary>
        protected virtual void CalDeath()
        {
            for (int h = 0; h < m_csOcnBacedlInf.m_lLayerNumber; h++)
            {
                // Own mass 100 with a death ratio of 0.01 gives a death of 1 and leaves 99;
                // because the whole accumulated m_Death is subtracted, ClearAllCalValue must reset
                // it between calls.
                m_csOcnBacedlInf.m_Death[h] += m_csOcnBacedlInf.m_TotalSelfMass[h] * m_csOcnBacedlInf.m_dDeathRatio;
                //そのあとで、Selfの質量から引く
                m_csOcnBacedlInf.m_TotalSelfMass[h] -= m_csOcnBacedlInf.m_Death[h];
            }
        }

        /// <summary>
        /// 下降速度を求める。
        /// </summary>
        /// <param name="dH"></param>
        /// <param name="Radius"></param>
        /// <param name="BulkDensity"></param>
        /// <returns></returns>
        public static double DroppingV(double dH, double Radius, double BulkDensity)
        {
            double Ret;
            // A Stokes-law form, 2 g r² (particle density minus water density) / (9 × viscosity),
            // with the radius scaled by 0.1; the result is negative when the particle is lighter
            // than the water at that depth.
            Ret = 2.0 * GG * (Radius * 0.1) * (Radius * 0.1) * (BulkDensity - WaterDensity(dH)) / 9.0 / Co_Viscosity(dH); //基本の式
            return Ret;
        }
        /// <summary>
        /// 水温を求める。
        /// 深度から水温を図る関数
        /// </summary>
        /// <param name="dH">深度情報 電場からとってくることを想定</param>
        /// <returns>水温度情報</returns>
        public static double Temperature(double dH)
        {
            // Piecewise-linear interpolation between the depth anchors: dH 175 gives 15 − 5 × 75 /
            // 150 = 12.5; depths beyond 3000 return the 3000 value, and negative depths take the
            // first segment and rise above the surface value.
            double Ret = D0_Temperature;
            if (dH <= 100.0)
            {
                Ret = D0_Temperature - (D0_Temperature - D100_Temperature) * dH / 100.0;
            }
            else if (dH <= 250.0)
            {
                Ret = D100_Temperature - (D100_Temperature - D250_Temperature) * (dH - 100.0) / (250.0 - 100.0);
            }
            else if (dH <= 600.0)
            {
                Ret = D250_Temperature - (D250_Temperature - D600_Temperature) * (dH - 250.0) / (600.0 - 250.0);
            }
            else if (dH <= 1000.0)
            {
                Ret = D600_Temperature - (D600_Temperature - D1000_Temperature) * (dH - 600.0) / (1000.0 - 600.0);
            }
            else if (dH <= 2000.0)
            {
                Ret = D1000_Temperature - (D1000_Temperature - D2000_Temperature) * (dH - 1000.0) / (2000.0 - 1000.0);
            }
            else if (dH <= 3000.0)
            {
                Ret = D2000_Temperature - (D2000_Temperature - D3000_Temperature) * (dH - 2000.0) / (3000.0 - 2000.0);
            }
            else
            {
                Ret = D3000_Temperature;
            }
            return Ret;
        }

        /// <summary>
        /// 水密度を求める。
        /// </summary>
        /// <param name="dH">深度情報 電場からとってくることを想定</param>
        /// <returns>水密度情報</returns>
        public static double WaterDensity(double dH)
        {
            // Piecewise-linear in depth up to 10000 and constant beyond: dH 500 gives 1.02813 +
            // 0.00472 × 0.5 = 1.03049.
            double Ret = 1.02813;
            if (dH <= 1000.0)
            {
                Ret = 1.02813 + (1.03285 - 1.02813) * dH / (1000.0 - 0.0);
            }
            else if (dH <= 2000.00)
            {
                Ret = 1.03285 + (1.03747 - 1.03285) * (dH - 1000.0) / (2000.0 - 1000.0);
            }
            else if (dH <= 4000.00)
            {
                Ret = 1.03747 + (1.04640 - 1.03747) * (dH - 2000.0) / (4000.0 - 2000.0);
            }
            else if (dH <= 6000.00)
            {
                Ret = 1.04640 + (1.05495 - 1.04640) * (dH - 4000.0) / (6000.0 - 4000.0);
            }
            else if (dH <= 8000.00)
            {
                Ret = 1.05495 + (1.06315 - 1.05495) * (dH - 6000.0) / (8000.0 - 6000.0);
            }
            else if (dH <= 10000.00)
            {
                Ret = 1.06315 + (1.07104 - 1.06315) * (dH - 8000.0) / (10000.0 - 8000.0);
            }
            else
            {
                Ret = 1.07104;
            }
            return Ret;
        }

        /// <summary>
        /// 粘性係数を求める。
        /// </summary>
        /// <param name="dH">深度情報 電場からとってくることを想定</param>
        /// <returns>粘性係数</returns>
        public static double Co_Viscosity(double dH)
        {
            // Falls linearly with temperature and slightly with depth: at dH 0 the temperature is
            // 21, so 0.0185 − 0.0079 × 1.05 = 0.010205 with a depth factor of 1.
            return (0.0185 - 0.0079 * Temperature(dH) / 20.0) * (1.0 - 0.031 * (dH / 6000.0));
        }

        /// <summary>
        /// 栄養塩取り込みの基本式
        /// </summary>
        public static double Steele(double X, double optX)
        {
            // Equals 1 when X equals optX and is lower on either side: X = optX / 2 gives 0.5 ×
            // e^0.5, about 0.82.
            return X / optX * System.Math.Exp(1.0 - X / optX);
        }

        /// <summary>
        /// 栄養塩取り込みの基本式
        /// </summary>
        public static double Monod(double X, double Cp)
        {
            // Reaches 0.5 when X equals Cp and approaches 1 as X grows.
            return X / (Cp + X);
        }

        /// <summary>
        /// 栄養塩取り込みの基本式
        /// </summary>
        public static double Droop(double X, double Xmin, double Kmax)
        {
            // Below 1.5 × Xmin a saturating form is used, above it Kmax(1 − Xmin / X): with Xmin
            // 2, X 2 gives Kmax / 3 and X 4 gives Kmax / 2.
            if (X < Xmin * 1.5)
            {
                return Kmax * (2.0 / 3.0) * X / (Xmin + X);
            }
            else
            {
                return Kmax * (1.0 - Xmin / X);
            }
        }

        /// <summary>
        /// 溶存酸素量を求める（固定値）
        /// </summary>
        public static double GetDisolveO2(double T)
        {
            // T is not used; the same constant comes back for any temperature.
            return 8.8571428571428577;
        }

        /// <summary>
        /// 溶存炭素量を求める（固定値）
        /// </summary>
        public static double GetDisolveCO2(double T)
        {
            // T is not used; the same constant comes back for any temperature.
            return 0.6914285714285714;
        }

        /// <summary>
        /// 光の減衰を求める
        /// </summary>
        public static double Light(double dMass, int iLayerNo, double dMass0 = 5500)
        {
            // Only layers 0 and 1 get light: layer 0 gets dMass0 / (dMass0 + dMass), so a mass of
            // 5500 with the default gives 0.5; layer 1 gets 5% of that (0.025), layers above 1 get
            // 0, and negative layer numbers are treated like layer 0.
            double ret = 1.0;
            if (iLayerNo > 1)
            {
                return 0.0;
            }
            else
            {
                ret = dMass0 / (dMass0 + dMass);
            }
            if (iLayerNo == 1)
            {
                ret = ret * 0.05;
            }
            return ret;
        }

        /// <summary>
        /// Receive half of the predation pattern: food arrives from prey and requests go back to
        /// them.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvPredationCnnct = new();   //送受信コネクション保持用
        /// <summary>
        /// Send half of the predation pattern: requests arrive from predators and captured food
        /// goes out to them.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndPredationCnnct = new();   //送受信コネクション保持用
        protected McPatternRdvSndTranInfoPair m_csSndExcretionDeathCnnct = new();     //送受信コネクション保持用
        protected McPatternRdvSndTranInfoPair m_csRcvBreathingCnnct = new();    //送受信コネクション保持用
        protected McPatternRdvSndTranInfoPair m_csSndBreathingCnnct = new();    //送受信コネクション保持用
        protected McPatternRdvSndTranInfoPair m_csDebugSendCnnct = new();   //送受信コネクション保持用

        protected MzOceanModelElement() { }
	}
}
