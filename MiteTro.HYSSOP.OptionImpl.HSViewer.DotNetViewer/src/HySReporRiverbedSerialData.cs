/*
 * Builds a riverbed longitudinal table for a report from one HySRiverbedSerialData object. It
 * writes into a data table, a key map and a column-info table that the caller passes in and that
 * several calls can share. DataTableAdd first registers one data-table row per kilo position. It
 * then picks one HySGraphLineLaneKilo line, either the one at the given time or the last one, and
 * adds it as a new "DataN" column with a matching column-info row. Row 0 of the column-info table
 * ("ALL") holds the kilo range, and each later row holds one line's name and value range.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;

using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSTools;

// *************************************************************************
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer {
    // =============================================================
    //   河床縦断形データクラスです。
    // =============================================================
    [Serializable]
    public class HySReporRiverbedSerialData : HySDataRoot, HySVersionManagement, IDeserializationCallback
    {
        // -----------------------------
        //   メンバ変数
        // -----------------------------
        private HySRiverbedSerialData       m_csRiverbedSerialData = null;
        /// <summary>
        /// Working reference to the line being read in DataTableAdd. Every GetData and
        /// GetCursorData call there overwrites it, and it keeps the last line read after the call
        /// returns.
        /// </summary>
        private HySGraphLineLaneKilo        m_csGraphLineLaneKilo = null;

        /// <summary>
        /// Report table owned by the caller. The "TimeData" column holds each row's kilo position,
        /// and each "DataN" column holds one line's altitudes, where N is the column count before
        /// that column was added.
        /// </summary>
        private System.Data.DataTable   m_csDataTable = null;
        /// <summary>
        /// Maps the string form of a kilo position to its 1-based row number in m_csDataTable, so a
        /// position repeated across lines and calls shares one row. The number is reduced by 1
        /// before indexing Rows.
        /// </summary>
        private Hashtable               m_csDataKeys;
        /// <summary>
        /// Needs DataKind, Max, Min, ChartName, ItemName and FieldNo columns, with Max and Min
        /// holding doubles because they are read back with a (double) cast. Row 0 must be the "ALL"
        /// row, since later calls read the kilo range from it.
        /// </summary>
        private System.Data.DataTable   m_csColTable = null;          //データ表列情報用データテーブル

        /// <summary>
        /// Version stamp that travels through serialization and is compared with GetNowVersion in
        /// PostDeserialize.
        /// </summary>
        private string m_sDecodedVersion;

        // *************************************************************************
        // -------------------------------------------------------------
        //   デフォルトコンストラクタ
        // -------------------------------------------------------------
        protected HySReporRiverbedSerialData()
        {
            // Leaves the three tables null, so DataTableAdd needs an instance built with the other
            // constructor.
            SetNowVersion();
        }

        /// <summary>
        /// Keeps the caller's tables by reference, so everything DataTableAdd writes is visible to
        /// the caller and to any other report object given the same tables.
        /// </summary>
        public HySReporRiverbedSerialData(
                    System.Data.DataTable csDataTable ,
                    Hashtable csDataKeys ,
                    System.Data.DataTable csColTable )
        {
            m_csDataTable = csDataTable;
            m_csDataKeys = csDataKeys;
            m_csColTable = csColTable;
            SetNowVersion();
         }

        /// <summary>
        /// Does nothing unless csStockData is a HySRiverbedSerialData with at least one altitude
        /// value. A csBTime later than HySTime.DEFAULT_TIME selects the line at that time;
        /// otherwise the last line is shown and its range covers all lines. On return, csBTime
        /// holds the last time of the line that was shown.
        /// </summary>
        public virtual void DataTableAdd( HySDataRoot csStockData, ref HySTime csBTime, HySRptCustomizInfo csCustomizInfo)
        {

            int nRecNo = 0;

            double dblMaxTime = 0, dblMinTime = 0;
            double dblDataMax = 0, dblDataMin = 0;
            double[] dblAlt = null;
            double[] dblAltKilo = null;
            long lRDataNum = 0;
            int i = 0;
            int intLen = 0;

            DataRow dr = null;
            DataRow dr1 = null;
            string   sTmpKey = "";

            // Stays 0, so the customization lookup and every FieldNo written here use item 0.
            long lItemNo = 0;
            string sDispName = "", sData = "";
			string sNenchCode = "", sDispGroup = "";

            string sMaxTime = "";
            double dblTmpDataMax = 0, dblTmpDataMin = 0;

            m_csRiverbedSerialData = csStockData as HySRiverbedSerialData;

            if ( m_csRiverbedSerialData != null )
            {
                // 河床標高数
                lRDataNum = m_csRiverbedSerialData.GetAltitudeDataNum();

                // --------------------------
                // 項目名のみ情報を取得
                // --------------------------
                if ( lRDataNum > 0 )
                {
                    // 画面表示用の自由文字列を取得する
                    csCustomizInfo.GetScaleCommonData((int)lItemNo, ref sDispGroup, ref sNenchCode,
                                                            ref sData, ref sDispName);

                    // An empty data table means these tables are being filled for the first time,
                    // so the TimeData column and the "ALL" info row are created here.
                    if (m_csDataTable.Columns.Count <= 0) {
                        //初期値設定
                        dblMaxTime = HySReportDefine.DOUBLE_MIN;
                        dblMinTime = HySReportDefine.DOUBLE_MAX;
                        dblDataMax = HySReportDefine.DOUBLE_MIN;
                        dblDataMin = HySReportDefine.DOUBLE_MAX;
                        dblTmpDataMax = HySReportDefine.DOUBLE_MIN;
                        dblTmpDataMin = HySReportDefine.DOUBLE_MAX;

                        //項目名用の列を作成
                        m_csDataTable.Columns.Add("TimeData", typeof(double));

                        //列情報作成
                        dr = m_csColTable.NewRow();
                        // The ALL row starts with the sentinel pair, so the first real kilo
                        // position replaces both ends in the loop below.
                        dr["DataKind"] = "ALL";
                        dr["Max"] = dblMaxTime;
                        dr["Min"] = dblMinTime;
                        dr["ChartName"] = sNenchCode;
                        dr["ItemName"] = sDispGroup;
                        dr["FieldNo"] = lItemNo.ToString();
                        m_csColTable.Rows.Add(dr);

                    }
                    else
                    {
                        // Later calls continue from the kilo range that earlier calls stored, so
                        // row 0 ends up covering every position added to these tables.
                        dblMaxTime = (double)m_csColTable.Rows[0]["Max"];
                        dblMinTime = (double)m_csColTable.Rows[0]["Min"];
                        dblDataMax = HySReportDefine.DOUBLE_MIN;
                        dblDataMin = HySReportDefine.DOUBLE_MAX;
                        dblTmpDataMax = HySReportDefine.DOUBLE_MIN;
                        dblTmpDataMin = HySReportDefine.DOUBLE_MAX;
                    }

                    // 縦断標高
                    dblAltKilo = m_csRiverbedSerialData.GetAltKiloDataDim();
                    // 河床標高
                    dblAlt = m_csRiverbedSerialData.GetAltitudeDataDim();

                    //表データ部にデータを格納
                    for (i = 0 ; i < lRDataNum; i++)
                    {
                        // A position already present reuses its row. A new position appends a row
                        // numbered by the 1-based row count; for example, the third new position
                        // gets 3 and sits at Rows[2].
                        sTmpKey = dblAltKilo[i].ToString();
                        nRecNo = 0;
                        if (m_csDataKeys[sTmpKey] is int)
                        {
                            nRecNo = (int)m_csDataKeys[sTmpKey];
                        }
                        else
                        {
                            dr1 = m_csDataTable.NewRow();
                            dr1["TimeData"] = dblAltKilo[i];
                            m_csDataTable.Rows.Add(dr1);
                            nRecNo = m_csDataTable.Rows.Count;

                            m_csDataKeys[sTmpKey] = nRecNo;
                        }

                        // 最大・最小値の探索
                        if (dblMinTime > dblAltKilo[i])
                        {
                            dblMinTime = dblAltKilo[i];
                        }
                        if (dblMaxTime < dblAltKilo[i])
                        {
                            dblMaxTime = dblAltKilo[i];
                        }

                        if ((dblDataMin > dblAlt[i]) && (dblAlt[i] != HySReportDefine.MISSING_VALUE))
                        {
                            dblDataMin = dblAlt[i];
                        }
                        if ((dblDataMax < dblAlt[i]) && (dblAlt[i] != HySReportDefine.MISSING_VALUE))
                        {
                            dblDataMax = dblAlt[i];
                        }
                    }
                    m_csColTable.Rows[0]["Max"] = dblMaxTime;
                    // A minimum at or below zero is stored as 1. For example, positions from -0.5
                    // to 12.0 give Min 1 and Max 12.0, while the Max end is stored unchanged.
                    m_csColTable.Rows[0]["Min"] = (dblMinTime <= 0) ? 1 : dblMinTime;

                    //------------------------------
                    //ヘッダー部にデータをセット
                    //------------------------------
                    long Num = 0;
                    // A time after the default selects a specific line. SetCursorPlus positions
                    // the cursor and returns a count; a count of zero or less with lines present
                    // falls back to the last line, and with no lines Num stays at or below zero.
                    if (csBTime.GetTime() > HySTime.DEFAULT_TIME.GetTime())
                    {
                        //指定時刻時の縦断図ラインを取得
                        Num = m_csRiverbedSerialData.SetCursorPlus(csBTime);
                        if (Num <= 0)
                        {
                            if (m_csRiverbedSerialData.GetCount() > 0)
                            {
                                m_csRiverbedSerialData.SetCursorLast();
                                Num = 1;
                            }
                        }
                        else
                        {
                            Num = 1;
                        }
                    }
                    else if (m_csRiverbedSerialData.GetCount() > 0)
                    {
                        // With no time given, every line is scanned first so the shown line's axis
                        // range can span the lowest and highest altitude of all lines. NaN,
                        // infinity, DOUBLE_MIN and MISSING_VALUE entries are skipped.
                        Num = m_csRiverbedSerialData.GetCount();
                        if (Num > 0)
                        {
                            for (int wcon = 0; wcon < Num; wcon++)
                            {
                                // GetData takes a 0-based index, and the cast expects each stored
                                // element to be a HySGraphLineLaneKilo. Lines without a data
                                // meaning are left out of the scan.
                                m_csGraphLineLaneKilo = (HySGraphLineLaneKilo)m_csRiverbedSerialData.GetData(wcon);
                                if (m_csGraphLineLaneKilo != null)
                                {
                                    if (m_csGraphLineLaneKilo.GetDataMeaning() != null)
                                    {
                                        long lCDataNum = m_csGraphLineLaneKilo.GetDataNum();
                                        dblAlt = m_csGraphLineLaneKilo.GetDataDim();

                                        for (int j = 0; j < lCDataNum; j++)
                                        {
                                            if ((!double.IsNaN(dblAlt[j])) && (!double.IsInfinity(dblAlt[j])) && (dblAlt[j] != HySReportDefine.DOUBLE_MIN))
                                            {
                                                // 最大・最小値の探索
                                                if ((dblTmpDataMin > dblAlt[j]) && (dblAlt[j] != HySReportDefine.MISSING_VALUE))
                                                {
                                                    dblTmpDataMin = dblAlt[j];
                                                }
                                                if ((dblTmpDataMax < dblAlt[j]) && (dblAlt[j] != HySReportDefine.MISSING_VALUE))
                                                {
                                                    dblTmpDataMax = dblAlt[j];
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        // After the scan, the last line is the one that gets a column.
                        m_csRiverbedSerialData.SetCursorLast();
                        Num = 1;
                    }

                    // Every path above leaves Num at 1 or at most 0, so this loop handles at most
                    // one line, and with no line available no column is added.
                    if (Num > 0)
                    {
                        for (int wcon = 0; wcon < Num; wcon++)
                        {
                            m_csGraphLineLaneKilo = (HySGraphLineLaneKilo)m_csRiverbedSerialData.GetCursorData();

                            if (m_csGraphLineLaneKilo != null)
                            {
                                // Writes the shown line's last time back into the caller's
                                // csBTime, which is a ref parameter.
                                csBTime.SetTime(m_csGraphLineLaneKilo.GetLastTime().GetTime());

                                // A non-empty customization text replaces the date text as the
                                // item name.
                                if (sData.Length <= 0)
                                {
                                    sMaxTime = HySCalendar.GetString(csBTime, HySCalendar.FORMAT.DATE).ToString();
                                }
                                else
                                {
                                    sMaxTime = sData;
                                }

                                // A line without a data meaning adds no column, but the cursor
                                // still advances below.
                                if (m_csGraphLineLaneKilo.GetDataMeaning() != null)
                                {
                                    //初期値設定
                                    dblDataMax = HySReportDefine.DOUBLE_MIN;
                                    dblDataMin = HySReportDefine.DOUBLE_MAX;

                                    dr = m_csColTable.NewRow();
                                    dr["DataKind"] = HySDispDefine.CSKIND_RIVERBEDSERIALE.ToString();
                                    dr["Max"] = dblDataMax;
                                    dr["Min"] = dblDataMin;
                                    dr["ChartName"] = sDispName;
                                    int cnt = 0;
                                    // Substring matching renumbers every existing data row whose
                                    // name contains the new name, with row 0 excluded. For
                                    // example, with one "Bed" row present, that row becomes
                                    // "Bed(1)" and the new line gets "Bed(2)". With "Bed(1)" and
                                    // "Bed(2)" present, both keep their names and the new line
                                    // gets "Bed(3)".
                                    for (i = 1; i < m_csColTable.Rows.Count; i++)
                                    {
                                        if (m_csColTable.Rows[i]["ItemName"].ToString().Contains(sMaxTime) == true)
                                        {
                                            cnt++;
                                            m_csColTable.Rows[i]["ItemName"] = sMaxTime + "(" + cnt.ToString() + ")";
                                        }
                                    }
                                    if (cnt != 0)
                                    {
                                        dr["ItemName"] = sMaxTime + "(" + (cnt + 1).ToString() + ")";
                                    }
                                    else
                                    {
                                        dr["ItemName"] = sMaxTime;
                                    }
                                    dr["FieldNo"] = lItemNo.ToString();
                                    m_csColTable.Rows.Add(dr);


                                    // The column is named by the count before it is added, so with
                                    // only TimeData present it is "Data1". That index matches the
                                    // info row just added.
                                    intLen = m_csDataTable.Columns.Count;
                                    m_csDataTable.Columns.Add("Data" + intLen.ToString(), typeof(double));

                                    long lCDataNum = m_csGraphLineLaneKilo.GetDataNum();
                                    dblAlt = m_csGraphLineLaneKilo.GetDataDim();

                                    //表データ形式
                                    for (i = 0; i < lCDataNum; i++)
                                    {
                                        // DOUBLE_MIN entries leave the cell DBNull. Index i is
                                        // read through the riverbed's kilo array, so the line may
                                        // not hold more points than there are kilo positions, and
                                        // each key must already be in m_csDataKeys, as the first
                                        // loop ensures for lRDataNum positions. An absent key
                                        // would make the (int) cast throw.
                                        if (dblAlt[i] != HySReportDefine.DOUBLE_MIN)
                                        {
                                            sTmpKey = dblAltKilo[i].ToString();
                                            nRecNo = (int)m_csDataKeys[sTmpKey];
                                            m_csDataTable.Rows[(nRecNo - 1)]["Data" + intLen.ToString()] = dblAlt[i];

                                            if ((!double.IsNaN(dblAlt[i])) && (!double.IsInfinity(dblAlt[i])))
                                            {
                                                // 最大・最小値の探索
                                                if ((dblDataMin > dblAlt[i]) && (dblAlt[i] != HySReportDefine.MISSING_VALUE))
                                                {
                                                    dblDataMin = dblAlt[i];
                                                }
                                                if ((dblDataMax < dblAlt[i]) && (dblAlt[i] != HySReportDefine.MISSING_VALUE))
                                                {
                                                    dblDataMax = dblAlt[i];
                                                }
                                            }
                                        }
                                    }

                                    // dblTmpDataMax moves off DOUBLE_MIN only when the all-lines
                                    // scan found a value. So the no-time path stores the range of
                                    // all lines, and the specified-time path stores the range of
                                    // the shown line alone.
                                    if (dblTmpDataMax != HySReportDefine.DOUBLE_MIN)
                                    {
                                        m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Max"] = dblTmpDataMax;
                                        m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Min"] = dblTmpDataMin;
                                    }
                                    else
                                    {
                                        m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Max"] = dblDataMax;
                                        m_csColTable.Rows[(m_csColTable.Rows.Count - 1)]["Min"] = dblDataMin;
                                    }
                                }
                            }
                            // The cursor moves on even when the line was null or had no meaning.
                            m_csRiverbedSerialData.MoveCursorNext();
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
            // Returns the stored stamp unchanged. After deserialization it can differ from
            // GetNowVersion until PostDeserialize runs.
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
            // Called once the whole object graph has been deserialized, so the stamp is brought up
            // to date before the object is used.
            PostDeserialize();
        }
    }
}
