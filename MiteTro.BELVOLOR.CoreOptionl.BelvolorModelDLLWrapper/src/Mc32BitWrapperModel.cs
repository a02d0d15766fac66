/*
 * Runs a single analysis model held in a 32-bit DLL through the proxy in m_csDLL, forwarding time
 * settings and lifecycle calls and turning nonzero DLL return codes into entries in the project's
 * calculation error info. Behavior splits on m_bForecastFlg: when true most calls defer to the
 * base model, and the DLL gets target times as offsets from the start time. When false (reverse
 * forecast) the class steps time itself: SetSimuGoalTime and SetNextTargetTime set the goals,
 * IsConverged may shorten the last step to land on the final goal, DataFusion advances the
 * simulation time, and GainSimulationTime restores the step. Memorize/Remember and FileOUT/FileIN
 * carry the extra time fields. Only SetDeltaTime checks m_csDLL for null; the other methods that
 * call the DLL need it assigned first.
 */
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper.Properties;
using System;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
    /// <summary>
    /// 単体解析DLL呼び出し基底クラス（32bit用）
    /// </summary>
    public abstract class Mc32BitWrapperModel : McBasicCalculateModelBase
    {
        /// <summary>
        /// DLLプロキシオブジェクト
        /// </summary>
        protected McModel32BitDLLImportImpl m_csDLL = null;

        /// <summary>
        /// 予測解析有無フラグ
        /// </summary>
        /// true = 有（既定です）　false = 逆予測
        protected bool m_bForecastFlg = true;

        /// <summary>
        /// 解析済み時刻
        /// </summary>
        protected HySTime m_csCalDoneSimulationTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>
        /// 最終目標時刻(最後にこの時刻を超えるデータが来るまで計算)
        /// </summary>
        protected HySTime m_csFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>
        /// 計算の基となる時刻刻み
        /// </summary>
        protected HySTime m_csOrgDltTime = new HySTime(999999999, 0, 0, 0); 
               
        /// <summary>
        /// 最終目標時刻(記憶用)
        /// </summary>
        protected HySTime m_csMemoryFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>
        /// 計算の基となる時刻刻み(記憶用)
        /// </summary>
        protected HySTime m_csMemoryOrgDltTime = HySTime.DEFAULT_TIME.Clone();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Mc32BitWrapperModel() : base()
        {
            // Default step of 1.0; Initialize later copies whatever step is current into
            // m_csOrgDltTime.
            m_csDltTime = new HySTime(1.0);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="csInitialData">初期化データ</param>
        /// <param name="csInputDataList">入力データリンクトリスト</param>
        /// <param name="csOutputDataList">出力データリンクトリスト</param>
        /// <returns>false = 初期化失敗</returns>
        public override bool Initialize(ref McPropertyInfoRoot csInitialData,
                                        ref HySDataLinkedList csInputDataList,
                                        ref HySDataLinkedList csOutputDataList)
        {
            //外側で使用する時刻刻みを記憶する
            m_csOrgDltTime.SetTime(m_csDltTime);

            // The step is stored before the base initialization runs, so m_csOrgDltTime holds the
            // value present on entry.
            bool bRet = base.Initialize(ref csInitialData, ref csInputDataList, ref csOutputDataList);

            // Only forecast mode runs DataFusion here, and any nonzero code turns a successful
            // init into failure. In reverse mode DataFusion would advance the simulation time,
            // which this branch keeps from happening during init.
            if (m_bForecastFlg)
            {
                if (bRet)
                {
                    //出力登録の最終処理
                    if (DataFusion(ref csOutputDataList) != 0)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 計算収束判定
        /// </summary>
        /// <returns>true=計算収束OK、false=収束計算NG</returns>
        public override bool IsConverged()
        {
            //最後にfalse
            bool bRet = false;

            // Forecast mode: the DLL reporting 1 counts as converged. Otherwise, under
            // AT_DATA_CHANGE timing, the result is also true if the simulation time is later than
            // the last time of any input. With no inputs it stays false.
            if (m_bForecastFlg)
            {              

                //収束計算中かの判定
                if (m_csDLL.IsConverged() == 1)
                {
                    bRet = true;
                }
                if (!bRet)
                {
                    //収束計算が終わってる場合で入力の最新データの方が新しい場合
                    if (m_eDtFusionTiming == McDefine.DataFusionTiming.AT_DATA_CHANGE)
                    {
                        // The loop does not break; one matching input is enough to set the result.
                        for (int l_lCnt = 0; l_lCnt < m_lInputDataNum; l_lCnt++)
                        {
                            //計算すべき最新時刻より入力データの方が新しい場合は計算を進める。
                            if (m_csSimTime.After(m_csInputData[l_lCnt].GetLastTime()))
                            {
                                bRet = true;
                            }
                        }
                    }
                }
            }
            else
            {
                //目標時刻を超過してたら
                if (m_csSimTime.After(m_csTgtTime))
                {
                    //最終目標時刻を超過しないなら
                    //最終目標時刻が計算しようとする時刻を超え、かつ、
                    //最終目標時刻が今の時刻をとどける
                    if (!m_csSimTime.Before(m_csFinalGoalTime) && (m_csFinalGoalTime.GetTime() > (m_csSimTime.GetTime() - m_csDltTime.GetTime())))
                    {
                        //基の時刻刻みを記憶する
                        m_csOrgDltTime.SetTime(m_csDltTime);

                        //計算を進める時刻刻みを修正する。
                        m_csDltTime.SetTime(m_csFinalGoalTime.GetTime() - (m_csSimTime.GetTime() - m_csDltTime.GetTime()));

                        //仮想シミュレーション時刻を最終目標時刻にする。
                        m_csSimTime.SetTime(m_csFinalGoalTime);
                    }
                    else
                    {
                        // The if above trims an overshooting last step. For example, with sim 10,
                        // step 4 and final goal 8, we get 10-4=6 < 8 <= 10, so the step becomes 2,
                        // sim becomes 8, and the result stays false. Being past the target in any
                        // other case counts as converged. The step before trimming was saved in
                        // m_csOrgDltTime for GainSimulationTime to restore.
                        bRet = true;
                    }
                }

                // Reached when sim has not passed the target or the step was just trimmed. Reverse
                // mode checks m_InputCellData, not m_csInputData as forecast mode does.
                if (!bRet)
                {
                    for (int l_lCnt = 0; l_lCnt < m_lInputDataNum; l_lCnt++)
                    {
                        //計算すべき最新時刻より入力データの方が新しい場合は計算を進める。
                        if (m_csSimTime.After(m_InputCellData[l_lCnt].GetLastTime()))
                        {
                            bRet = true;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// データフュージョン
        /// </summary>
        /// <param name="csOutputDataList">出力データリンクトリスト</param>
        /// <returns>DataFusion関数のエラーコード</returns>
        public override Int64 DataFusion(ref HySDataLinkedList csOutputDataList)
        {
            // The base fusion runs in both modes, and its code is returned unchanged.
            Int64 lRet = base.DataFusion(ref csOutputDataList);

            // Reverse mode advances time here instead of in GainSimulationTime. For example, with
            // start 0, sim 8 and step 2, the done time becomes 8, sim becomes 10 and the elapsed
            // time becomes 10, then the DLL is told to take its time.
            if (m_bForecastFlg)
            {
            }
            else
            {
                //演算済み時刻を現在のシミュレーション時刻にする
                m_csCalDoneSimulationTime.SetTime(m_csSimTime);

                //シミュレーション時刻を次刻にする。
                m_csSimTime.Add(m_csDltTime);

                //経過時刻を計算する。
                m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());

                //Simulation時刻の取得
                m_csDLL.GainSimulationTime();
            }
            return lRet;
        }

        /// <summary>
        /// 計算時刻取得
        /// </summary>
        public override void GainSimulationTime()
        {
            // Forecast mode updates the base and then the DLL. Reverse mode only undoes the step
            // trimmed by IsConverged, since DataFusion has already moved time and called the DLL.
            if (m_bForecastFlg)
            {
                base.GainSimulationTime();
                m_csDLL.GainSimulationTime();
            }
            else
            {

                //進める時刻刻みが修正されている場合には、元に戻す。
                if (!m_csDltTime.Equals(m_csOrgDltTime))
                {
                    m_csDltTime.SetTime(m_csOrgDltTime);
                }
            }
            return;
        }

        /// <summary>
        /// 最終目標シミュレーション時刻設定
        /// </summary>
        /// <param name="csTgtTime">最終目標シミュレーション時刻</param>
        public override void SetTargetTime(HySTime csTgtTime)
        {
            base.SetTargetTime(csTgtTime);
            //今回目標算出時刻を算出
            double l_dTgtTime;
            // The DLL receives the target relative to the start; for example, start 100 and target
            // 160 give 60.
            l_dTgtTime = m_csTgtTime.GetTime() - m_csStartTime.GetTime();
            m_csDLL.SetTargetTime(l_dTgtTime);

            return;
        }

        /// <summary>
        /// 今回目標シミュレーション時刻設定
        /// </summary>
        /// <param name="csCalTime">解析予定時刻</param>
        /// <param name="csDltTime">解析時刻刻み</param>
        public override void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime)
        {
            // In reverse mode the target is csCalTime plus csDltTime, clamped to the final goal,
            // and the ref arguments are left untouched. For example, cal 8, step 4 and final 10
            // give 12, which is clamped to 10, and the DLL gets 10 minus the start.
            if (m_bForecastFlg)
            {
                base.SetNextTargetTime(ref csCalTime, ref csDltTime);

                //今回目標算出時刻を算出
                double l_dTgtTime;
                l_dTgtTime = m_csTgtTime.GetTime() - m_csStartTime.GetTime();
                m_csDLL.SetTargetTime(l_dTgtTime);
            }
            else
            {
                //目標時刻＝仮想シミュレーション時刻＋刻み
                m_csTgtTime.SetTime(csCalTime.GetTime() + csDltTime.GetTime());

                //最終目標時刻よりも今回目標時刻が未来　ならば、
                //ここでは、今回目標時刻には最終目標時刻の値を設定する。
                if (m_csTgtTime.After(m_csFinalGoalTime))
                {
                    //最終目標時刻
                    m_csTgtTime.SetTime(m_csFinalGoalTime);
                }

                //今回目標算出時刻を算出
                m_csDLL.SetTargetTime(m_csTgtTime.GetTime() - m_csStartTime.GetTime());
            }
            return;
        }

        /// <summary>
        /// 解析時刻刻み設定
        /// </summary>
        /// <param name="csDltTime">解析時刻刻み</param>
        public override void SetDeltaTime(HySTime csDltTime)
        {
            // The base step is always set; the DLL is updated only once the proxy exists.
            base.SetDeltaTime(csDltTime);

            //Nullじゃなければ（最初の数回の実行時）
            if (m_csDLL != null)
            {
                m_csDLL.SetDeltaTime(csDltTime.GetTime());
            }
            return;
        }

        /// <summary>
        /// 演算対象時刻返却
        /// </summary>
        /// <returns>演算対象時刻</returns>
        public override HySTime GetCalDoneTime()
        {
            // In reverse mode the field object itself is returned, not a copy, and it holds the
            // time recorded by DataFusion before it advanced.
            if (m_bForecastFlg)
            {
                return base.GetCalDoneTime();
            }
            else
            {

                //演算対象時刻に演算済み時刻を返却する
                return m_csCalDoneSimulationTime;
            }
        }

        /// <summary>
        /// 最終目標シミュレーション時刻設定
        /// </summary>
        /// <param name="csTm">最終目標シミュレーション時刻</param>
        public override void SetSimuGoalTime(HySTime csTm)
        {
            // In reverse mode the goal goes only into m_csFinalGoalTime, which IsConverged and
            // SetNextTargetTime use to trim and clamp; the base is not told.
            if (m_bForecastFlg)
            {
                base.SetSimuGoalTime(csTm);
            }
            else
            {
                m_csFinalGoalTime.SetTime(csTm);
            }
            return;
        }

        /// <summary>
        /// 自モデル内メンバの値を保存する
        /// </summary>
        public override void Memorize()
        {
            base.Memorize();

            // Stores Clone() results rather than the field objects, so later SetTime calls on the
            // fields do not reach the saved ones.
            m_csMemoryFinalGoalTime = m_csFinalGoalTime.Clone();
            m_csMemoryOrgDltTime = m_csOrgDltTime.Clone();
        }

        /// <summary>
        /// 自モデル内メンバの値を保存した値に戻す
        /// </summary>
        public override void Remember()
        {
            base.Remember();

            // Clones again, so the memorized objects stay unshared and Remember can be called more
            // than once.
            m_csFinalGoalTime = m_csMemoryFinalGoalTime.Clone();
            m_csOrgDltTime = m_csMemoryOrgDltTime.Clone();
        }

        /// <summary>
        /// データフュージョンタイミング設定
        /// </summary>
        /// <param name="eDtFusionTiming">データフュージョンタイミング</param>
        public override void SetDataFusionTiming(McDefine.DataFusionTiming eDtFusionTiming)
        {
            // In reverse mode the requested timing is dropped without being stored, matching the
            // constant that GetDataFusionTiming reports.
            if (m_bForecastFlg)
            {
                base.SetDataFusionTiming(eDtFusionTiming);
            }
            else
            {
            }
        }

        /// <summary>
        /// データフュージョンタイミング返却
        /// </summary>
        /// <returns>データフュージョンタイミング</returns>
        public override McDefine.DataFusionTiming GetDataFusionTiming()
        {
            if (m_bForecastFlg)
            {
                return base.GetDataFusionTiming();
            }
            else
            {
                //逆予測のデータフュージョンタイミングは固定
                return McDefine.DataFusionTiming.AT_DATA_CHANGE;
            }
        }

        /// <summary>
        /// 計算可能
        /// </summary>
        /// <returns>true=計算可能、false=計算不能</returns>
        public override Boolean ReadyCalculation()
        {
            // A proxy without a ReadyCalculation entry counts as ready. Zero from the DLL means
            // success, and any other code is appended to the error message and yields false.
            if (m_csDLL.ReadyCalculation == null)
            {
                return true;
            }

            short l_sRet;

            l_sRet = m_csDLL.ReadyCalculation();
            if (l_sRet == 0)
            {
                return true;
            }
            else
            {
                // The error info is looked up by the calculation-error key and the owner project
                // ID. If it is absent or of another type, the cast gives null and nothing is
                // recorded, but the call still returns false.
                McStructErrorInfo l_csErrInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

                //計算可能要求異常
                if (l_csErrInfo != null)
                {
                    l_csErrInfo.AddCheckErrorData(
                        m_csElement.GetID(),
                        new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
                        Resources.STATEMENT_ABEND_READYCALCUL_RET + l_sRet.ToString()
                        );
                }
                return false;
            }

        }

        /// <summary>
        /// 計算中断
        /// </summary>
        /// <returns>true=計算中断成功、false=計算中断失敗</returns>
        public override Boolean SuspendCalculation()
        {
            // Same pattern as ReadyCalculation: a missing entry or 0 means success, and other
            // codes are recorded and return false.
            if (m_csDLL.SuspendCalculation == null)
            {
                return true;
            }

            short l_sRet = m_csDLL.SuspendCalculation();
            if (l_sRet == 0)
            {
                return true;
            }
            else
            {
                McStructErrorInfo l_csErrInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

                //計算中断要求異常
                if (l_csErrInfo != null)
                {
                    l_csErrInfo.AddCheckErrorData(
                        m_csElement.GetID(),
                        new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
                        Resources.STATEMENT_ABEND_SUSPENDCALCU_RET + l_sRet.ToString()
                        );
                }
                return false;

            }

        }

        /// <summary>
        /// 計算完了処理
        /// </summary>
        /// <returns>true=計算完了処理成功、false=計算完了処理失敗</returns>
        public override Boolean CompleteCalculation()
        {
            // Same pattern as ReadyCalculation, applied to the completion call.
            if (m_csDLL.CompleteCalculation == null)
            {
                return true;
            }

            short l_sRet = m_csDLL.CompleteCalculation();
            if (l_sRet == 0)
            {
                return true;
            }
            else
            {
                McStructErrorInfo l_csErrInfo = HySCommonInfoHash.GetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csElement.GetOwnerProjectID()) as McStructErrorInfo;

                //計算完了処理異常
                if (l_csErrInfo != null)
                {
                    l_csErrInfo.AddCheckErrorData(
                        m_csElement.GetID(),
                        new HySObjectKind("MiteTro.BELVOLOR.CoreImpl.Model.McWrapperModel"),
                        Resources.STATEMENT_ABEND_COMPLETECALC_RET + l_sRet.ToString()
                        );
                }

                return false;
            }

        }



        /// <summary>
        /// ファイル出力を行う
        /// </summary>
        /// <param name="csData">出力先データ</param>
        /// <returns>true=ファイル出力成功、false=ファイル出力失敗</returns>
        public override Boolean FileOUT(HySDataRoot csData)
        {
            // The three reverse-mode times are written only after the base write succeeds. csData
            // must be a McCmnElementOutData, or the cast throws.
            bool l_bRet = base.FileOUT(csData);
            if (l_bRet)
            {
                //時刻情報の書き込み
                ((McCmnElementOutData)csData).SetTimeData(McStateCalModelBase.CAL_DONE_TIME, m_csCalDoneSimulationTime);
                ((McCmnElementOutData)csData).SetTimeData(McStateCalModelBase.FINAL_GOAL_TIME, m_csFinalGoalTime);
                ((McCmnElementOutData)csData).SetTimeData(McStateCalModelBase.ORG_DLT_TIME, m_csOrgDltTime);
            }
            return l_bRet;
        }


        /// <summary>
        /// ファイル入力を行う
        /// </summary>
        /// <param name="csData">入力データ</param>
        /// <returns>true=ファイル入力成功、false=ファイル入力失敗</returns>
        public override Boolean FileIN(HySDataRoot csData)
        {
            // FileIN reads back the same three keys that FileOUT writes, so saved reverse-mode
            // stepping state is restored.
            bool l_bRet = base.FileIN(csData);
            if (l_bRet)
            {
                // Read only when the base read succeeded; values are cast to HySTime, so a file
                // with other types fails here. A missing key keeps the current value.
                m_csCalDoneSimulationTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(McStateCalModelBase.CAL_DONE_TIME) ?? m_csCalDoneSimulationTime;
                m_csFinalGoalTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(McStateCalModelBase.FINAL_GOAL_TIME) ?? m_csFinalGoalTime;
                m_csOrgDltTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(McStateCalModelBase.ORG_DLT_TIME) ?? m_csOrgDltTime;
            }
            return l_bRet;
        }
    } // Mc32BitWrapperModel
}
