using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface.Model;
using static MiteTro.BELVOLOR.Interface.Model.McStateCalModelBase;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper.Properties;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
	/// <summary>
	/// 外部モデルDLL からの呼び出し用マクロモデルクラス
	/// </summary>
	/// <remarks>
	/// <para>
	/// 分布型動的計算モデルDLLラッパソース(64Bit版)
	/// <para/>
	/// </para>
	/// </remarks>
	/// <version>Ver 1.0.0</version>
	/// <hisotry>
	/// 新規作成：2020/03/31
	/// <para/>
	/// 変更履歴：
	/// <para>
	/// </para>
	/// </hisotry>
	public abstract class Mc64BitWrapperModel : McBasicCalculateModelBase
	{

		//----------
		//メンバ変数
		//----------
		/// <summary>
		/// DLL インポート定義クラス
		/// </summary>
		protected McModel64BitDLLImportImpl m_csDLL = null;

		/// <summary>
		/// シミュレーションタイプ：予測モードフラグ
		/// </summary>
		/// <remarks>
		/// <para>
		/// シミュレーションタイプのFF/RRの判断用フラグ
		/// <para/>
		/// True：予測、False：再解析
		/// </para>
		/// </remarks>
		protected bool m_bForecastFlg = true;

		/// <summary>
		/// 一時ストップ中のタイムを保存しておく変数
		/// </summary>
		/// <remarks>
		/// <para>
		/// 再解析等で使用。総時間はストップ中をカウントアップしないため保存しておく。
		/// <note>
		///	・SetDeltaTime(ユーザー設定DLL呼び出し)が正常に終了するとデータ受渡しが行われる
		/// (正常終了⇒SetTiming)
		/// </note>
		/// </para>
		/// </remarks>
		protected HySTime m_csCalDoneSimulationTime = HySTime.DEFAULT_TIME.Clone();

		/// <summary>
		/// 最終ゴールタイム
		/// </summary>
		/// <remarks>
		/// <para>
		/// ユーザー設定閾値に達した場合のゴール時間
		/// </para>
		/// </remarks>
		protected HySTime m_csFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

		/// <summary>
		/// モデル内計算用の変数退避用
		/// </summary>
		protected HySTime m_csOrgDltTime = new HySTime(999999999L, 0L, 0L, 0L);

		/// <summary>
		/// DebugBreakPoint時の保存先
		/// </summary>
		protected HySTime m_csMemoryFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

		/// <summary>
		/// DebugBreakPoint時の保存先
		/// </summary>
		protected HySTime m_csMemoryOrgDltTime = HySTime.DEFAULT_TIME.Clone();

        //----------
        //メソッド
        //----------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// <para>
        /// デルタ時間：1.0秒で初期化する
        /// </para>
        /// </remarks>
        public Mc64BitWrapperModel()
        {
            // The default step is one second until SetDeltaTime replaces it.
            m_csDltTime                    = new HySTime(1.0d);    //デルタ時間：1.0秒

            return;
		}


		/// <summary>
		/// 初期化処理
		///	<para><b>Description</b><br>
		/// 初期化用のデータの領域を作る<br>
		///	モデルは下記の手順で計算処理を行う<br>
		///	model->Initialize()<br>
		///	while(!IsConverged())<br>
		///	model->GainSimulationTime()<br>
		///	model->GainInputData()</br>
		///	while[データ数(model->GainInputDataNum())]<br>
		///	model->GainInputDataLinkLabel()<br>
		///	model->GainInputData()<br>
		///	model->GainInputDataCell()<br>
		///	model->ModelCalculation()</br>
		///	model->DataFusion()<br>
		///	model->WriteResultData()<br>
		///	model->Terminate()
		///	</para>
		///    
		/// </summary>
		///	<param name="csInitialData">プロパティ情報が格納されている</param>
		/// <param name="csInputDataList">未使用(this.GainInputDataList()に変更)</param>
		/// <param name="csOutputDataList">未使用(this.WriteResultData()で指定)</param>
		/// <returns>
		/// なし
		/// </returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// </remarks>
		///
		public override bool Initialize
			(ref McPropertyInfoRoot		csInitialData,
			ref HySDataLinkedList		csInputDataList,
			ref HySDataLinkedList		csOutputDataList)
		{
			// The delta time is saved before base initialization, so reanalysis can restore it
			// after a step has been shortened at the final goal.
			bool		bRet = false;

			//デルタ時間を保存
			m_csOrgDltTime.SetTime(this.m_csDltTime);

			//デフォルト処理
			bRet			= base.Initialize(ref csInitialData, ref csInputDataList, ref csOutputDataList);

			//予測モードの場合
			if (this.m_bForecastFlg)
			{
				//正常終了した場合
				if (bRet)
				{
					//観測データの値セットを行う
					if (DataFusion(ref csOutputDataList) != 0)
					{
						// A nonzero fusion result, including a positive warning code, makes
						// initialization fail in forecast mode.
						bRet = false;
					}
				}
			}

			//戻り値を返します||Return the return value
			return bRet;
		}




		/// <summary>
		/// モデルの計算が終了しているか確認処理
		/// </summary>
		///	<returns>モデルの計算が終了していれば true、まだ終了していなければ false</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool IsConverged()
		{
			// Returns false (not finished) unless one of the checks below decides the run has
			// ended.
			bool		bRet = false;

			//----------------------
			//予測モード場合
			//----------------------
			if (this.m_bForecastFlg)
			{
				//モデルの計算が終了しているか確認
				if (m_csDLL.IsConverged() == 1)
				{
					// In forecast mode the library's own answer counts first. Only a return value
					// of exactly 1 means it has converged.
					bRet = true;
				}

				//終了していない場合
				if (!bRet)
				{
					//データ同化タイミングを確認
					if (this.m_eDtFusionTiming == McDefine.DataFusionTiming.DTFUSIONTIMING_FILEIN)
					{
						//シミュレーションセルと入力データを比較
						for (long i = 0; i < this.m_lInputDataNum; i++)
						{
							//シミュレーション時間が最後のデータ時間を超えているか確認
							if (m_csSimTime.After(m_csInputData[i].GetLastTime()))
							{
								//終了に変更
								bRet = true;
							}
						}
					}
				}
			}
			//-----------------------
			//再解析モードの場合
			//-----------------------
			else
			{
				//計算対象時刻と現在シミュ時刻を確認
				if (m_csSimTime.After(m_csTgtTime))
				{
					//対象時間を超えた
					//ゴール時刻(最終ゴール時刻)と今回の計算対象時刻を比較
					//最終ゴール時刻以下であり、最終ゴール時刻より過去時刻なら
					if (!m_csSimTime.Before(m_csFinalGoalTime) && (m_csFinalGoalTime.GetTime() > (m_csSimTime.GetTime() - m_csDltTime.GetTime())))
					{
						//計算対象時刻を今回分に修正
						m_csOrgDltTime.SetTime(this.m_csDltTime);
						// Shrinks the step so it ends exactly on the final goal instead of
						// overshooting it. The step start is SimTime minus DltTime. Example: goal
						// 100, SimTime 105, DltTime 10 gives a start of 95 and a new DltTime of
						// 100 - 95 = 5. The full step was saved to m_csOrgDltTime just above, and
						// GainSimulationTime restores it.
						m_csDltTime.SetTime(m_csFinalGoalTime.GetTime() - (m_csSimTime.GetTime() - m_csDltTime.GetTime()));
						// SimTime is pinned to the goal so the shortened step lands on it. On the
						// next check SimTime is not after TgtTime once the target has also been
						// capped to the goal, so the same step is not shortened twice.
						m_csSimTime.SetTime(m_csFinalGoalTime);
					}
					//ゴール時刻を超えている
					else
					{
						// Reached when SimTime has passed TgtTime and the step start is at or
						// beyond the final goal. Also reached when SimTime is still before the
						// goal. Either way reanalysis stops.
						bRet = true;
					}
				}

				//終了していない場合
				if (!bRet)
				{
					//内部セルと入力データを比較
					for (long i = 0; i < this.m_lInputDataNum; i++)
					{
						//シミュレーション時刻が最終データ時刻より超えている場合は
						if (m_csSimTime.After(m_InputCellData[i].GetLastTime()))
						{
							//終了とする
							bRet = true;
						}
					}
				}
			}

			//-----
			//End
			//-----
			return bRet;
		}



		/// <summary>
		///	計算結果を基に、欠測補完などの処理
		/// </summary>
		/// <param name="csOutputDataList">計算結果のデータリストで、非空で渡される</param>
		/// <returns>0：処理正常終了　正値：警告終了(欠測補完で使用) 負値：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override long DataFusion(ref HySDataLinkedList csOutputDataList)
		{
			long lRet = base.DataFusion(ref csOutputDataList);

			//予測モードの場合
			if (this.m_bForecastFlg)
			{
				//処理なし
			}
			//再解析
			else
			{
				//無事にシミュレーションを進められたら、Calc Done SimuTimeを更新する
				m_csCalDoneSimulationTime.SetTime(this.m_csSimTime);
				// Reanalysis moves the clock forward here, after fusion succeeds, rather than in
				// GainSimulationTime. The time done is recorded first, so it holds the time before
				// this step is added.
				m_csSimTime.Add(this.m_csDltTime);
				// Total elapsed time is recomputed from the advanced SimTime instead of being
				// added to. This keeps it consistent with SimTime after a step was shortened at
				// the goal.
				m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());

				//GainSimulationTimeを実行する
				//#3506 V6への修正対応で整合性をとるために追加
				m_csDLL.GainSimulationTime();
			}

			//-----
			//End
			//-----
			return lRet;
		}



		/// <summary>
		///	時間積算処理
		/// </summary>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void GainSimulationTime()
		{
			//予測モードの場合
			if (this.m_bForecastFlg)
			{
				//初期設定から一つ次の処理へ移るイメージ
				//デフォルト処理
				base.GainSimulationTime();

				m_csDLL.GainSimulationTime();
			}
			//再解析
			else
			{
				//元の値に戻すのみ
				if (!this.m_csDltTime.Equals(m_csOrgDltTime))
				{
					// Undoes the shortened final step made in IsConverged, so the next step uses
					// the full delta again.
					this.m_csDltTime.SetTime(m_csOrgDltTime);
				}
			}
		}



		/// <summary>
		///	計算対象時刻の設定処理
		/// </summary>
		/// <param name="csTgtTime">計算開始時刻の先頭要素を指したポインタ</param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void SetTargetTime
			(HySTime csTgtTime)
		{
			//デフォルト処理
			base.SetTargetTime(csTgtTime);

            // The library receives the target as an offset in time from the start, in the units
            // GetTime returns.
            double dblData = m_csTgtTime.GetTime() - m_csStartTime.GetTime();
            // This call happens for both forecast and reanalysis, unlike SetNextTargetTime, which
            // splits by mode.
            m_csDLL.SetTargetTime((dblData));

            return;

		}



		/// <summary>
		///	指定した時刻を基に、次計算対象時刻の設定処理を行います
		/// </summary>
		/// <param name="csCalTime">計算した時刻</param>
		/// <param name="csDltTime">積算間隔</param>
		/// <returns></returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void SetNextTargetTime
			(ref HySTime csCalTime, ref HySTime csDltTime)
		{
			//予測モードの場合
			if (this.m_bForecastFlg)
			{
				//デフォルト処理
				base.SetNextTargetTime(ref csCalTime, ref csDltTime);

				//時間を通知する
				double dblData = m_csTgtTime.GetTime() - m_csStartTime.GetTime();
				// The library receives the target as an offset from the start time, not as an
				// absolute time.
				m_csDLL.SetTargetTime((dblData));
			}
			//再解析
			else
			{
				//計算時刻に積算時間を足す
				m_csTgtTime.SetTime(csCalTime.GetTime() + csDltTime.GetTime());

				//ゴールタイムを超えていないか確認
				if (m_csTgtTime.After(this.m_csFinalGoalTime))
				{
					//最終ゴール時刻へ修正
					m_csTgtTime.SetTime(this.m_csFinalGoalTime);
				}

				//時間を通知する
                //別途GetSimulationTime()を実行しているので抜け漏れを防ぐために仕様変更
                m_csDLL.SetTargetTime(m_csTgtTime.GetTime() - m_csStartTime.GetTime());

            }
		}



		/// <summary>
		/// <para><b>Description</b><br>
		///	デルタ時間を設定します
		///	<para>注：計算対象時刻には影響しないので、各モデルでやる想定</para>
		///	<para>数値誤差対応に出力時間の設定に使ってくれと言われたのでここでやる</para>
		///	</para>
		/// </summary>
		///	<param name="csDltTime">デルタ時間</param>
		/// <returns>なし</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		public override void SetDeltaTime(HySTime csDltTime)
		{
			//デフォルト処理
			base.SetDeltaTime(csDltTime);

			//DLL設定
            if (this.m_csDLL != null)
                this.m_csDLL.SetDeltaTime(csDltTime.GetTime());
		}



		/// <summary>
		///	計算が終了したときの時刻を取得
		/// </summary>
		/// <returns>モデル計算が終了した時刻</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override HySTime GetCalDoneTime()
		{
			//予測モード場合
			if (this.m_bForecastFlg)
			{
				//デフォルト処理
				return base.GetCalDoneTime();
			}
			//再解析
			else
			{
				//自分の持つ最後に計算できたタイミングを返す
				return m_csCalDoneSimulationTime;
			}
		}



		/// <summary>
		/// <para><b>Description</b><br>
		///	シミュレーション終端時刻を設定処理
		/// <para>この時刻まで以降を行います</para>
		///	</para>
		/// </summary>
		///	<param name="csTm">時刻</param>
		/// <returns></returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void SetSimuGoalTime(HySTime csTm)
		{
			//予測モード場合:
			if (this.m_bForecastFlg)
			{
				//デフォルト処理
				base.SetSimuGoalTime(csTm);
			}
			//再解析
			else
			{
				//ここを最終のゴールタイムとして保存しておく
				m_csFinalGoalTime.SetTime(csTm);
			}
		}



		/// <summary>
		///	DebugBreakPointで記憶処理
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void Memorize()
		{
			//デフォルト処理
			base.Memorize();

			//----------
			//記憶
			//----------
			this.m_csMemoryFinalGoalTime	= m_csFinalGoalTime.Clone();
			// The saved copies are clones, so changes made after the break point do not alter what
			// Remember restores.
			this.m_csMemoryOrgDltTime		= m_csOrgDltTime.Clone();
		}



		/// <summary>
		///	DebugBreakPointで記憶ポイントまで勝手に戻された処理
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void Remember()
		{
			//デフォルト処理
			base.Remember();

			//----------
			//情報を戻す
			//----------
			m_csFinalGoalTime				= m_csMemoryFinalGoalTime.Clone();
			// Clones again, so the saved copy stays intact if Remember is called more than once.
			m_csOrgDltTime					= m_csMemoryOrgDltTime.Clone();
		}



		/// <summary>
		///	データ同化タイミングを設定処理
		/// </summary>
		/// <param name="eDtFusionTiming">データ同化タイミング</param>
		/// <returns></returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override void SetDataFusionTiming(McDefine.DataFusionTiming eDtFusionTiming)
		{
			//予測モード場合
			if (this.m_bForecastFlg)
			{
				//デフォルト処理
				base.SetDataFusionTiming(eDtFusionTiming);
			}
			//再解析
			else
			{
				//処理なし
				//DTFUSIONTIMING_FILEINとして処理する
			}
		}



		/// <summary>
		///	データ同化タイミングを取得
		/// </summary>
		/// <returns>データ同化タイミング</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override McDefine.DataFusionTiming GetDataFusionTiming()
		{
			//予測モード場合
			if (this.m_bForecastFlg)
			{
				//デフォルト処理
				return base.GetDataFusionTiming();
			}
			//再解析
			else
			{
				// Reanalysis always reports file-input fusion timing, matching
				// SetDataFusionTiming, which ignores the value in that mode.
				return McDefine.DataFusionTiming.DTFUSIONTIMING_FILEIN;
			}
		}



		/// <summary>
		///	モデル計算前処理関数
		/// <para>
		/// 初期設定エラーチェック（入力・出力データのシミュセル、パラメータセルチェック）など
		/// </para>
		/// </summary>
		/// <returns>true：正常終了　false：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool ReadyCalculation()
		{
			//ユーザー定義DLL
			//必須ではないため、DLL側に定義がない場合はスキップして、呼ばない
			if (m_csDLL.ReadyCalculation == null)
			{
				// An optional library entry point that was not exported counts as success.
				return true;
			}

			//ユーザー定義DLLの事前処理を呼び出し
			short				sRet;
			// Only a return code of 0 from the library means success. Any other short value is an
			// error.
			sRet = m_csDLL.ReadyCalculation();

			//戻り値判定
			if (sRet == 0)
			{
				return true;
			}

			//異常終了
			McStructErrorInfo	csInf;
			// The error record is looked up per owner project. If there is none, the failure is
			// still returned but not recorded.
			csInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

			if (csInf != null)
			{
				// The returned code is added to the message so the library's failure reason shows
				// to the user.
				csInf.AddCheckErrorData
					(m_csElement.GetID(),
					new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
					//#13606:異常終了の際に編集できない
					Resources.STATEMENT_ABEND_READYCALCUL_RET + sRet.ToString());
			}

			// The error is reported through the return value whether or not it could be recorded.
			return false;
		}



		/// <summary>
		///	モデル計算後処理関数
		/// <para>
		/// 計算の中断を宣言する処理を行う関数
		/// </para>
		/// </summary>
		/// <returns>true：正常終了　false：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool SuspendCalculation()
		{
			//ユーザー定義DLL
			//必須ではないため、DLL側に定義がない場合はスキップして、呼ばない
			if (m_csDLL.SuspendCalculation == null)
			{
				// A missing optional entry point is treated as success.
				return true;
			}

			//ユーザー定義DLLの事前処理を呼び出し
			short				sRet;
			// Only a return code of 0 means success.
			sRet = m_csDLL.SuspendCalculation();

			//戻り値判定
			if (sRet == 0)
			{
				return true;
			}

			//異常終了
			McStructErrorInfo	csInf;
			// If the project has no error record, the failure goes unrecorded but still returns
			// false.
			csInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

			if (csInf != null)
			{
				// The library's code is appended to the message text.
				csInf.AddCheckErrorData
					(m_csElement.GetID(),
					new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
					//#13606:異常終了の際に編集できない
					Resources.STATEMENT_ABEND_SUSPENDCALCU_RET + sRet.ToString());
			}


			// Returns false for any nonzero library code.
			return false;
		}



		/// <summary>
		///	モデル計算後処理関数
		/// <para>
		/// 確率過程計算的には必ずいる関数
		/// </para>
		/// </summary>
		/// <returns>true：正常終了　false：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool CompleteCalculation()
		{
			//ユーザー定義DLL
			//必須ではないため、DLL側に定義がない場合はスキップして、呼ばない
			if (m_csDLL.CompleteCalculation == null)
			{
				// A missing optional entry point is treated as success.
				return true;
			}

			//ユーザー定義DLLの事前処理を呼び出し
			short				sRet;
			// Only a return code of 0 means success.
			sRet = m_csDLL.CompleteCalculation();

			//戻り値判定
			if (sRet == 0)
			{
				return true;
			}

			//異常終了
			McStructErrorInfo	csInf;
			// Same per-project error lookup as the other calculation hooks.
			csInf = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

			if (csInf != null)
			{
				// The library's code is appended to the message text.
				csInf.AddCheckErrorData
					(m_csElement.GetID(),
					new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
					//#13606:異常終了の際に編集できない
					Resources.STATEMENT_ABEND_COMPLETECALC_RET + sRet.ToString());
			}

			// Returns false for any nonzero library code.
			return false;
		}



		/// <summary>
		///	ファイルにパラメータを書き込む処理
		/// </summary>
		///	<param name="csData">書き込む対象の情報</param>
		/// <returns>true：正常終了　false：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>References:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool FileOUT
			(HySDataRoot csData)
		{

			//デフォルト処理
			bool bRet = base.FileOUT(csData);

			// The timing state is written only if the base save succeeded, so a failed save adds
			// nothing.
			if (bRet)
			{
				((McCmnElementOutData)csData).SetTimeData(CAL_DONE_TIME, m_csCalDoneSimulationTime);
				((McCmnElementOutData)csData).SetTimeData(FINAL_GOAL_TIME, m_csFinalGoalTime);
				((McCmnElementOutData)csData).SetTimeData(ORG_DLT_TIME, m_csOrgDltTime);
			}

			// The wrapper adds no failure of its own to the save.
			return bRet;
		}



		/// <summary>
		///	ファイルからパラメータを読み出す処理
		/// </summary>
		///	<param name="csData">読み出し対象の情報</param>
		/// <returns>true：正常終了　false：異常終了</returns>
		/// <remarks>
		/// <para><b>Note</b><br>
		/// なし</br>
		/// </para>
		/// <para><b>Owner:</b><br>
		/// 2020/02/29 v1.4.0.0</br>
		///	<para><b>Update Note:</b><br>
		///	- 新規作成 汎用DLL対応</br>
		///	<para/>
		///	<para><b>Update Note:</b><br>
		///	- 更新:2020/03/31 v1.5.0.0</br>
		///	- 64Bitモデル作成</br>
		///	<para/>
		///	<para><b>Version</b><br>
		///	Ver 1.0.0</br>
		///	<para/>
		/// <para><b>参考･適用した文献名など:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>関連する既知の不具合事象:</b><br>
		///	なし</br>
		///	<para/>
		/// <para><b>References:</b><br>
		///	なし</br>
		///	<para/>
		/// </remarks>
		///
		public override bool FileIN
			(HySDataRoot csData)
		{
			//デフォルト処理
			bool bRet = base.FileIN(csData);

			// The fields are overwritten only after the base restore succeeds. On failure they
			// keep their current values.
			if (bRet)
			{
				// These three keys must match the ones FileOUT writes. A missing key keeps the
				// current value.
				m_csCalDoneSimulationTime	= (HySTime)((McCmnElementOutData)csData).GetTimeData(CAL_DONE_TIME) ?? m_csCalDoneSimulationTime;
				// The final goal time must be restored, or reanalysis capping would use the
				// default time.
				m_csFinalGoalTime			= (HySTime)((McCmnElementOutData)csData).GetTimeData(FINAL_GOAL_TIME) ?? m_csFinalGoalTime;
				// The restored full step is what GainSimulationTime puts back in reanalysis mode.
				m_csOrgDltTime				= (HySTime)((McCmnElementOutData)csData).GetTimeData(ORG_DLT_TIME) ?? m_csOrgDltTime;
			}

			// Returns the base result unchanged.
			return bRet;
		}
	}
}
