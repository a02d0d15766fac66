/*
 * Manages step timing for state calculation elements whose steps may have to be cut short at a
 * one-run goal time. SetNextTargetTime clamps the target to the goal. When a step overshoots the
 * goal, IsConverged shortens the delta and moves the simulation time back to the goal, and
 * GainSimulationTime later puts the saved delta back. DataFusion both records the calculation-done
 * time and advances the simulation time, so in this type time moves forward during data fusion
 * rather than in GainSimulationTime. The goal time, the saved delta and the done time also join
 * the snapshot and file state, and each of these overrides calls the base first.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using System;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// 状態空間法行列解法型で用いる、すべての要素に共通する型。
    /// 当型を継承した要素の計算時刻等は、主に行列生成の場合はこの型を、
    /// 直接演算の場合は演算を行っているオーバーライドしたメソッドを参照してください。
    /// </summary>
    public abstract class McStateCalModelBase : McBasicCalculateModelBase, McStateCalTypeModel
    {
        /// <summary>ファイル出力・・・計算完了時刻の記憶のキー</summary>
        public static readonly HySString CAL_DONE_TIME = new HySString("m_csCalDoneSimulationTime");

        /// <summary>ファイル出力・・・終了時刻の記憶のキー</summary>
        public static readonly HySString FINAL_GOAL_TIME = new HySString("m_csFinalGoalTime");

        /// <summary>ファイル出力・・・入力の最小刻み時間の記憶のキー</summary>
        public static readonly HySString ORG_DLT_TIME = new HySString("m_csOrgDltTime");

        /// <summary>計算完了時刻</summary>
        protected HySTime m_csCalDoneSimulationTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>一回シミュレーション終了時刻</summary>
        protected HySTime m_csFinalGoalTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>入力の最小刻み時間</summary>
        protected HySTime m_csOrgDltTime = new HySTime(999999999L, 0L, 0L, 0L);

        /// <summary>メモリー登録</summary>
        protected HySTime m_csMemoryFinalGoalTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>メモリー登録</summary>
        protected HySTime m_csMemoryOrgDltTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="csInitialData">初期条件</param>
        /// <param name="csInputDataList">入力データ群</param>
        /// <param name="csOutputDataList">出力データ群</param>
        /// <returns>初期化是非</returns>
        public override bool Initialize
            (ref McPropertyInfoRoot csInitialData,
             ref HySDataLinkedList csInputDataList,
             ref HySDataLinkedList csOutputDataList)
        {
            // 要素の刻み時間を退避しておく
            m_csOrgDltTime.SetTime(m_csDltTime);

            // m_csOrgDltTime was set just above, so it holds the delta as it stood before base
            // initialization, and GainSimulationTime restores the delta to that value.
            bool blRet = base.Initialize(ref csInitialData, ref csInputDataList, ref csOutputDataList);

            // 同時刻データフュージョン要素の場合は初期化時にDataFusionするためここで計算要素の時刻を共通化する
            if (McDefine.DataFusionTiming.SYNCHRONOUS == m_csElement.GetDataFusionTiming())
            {
                // The base DataFusion is called directly instead of this class's override, so the
                // done time and simulation time are not advanced here. Its result is ignored, only
                // the base initialization decides the return value, and this call runs even when
                // that initialization failed.
                base.DataFusion(ref csOutputDataList);
            }
            return blRet;
        }

        /// <summary>
        /// 収束判定用の目標時刻の算出
        /// </summary>
        /// <param name="csCalTime">要素の計算時刻</param>
        /// <param name="csDltTime">要素の刻み時間</param>
        public override void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime)
        {
            // 次の目標時刻設定
            m_csTgtTime.SetTime(csCalTime.GetTime() + csDltTime.GetTime());

            // ヒストリ型解析ならヒストリ最終時間で打ち切る
            if (m_csTgtTime.After(m_csFinalGoalTime))
            {
                // With calculation time 90, delta 20 and goal 100, the target of 110 is cut back
                // to 100.
                m_csTgtTime.SetTime(m_csFinalGoalTime);
            }
        }

        /// <summary>
        /// 収束判定
        ///   マスター側に判定してもらうことにした。
        ///   ただし現在の独立型のうち連続量を逐次で受けるものは
        ///     非同時刻データフュージョン型は対象外です。
        ///     同時刻データフュージョン型は対象外です。
        /// </summary>
        /// <returns>true:完了 、false:未完了</returns>
        public override bool IsConverged()
        {
            // Unlike McCalculateModelBase, a step counts as finished only when the simulation time
            // is strictly after the target.
            bool blRet = false;
            if (m_csSimTime.After(m_csTgtTime))
            {
                // Catches a step that started before the goal but ended at or past it. The delta
                // is shortened to end exactly at the goal, the simulation time is moved back to
                // the goal, and false is returned so the step runs again. For example, goal 100,
                // simulation time 110 and delta 20 mean the step started at 90, so the new delta
                // is 10, the simulation time becomes 100 and m_csOrgDltTime keeps 20.
                if (
                    // ヒストリ型解析時
                    (false == m_csSimTime.Before(m_csFinalGoalTime)) &&

                    //  最終時刻か越えた時刻の場合・・・例外処理なので判りにくくなるが、クラス間で時刻計算の誤差が出るのでJudgeに戻す。
                    (m_csFinalGoalTime.GetTime() > m_csSimTime.GetTime() - m_csDltTime.GetTime())
                    )
                {
                    // 時刻を逆戻りさせるので計算結果は何もしない。
                    m_csOrgDltTime.SetTime(m_csDltTime);
                    // The step start (simulation time minus delta) is read here, before the next
                    // line overwrites the simulation time.
                    m_csDltTime.SetTime(m_csFinalGoalTime.GetTime() - (m_csSimTime.GetTime() - m_csDltTime.GetTime()));
                    m_csSimTime.SetTime(m_csFinalGoalTime);
                }
                else
                {
                    // A step that ended before the goal, or that started at or after it, is
                    // reported as converged.
                    blRet = true;
                }
            }
            // Works as in McCalculateModelBase, but the last times are read from m_InputCellData;
            // one input whose last time is earlier than the simulation time is enough for true.
            if (!blRet
                && (m_eDtFusionTiming == McDefine.DataFusionTiming.ASYNCHRONOUS))
            {
                // 後追い入力が追い越していないかを判定 > 追い越したらこっちに戻してあげなきゃ
                //  要素内で時刻逆戻りが発生したくないのでここで再計算の決定をする
                //  鉤括弧要素で使用している遅延要素に合わせた設計です。
                for (long lCnt = 0L; lCnt < m_lInputDataNum; lCnt++)
                {
                    if (m_csSimTime.After(m_InputCellData[lCnt].GetLastTime()))
                    {
                        blRet = true;
                    }
                }
            }
            return blRet;
        }

        /// <summary>
        /// データフュージョン
        /// </summary>
        /// <param name="csOutputDataList">出力データ群</param>
        /// <returns>成功0、失敗0以外</returns>
        public override long DataFusion(ref HySDataLinkedList csOutputDataList)
        {
            // 基本機能のDataFusionを実行
            long ret = base.DataFusion(ref csOutputDataList);

            //-----------------
            // 計算完了時刻更新
            //-----------------
            m_csCalDoneSimulationTime.SetTime(m_csSimTime);

            //-----------------
            // 計算時刻更新
            //-----------------
            m_csSimTime.Add(m_csDltTime);

            //-----------------
            // 総計算実行時間
            //-----------------
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());

            // The timing update above runs whatever the base fusion returned, and that result is
            // passed back unchanged. With simulation time 50 and delta 10, the done time becomes
            // 50 and the simulation time 60.
            return ret;
        }

        /// <summary>
        /// 同時刻計算でエラーが発生した場合は刻み時間を調整して再計算する
        /// </summary>
        public override void GainSimulationTime()
        {
            // The simulation time is not advanced here, because DataFusion already did that. This
            // only undoes a delta shortened by IsConverged, for example from 10 back to 20.
            if (!m_csDltTime.Equals(m_csOrgDltTime))
            {
                m_csDltTime.SetTime(m_csOrgDltTime);
            }
        }

        /// <summary>
        /// 計算終了時刻を取得する
        ///  同時刻データフュージョンに対応した型
        /// </summary>
        /// <returns>計算終了時刻</returns>
        public override HySTime GetCalDoneTime()
        {
            // Returns the simulation time as it was when the last DataFusion began, which is one
            // delta behind GetSimulationTime after each fusion.
            return m_csCalDoneSimulationTime;
        }

        /// <summary>
        /// シミュレーション終了時間に目標時刻を設定します
        ///  ヒストリ型解析を対象としています。
        /// </summary>
        /// <param name="csTm">ゴール時刻</param>
        public override void SetSimuGoalTime(HySTime csTm)
        {
            // The goal is copied into the existing object that SetNextTargetTime and IsConverged
            // compare against.
            m_csFinalGoalTime.SetTime(csTm);
        }

        /// <summary>
        /// メモリ登録
        /// </summary>
        public override void Memorize()
        {
            base.Memorize();
            m_csMemoryFinalGoalTime = m_csFinalGoalTime.Clone();
            // Clones keep the snapshot apart from the live objects, and Remember clones again, so
            // the same snapshot can be restored more than once.
            m_csMemoryOrgDltTime = m_csOrgDltTime.Clone();
        }

        /// <summary>
        /// メモリ呼出し
        /// </summary>
        public override void Remember()
        {
            base.Remember();
            m_csFinalGoalTime = m_csMemoryFinalGoalTime.Clone();
            m_csOrgDltTime = m_csMemoryOrgDltTime.Clone();
        }

        /// <summary>
        /// ファイル出力する
        /// </summary>
        /// <param name="csData">出力データ</param>
        /// <returns>ファイル出力可能な場合はtrue</returns>
        public override bool FileOUT(HySDataRoot csData)
        {
            // The three extra keys are written only after the base accepted csData.
            bool blRet = base.FileOUT(csData);
            if (blRet)
            {
                ((McCmnElementOutData)csData).SetTimeData(CAL_DONE_TIME, m_csCalDoneSimulationTime);
                ((McCmnElementOutData)csData).SetTimeData(FINAL_GOAL_TIME, m_csFinalGoalTime);
                ((McCmnElementOutData)csData).SetTimeData(ORG_DLT_TIME, m_csOrgDltTime);
            }
            return blRet;
        }

        /// <summary>
        /// ファイル入力する
        /// </summary>
        /// <param name="csData">入力データ</param>
        /// <returns>ファイル入力可能な場合はtrue</returns>
        public override bool FileIN(HySDataRoot csData)
        {
            bool blRet = base.FileIN(csData);
            if (blRet)
            {
                // These fields are replaced by whatever the data holds. When a key is missing, the
                // current value is kept.
                m_csCalDoneSimulationTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(CAL_DONE_TIME) ?? m_csCalDoneSimulationTime;
                m_csFinalGoalTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(FINAL_GOAL_TIME) ?? m_csFinalGoalTime;
                m_csOrgDltTime = (HySTime)((McCmnElementOutData)csData).GetTimeData(ORG_DLT_TIME) ?? m_csOrgDltTime;
            }
            return blRet;
        }

    }
}
