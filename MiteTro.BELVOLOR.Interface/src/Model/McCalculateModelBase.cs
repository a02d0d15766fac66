/*
 * Provides the shared time bookkeeping and checkpointing for calculation elements, and leaves the
 * actual step to the abstract Calculate and DataFusion that subclasses supply. The public
 * Calculate and DataFusion overrides ignore their lists and delegate to those abstract methods.
 * Before a run, IsAbleToCalculate checks that the info and the simulation, target and delta times
 * are set and that the receive and send connection checks pass. During a run, GainSimulationTime
 * advances the simulation time by the delta, IsConverged compares it with the target time, and the
 * total passing time is kept as simulation time minus start time. Memorize and Remember snapshot
 * and restore the info and two of the times, while FileOUT and FileIN store the info and five
 * times in a McCmnElementOutData.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using System;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// 要素の計算型のベースの型
    /// </summary>
    public abstract class McCalculateModelBase : McCalModelEssential
    {
        /// <summary>計算手法</summary>
        protected McDefine.SolutionType m_elSolutionType = McDefine.SolutionType.NORMAL_TYPE;

        /// <summary>要素基本情報</summary>
        protected McCalInfo m_csCalInfo;

        /// <summary>開始時刻</summary>
        protected HySTime m_csStartTime = HySTime.DEFAULT_TIME.Clone();

        /// <summary>総計算実行時刻</summary>
        protected HySTime m_csTotalPassingTime = new HySTime(0);

        /// <summary>メモリー登録</summary>
        protected McCalInfo m_csMemoryCalInfo;

        /// <summary>
        /// 要素の計算
        /// </summary>
        /// <returns>計算結果</returns>
        protected abstract long Calculate();

        /// <summary>
        /// データフュージョン
        /// </summary>
        /// <returns>成功0、失敗0以外</returns>
        protected abstract long DataFusion();

        /// <summary>
        /// 計算可能かを返す
        /// </summary>
        /// <param name="csInputDataList">入力権リスト</param>
        /// <param name="csOutputDataList">出力権リスト</param>
        /// <param name="csErrorInf">エラー情報構造体</param>
        /// <returns>計算可能かどうか</returns>
        public override bool IsAbleToCalculate
            (ref HySDataLinkedList csInputDataList,
             ref HySDataLinkedList csOutputDataList,
             ref McStructErrorInfo csErrorInf)
        {
            // Every check below runs even after an earlier one has failed, so one call reports all
            // missing settings into csErrorInf at once, and the result is false if any one of them
            // failed.
            bool blRet = true;

            // 計算情報の判定
            if (null == m_csCalInfo)
            {
                // Each failure adds an entry under the element's ID with the ELEMENT_CALC category
                // and a message naming the setting that is not set.
                csErrorInf.AddSimuErrorData
                    (m_csElement.GetID(),
                     McModelLibraryDefine.ELEMENT_CALC,
                     BelvolorIFResources.STATEMENT_MCCALINFO_NO_SET);
                blRet = false;
            }

            // シミュレーション時刻の判定
            if (null == m_csSimTime)
            {
                csErrorInf.AddSimuErrorData(
                     m_csElement.GetID(),
                     McModelLibraryDefine.ELEMENT_CALC,
                     BelvolorIFResources.STATEMENT_SIM_TIME_NO_SET);
                blRet = false;
            }

            // 目標時刻の判定
            if (null == m_csTgtTime)
            {
                csErrorInf.AddSimuErrorData(
                     m_csElement.GetID(),
                     McModelLibraryDefine.ELEMENT_CALC,
                     BelvolorIFResources.STATEMENT_SIM_TRG_TIME_NO_SET);
                blRet = false;
            }

            // 刻み時間の判定
            if (null == m_csDltTime)
            {
                csErrorInf.AddSimuErrorData(
                     m_csElement.GetID(),
                     McModelLibraryDefine.ELEMENT_CALC,
                     BelvolorIFResources.STATEMENT_SIM_DELTA_TIME_NO_SET);
                blRet = false;
            }

            // 計算可能数の判定
            try
            {
                // ReceiveConnectionCheck may add its own entries to csErrorInf. A false result
                // adds one more summary entry here, and an exception is caught below so that the
                // send check still runs.
                if (!ReceiveConnectionCheck(ref csInputDataList, ref csErrorInf))
                {
                    csErrorInf.AddSimuErrorData(
                         m_csElement.GetID(),
                         McModelLibraryDefine.ELEMENT_CALC,
                         BelvolorIFResources.STATEMENT_REC_CHK_ANS_NG);
                    blRet = false;
                }
            }
            catch (Exception exp)
            {
                // An exception becomes one message made of the check name, the ToString text of
                // this object and the exception message. That message is both logged and added to
                // csErrorInf, and unlike the plain failure entries it is filed under GetID() with
                // the ELEMENT category.
                string errstring = BelvolorIFResources.STATEMENT_REC_CONNECT_CHECK + BelvolorIFResources.STATEMENT_CATCH_EXCEPTION +
                                BelvolorIFResources.STATEMENT_IN_CLASS + "(" + ToString() + ") :: " + exp.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCalculateModelBase::IsAbleToCalculate", errstring);
                csErrorInf.AddSimuErrorData(
                            GetID(),
                            McModelLibraryDefine.ELEMENT,
                            errstring);
                blRet = false;
            }

            try
            {
                // The send check is handled the same way on the output list, in its own try block,
                // so its outcome is reported whatever happened in the receive check.
                if (!SendConnectionCheck(ref csOutputDataList, ref csErrorInf))
                {
                    csErrorInf.AddSimuErrorData(
                         m_csElement.GetID(),
                         McModelLibraryDefine.ELEMENT_CALC,
                         BelvolorIFResources.STATEMENT_SND_CHK_ANS_NG);
                    blRet = false;
                }
            }
            catch (Exception exp)
            {
                string errstring = BelvolorIFResources.STATEMENT_SND_CONNECT_CHECK + BelvolorIFResources.STATEMENT_CATCH_EXCEPTION +
                                BelvolorIFResources.STATEMENT_IN_CLASS + "(" + ToString() + ") :: " + exp.Message;
                HySLog.LogOut(HySLog.ONLINE, "McCalculateModelBase::IsAbleToCalculate", errstring);
                csErrorInf.AddSimuErrorData(
                            GetID(),
                            McModelLibraryDefine.ELEMENT,
                            errstring);
                blRet = false;
            }

            // True only when all four settings are present and both connection checks passed
            // without throwing.
            return blRet;
        }

        /// <summary>
        /// 要素の計算
        ///  各計算型で実装されているため、当型では実装しない。
        /// </summary>
        /// <param name="csInputDataList">入力権リスト</param>
        /// <returns>計算結果</returns>
        public override long Calculate(ref HySDataLinkedList csInputDataList)
        {
            // The input list is not passed on, so the parameterless Calculate of the subclass has
            // to reach its inputs through the element's own state.
            return Calculate();
        }

        /// <summary>
        /// 収束判定
        /// </summary>
        /// <returns>収束判定の是非</returns>
        public override bool IsConverged()
        {
            // Converged once the simulation time has reached or passed the target; for example,
            // simulation time 10 with target 10 gives true, and 9 with target 10 gives false.
            bool blRet = false;
            if (false == m_csSimTime.Before(m_csTgtTime))
            {
                //-----------------
                // 計算完了
                //-----------------
                blRet = true;
            }
            // With asynchronous data fusion, an element that has not reached its target is also
            // reported as converged. For example, simulation time 8, target 10 and an input whose
            // last time is 7 give true.
            if (!blRet
                 && (m_eDtFusionTiming == McDefine.DataFusionTiming.ASYNCHRONOUS))
            {
                // 後追い入力が追い越していないかを判定 > 追い越したらこっちに戻してあげなきゃ
                //  要素内で時刻逆戻りが発生したくないのでここで再計算の決定をする
                //  鉤括弧要素で使用している遅延要素に合わせた設計です。
                for (long lCnt = 0L; lCnt < m_lInputDataNum; lCnt++)
                {
                    // Only the first m_lInputDataNum entries of m_csInputData are examined, and a
                    // single input that lags behind the simulation time is enough to return true.
                    if (m_csSimTime.After(m_csInputData[lCnt].GetLastTime()))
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
            // The output list is ignored. The subclass's parameterless DataFusion returns 0 on
            // success and any other value on failure, and that value is passed through unchanged.
            return DataFusion();
        }

        /// <summary>
        /// 外部ソルバーインスタンスを生成するタイミング
        /// </summary>
        /// <returns>true</returns>
        public override bool ReadyCalculation()
        {
            // Nothing is prepared or released at these points in this type, so this hook and the
            // two below simply report success.
            return true;
        }

        /// <summary>
        /// 外部ソルバーインスタンスを削除するタイミング
        /// </summary>
        /// <returns>true</returns>
        public override bool CompleteCalculation()
        {
            return true;
        }

        /// <summary>
        /// 外部ソルバーインスタンスを削除するタイミング
        /// </summary>
        /// <returns>true</returns>
        public override bool SuspendCalculation()
        {
            return true;
        }

        /// <summary>
        /// シミュレーションデータコンテナを設定する
        /// </summary>
        /// <param name="csDataContainer">シミュレーションデータコンテナ</param>
        public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
        }

        /// <summary>
        /// 計算終了時のシミュレーション時刻を加算する
        /// </summary>
        public override void GainSimulationTime()
        {
            // Advances the simulation time by one delta and recomputes the passing time from the
            // start time. With start 0, simulation time 100 and delta 10, the simulation time
            // becomes 110 and the passing time 110. Only the time part of the passing time is
            // updated here, not its geological year.
            m_csSimTime.Add(m_csDltTime);
            //-----------------
            // 総計算実行時間
            //-----------------
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
        }

        /// <summary>
        /// 基本属性情報を設定する
        /// </summary>
        /// <param name="csCalInfo">設定する要素基本情報</param>
        public override void SetCalInfo(McCalInfo csCalInfo)
        {
            // The reference is kept, not copied, and null is accepted. When both the info and the
            // element exist, the object passed in is stamped with the element's ID, so the
            // caller's object changes too.
            m_csCalInfo = csCalInfo;

            if (null != m_csCalInfo && null != m_csElement)
            {
                csCalInfo.SetID(m_csElement.GetID());
            }
        }

        /// <summary>
        /// 基本属性情報を取得する
        /// </summary>
        /// <returns>要素基本情報</returns>
        public override McCalInfo GetCalInfo()
        {
            return m_csCalInfo;
        }

        /// <summary>
        /// シミュレーション時刻情報を設定する
        /// </summary>
        /// <param name="csCalTime">シミュレーション時刻情報</param>
        public override void SetSimulationTime(HySTime csCalTime)
        {
            // Copies the time and geological year into the existing m_csSimTime instead of keeping
            // csCalTime, so references obtained from GetSimulationTime see the new value and later
            // changes to csCalTime have no effect here.
            m_csSimTime.SetTime(csCalTime.GetTime());
            m_csSimTime.SetGeologicalYear(csCalTime.GetGeologicalYear());
            //-----------------
            // 総計算実行時間
            //-----------------
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
            // Unlike GainSimulationTime, this also recomputes the geological year of the passing
            // time. For example, a start time of 1000 and a new simulation time of 1600 give a
            // passing time of 600.
            m_csTotalPassingTime.SetGeologicalYear(m_csSimTime.GetGeologicalYear() - m_csStartTime.GetGeologicalYear());
        }

        /// <summary>
        /// シミュレーション時刻を取得する
        /// </summary>
        /// <returns>シミュレーション時刻情報</returns>
        public override HySTime GetSimulationTime()
        {
            // Returns the live object, so a caller that changes it changes this element's
            // simulation time.
            return m_csSimTime;
        }

        /// <summary>
        /// 計算終了時刻を取得する
        ///  同時刻データフュージョンに対応した型
        /// </summary>
        /// <returns>計算終了時刻</returns>
        public override HySTime GetCalDoneTime()
        {
            // Here the calculation-done time is the current simulation time itself, whereas
            // McStateCalModelBase keeps a separate done time.
            return m_csSimTime;
        }

        /// <summary>
        /// 計算開始時刻を設定する
        /// </summary>
        /// <param name="csStartTime">計算開始時刻</param>
        public override void SetStartTime(HySTime csStartTime)
        {
            // The start, target and delta setters copy values into their existing objects instead
            // of keeping the argument, so the passed object can be reused freely by the caller.
            m_csStartTime.SetTime(csStartTime.GetTime());
            m_csStartTime.SetGeologicalYear(csStartTime.GetGeologicalYear());
        }

        /// <summary>
        /// 目標時刻を設定する
        /// </summary>
        /// <param name="csTgtTime">目標時刻</param>
        public override void SetTargetTime(HySTime csTgtTime)
        {
            m_csTgtTime.SetTime(csTgtTime.GetTime());
            m_csTgtTime.SetGeologicalYear(csTgtTime.GetGeologicalYear());
        }

        /// <summary>
        /// 目標時刻を取得する
        /// </summary>
        /// <returns>目標時刻情報</returns>
        public override HySTime GetTargetTime()
        {
            return m_csTgtTime;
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
        }

        /// <summary>
        /// 刻み時間を設定する
        /// </summary>
        /// <param name="csDltTime">刻み時間情報</param>
        public override void SetDeltaTime(HySTime csDltTime)
        {
            m_csDltTime.SetTime(csDltTime.GetTime());
            m_csDltTime.SetGeologicalYear(csDltTime.GetGeologicalYear());
        }

        /// <summary>
        /// 刻み時間を取得する
        /// </summary>
        /// <returns>刻み時間</returns>
        public override HySTime GetDeltaTime()
        {
            // Returns the live delta object, so changes made through it affect GainSimulationTime
            // and the other step arithmetic.
            return m_csDltTime;
        }

        /// <summary>
        /// 計算手法タイプを設定する
        ///  処理中にソルバーが変更になっても対応できるように設ける。
        /// </summary>
        /// <param name="elType">ソルバータイプ</param>
        public override void SetSolutionType(McDefine.SolutionType elType)
        {
            // The value is only stored here, and within this type only GetSolutionType reads it.
            m_elSolutionType = elType;
        }

        /// <summary>
        /// 計算手法タイプを取得する
        /// </summary>
        /// <returns>ソルバータイプ</returns>
        public override McDefine.SolutionType GetSolutionType()
        {
            // Returns the type last passed to SetSolutionType.
            return m_elSolutionType;
        }

        /// <summary>
        /// 刻み時間を自動調整する
        ///  計算個数が刻み時間の調整タイミング
        /// </summary>
        public override void ChangeDeltaTimeAutomatically()
        {
        }

        /// <summary>
        /// 独立型のファイル出力データを生成する
        /// </summary>
        /// <returns>独立型の出力用構造体</returns>
        public override McCmnElementOutData CreateOutData()
        {
            // The empty container returned here has the type that FileOUT and FileIN require; any
            // other type makes both of them return false.
            return new McCmnElementOutData();
        }

        /// <summary>
        /// ファイル出力する
        /// </summary>
        /// <param name="csData">出力データ</param>
        /// <returns>ファイル出力可能な場合はtrue</returns>
        public override bool FileOUT(HySDataRoot csData)
        {
            // blRet is not changed below, so false comes only from a null or wrongly typed
            // argument.
            bool blRet = true;

            if (null == csData || !(csData is McCmnElementOutData))
            {
                return false;
            }

            McCmnElementOutData csElementOutData = (McCmnElementOutData)csData;

            // The info and five time objects are stored under the McDefine keys that FileIN reads
            // back, and subclasses add their own keys after calling this.
            csElementOutData.SetData(m_csCalInfo);
            csElementOutData.SetTimeData(McDefine.SIMULATION_TIME, m_csSimTime);
            csElementOutData.SetTimeData(McDefine.START_TIME, m_csStartTime);
            csElementOutData.SetTimeData(McDefine.PASSING_TIME, m_csTotalPassingTime);
            csElementOutData.SetTimeData(McDefine.TARGET_TIME, m_csTgtTime);
            csElementOutData.SetTimeData(McDefine.DELTA_TIME, m_csDltTime);

            return blRet;
        }

        /// <summary>
        /// ファイル入力する
        /// </summary>
        /// <param name="csData">入力データ</param>
        /// <returns>ファイル入力可能な場合はtrue</returns>
        public override bool FileIN(HySDataRoot csData)
        {
            bool blRet = true;


            //----------------------
            // 構造体キャスト or チェック
            if (null == csData || !(csData is McCmnElementOutData))
            {
                return false;
            }

            // 変数キャスト
            McCmnElementOutData csElementOutData = (McCmnElementOutData)csData;

            // The stored info is copied into the existing m_csCalInfo. If no info is set yet, the
            // stored info is not used.
            McCalInfo csCalInfo = csElementOutData.GetData();
            if (null != m_csCalInfo)
            {
                m_csCalInfo.CopyInfo(csCalInfo);
            }

            // The time fields are replaced by the objects taken from the data. A null value in the
            // data leaves that field null, and the null checks below allow for this.
            m_csSimTime = ((HySTime)csElementOutData.GetTimeData(McDefine.SIMULATION_TIME));
            m_csStartTime = ((HySTime)csElementOutData.GetTimeData(McDefine.START_TIME));
            m_csTotalPassingTime = ((HySTime)csElementOutData.GetTimeData(McDefine.PASSING_TIME));
            m_csTgtTime = ((HySTime)csElementOutData.GetTimeData(McDefine.TARGET_TIME));
            m_csDltTime = ((HySTime)csElementOutData.GetTimeData(McDefine.DELTA_TIME));

            // PostDeserialize runs on each restored object only after all the fields are assigned,
            // and it is skipped for any field that is null.
            if (null != m_csCalInfo && m_csCalInfo is HySVersionManagement)
            {
                ((HySVersionManagement)m_csCalInfo).PostDeserialize();
            }
            if (null != m_csSimTime)
            {
                m_csSimTime.PostDeserialize();
            }
            if (null != m_csStartTime)
            {
                m_csStartTime.PostDeserialize();
            }
            if (null != m_csTotalPassingTime)
            {
                m_csTotalPassingTime.PostDeserialize();
            }
            if (null != m_csTgtTime)
            {
                m_csTgtTime.PostDeserialize();
            }
            if (null != m_csDltTime)
            {
                m_csDltTime.PostDeserialize();
            }

            return blRet;
        }

        /// <summary>
        /// メモリ登録
        /// </summary>
        public override void Memorize()
        {
            // m_csCalInfo must be set before this is called, because it is used without a null
            // check. The clone gets a new HySID built from the ID's string, so the snapshot does
            // not hold the same ID object as the live info.
            m_csMemoryCalInfo = m_csCalInfo.Clone();
            if (null != m_csCalInfo.GetID())
            {
                m_csMemoryCalInfo.SetID
                    (new HySID(m_csCalInfo.GetID().ToString()));
            }

            // Only the simulation time and passing time are snapshotted, as values copied into the
            // existing memory objects. The start, target and delta times are not part of the
            // snapshot.
            m_csMemorySimTime.SetTime(m_csSimTime);
            m_csMemoryTotalPassingTime.SetTime(m_csTotalPassingTime);
        }

        /// <summary>
        /// メモリ呼出し
        /// </summary>
        public override void Remember()
        {
            // With no live info, a clone of the snapshot becomes the live info. Otherwise the
            // snapshot is copied into the existing object, which stays the same instance. In both
            // cases the ID is rebuilt from its string.
            if (null == m_csCalInfo)
            {
                m_csCalInfo = m_csMemoryCalInfo.Clone();
                if (null != m_csMemoryCalInfo.GetID())
                {
                    m_csCalInfo.SetID
                        (new HySID(m_csMemoryCalInfo.GetID().ToString()));
                }
            }
            else
            {
                m_csCalInfo.CopyInfo(m_csMemoryCalInfo);
                if (null != m_csMemoryCalInfo.GetID())
                {
                    m_csCalInfo.SetID
                        (new HySID(m_csMemoryCalInfo.GetID().ToString()));
                }
            }

            // Only these two times are restored in place, so the start, target and delta times
            // keep their current values after Remember.
            m_csSimTime.SetTime(m_csMemorySimTime);
            m_csTotalPassingTime.SetTime(m_csMemoryTotalPassingTime);
        }
    }
}
