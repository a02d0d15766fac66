/*
 * Drives a group of model elements as one subsystem that, unlike a plain element group, also fuses
 * each element's state after it steps. Property setup picks the data fusion timing (PARALLEL by
 * default) and, for PARALLEL mode, whether a loop in the wiring is allowed. IsAbleToCalculate
 * checks element timings and builds the list of receiving elements fed from this group, which
 * Calculable and IsConverged then use. CheckCalculationOrder reorders the element list so upstream
 * elements come first. Calculate walks that list, driving each element to convergence, advancing
 * its time and fusing data, and can pause and resume at a stored element index. FileOUT and FileIN
 * save and restore the elements in list order, together with the group's status and times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data.FileIO;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using DataFusionTiming = MiteTro.BELVOLOR.Interface.McDefine.DataFusionTiming;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    //////<summary>
    ////// サブシステムを扱うクラス。
    //////</summary>
    //////<remarks>
    ////// 要素グループを拡張したクラスである。通常の要素グループではデータ融合を行わないが、
    ////// サブシステムの場合はデータ融合（状態量の更新）を行う。
    //////</remarks>
    public class McSubSystemCtl : McGrElementCtl
	{
		#region declaretion Fields

		/// <summary>
		/// Set from the group properties only when the timing is PARALLEL; when true,
		/// CheckCalculationOrder reports a normal result even if it found a loop.
		/// </summary>
		private bool m_bLoopPermissionFlg;
		//マルチ制御改造追加
		protected long m_lRecvElmNum;
		/// <summary>
		/// Filled by CheckOutInCnnction. Index k of both arrays belongs to the same connection,
		/// pairing the receiving element's model with that connection's transfer info;
		/// m_lRecvElmNum holds their length.
		/// </summary>
		protected McCalModel[] m_csRcvCalMdl;
		protected McTranInfo[] m_csRcvTranInfo;

		/// <summary>
		/// Wall-clock time taken in ReadyCalculation, subtracted in CompleteCalculation to report
		/// how long the run took.
		/// </summary>
		protected HySTime m_csCalActualTime;

		#endregion

		#region implementation Function

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public McSubSystemCtl()
		{
			// A new subsystem fuses in parallel until SetProperty supplies another timing.
			m_eDtFusionTiming = DataFusionTiming.PARALLEL;
		}


		/// <summary>
		/// 要素群に対してErrorCheck()、および代入元メソッド一致性判断処理を行う。
		/// </summary>
		/// <param name="csInputDataList">変化量の書き込み</param>
		/// <param name="csOutputDataList">物理量の書き込み</param>
		/// <param name="csErrorInf">エラー情報の書き込み</param>
		/// <returns>計算が可能な場合は true、不可能な場合は false。</returns>
		/// <remarks>
		/// 引数はそのまま要素群の構成要素に対して行う ErrorCheck() の呼出引数として使用される。
		/// </remarks>
		public override bool IsAbleToCalculate(ref HySDataLinkedList csInputDataList,
		                                       ref HySDataLinkedList csOutputDataList,
		                                       ref McStructErrorInfo csErrorInf)
		{
			// The base check result is kept, but it is forced to false below if any member's
			// timing mismatches.
			bool ret = base.IsAbleToCalculate(ref csInputDataList, ref csOutputDataList, ref csErrorInf);
			bool data_fusion_timing_is_immediate_flg = true;

			// In IMMEDIATE mode every non-group member must use the same timing as the subsystem;
			// each mismatch adds its own error entry, and nested groups are not checked here.
			if( m_eDtFusionTiming == DataFusionTiming.IMMEDIATE )
			{
				m_csElmNode = m_csElementList.First;
				for (int i = 0; i < m_csElementList.Count; i++)
				{
					m_csElementWork = m_csElmNode.Value;
					if( !(	m_csElementWork is McGrElement )
						&& ( m_csElementWork.GetDataFusionTiming() != m_eDtFusionTiming ) )
					{
						csErrorInf.AddSimuErrorData(	m_csElementWork.GetID(),
														McModelLibraryDefine.ELEMENT_GROUP,
														MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_MIS_TYPE_MODEL);
						data_fusion_timing_is_immediate_flg = false;
					}
					m_csElmNode = m_csElmNode.Next;
				}
			}

			// Runs whatever the check result, so the receive arrays used by Calculable are rebuilt
			// on each call.
			CheckOutInCnnction();

			if( ! data_fusion_timing_is_immediate_flg )
			{
				ret = false;
			}

			return ret;
		}

		protected virtual void CheckOutInCnnction()
		{
			// Makes two passes over the connections. The first counts those whose sending end is
			// an inner send port of this group's own element, so the arrays can be sized exactly;
			// the second fills them in the same order.
			long con_num = m_csConnectionList.Count;
			McConnection con;
			McInnerSndPort snd;
			McGrElement snd_elm;
			LinkedListNode<McConnection> node;

			//受信要素の数を数える
			m_lRecvElmNum = 0;
			node = m_csConnectionList.First;
			for( long i = 0; i < con_num; i++ )
			{
				con = node.Value;

				snd = con.GetSendPort() as McInnerSndPort;
				if( snd != null )
				{
					snd_elm = snd.GetElement() as McGrElement;
					if( snd_elm != null )
					{
						// A connection counts only when the sender is a group element with the
						// same ID as this group's element, that is, data leaving the group towards
						// a member.
						if( m_csElement.GetID().Equals( snd_elm.GetID() ) )
						{
							// The node must be advanced here because continue skips the advance at
							// the bottom of the loop; without it the same connection would be read
							// again.
							node = node.Next;
							m_lRecvElmNum ++;
							continue;
						}
					}
				}
				node = node.Next;
			}

			//マルチ制御改造追加
			m_csRcvCalMdl = new McCalModel[m_lRecvElmNum];
			m_csRcvTranInfo = new McTranInfo[m_lRecvElmNum];
			long rcv_item;

			rcv_item = 0;
			node = m_csConnectionList.First;
			for( long i = 0; i < con_num; i++ )
			{
				con = node.Value;

				snd = con.GetSendPort() as McInnerSndPort;
				if( snd != null )
				{
					snd_elm = snd.GetElement() as McGrElement;
					if( snd_elm != null )
					{
						if( m_csElement.GetID().Equals( snd_elm.GetID() ) )
						{
							node = node.Next;
							// Stores the model of the element at the receiving end, not the
							// sender.
							m_csRcvCalMdl[rcv_item] = con.GetReceivePort().GetElement().GetCalModel();
							m_csRcvTranInfo[rcv_item] = con.GetTranInfo();

							rcv_item ++;
							continue;
						}
					}
				}
				node = node.Next;
			}
		}

		/// <summary>
		/// 計算順序チェック。サブシステムを構成する要素の計算順序が妥当かどうかを判断する。
		/// </summary>
		/// <returns>ループ構造が検出されなかった場合 CALCULATION_NORMAL_RETURN、
		/// ループ構造が検出された場合 CALCULATION_ABEND_RETURN_BECAUSE_OF_STRUCT_ERROR。</returns>
		public override long CheckCalculationOrder()
		{
			long ret = McDefine.CALCULATION_NORMAL_RETURN;
			
			// Maps each element to whether it has been placed in its final position; all start as
			// false.
			Hashtable ht = new Hashtable();
			int size = m_csElementList.Count;
			m_csElmNode = m_csElementList.First;
			for(int i = 0; i < size; i++)
			{
				m_csElementWork = m_csElmNode.Value;
				
				ht.Add(m_csElementWork, false);
				m_csElmNode = m_csElmNode.Next;
			}

			List<McElement> up_ele_list = null;
			long loopcount = 0;
			m_csElmNode = m_csElementList.First;
			for(int i = 0; i < size; i++)
			{
				m_csElementWork = m_csElmNode.Value;

                McGrElement ser_ele
                     = m_csElementWork as McGrElement;

                McCmnElement cmn_ele
                    = m_csElementWork as McCmnElement;

                // Every member is cast to McCmnElement to read the list of elements feeding it.
                up_ele_list = cmn_ele.GetUpperElementList();

                bool has_search_ele = false;
				for (int j = 0; j < up_ele_list.Count; j++)//ここから
				{
					// The first upstream element not yet placed is moved in front of the current
					// one, and the walk steps back so that element is handled next. Example: with
					// list A,B,C where A is fed by C, the list becomes C,A,B and C is visited at
					// index 0.
					if(! (bool)ht[(up_ele_list)[j]])
					{
						m_csElementList.Remove((up_ele_list)[j]);
						m_csElementList.AddBefore(m_csElmNode, (up_ele_list)[j]);
						m_csElmNode = m_csElmNode.Previous;
						i--;

						loopcount++;
						has_search_ele = true;
						break;
					}
				}//ここまで

				if( has_search_ele )
				{
					// loopcount totals the moves over the whole walk, not per element. Once it
					// exceeds the element count, the upstream links are taken as a cycle and the
					// order is reported as a structural error.
					if(loopcount <= size)
					{
						continue;
					}
					else
					{
						ret = McDefine.CALCULATION_ABEND_RETURN_BECAUSE_OF_STRUCT_ERROR;
						McLog.DebugOut(m_csSimTime,
							m_csElement.GetID(),

							"McSubSystemCtl",
							"CheckCalculationOrder",
							MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_CONNECT_STRUCT_NG);
						break;
					}
				}

				if(ser_ele != null)
				{
					// Nested groups are ordered recursively, and a failure there fails this
					// subsystem too.
					if(ser_ele.CheckCalculationOrder()
						 != McDefine.CALCULATION_NORMAL_RETURN )
					{
						ret = McDefine.CALCULATION_ABEND_RETURN_BECAUSE_OF_STRUCT_ERROR;
						break;
					}
				}

				// An element is marked only after its upstream elements are placed and any nested
				// group has passed.
				ht[m_csElementWork] = true;
				m_csElmNode = m_csElmNode.Next;
			}

			// IMMEDIATE timing, or a permitted loop, turns any failure found above, including a
			// nested one, into a normal result; the reordering already done stays in the list.
			if( m_eDtFusionTiming == DataFusionTiming.IMMEDIATE || m_bLoopPermissionFlg )
			{
				ret = McDefine.CALCULATION_NORMAL_RETURN;
			}

			return ret;
		}

		/// <summary>
		/// 構成要素群の個々を対象に初期化を行う。
		/// </summary>
		/// <param name="csInitialData">初期化情報が格納されているインスタンスへの参照</param>
		/// <param name="csInputDataList">初期化の後、IsConverged、Calculateメソッドの引数となる代入要求リスト</param>
		/// <param name="csOutputDataList">初期化の後、この要素の変化量が格納される代入要求リスト</param>
		/// <returns>初期化が成功した場合は true、失敗した場合は false。</returns>
		public override bool Initialize(ref McPropertyInfoRoot csInitialData,
		                                ref HySDataLinkedList csInputDataList,
		                                ref HySDataLinkedList csOutputDataList)
		{
			// Only non-PARALLEL subsystems push their step width to state models, and they do so
			// before the base initialisation runs.
			if( m_eDtFusionTiming != DataFusionTiming.PARALLEL )
			{
				//差分時間を構成要素に通知する。
				int size = m_csElementList.Count;
				m_csElmNode = m_csElementList.First;

				for(int i = 0; i < size; i++)
				{
					m_csElementWork = m_csElmNode.Value;
					if(m_csElementWork.GetCalModel()
						is McStateCalModelBase)
					{
						m_csElementWork.GetCalModel().
							SetDeltaTime(m_csDltTime);
					}
					m_csElmNode = m_csElmNode.Next;
				}
			}

			return base.Initialize(ref csInitialData,
			                       ref csInputDataList,
			                       ref csOutputDataList);
		}

		/// <summary>
		/// 計算可能かどうかを判定する。
		/// </summary>
		/// <returns>計算可能な場合は true、受信側の要素が伝送情報の最終時刻を超えている場合は false。</returns>
		public override bool Calculable()
		{
			bool ret = true;

			// Only PARALLEL mode can hold back; other modes always report calculable. With no
			// receiving elements the loop does nothing and the result is true.
			if( m_eDtFusionTiming == DataFusionTiming.PARALLEL )
			{
				for( long i = 0; i < m_lRecvElmNum; i++ )
				{
					// Any receiver whose simulation time is after the last time held in its
					// connection's transfer info makes the subsystem not calculable.
					if( m_csRcvCalMdl[i].GetSimulationTime().After( m_csRcvTranInfo[i].GetLastTime() ) )
					{
						ret = false;
						break;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 自己要素が具備している接続関係要素群を含む総ての接続関係要素に対して収束確認メソッドIsConverged()を適用し、コール元へ返す。
		/// </summary>
		/// <returns>収束している場合は true、収束していない場合は false。</returns>
		public override bool IsConverged()
		{
			bool ret = base.IsConverged();

			if( ! ret )
			{
				//親グループからの命令により接続要素にもっていくPitchがない場合も収束状態とする。
				if( ! Calculable() )
				{
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// 時間を前進させるメソッド。
		/// </summary>
		/// <returns>
		/// 計算が成功した場合は CALCULATION_NORMAL_RETURN。
		/// 計算が失敗した場合は CALCULATION_ABEND_RETURN。
		/// </returns>
		public override long Calculate(ref HySDataLinkedList csInputDataList)
		{
			long ret = McDefine.CALCULATION_NORMAL_RETURN;
			long return_value = 0;
			long loopcount;
			HySTime gminusprevtime = new HySTime(60.0);

			int size = m_csElementList.Count;
			// Any status except RESTART becomes CALCULATION here, so the branch below resumes only
			// after a restart.
			if( McGrElementCtl.RESTART_STATE != m_lStatus )
			{
				m_lStatus = McGrElementCtl.CALCULATION_STATE;
			}

			// Resuming moves the cursor to the element index saved when the walk was paused, so
			// elements already stepped are not run again.
			if( McGrElementCtl.RESTART_STATE == m_lStatus )
			{
				m_csElmNode = m_csElementList.First;
				for(int i = 0; i < m_iNodeItemNo; i++)
				{
					m_csElmNode = m_csElmNode.Next;
				}
				m_lStatus = McGrElementCtl.CALCULATION_STATE;
			}
			else
			{
				m_csElmNode = m_csElementList.First;	//計算済みの再計算防止
				m_iNodeItemNo = 0;
			}

			HySTime CurrentTime = new HySTime(0);
			for(int i = m_iNodeItemNo; i < size; i++)
			{
				// Status is checked before each element, so a pause or stop takes effect between
				// elements; a pause records the index of the next element to run.
				if(McGrElementCtl.PAUSE_STATE == m_lStatus)
				{
					m_iNodeItemNo = i;
					break;
				}
				if(McGrElementCtl.STOP_STATE == m_lStatus)
				{
					break;
				}

				m_csElementWork = m_csElmNode.Value;
                McGrElement grElement = m_csElementWork as McGrElement;
                // CurrentTime is the end of this subsystem step, the current time plus the step
                // width.
                CurrentTime.SetTime( m_csSimTime.GetTime() + m_csDltTime.GetTime() );
                // A non-group element whose next step would reach or pass the final target time
                // gets that final time as its target. Other elements, and groups always, get their
                // next target from the subsystem's time and step width.
                if (grElement == null && !CurrentTime.Before(m_csFinalTgtTime))
                {
                    m_csElementWork.SetTargetTime(m_csFinalTgtTime);
                }
                else
                {
                    m_csElementWork.SetNextTargetTime(ref m_csSimTime, ref m_csDltTime);
                }

			    // Each element is stepped until it reports convergence, with a cap of one million
			    // steps.
			    for(loopcount = 0; loopcount < 1000000; loopcount++)
			    {
				    if(m_csElementWork.IsConverged())
				    {
					    break;
				    }
    				
				    return_value = m_csElementWork.Calculate();
				    if( return_value != McDefine.CALCULATION_NORMAL_RETURN )
				    {
					    ret = McDefine.CALCULATION_ABEND_RETURN;
					    // A forced stop returns its own code at once without adding an error
					    // entry. Any other failure is recorded in the project's error info, if
					    // present, and logged, and ret stays CALCULATION_ABEND_RETURN.
					    if( return_value == McDefine.CALCULATION_FORCE_STOP_RETURN )
					    {
						    McLog.DebugOut(m_csSimTime,
							       m_csElement.GetID(),

							       "McSubSystemCtl",
							       "Calculate",
							       MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_FORCE_STOP_CALC
							       );
						    ret = return_value;
						    break;
					    }
					    McStructErrorInfo info = HySCommonInfoHash.GetCorrespondData(
						    McDefine.CALCULATION_ERROR_INF, this.m_csElement.GetOwnerProjectID() ) as McStructErrorInfo;
					    if( info != null )
					    {
						    info.AddSimuErrorData(	m_csElementWork.GetID(),
								    McModelLibraryDefine.HYM_MODEL_SUBSYSTEM,
								    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + 
								    m_csElementWork.GetCalModel().ToString() + ".Calculate() :: " +
								    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE + "(" + ret.ToString() + ")");
					    }
					    McLog.DebugOut(m_csSimTime,
						    m_csElement.GetID(),
						    McLog.SYSTEM,
						    "Calculate",
						    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + 
						    m_csElementWork.GetCalModel().ToString() + ".Calculate() ::" +
						    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE + "(" + ret.ToString() + ")");
					    break;
				    }

				    // Time advances only after a successful step, and data fusion follows the
				    // advance.
				    m_csElementWork.GainSimulationTime();

				    // In PARALLEL mode every element fuses right after each step. Otherwise only
				    // elements with a state model fuse here, and IMMEDIATE mode fuses all elements
				    // again after the walk.
				    if(m_eDtFusionTiming == DataFusionTiming.PARALLEL)
				    {
					    return_value = m_csElementWork.DataFusion();
				    }
				    else if( m_csElementWork.GetCalModel() is McStateCalModelBase )
				    {
					    return_value = m_csElementWork.DataFusion();
				    }

				    // When no fusion ran, return_value still holds the Calculate result checked
				    // above. A fusion failure is recorded like a step failure and sets ret to -1.
				    if( return_value != 0 )
				    {
					    McStructErrorInfo info =
						    HySCommonInfoHash.GetCorrespondData( McDefine.CALCULATION_ERROR_INF,
								    this.m_csElement.GetOwnerProjectID() ) as McStructErrorInfo;
					    if( info != null )
					    {
						    info.AddSimuErrorData(	m_csElementWork.GetID(),
								    McModelLibraryDefine.HYM_MODEL_SUBSYSTEM,
								    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + 
								    m_csElementWork.GetCalModel().ToString()
								    + ".DataFusion() :: " + MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE + "(" + return_value.ToString() + ")");
					    }
					    McLog.DebugOut(m_csSimTime,
						    m_csElement.GetID(),
						    McLog.SYSTEM,
						    "DataFusion",
						    MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csElementWork.
						    GetCalModel().ToString() + ".DataFusion() :: " + MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE +
						    "(" + return_value.ToString() + ")");
					    ret = -1;
					    break;
				    }

			    }
			    // A ret of -1 comes from a fusion failure and ends the walk over elements.
			    if(ret == -1)
			    {
				    break;
			    }

				m_csElmNode = m_csElmNode.Next;
			}

			// The final fusion pass runs only in IMMEDIATE mode, when ret is 0 and the walk was
			// not paused or stopped.
			if( m_eDtFusionTiming == DataFusionTiming.IMMEDIATE && ret == 0 && McGrElementCtl.CALCULATION_STATE == m_lStatus )
			{
				m_csElmNode = m_csElementList.First;
				for(int i = 0; i < size; i++)
				{
					m_csElementWork = m_csElmNode.Value;

					if(m_csElementWork.GetCalModel() is McStateCalTypeModel)
					{
						// For state-type models the simulation time is saved before fusion and put
						// back after it, so this pass leaves that model's time unchanged.
						gminusprevtime.SetTime( m_csElementWork.
							GetCalModel().GetSimulationTime().GetTime());
						return_value = m_csElementWork.DataFusion();
						m_csElementWork.GetCalModel().
							SetSimulationTime( gminusprevtime );
					}
					else
					{
						return_value = m_csElementWork.DataFusion();
					}

					if( return_value != 0 )
					{
						McStructErrorInfo info =
							HySCommonInfoHash.GetCorrespondData( McDefine.CALCULATION_ERROR_INF,
									this.m_csElement.GetOwnerProjectID() ) as McStructErrorInfo;
						if( info != null )
						{
							info.AddSimuErrorData(	m_csElementWork.GetID(),
									McModelLibraryDefine.HYM_MODEL_SUBSYSTEM,
									MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + 
									m_csElementWork.GetCalModel().ToString()
									+ ".DataFusion() :: " + MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE + "(" + return_value.ToString() + ")");
						}
						McLog.DebugOut(m_csSimTime,
							m_csElement.GetID(),
							McLog.SYSTEM,
							"DataFusion",
							MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_ERR_RETURN_FORM + m_csElementWork.
							GetCalModel().ToString() + ".DataFusion() :: " + MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_RET_CODE +
							"(" + return_value.ToString() + ")");
						ret = -1;
						break;
					}

					m_csElmNode = m_csElmNode.Next;
				}
			}

			return ret;
		}

		/// <summary>
		/// 時間を進める処理。
		/// </summary>
		public override void GainSimulationTime()
		{
			// Passing time is recomputed from the start time each step rather than accumulated.
			// Example: with start 0 and step 60, three calls give a simulation time of 180 and a
			// passing time of 180.
			m_csSimTime.Add( m_csDltTime );

			//経過時間[ sec ]
			m_csTotalPassingTime.SetTime( m_csSimTime.GetTime() - m_csStartTime.GetTime() );
		}

		/// <summary>
		/// 計算準備処理。
		/// </summary>
		/// <returns>成功時は true、異常終了時は false。</returns>
		public override bool ReadyCalculation()
		{
			bool ret = base.ReadyCalculation();

			// Marks the wall-clock start; CompleteCalculation needs this to have run first.
			m_csCalActualTime = HySCalendar.CreateNowTime();

			return ret;
		}

		/// <summary>
		/// シミュレーション終了時の処理。
		/// </summary>
		/// <returns>成功時は true、異常終了時は false。</returns>
		public override bool CompleteCalculation()
		{
			bool ret = base.CompleteCalculation();

			//所要計算時間を[m_csCalActualTime]に代入する。
			HySTime calEndActualTime = HySCalendar.CreateNowTime();
			// From here on, calEndActualTime holds the elapsed wall-clock time, not a moment.
			calEndActualTime.SetTime( calEndActualTime.GetTime() - m_csCalActualTime.GetTime() );

			//小数点以下を３桁まで切り取る。( 単位 [ sec ] )
			double spend_time_64 = (double)( (long)( calEndActualTime.GetTime() * 1000 ) ) / 1000.0;

			//メッセージ文字列の生成
			string message = MiteTro.BELVOLOR.CoreImpl.Properties.BelvolorImplResources.STATEMENT_TIME_REQUIRD_COMPUTE + " ";

			// Splits the truncated elapsed seconds into hours, minutes, whole seconds and
			// milliseconds. Example: 90.5 gives 0 hr, 1 min, 30 sec and 500 msec.
			long spend_time1 = (long)( spend_time_64 );
			long spend_time_hr  = (long)( spend_time_64 / 3600.0 );
			long spend_time_min = (long)( ( spend_time_64 - ( 3600 * spend_time_hr ) ) / 60.0 );
			long spend_time_sec = (long)( ( spend_time_64 - ( ( 3600 * spend_time_hr ) + ( 60 * spend_time_min ) ) ) / 1.0 );
			long spend_time_msec = (long)( ( spend_time_64 - spend_time1 ) * 1000 );
			// D3 pads to three digits, so 50 ms reads as 050 after the decimal point. The trimming
			// below drops trailing zeros one at a time, so 500 becomes 5 and 000 becomes 0, giving
			// 1[min] 30.5[sec] for the example above.
			string spend_time_msec_text = spend_time_msec.ToString( "D3" );
			// 下３桁目がゼロだった場合は切り捨てる
			if( spend_time_msec_text.LastIndexOf( '0' ) == 2 )
			{
				spend_time_msec_text = spend_time_msec_text.Substring( 0, 2 );
			}
			// 下２桁目がゼロだった場合は切り捨てる
			if( spend_time_msec_text.Length == 2 && spend_time_msec_text.LastIndexOf( '0' ) == 1 )
			{
				spend_time_msec_text = spend_time_msec_text.Substring( 0, 1 );
			}
			if( spend_time_hr > 0 )
			{
				message += spend_time_hr.ToString() + "[hr] " + spend_time_min.ToString() + "[min] " + spend_time_sec.ToString() + "." + spend_time_msec_text + "[sec]";
			}
			else if( spend_time_min > 0 )
			{
				message += spend_time_min.ToString() + "[min] " + spend_time_sec.ToString() + "." + spend_time_msec_text + "[sec]";
			}
			else if( spend_time_sec > 0 )
			{
				message += spend_time_sec.ToString() + "." + spend_time_msec_text + "[sec]";
			}
			else
			{
				// Under one second, only the raw millisecond count is shown, untrimmed, so 0.25 s
				// gives 250[msec].
				message += spend_time_msec.ToString() + "[msec]";
			}

			//文字列をログ出力する。
			if(m_csElement is McFigureUnity)
			{
				// The message is logged only when this group's element is a McFigureUnity.
				McLog.DebugOut(m_csSimTime,
					m_csElement.GetID(),
					McLog.SYSTEM, "CompleteCalculation",
					message);
			}

			return ret;
		}

		/// <summary>
		/// プロパティ情報設定メソッド。要素群に固有のデータを設定するために使用する。
		/// </summary>
		/// <param name="csPropertyInfo">設定するデータが格納されたインスタンスへの参照。</param>
		/// <returns>常に true</returns>
		public override bool SetProperty(McPropertyInfoRoot csPropertyInfo)
		{
			McGroupPropertyInfo gp = csPropertyInfo as McGroupPropertyInfo;
			if(gp != null)
			{
				// The timing is both stored here and passed to SetDataFusionTiming. Property info
				// of any other type is ignored, and true is still returned.
				m_eDtFusionTiming = gp.GetDataFusionTiming();
				SetDataFusionTiming(m_eDtFusionTiming);

				// Outside PARALLEL mode the loop permission keeps its previous value.
				if( m_eDtFusionTiming == DataFusionTiming.PARALLEL )
				{
					m_bLoopPermissionFlg = gp.GetLoopPermission();
				}
			}
			return true;
		}

		/// <summary>
		/// プロパティ情報設定メソッド。要素群に固有のデータを設定するために使用する。
		/// </summary>
		/// <param name="csPropertyInfo">設定するデータが格納されたインスタンスへの参照。</param>
		/// <param name="csErrorInfo">エラー格納場所
		/// </param>
		/// <returns>常に true</returns>
		public override bool SetProperty(McPropertyInfoRoot csPropertyInfo , ref McStructErrorInfo csErrorInfo)
		{
			McGroupPropertyInfo gp = csPropertyInfo as McGroupPropertyInfo;
			if(gp != null)
			{
				// Handled the same as the one-argument overload.
				m_eDtFusionTiming = gp.GetDataFusionTiming();
				SetDataFusionTiming(m_eDtFusionTiming);

				if( m_eDtFusionTiming == DataFusionTiming.PARALLEL )
				{
					m_bLoopPermissionFlg = gp.GetLoopPermission();
				}
			}
			return true;
		}

		/// <summary>
		/// オンライン時プロパティ情報設定メソッド。要素群に固有のデータを設定するために使用する。
		/// </summary>
		/// <param name="csPropertyInfo">設定するデータが格納されたインスタンスへの参照。</param>
		/// <returns>常に true</returns>
		public override bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
		{
			// Online updates reuse SetProperty, so they can change the fusion timing and loop
			// permission.
			SetProperty(csPropertyInfo);

			return true;
		}

		/// <summary>
		/// オンライン時初期化メソッド。
		/// </summary>
		/// <param name="csInitialData">初期値データ格納先。</param>
		/// <param name="csInputDataList">入力代入リスト格納先。</param>
		/// <param name="csOutputDataList">出力代入リスト格納先。</param>
		/// <returns>常に true</returns>
		public override bool OnlineInitialize(ref McPropertyInfoRoot csInitialData,
		                                       ref HySDataLinkedList csInputDataList,
		                                       ref HySDataLinkedList csOutputDataList)
		{
			return true;
		}

		/// <summary>
		/// 自己要素に対応したキーオブジェクトを返すメソッド。
		/// </summary>
		/// <returns>サブシステムに対応したキーオブジェクト。</returns>
		/// <remarks>
		/// サブシステムに対応したキーオブジェクトを返す。
		/// </remarks>
		public override HySKind GetModelKind()
		{
			return McModelLibraryDefine.HYM_MODEL_SUBSYSTEM;
		}

		#endregion

		#region "ファイル書き出し、読み込み対応"


		/// <summary>
		/// 要素群をファイル書き出しするメソッド
		/// </summary>
		public override bool FileOUT(HySDataRoot csData)
		{
			// csData must be a McGrElementOutData; the casts below throw InvalidCastException
			// otherwise.
			if( csData == null || m_csElementList == null )
			{
				return false;
			}
			int size = m_csElementList.Count;
			m_csElmNode = m_csElementList.First;
			bool ret = true;
			McCmnElementOutData cal_out_seg = null;
			for(int i = 0; i < size; i++)
			{
				m_csElementWork = m_csElmNode.Value;

				// Each element writes into its own output record, which is appended to csData in
				// list order. A failing element returns false at once, with the earlier records
				// already added.
				cal_out_seg = m_csElementWork.CreateOutData();

				ret = m_csElementWork.FileOUT(cal_out_seg);
				if(!ret)
				{
					return false;
				}
				((McGrElementOutData)csData).AddCalElementOutData(cal_out_seg);
				cal_out_seg = null;
				m_csElmNode = m_csElmNode.Next;
			}

			((McGrElementOutData)csData).SetStatus(m_lStatus);
			((McGrElementOutData)csData).SetNodeItemNo(m_iNodeItemNo);
			((McGrElementOutData)csData).SetDltTSetFlg(m_bOwnDltTSetFlg);
			((McGrElementOutData)csData).SetTimeData(McDefine.SIMULATION_TIME,m_csSimTime);
			((McGrElementOutData)csData).SetTimeData(McDefine.START_TIME,m_csStartTime);
			((McGrElementOutData)csData).SetTimeData(McDefine.PASSING_TIME,m_csTotalPassingTime);
			((McGrElementOutData)csData).SetTimeData(McDefine.TARGET_TIME,m_csTgtTime);
			((McGrElementOutData)csData).SetTimeData(McDefine.DELTA_TIME,m_csDltTime);

			// ret is true here because any failure returned earlier. The unnumbered lines above
			// store the group's status, resume index, step-width flag and five times, so FileIN
			// can restore where Calculate stopped.
			return ret;
		}

		/// <summary>
		/// 要素群をファイル読み込みするメソッド
		/// </summary>
		public override bool FileIN(HySDataRoot csData)
		{
			if( csData == null || m_csElementList == null )
			{
				return false;
			}
			// Records are matched to elements by ID while both are walked in order: a match loads
			// the element and advances both, and a mismatch skips only the record. Records must
			// therefore follow the element order; once an element has no matching record, the
			// remaining records are skipped and later elements are not restored.
			int size = (int)((McGrElementOutData)csData).GetDataCount();
			m_csElmNode = m_csElementList.First;
			((McGrElementOutData)csData).SetCursorFirst();
			bool ret = true;
			for(int i = 0; i < size; i++)
			{
				if(m_csElmNode == null)
				{
					break;
				}
				m_csElementWork = m_csElmNode.Value;
				McCmnElementOutData cal_out_seg =
					((McGrElementOutData)csData).GetCalElementOutData();

				//要素特定
				if(m_csElementWork.GetID().Equals(cal_out_seg.GetID()))
				{
					// A failing element aborts with false, leaving the group fields below unread.
					ret = m_csElementWork.FileIN(cal_out_seg);
					if(!ret)
					{
						return false;
					}
					cal_out_seg = null;
					((McGrElementOutData)csData).MoveCursorNext();
					m_csElmNode = m_csElmNode.Next;
					if(m_csElmNode == null)
					{
						break;
					}
				}
				else
				{
					((McGrElementOutData)csData).MoveCursorNext();
				}
			}

			// Group status and resume index come back as saved, so a restored RESTART status makes
			// Calculate resume at the saved element.
			m_lStatus = ((McGrElementOutData)csData).GetStatus();
			m_iNodeItemNo = ((McGrElementOutData)csData).GetNodeItemNo();
			m_bOwnDltTSetFlg = ((McGrElementOutData)csData).GetDltTSetFlg();
			m_csSimTime = (HySTime)((McGrElementOutData)csData).
				GetTimeData(McDefine.SIMULATION_TIME);
			m_csStartTime = (HySTime)((McGrElementOutData)csData).
				GetTimeData(McDefine.START_TIME);
			m_csTotalPassingTime = (HySTime)((McGrElementOutData)csData).
				GetTimeData(McDefine.PASSING_TIME);
			m_csTgtTime = (HySTime)((McGrElementOutData)csData).
				GetTimeData(McDefine.TARGET_TIME);
			m_csDltTime = (HySTime)((McGrElementOutData)csData).
				GetTimeData(McDefine.DELTA_TIME);

			// Each restored time that is present gets PostDeserialize; a missing one stays null.
			if(m_csSimTime != null)
			{
				m_csSimTime.PostDeserialize();
			}
			if(m_csStartTime != null)
			{
				m_csStartTime.PostDeserialize();
			}
			if(m_csTotalPassingTime != null)
			{
				m_csTotalPassingTime.PostDeserialize();
			}
			if(m_csTgtTime != null)
			{
				m_csTgtTime.PostDeserialize();
			}
			if(m_csDltTime != null)
			{
				m_csDltTime.PostDeserialize();
			}

			return ret;
		}

		#endregion

    }
}
