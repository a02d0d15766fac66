/*
 * Adds one HySGraphLineTimeSeries to a report table shared with the caller as a new "DataN"
 * column. Each point is filed under the row for its time, and rows are created for new times. The
 * column-info table gets one row for the series with its kind, names and value range, and row 0
 * ("ALL") keeps the time range over all series added to the same tables. The steps match the
 * per-series work in HySReportHydroHyetoData, except that customization item 0 is used here for
 * every series.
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
    //   時系列グラフデータクラスです。
    // =============================================================
    [Serializable]
    public class HySReportLineTimeSeries : HySDataRoot, HySVersionManagement, IDeserializationCallback
	{
        // -----------------------------
        //   メンバ変数
        // -----------------------------
        private HySGraphLineTimeSeries m_csGraphLineTimeSeries = null;

        /// <summary>
        /// Shared report table in which "TimeData" holds a time value per row and each "DataN"
        /// column holds one series. New rows are appended unsorted, in order of first appearance.
        /// </summary>
        private System.Data.DataTable   m_csDataTable = null;
        /// <summary>
        /// Maps the string form of a time value to its 1-based row number in m_csDataTable.
        /// </summary>
        private Hashtable               m_csDataKeys;
        /// <summary>
        /// Row 0 is the "ALL" row with the overall time range, and each later row describes one
        /// data column in the same order.
        /// </summary>
        private System.Data.DataTable   m_csColTable = null;          //データ表列情報用データテーブル

        private string m_sDecodedVersion;

        // *************************************************************************
        // -------------------------------------------------------------
        //   デフォルトコンストラクタ
        // -------------------------------------------------------------
        protected HySReportLineTimeSeries()
        {
            // Leaves the tables null, so DataTableAdd needs an instance built with the other
            // constructor.
            SetNowVersion();
        }

        public HySReportLineTimeSeries(
                    System.Data.DataTable csDataTable ,
                    Hashtable csDataKeys ,
                    System.Data.DataTable csColTable )
		{
            // Tables are kept by reference, so several report objects can add their series to one
            // report.
            m_csDataTable = csDataTable;
            m_csDataKeys = csDataKeys;
            m_csColTable = csColTable;
            SetNowVersion();
        }

        /// <summary>
        /// Does nothing unless csStockData is a HySGraphLineTimeSeries whose data meaning is set.
        /// </summary>
        public virtual void DataTableAdd( HySDataRoot csStockData, HySRptCustomizInfo csCustomizInfo )
        {
            int nRecNo = 0;
            double dblMaxTime = 0, dblMinTime = 0;
            double dblDataMax = 0, dblDataMin = 0;
            // Stays 0, so the customization lookup and every FieldNo written here use item 0.
            long lItemNo = 0;
            string sChartName = "", sData = "";
			string sNenchCode = "", sDispGroup = "";
            string sItem = "";

            m_csGraphLineTimeSeries = csStockData as HySGraphLineTimeSeries;
            if ( m_csGraphLineTimeSeries != null )
            {
                HySObjectKind csKind = m_csGraphLineTimeSeries.GetDataMeaning();
                if(csKind != null)
                {

                    // 画面表示用の自由文字列を取得する
                    csCustomizInfo.GetScaleCommonData((int)lItemNo, ref sDispGroup, ref sNenchCode,
                                                            ref sData, ref sChartName);
                    // With no customization text, the name comes from the kind-name list entry
                    // matching the series' kind.
                    if (sData.Length <= 0)
                    {
                        for (int j = 0; j < HySDataKindDefine.m_DataKindList.GetLength(0); j++)
                        {
                            if (m_csGraphLineTimeSeries.GetDataMeaning().Equals(HySDataKindDefine.m_DataKindList[j]))
                            {
                                sData = HySDataKindDefine.m_DataKindNameList[j].ToString();
                                break;
                            }
                        }
                    }
                    sItem = sData;
                    int nIndex = 1;
                    // Existing rows, with row 0 excluded, whose item name contains sData are
                    // renamed with a running number, and the new series takes the next number. For
                    // example, with "Rain1" and "Rain2" present, both keep their names and the new
                    // series becomes "Rain3".
                    for (int wnt = 1; wnt < m_csColTable.Rows.Count; wnt++)
                    {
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
                        // The ALL row starts with the sentinel range, so the first real time
                        // replaces both ends.
                        drColTbl["DataKind"] = "ALL";
                        drColTbl["Max"] = dblMaxTime;
                        drColTbl["Min"] = dblMinTime;
                        drColTbl["ChartName"] = sNenchCode;
                        drColTbl["ItemName"] = sDispGroup;
                        drColTbl["FieldNo"] = lItemNo.ToString();
                        m_csColTable.Rows.Add(drColTbl);

                        drColTbl = m_csColTable.NewRow();
                        drColTbl["DataKind"] = csKind.ToString();
                        drColTbl["Max"] = dblDataMax;
                        drColTbl["Min"] = dblDataMin;
                        drColTbl["ChartName"] = sChartName;
                        drColTbl["ItemName"] = sItem;
                        drColTbl["FieldNo"] = lItemNo.ToString();
                        m_csColTable.Rows.Add(drColTbl);
                    }
                    else
                    {
                        // Later calls continue from the time range stored in row 0, while the
                        // value range starts fresh for this series.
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
                        drColTbl["FieldNo"] = lItemNo.ToString();
                        m_csColTable.Rows.Add(drColTbl);
					}


					//表データ部にデータを格納
                    int wintCnt = m_csDataTable.Columns.Count;
                    // With only TimeData present this column is "Data1", at the same index as the
                    // info row just added.
                    m_csDataTable.Columns.Add("Data" + wintCnt.ToString(), typeof(double));

                    long Num = m_csGraphLineTimeSeries.GetCount();
                    m_csGraphLineTimeSeries.SetCursorFirst();
                    double dblData = 0;		//グラフデータ

                    for (int j = 0; j < Num; j++)
                    {
                        HySTime csHySTime = m_csGraphLineTimeSeries.GetCursorTime();
                        dblData = m_csGraphLineTimeSeries.GetCursorData();

                        string sinKey = csHySTime.GetTime().ToString();
                        nRecNo = 0;

                        // A time already present reuses its 1-based row. A new time appends a row,
                        // and other series' cells on that row stay DBNull.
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
                        if (dblMaxTime < csHySTime.GetTime())
                        {
                            dblMaxTime = csHySTime.GetTime();
                        }

                        // NaN, infinity and MISSING_VALUE are stored in the cell but left out of
                        // the range. A series with no counted value keeps DOUBLE_MIN as Max and
                        // DOUBLE_MAX as Min.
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
                    // The last info row is this series' row, since the row for it was added above.
                    m_csColTable.Rows[0]["Max"] = dblMaxTime;
                    m_csColTable.Rows[0]["Min"] = dblMinTime;
                    m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Max"] = dblDataMax;
                    m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Min"] = dblDataMin;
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
			// version.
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
            // before use.
            PostDeserialize();
        }
    }
}
