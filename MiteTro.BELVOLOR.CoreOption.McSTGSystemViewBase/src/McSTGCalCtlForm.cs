/*
 * Loads a simulation group's management data into a form with two tabs of paired controls, pages
 * through twenty project slots five at a time, and writes the user's name and calculation window
 * back to the same data object. SetSTGMngData stores the data, fills the name boxes and calls
 * DispPrjArea, which calls MakePrjID to pick the current page's five identifiers and then fills
 * the matching slots from the data's key list. It then turns the stored times into either
 * repeat-mode minute counts or from/to picker values. On the set click, SetCalcTerm turns the edit
 * controls back into a calculation type, interval, start and goal times, and then the screen
 * object is notified. SetPrjNameColorSet records a colour per project identifier string in a
 * table. SetSTGMngData must run before DispPrjArea or the set click, because both dereference the
 * stored data without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    /// <summary>
    /// STGシミュレーションGUI
    /// </summary>
    public partial class McSTGCalCtlForm : HySDotNetForm
    {
        /// <summary>
        /// STGシミュレーショングリッドスクリーンインスタンス
        /// </summary>
        protected McSTGCalCtlScreen m_csSTGCalCtlScreen = null;

        /// <summary>
        /// Zero-based page of project slots. MakePrjID maps 0 to Prj01–Prj05, 1 to Prj06–Prj10, 2
        /// to Prj11–Prj15, and any other value to Prj16–Prj20.
        /// </summary>
        protected int m_iSTGPage = 0;

        /// <summary>
        /// STG管理データインスタンス
        /// </summary>
        protected McSTGSysManageData m_csSTGMngData = null;

        /// <summary>
        /// 自動再表示フラグ
        /// </summary>
        protected bool bAutoRefleshFlg = false;

        /// <summary>
        /// CSV出力ファイル名変更フラグ
        /// </summary>
        protected bool m_bCsvFileNameInputFlg = false;
        
        /// <summary>
        /// プロジェクトグループ名
        /// </summary>
        protected HySString m_csPrjGrName = new HySString("");                  //<<V8.8a 2006/12/15

        /// <summary>
        /// プロジェクト識別子
        /// </summary>
        protected HySID m_csPrj01 = new HySID("Prj01");
        /// <summary>
        /// These starting identifiers are all replaced by MakePrjID each time DispPrjArea runs, so
        /// the slot comparisons in DispPrjArea always use the page's freshly built set.
        /// </summary>
        protected HySID m_csPrj02 = new HySID("Prj01");
        protected HySID m_csPrj03 = new HySID("Prj02");
        protected HySID m_csPrj04 = new HySID("Prj03");
        protected HySID m_csPrj05 = new HySID("Prj04");

        /// <summary>
        /// タブロックフラグ
        /// </summary>
        protected bool m_bTabLockFlg = false;

        /// <summary>
        /// テキストボックス設定色テーブル
        /// </summary>
        protected System.Collections.Hashtable m_csTextBoxColorTbl = null;

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// インスタンス変数を宣言します
        /// </summary>
        protected McSTGCalCtlForm()
        {
             // This constructor builds no colour table and sets no screen, so SetPrjNameColorSet
             // and the set-button handler need an instance made through the constructor that takes
             // a screen.
             InitializeComponent();
        }

        /// <summary>
        /// 引数頂きインスタンスを宣言します
        /// </summary>
        /// <param name="csScreen"></param>
        public McSTGCalCtlForm(HySScreen csScreen)
        {
             InitializeComponent();
             // Pre-seeds all twenty identifiers that MakePrjID can produce across its four pages,
             // each with the control colour, so a lookup for any of those keys finds an entry
             // before SetPrjNameColorSet has been called.
             m_csTextBoxColorTbl = new System.Collections.Hashtable();
             m_csTextBoxColorTbl["Prj01"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj02"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj03"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj04"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj05"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj06"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj07"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj08"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj09"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj10"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj11"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj12"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj13"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj14"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj15"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj16"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj17"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj18"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj19"] = SystemColors.Control;
             m_csTextBoxColorTbl["Prj20"] = SystemColors.Control;
             // The "as" cast leaves the field null when the screen is some other type, while the
             // base class still receives the original screen. The set-button handler later calls
             // CompleteSTGSet through this field.
             m_csSTGCalCtlScreen = csScreen as McSTGCalCtlScreen;
             base.SetScreen(csScreen);
        }

        /// <summary>
        /// スタイルを追加する(閉じるボタン無効)
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams csCreateParams = base.CreateParams;
                // 0x200 is the Win32 CS_NOCLOSE class style, which disables the close item on the
                // window's system menu and the title-bar close button. It is ORed onto the base
                // parameters so the other styles stay in place.
                csCreateParams.ClassStyle |= 0x200;
                return csCreateParams;
            }
        }

        /// <summary>
        /// 管理データを設定の。
        /// </summary>
        /// <param name="csSTGMngData">管理データ</param>
        public void SetSTGMngData(McSTGSysManageData csSTGMngData)
        {
            // The reference is kept, not copied. Later edits through SetCalcTerm and the set
            // button therefore change the same object the caller passed in.
            m_csSTGMngData = csSTGMngData;

            // STG名表示テキストボックスにデータセット
            STGNameTextBoxE.Text = m_csSTGMngData.GetSTGName().ToString();
            STGNameTextBoxD.Text = m_csSTGMngData.GetSTGName().ToString();              //<<V1.4.0

            // The slots are rebuilt before the time fields are handled, so the project area
            // reflects the new data even though the time branch below may also rewrite the data's
            // start and goal.
            DispPrjArea();

            // Any calculation type other than CYCLE falls to the from/to branch, which includes
            // the -1 value that SetCalcTerm stores.
            if (m_csSTGMngData.GetSTGCalType() == McSTGSysManageData.STGCalType.CYCLE)      //<<V2.7.0 繰り返し
            {
                HySTime csSTGCalStartTime = m_csSTGMngData.GetSTGCalStartTime();
                HySTime csCalStartTime = m_csSTGMngData.GetCalStartTime();
                HySTime csCalGoalTime = m_csSTGMngData.GetCalGoalTime();
                // The offsets are in minutes: the time difference is divided by 60, matching
                // SetCalcTerm, which multiplies typed minutes by 60. The +0.1 stops truncation
                // from losing a minute. For example, a start of 09:00 and a group start of 09:30
                // give 1800 + 0.1 = 1800.1, and 1800.1 / 60 = 30.001, which truncates to 30. A
                // difference returned as 1799.9999 still yields 30.
                long lCalStartPeriodSec = (long)((csSTGCalStartTime.GetTime() - csCalStartTime.GetTime() + 0.1) / 60);
                long lCalGoalPeriodSec = (long)((csCalGoalTime.GetTime() - csSTGCalStartTime.GetTime()  + 0.1) / 60);

                long lYear = 0;
                long lMonth = 0;
                long lDay = 0;
                long lHour = 0;
                long lMin = 0;
                long lSec = 0;
                HySCalendar.GetNowTime(ref lYear, ref lMonth, ref lDay, ref lHour, ref lMin, ref lSec);

                // Re-anchors the window to the current minute with seconds cleared, keeping the
                // two offsets. Only the data's start and goal are written back. The stored group
                // start time is not updated here.
                csSTGCalStartTime = HySCalendar.CreateTime(lYear, lMonth, lDay, lHour, lMin, 0);

                // With offsets of 30 and 60 minutes and a current time of 14:05, the start becomes
                // 13:35 and the goal becomes 15:05.
                m_csSTGMngData.SetCalStartTime(csSTGCalStartTime - new HySTime(lCalStartPeriodSec * 60));
                m_csSTGMngData.SetCalGoalTime(csSTGCalStartTime + new HySTime(lCalGoalPeriodSec * 60));

                // The interval is stored as a time span and shown in whole minutes: an interval of
                // 600 is displayed as 10.
                long lCalCycle = (long)(m_csSTGMngData.GetSTGCalIntervalTime().GetTime() / 60);
                CalCycleTextBoxE.Text = lCalCycle.ToString();
                CalCycleTextBoxD.Text = CalCycleTextBoxE.Text;
                CalStartPeriodTextBoxE.Text = lCalStartPeriodSec.ToString();
                CalStartPeriodTextBoxD.Text = CalStartPeriodTextBoxE.Text;
                CalGoalPeriodTextBoxE.Text = lCalGoalPeriodSec.ToString();
                CalGoalPeriodTextBoxD.Text = CalGoalPeriodTextBoxE.Text;
                // The edit-tab pickers receive the re-anchored start and goal, so switching back
                // to from/to mode starts from the current window.
                SimuDayStartTimeE.Value = HySCalendar.Exchange(m_csSTGMngData.GetCalStartTime());
                SimuDayEndTimeE.Value = HySCalendar.Exchange(m_csSTGMngData.GetCalGoalTime());

                SimuCycleRadioBtnE.Checked = true;
            }
            else
            {
                HySTime csCalStartTime = m_csSTGMngData.GetCalStartTime();
                HySTime csCalGoalTime = m_csSTGMngData.GetCalGoalTime();
                SimuDayStartTimeE.Value = HySCalendar.Exchange(csCalStartTime);
                SimuDayEndTimeE.Value = HySCalendar.Exchange(csCalGoalTime);

                SimuDayStartTimeD.Value = SimuDayStartTimeE.Value;
                SimuDayEndTimeD.Value = SimuDayEndTimeE.Value;

                SimuFromToRadioBtnE.Checked = true;
            }
        }

        /// <summary>
        /// 表示ページに応じたプロジェクト識別子を作成する
        /// </summary>
        protected void MakePrjID()
        {
            // Each page supplies five consecutive identifiers. For example, page 2 gives Prj11
            // through Prj15.
            if (m_iSTGPage == 0)
            {
                m_csPrj01 = new HySID("Prj01");
                m_csPrj02 = new HySID("Prj02");
                m_csPrj03 = new HySID("Prj03");
                m_csPrj04 = new HySID("Prj04");
                m_csPrj05 = new HySID("Prj05");
            }
            else if (m_iSTGPage == 1)
            {
                m_csPrj01 = new HySID("Prj06");
                m_csPrj02 = new HySID("Prj07");
                m_csPrj03 = new HySID("Prj08");
                m_csPrj04 = new HySID("Prj09");
                m_csPrj05 = new HySID("Prj10");
            }
            else if (m_iSTGPage == 2)
            {
                m_csPrj01 = new HySID("Prj11");
                m_csPrj02 = new HySID("Prj12");
                m_csPrj03 = new HySID("Prj13");
                m_csPrj04 = new HySID("Prj14");
                m_csPrj05 = new HySID("Prj15");
            }
            else
            {
                m_csPrj01 = new HySID("Prj16");
                m_csPrj02 = new HySID("Prj17");
                m_csPrj03 = new HySID("Prj18");
                m_csPrj04 = new HySID("Prj19");
                m_csPrj05 = new HySID("Prj20");
            }

            // ページ送りボタンの有効/無効
            PrevButtonE.Enabled = true;
            PrevButtonD.Enabled = true;
            NextButtonE.Enabled = true;
            NextButtonD.Enabled = true;
            if (m_iSTGPage == 0)
            {
                PrevButtonE.Enabled = false;
                PrevButtonD.Enabled = false;
            }
            else if (m_iSTGPage == 3)
            {
                NextButtonE.Enabled = false;
                NextButtonD.Enabled = false;
            }

            // Both tabs show the same identifier in each slot.
            PrjID1_E.Text = m_csPrj01.ToString();
            PrjID1_D.Text = m_csPrj01.ToString();
            PrjID2_E.Text = m_csPrj02.ToString();
            PrjID2_D.Text = m_csPrj02.ToString();
            PrjID3_E.Text = m_csPrj03.ToString();
            PrjID3_D.Text = m_csPrj03.ToString();
            PrjID4_E.Text = m_csPrj04.ToString();
            PrjID4_D.Text = m_csPrj04.ToString();
            PrjID5_E.Text = m_csPrj05.ToString();
            PrjID5_D.Text = m_csPrj05.ToString();
        }
        
        /// <summary>
        /// プロジェクトエリアを表示する
        /// </summary>
        public void DispPrjArea()                                   //<<V2.7.0
        {
            // Must run first. The five slot identifiers it rebuilds are what each key below is
            // compared against.
            MakePrjID();

            // Every slot on both tabs is blanked, so a slot with no matching key stays empty
            // instead of keeping text from a previous page.
            ProjectNameTextBox1_E.Text = "";
            ProjectNameTextBox1_D.Text = "";
            PrjStatus1D.Text = "";

            ProjectNameTextBox2_E.Text = "";
            ProjectNameTextBox2_D.Text = "";
            PrjStatus2D.Text = "";

            ProjectNameTextBox3_E.Text = "";
            ProjectNameTextBox3_D.Text = "";
            PrjStatus3D.Text = "";

            ProjectNameTextBox4_E.Text = "";
            ProjectNameTextBox4_D.Text = "";
            PrjStatus4D.Text = "";

            ProjectNameTextBox5_E.Text = "";
            ProjectNameTextBox5_D.Text = "";
            PrjStatus5D.Text = "";

            // キーリストテーブルがゼロの時
            if (m_csSTGMngData.GetKeyList() == null)
            {
                ProjectGroupBoxE.Text = "";
                ProjectGroupBoxD.Text = "";
                CsvOutputPathTextBox.Text = "";
            }

            HySDataLinkedList csKeyList = m_csSTGMngData.GetKeyList();
            HySString csPrjName = null;
            HySID csID = null;
            McSTGSysCtlInfo csCtlInfo = null;
            if (csKeyList != null)
            {                
                // キーリスト数分のループ処理
                long lKeyCount = csKeyList.GetCount();
                // Walks every key in the list. Each key is a project identifier string that
                // selects its control info.
                for (long lKeyNo = 0; lKeyNo < lKeyCount; lKeyNo++)
                {
                    csPrjName = csKeyList.GetData(lKeyNo) as HySString;
                    csID = new HySID(csPrjName);
                    csCtlInfo = m_csSTGMngData.GetCtlInfo(csID);
                    // Assigned for every key before the slot test, including keys that belong to
                    // other pages. After the loop it holds the group name of the last key in the
                    // list.
                    m_csPrjGrName = csCtlInfo.GetProjectGrName();
                    //プロジェクト識別名が期待値の場合はプロジェクトフォルダ名を表示
                    if (csID.Equals(m_csPrj01))           //プロジェクト01
                    {
                        // Every matching key rewrites the group box, so when several keys fall on
                        // this page, the last match in list order decides the shown group name.
                        ProjectGroupBoxE.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectGroupBoxD.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectNameTextBox1_E.Text = csCtlInfo.GetProjectFileName().ToString();
                        ProjectNameTextBox1_D.Text = ProjectNameTextBox1_E.Text;
                    }
                    else if (csID.Equals(m_csPrj02))      //プロジェクト02
                    {
                        ProjectGroupBoxE.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectGroupBoxD.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectNameTextBox2_E.Text = csCtlInfo.GetProjectFileName().ToString();
                        ProjectNameTextBox2_D.Text = ProjectNameTextBox2_E.Text;
                    }
                    else if (csID.Equals(m_csPrj03))      //プロジェクト03
                    {
                        ProjectGroupBoxE.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectGroupBoxD.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectNameTextBox3_E.Text = csCtlInfo.GetProjectFileName().ToString();
                        ProjectNameTextBox3_D.Text = ProjectNameTextBox3_E.Text;
                    }
                    else if (csID.Equals(m_csPrj04))      //プロジェクト04
                    {
                        ProjectGroupBoxE.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectGroupBoxD.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectNameTextBox4_E.Text = csCtlInfo.GetProjectFileName().ToString();
                        ProjectNameTextBox4_D.Text = ProjectNameTextBox4_E.Text;
                    }
                    else if (csID.Equals(m_csPrj05))      //プロジェクト05
                    {
                        ProjectGroupBoxE.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectGroupBoxD.Text = csCtlInfo.GetProjectGrName().ToString();
                        ProjectNameTextBox5_E.Text = csCtlInfo.GetProjectFileName().ToString();
                        ProjectNameTextBox5_D.Text = ProjectNameTextBox5_E.Text;
                    }
                    else
                    {
                        // Keys belonging to other pages fill no slot here. They appear when
                        // MakePrjID is on their page.
                        continue;
                    }
                }
            }

            // Called only after all slot texts are set.
            DispReflesh();
        }

        /// <summary>
        /// プロジェクトネーム描画色を設定を行います
        /// </summary>
        /// <param name="csID">プロジェクト識別名</param>
        /// <param name="ColorNo">色番号</param>
        internal void SetPrjNameColorSet(HySID csID,
                                         McSTGCalCtlScreen.ColorNo ColorNo)
        {
            // The identifier string is the key, matching the "PrjNN" keys seeded in the
            // constructor. An identifier outside those twenty adds a new entry instead of
            // replacing one.
            string sPrjName = csID.ToString();

            // Black is the default. RED gives red, CONTROL gives the system control colour, and
            // any other colour number leaves black.
            Color csForeColor = Color.Black;
            if (ColorNo == McSTGCalCtlScreen.ColorNo.RED)
            {
                csForeColor = Color.Red;
            }
            if (ColorNo == McSTGCalCtlScreen.ColorNo.CONTROL)
            {
                csForeColor = SystemColors.Control;
            }

            m_csTextBoxColorTbl[sPrjName] = csForeColor;
        }

        //<<V1.3.0
        /// <summary>
        /// 確定ボタンのクリック処理
        /// </summary>
        /// <param name="sender">イベントを起こしたオブジェクトを示すオブジェクトISTGCalGridForm</param>
        /// <param name="e">イベントを含んでいる EventArgs</param>
        private void STGSetButton_Click(object sender, EventArgs e)
        {
            // Nothing is written to the management data when the input check fails, so the
            // int.Parse calls in SetCalcTerm rely on this check having passed.
            if (!CheckInputData())
            {
                return;
            }

            // the group's name as typed
            m_csSTGMngData.SetSTGName(new HySString(STGNameTextBoxE.Text));

            // Writes the calculation type, period, start and goal into the management data before
            // the display fields below are refreshed.
            SetCalcTerm();                                          //シミュレーション期間の指定方法をセット

            if(SimuCycleRadioBtnE.Checked)
            {
                //繰り返し
                long lSecYear = 0;
                long lSecMonth = 0;
                long lSecDay = 0;
                long lSecHour = 0;
                long lSecMin = 0;
                long lSecSec = 0;
                // Reads the clock again, separately from the read inside SetCalcTerm, to show the
                // date, hour and minute in the display fields.
                HySCalendar.GetNowTime(ref lSecYear, ref lSecMonth, ref lSecDay, ref lSecHour, ref lSecMin, ref lSecSec);
                //実行ボタン遷移時の日付時刻表示
                DayTextBox.Text = lSecYear.ToString() + "/" + lSecMonth.ToString() + "/" + lSecDay.ToString();
                HourTextBox.Text = lSecHour.ToString();
                MinTextBox.Text = lSecMin.ToString();

                // Copies the edit-tab minute counts to the display tab in repeat mode. In from/to
                // mode those fields are cleared, because they have no meaning there.
                CalCycleTextBoxD.Text = CalCycleTextBoxE.Text;
                CalStartPeriodTextBoxD.Text = CalStartPeriodTextBoxE.Text;
                CalGoalPeriodTextBoxD.Text = CalGoalPeriodTextBoxE.Text;
            }
            else
            {
                //開始ー終了
                //日付時刻表示を消去
                DayTextBox.Text = "";
                HourTextBox.Text = "";
                MinTextBox.Text = "";

                CalCycleTextBoxD.Text = "";
                CalStartPeriodTextBoxD.Text = "";
                CalGoalPeriodTextBoxD.Text = "";
            }

            
            //管理部を呼び出し
            m_csSTGCalCtlScreen.CompleteSTGSet();

            //モードカーソル
            this.Cursor = Cursors.WaitCursor;
            //0.3秒待機
            System.Threading.Thread.Sleep(300);                                  //スリープ0.3S
            //システムカーソル
            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// シミュレーションの計算条件をセットする
        /// </summary>                                                  //<<V2.7.0
        protected void SetCalcTerm()
        {
            // The radio button, not the stored type, decides the mode. The stored type is
            // overwritten to match it.
            if(SimuCycleRadioBtnE.Checked)
            {
                //繰り返し
                m_csSTGMngData.SetSTGCalType(McSTGSysManageData.STGCalType.CYCLE);

                // The cycle text box holds minutes. For example, "10" gives 600, the same unit
                // that SetSTGMngData later divides by 60. int.Parse throws on text that is not a
                // whole number.
                double dCycleTime = (int.Parse(CalCycleTextBoxE.Text)) * 60d;
                m_csSTGMngData.SetSTGCalIntervalTime(new HySTime(dCycleTime));

                // 年月日時分秒を取得する
                long lYear = 0;
                long lMonth = 0;
                long lDay = 0;
                long lHour = 0;
                long lMin = 0;
                long lSec = 0;
                HySCalendar.GetNowTime(ref lYear, ref lMonth, ref lDay, ref lHour, ref lMin, ref lSec);

               // The hour and minute are written to the display boxes and then parsed back, so the
               // start time used below is the current hour and minute with seconds set to zero.
               HourTextBox.Text = lHour.ToString();
               MinTextBox.Text = lMin.ToString();

               lHour = (int.Parse(HourTextBox.Text));
               lMin = (int.Parse(MinTextBox.Text));

                HySTime csCalStartTime = HySCalendar.CreateTime(lYear, lMonth, lDay, lHour, lMin, 0);
                m_csSTGMngData.SetSTGCalStartTime(csCalStartTime);

                // The period boxes hold minutes before and after the start. For example, "30" and
                // "60" give 1800 and 3600, a total period of 5400, a start of now minus 1800 and a
                // goal of now plus 3600.
                long lCalStartPeriod = (int.Parse(CalStartPeriodTextBoxE.Text)) * 60;
                long lCalGoalPeriod = (int.Parse(CalGoalPeriodTextBoxE.Text)) * 60;
                m_csSTGMngData.SetCalPeriod(new HySTime(lCalStartPeriod + lCalGoalPeriod));
                m_csSTGMngData.SetCalStartTime(csCalStartTime - new HySTime(lCalStartPeriod));
                m_csSTGMngData.SetCalGoalTime(csCalStartTime + new HySTime(lCalGoalPeriod));
            }
            else
            {
                //開始　ー　終了
                m_csSTGMngData.SetSTGCalType((McSTGSysManageData.STGCalType)(-1));

                // The period is read from the _E pickers. SetSTGMngData copies the _E pickers into
                // the _D pickers only in this mode.
                DateTime csCalStartTime = SimuDayStartTimeE.Value;
                m_csSTGMngData.SetCalStartTime(HySCalendar.Exchange(csCalStartTime));
                DateTime csCalGoalTime = SimuDayEndTimeE.Value;
                m_csSTGMngData.SetCalGoalTime(HySCalendar.Exchange(csCalGoalTime));
                // The period is derived from the stored start and goal rather than from the
                // pickers, so it reflects any conversion done by HySCalendar.Exchange.
                m_csSTGMngData.SetCalPeriod(m_csSTGMngData.GetCalGoalTime() - m_csSTGMngData.GetCalStartTime());
            }
        }

        /// <summary>
        /// Control fields created by InitializeComponent. Controls whose names end in _E and _D
        /// form pairs that the methods above keep in step.
        /// </summary>
        private System.Windows.Forms.TabControl STGTabControl;
        private System.Windows.Forms.TabPage STGEditTabPage;
        private System.Windows.Forms.TabPage STGCalCtlTabPage;
        private System.Windows.Forms.Button STGSetButton;
        private System.Windows.Forms.Timer RedrawTimer;
        private System.Windows.Forms.TextBox SimulationStatusBox;
        private System.Windows.Forms.Label ResetLabel;
        private System.Windows.Forms.Label StopLabel;
        private System.Windows.Forms.Label SuspendLabel;
        private System.Windows.Forms.Label RunLabel;
        private System.Windows.Forms.Label SimulationStatusLabel;
        private System.Windows.Forms.Label CurrentTimeLabel;
        private System.Windows.Forms.TextBox CurrentTimeBox;
        private System.Windows.Forms.Button ResetBtn;
        private System.Windows.Forms.Button StopBtn;
        private System.Windows.Forms.Button SuspendBtn;
        private System.Windows.Forms.Button RunBtn;
        private System.Windows.Forms.ProgressBar SimulationProgressBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button CalResetButton;
        private System.Windows.Forms.Button CalStopButton;
        private System.Windows.Forms.Button CalStartButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label ProjectGroupLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox CalStartPeriodTextBoxE;
        private System.Windows.Forms.TextBox CalCycleTextBoxE;
        private System.Windows.Forms.TextBox STGNameTextBoxE;
        private System.Windows.Forms.TextBox ProjectGroupBoxE;
        private System.Windows.Forms.TextBox ProjectNameTextBox1_E;
        private System.Windows.Forms.TextBox PrjID1_E;
        private System.Windows.Forms.Button PrjEdtButton1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ProjectNameTextBox5_E;
        private System.Windows.Forms.TextBox PrjID5_E;
        private System.Windows.Forms.Button PrjEdtButton5;
        private System.Windows.Forms.TextBox ProjectNameTextBox4_E;
        private System.Windows.Forms.TextBox PrjID4_E;
        private System.Windows.Forms.Button PrjEdtButton4;
        private System.Windows.Forms.TextBox ProjectNameTextBox3_E;
        private System.Windows.Forms.TextBox PrjID3_E;
        private System.Windows.Forms.Button PrjEdtButton3;
        private System.Windows.Forms.TextBox ProjectNameTextBox2_E;
        private System.Windows.Forms.TextBox PrjID2_E;
        private System.Windows.Forms.Button PrjEdtButton2;
        private System.Windows.Forms.Button OpenSTGButton;
        private System.Windows.Forms.Button SaveAsSTGButton;
        private System.Windows.Forms.Button SaveSTGButton;
        private System.Windows.Forms.TextBox CalStartPeriodTextBoxD;
        private System.Windows.Forms.TextBox CalCycleTextBoxD;
        private System.Windows.Forms.TextBox STGNameTextBoxD;
        private System.Windows.Forms.TextBox ProjectGroupBoxD;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ProjectNameTextBox5_D;
        private System.Windows.Forms.TextBox PrjID5_D;
        private System.Windows.Forms.TextBox ProjectNameTextBox4_D;
        private System.Windows.Forms.TextBox PrjID4_D;
        private System.Windows.Forms.TextBox ProjectNameTextBox3_D;
        private System.Windows.Forms.TextBox PrjID3_D;
        private System.Windows.Forms.TextBox ProjectNameTextBox2_D;
        private System.Windows.Forms.TextBox PrjID2_D;
        private System.Windows.Forms.TextBox ProjectNameTextBox1_D;
        private System.Windows.Forms.TextBox PrjID1_D;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox PrjStatus5D;
        private System.Windows.Forms.TextBox PrjStatus4D;
        private System.Windows.Forms.TextBox PrjStatus3D;
        private System.Windows.Forms.TextBox PrjStatus2D;
        /// <summary>
        /// The per-slot status boxes exist only with the _D suffix. DispPrjArea clears them along
        /// with the slot names.
        /// </summary>
        private System.Windows.Forms.TextBox PrjStatus1D;
        /// <summary>
        /// Filled with the current date, hour and minute in repeat mode, and cleared in from/to
        /// mode, by the set-button handler and SetCalcTerm.
        /// </summary>
        private System.Windows.Forms.TextBox DayTextBox;
        private System.Windows.Forms.Label CalStartTimeLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox MinTextBox;
        private System.Windows.Forms.TextBox HourTextBox;
        private System.Windows.Forms.TabPage GraphOutRegTabPage;
        private System.Windows.Forms.TextBox CsvOutputPathTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button MakeFileButton;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox CsvNameTextBox05;
        private System.Windows.Forms.TextBox CsvNameTextBox04;
        private System.Windows.Forms.TextBox CsvNameTextBox03;
        private System.Windows.Forms.TextBox CsvNameTextBox02;
        private System.Windows.Forms.TextBox CsvNameTextBox01;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button Prj05Button;
        private System.Windows.Forms.Button Prj04Button;
        private System.Windows.Forms.Button Prj03Button;
        private System.Windows.Forms.Button Prj02Button;
        private System.Windows.Forms.Button Prj01Button;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox CsvNameTextBox10;
        private System.Windows.Forms.TextBox CsvNameTextBox09;
        private System.Windows.Forms.TextBox CsvNameTextBox08;
        private System.Windows.Forms.TextBox CsvNameTextBox07;
        private System.Windows.Forms.TextBox CsvNameTextBox06;
        private System.Windows.Forms.GroupBox SimulationTermGroup;
        /// <summary>
        /// These two radio buttons choose the branch taken by both SetCalcTerm and the set-button
        /// handler. SetSTGMngData checks one of them to match the stored calculation type.
        /// </summary>
        private System.Windows.Forms.RadioButton SimuCycleRadioBtnE;
        private System.Windows.Forms.RadioButton SimuFromToRadioBtnE;
        private System.Windows.Forms.DateTimePicker SimuDayEndTimeE;
        private System.Windows.Forms.DateTimePicker SimuDayStartTimeE;
        private System.Windows.Forms.Label SimulationDayLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox CalGoalPeriodTextBoxE;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox CalGoalPeriodTextBoxD;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.RadioButton SimuCycleRadioBtnD;
        private System.Windows.Forms.RadioButton SimuFromToRadioBtnD;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.DateTimePicker SimuDayEndTimeD;
        private System.Windows.Forms.DateTimePicker SimuDayStartTimeD;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox CsvNameTextBox16;
        private System.Windows.Forms.TextBox CsvNameTextBox14;
        private System.Windows.Forms.TextBox CsvNameTextBox12;
        private System.Windows.Forms.TextBox CsvNameTextBox15;
        private System.Windows.Forms.TextBox CsvNameTextBox13;
        private System.Windows.Forms.TextBox CsvNameTextBox11;
        /// <summary>
        /// MakePrjID enables or disables these paging buttons according to the current page.
        /// </summary>
        private System.Windows.Forms.Button NextButtonE;
        private System.Windows.Forms.Button PrevButtonE;
        private System.Windows.Forms.Button NextButtonD;
        private System.Windows.Forms.Button PrevButtonD;
        private System.Windows.Forms.Button PrjDelButton5;
        private System.Windows.Forms.Button PrjDelButton4;
        private System.Windows.Forms.Button PrjDelButton3;
        private System.Windows.Forms.Button PrjDelButton2;
        private System.Windows.Forms.Button PrjDelButton1;
        private System.Windows.Forms.Button STGClearButton;
        private System.Windows.Forms.Button Help_Button;
        private System.Windows.Forms.Timer ForceStopTimer;
    }
}
