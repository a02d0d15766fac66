/*
 * Turns one HySHydroHyetoData object, a set of time-series graphs, into columns of a report table
 * shared with the caller. For each series with a data meaning, DataTableAdd uses customization
 * item 1 for rainfall and item 0 otherwise, then names the series. It adds a "DataN" column with a
 * column-info row and files each point under the row for its time, creating rows as new times
 * appear. Row 0 of the column-info table ("ALL") keeps the time range across every series added,
 * and each series' own row keeps its value range.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;

using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;

// *************************************************************************
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer {
    // =============================================================
    //   降雨・流入量報告書データクラスです。
    // =============================================================
    [Serializable]
    public class HySReportHydroHyetoData : HySDataRoot, HySVersionManagement, IDeserializationCallback
    {
        // -----------------------------
        //   メンバ変数
        // -----------------------------
        private HySHydroHyetoData m_csHydroHyetoData = null;
        /// <summary>
        /// Working reference to the series being read; each graph ID handled in DataTableAdd
        /// overwrites it.
        /// </summary>
        private HySGraphLineTimeSeries m_csGraphLineTimeSeries = null;

        /// <summary>
        /// Shared report table in which "TimeData" holds a time value per row and each "DataN"
        /// column holds one series. Rows are appended in order of first appearance, not sorted by
        /// time.
        /// </summary>
        private System.Data.DataTable   m_csDataTable = null;
        /// <summary>
        /// Maps the string form of a time value to its 1-based row number in m_csDataTable; rows
        /// are indexed with that number minus 1.
        /// </summary>
        private Hashtable               m_csDataKeys;
        /// <summary>
        /// Row 0 is the "ALL" row with the overall time range, and each later row describes one
        /// data column in the same order. Max and Min are read back as doubles.
        /// </summary>
        private System.Data.DataTable   m_csColTable = null;          //データ表列情報用データテーブル

        private string m_sDecodedVersion;

        // *************************************************************************
        // -------------------------------------------------------------
        //   デフォルトコンストラクタ
        // -------------------------------------------------------------
        protected HySReportHydroHyetoData()
        {
            // Leaves the tables null, so DataTableAdd needs an instance built with the other
            // constructor.
            SetNowVersion();
        }

        public HySReportHydroHyetoData(
                    System.Data.DataTable csDataTable ,
                    Hashtable csDataKeys ,
                    System.Data.DataTable csColTable )
        {
            // Tables are kept by reference, so this object and others given the same tables add
            // columns to one report.
            m_csDataTable = csDataTable;
            m_csDataKeys = csDataKeys;
            m_csColTable = csColTable;
            SetNowVersion();
        }

        /// <summary>
        /// Does nothing unless csStockData is a HySHydroHyetoData holding at least one graph; each
        /// graph with a data meaning becomes one column.
        /// </summary>
        public virtual void DataTableAdd( HySDataRoot csStockData, HySRptCustomizInfo csCustomizInfo, ref long lHydroCnt, ref long HyetoCnt)
        {
            int nRecNo = 0;
            double dblMaxTime = 0, dblMinTime = 0;
            double dblDataMax = 0, dblDataMin = 0;
            string sChartName = "", sData = "";
			string sNenchCode = "", sDispGroup = "";
            string sItem = "";

            m_csHydroHyetoData = csStockData as HySHydroHyetoData;

            if ( m_csHydroHyetoData != null )
            {
                long    lDataNum = m_csHydroHyetoData.GetTimeSeriesGraphNum();
                if ( lDataNum > 0 )
                {
                    // The ID list is indexed up to the graph count, so it must hold at least
                    // lDataNum entries.
                    HySID[] id = m_csHydroHyetoData.GetTimeSeriesGraphIDList();

                    //---データ表にデータの格納
                    for ( long i = 0; i < lDataNum; i++)
                    {
                        m_csGraphLineTimeSeries = (HySGraphLineTimeSeries)m_csHydroHyetoData.GetTimeSeriesGraph(id[i]);
                        if ( m_csGraphLineTimeSeries != null )
                        {
                            HySObjectKind csKind = m_csGraphLineTimeSeries.GetDataMeaning();
                            if(csKind != null)
                            {
                                bool isHyeto = false;
                                // Only a rainfall series uses customization item 1. Every other
                                // kind uses item 0, and the same number is written as FieldNo.
                                if (csKind.Equals(HySDataKindDefine.SCALOR_RAIN_FALL))
                                {
                                    isHyeto = true;
                                }
                                int FieldNo = (isHyeto) ? 1 : 0;

                                // 画面表示用の自由文字列を取得する
                                csCustomizInfo.GetScaleCommonData(FieldNo, ref sDispGroup, ref sNenchCode,
                                                                        ref sData, ref sChartName);
                                // With no customization text, the name comes from the kind-name
                                // list at the index where the kind matches. If the name is still
                                // empty, the renumbering below is skipped.
                                if (sData.Length <= 0)
                                {
                                    for (int j = 0; j < HySDataKindDefine.m_DataKindList.GetLength(0); j++)
                                    {
                                        if (csKind.Equals(HySDataKindDefine.m_DataKindList[j]))
                                        {
                                            sData = HySDataKindDefine.m_DataKindNameList[j].ToString();
                                            break;
                                        }
                                    }
                                }
                                sItem = sData;
                                int nIndex = 1;
                                // This is substring matching, so every existing item name that
                                // contains the new name, except the first "ALL" row, is
                                // renumbered. For example, with one "Flow" row present, that row
                                // becomes "Flow1" and the new series is named "Flow2".
                                for (int wnt = 1; wnt < m_csColTable.Rows.Count; wnt++)
                                {
                                    // nIndex counts the matches, so after n matches the new series
                                    // is named sData followed by n+1, with no parentheses.
                                    if (sData.Length > 0 && m_csColTable.Rows[wnt]["ItemName"].ToString().Contains(sData) == true)
                                    {
                                        m_csColTable.Rows[wnt]["ItemName"] = sData + nIndex.ToString();
                                        nIndex++;
                                        sItem = sData + nIndex.ToString();
                                    }
                                }

                                // 項目名のみ情報を取得
                                if (m_csDataTable.Columns.Count <= 0)
                                {
                                    //初期値設定
                                    dblMaxTime = HySReportDefine.DOUBLE_MIN;
                                    dblMinTime = HySReportDefine.DOUBLE_MAX;
                                    dblDataMax = HySReportDefine.DOUBLE_MIN;
                                    dblDataMin = HySReportDefine.DOUBLE_MAX;

                                    //項目名用の列を作成
                                    m_csDataTable.Columns.Add("TimeData", typeof(double));

                                    //列情報作成
                                    DataRow drColTbl = m_csColTable.NewRow();
                                    // On the first series, both the ALL row and the series row are
                                    // created here. The ALL row takes this series' FieldNo and its
                                    // group and chart-name strings, and starts with the sentinel
                                    // range that the first real value replaces.
                                    drColTbl["DataKind"] = "ALL";
                                    drColTbl["Max"] = dblMaxTime;
                                    drColTbl["Min"] = dblMinTime;
                                    drColTbl["ChartName"] = sNenchCode;
                                    drColTbl["ItemName"] = sDispGroup;
                                    drColTbl["FieldNo"] = FieldNo.ToString();
                                    m_csColTable.Rows.Add(drColTbl );

                                    drColTbl = m_csColTable.NewRow();
                                    drColTbl["DataKind"] = csKind.ToString();
                                    drColTbl["Max"] = dblDataMax;
                                    drColTbl["Min"] = dblDataMin;
                                    drColTbl["ChartName"] = sChartName;
                                    drColTbl["ItemName"] = sItem;
                                    drColTbl["FieldNo"] = FieldNo.ToString();
                                    m_csColTable.Rows.Add(drColTbl);
                                }
                                else
                                {
                                    // Later series continue from the time range already in row 0,
                                    // so it widens over all series, while the value range starts
                                    // fresh for each series.
                                    dblMaxTime = (double)m_csColTable.Rows[0]["Max"];
                                    dblMinTime = (double)m_csColTable.Rows[0]["Min"];
                                    dblDataMax = HySReportDefine.DOUBLE_MIN;
                                    dblDataMin = HySReportDefine.DOUBLE_MAX;

                                    DataRow drColTbl = m_csColTable.NewRow();
                                    drColTbl["DataKind"] = csKind.ToString();
                                    drColTbl["Max"] = dblDataMax;
                                    drColTbl["Min"] = dblDataMin;
                                    drColTbl["ChartName"] = sChartName;
                                    drColTbl["ItemName"] = sItem;
                                    drColTbl["FieldNo"] = FieldNo.ToString();
                                    m_csColTable.Rows.Add(drColTbl);
                                }

                                //表データ部にデータを格納
                                int wintCnt = m_csDataTable.Columns.Count;
                                // With only TimeData present this column is "Data1". It sits at
                                // the same index as the info row just added.
                                m_csDataTable.Columns.Add("Data" + wintCnt.ToString(), typeof(double));

                                long Num = m_csGraphLineTimeSeries.GetCount();
                                // Points are read by cursor from the first one, and MoveCursorNext
                                // runs at the end of each pass; GetCount gives the number of
                                // passes.
                                m_csGraphLineTimeSeries.SetCursorFirst();
                                double dblData = 0;		//グラフデータ

                                for (int j = 0; j < Num; j++)
                                {
                                    HySTime csHySTime = m_csGraphLineTimeSeries.GetCursorTime();
                                    dblData = m_csGraphLineTimeSeries.GetCursorData();

                                    string sinKey = csHySTime.GetTime().ToString();
                                	nRecNo = 0;

                                    // A time seen in an earlier series reuses its row. A new time
                                    // appends a row, and the other series' cells on that row stay
                                    // DBNull.
                                    if (m_csDataKeys[sinKey] is int)
                                    {
                                            nRecNo = (int)m_csDataKeys[sinKey];
                                    }

                                    if (nRecNo > 0)
                                    {
                                        m_csDataTable.Rows[(nRecNo - 1)]["Data" + wintCnt.ToString()] = dblData;
                                    }
                                    else
                                    {
                                        DataRow drHSTable = m_csDataTable.NewRow();
                                        drHSTable["TimeData"] = csHySTime.GetTime();
                                        drHSTable["Data" + wintCnt.ToString()] = dblData;
                                        m_csDataTable.Rows.Add(drHSTable);
                                        nRecNo = m_csDataTable.Rows.Count;

                                        m_csDataKeys[sinKey] = nRecNo;
                                    }

                                    // 最大・最小値の探索
                                    if (dblMinTime > csHySTime.GetTime())
                                    {
                                        dblMinTime = csHySTime.GetTime();
                                    }
                                    if (dblMaxTime < csHySTime.GetTime()) {
                                        dblMaxTime = csHySTime.GetTime();
                                    }

                                    // NaN, infinity and MISSING_VALUE are still stored in the cell
                                    // but left out of the range. A series with no counted value
                                    // keeps DOUBLE_MIN as Max and DOUBLE_MAX as Min.
                                    if (!double.IsNaN(dblData) && !double.IsInfinity(dblData))
                                    {
                                        // 最大・最小値の探索
                                        if ((dblDataMin > dblData) && (dblData != HySReportDefine.MISSING_VALUE))
                                        {
                                            dblDataMin = dblData;
                                        }
                                        if ((dblDataMax < dblData) && (dblData != HySReportDefine.MISSING_VALUE))
                                        {
                                            dblDataMax = dblData;
                                        }
                                    }
                                    m_csGraphLineTimeSeries.MoveCursorNext();
                                }

                                // Row 0 gets the time range widened by this series. The last info
                                // row, which is this series' row, gets its value range.
                                m_csColTable.Rows[0]["Max"] = dblMaxTime;
                                m_csColTable.Rows[0]["Min"] = dblMinTime;
                                m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Max"] = dblDataMax;
                                m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Min"] = dblDataMin;
                            }
                        }
                    }
                }
            }
        }

        // -------------------------------------------------------------
        //   バージョンを設定せずに返します。
        // -------------------------------------------------------------
        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        // -------------------------------------------------------------
        //   // 本 Class の最新Versionを返します。
        // -------------------------------------------------------------
        public string GetNowVersion()
        {
            return ( "1.00" );
        }

        // -------------------------------------------------------------
        //   // Versionを最新に合わせます。
        // -------------------------------------------------------------
        public void
               SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        // -------------------------------------------------------------
        //   // SerializeされたObjectのVersionを合わせます。
        // -------------------------------------------------------------
        public virtual void
               PostDeserialize()
        {
            // Any stamp other than the current one, including null, is replaced by the current
            // version; neither branch converts any field.
            if ( this.GetDecodedVersion() != this.GetNowVersion() )
            {
                // Versionが異なればVersion問い合わせと処理
                if ( this.GetDecodedVersion() == null )
                {
                }
                else if ( this.GetDecodedVersion() == "1.00" )
                {
                }
                this.SetNowVersion();
            }
        }

        // -------------------------------------------------------------
        //   デシリアライズ完了時にVersionを合わせます。
        // -------------------------------------------------------------
        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Called once the whole object graph has been deserialized, so the stamp is current
            // before the object is used.
            PostDeserialize();
        }
    }
}
