/// @addtogroup HyssopCommonModel
/// @{
///	@file McDotNetProjectDetailForm.cs
/// @version \$Id$
/// @}
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
    using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
    using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.CoreImpl.HSTools;

    /// <summary>
    /// プロジェクト情報ビューアのクラス
    /// </summary>
    public class McDotNetProjectDetailForm : HySDotNetForm
    {
        /// <summary> 表示する項目数 </summary>
        protected static readonly int PROPERTY_NUM = 11;

        /// <summary> ラベル(プロジェクト名) </summary>
        private static readonly string PROPERTY_PRJNAME    = McDotNetViewerResources.PROPERTY_PRJNAME;
        /// <summary> ラベル(管理者) </summary>
        private static readonly string PROPERTY_ADMINNAME  = McDotNetViewerResources.PROPERTY_ADMINNAME;
        /// <summary> ラベル(キーワード１) </summary>
        private static readonly string PROPERTY_KEYONE     = McDotNetViewerResources.PROPERTY_KEYONE;
        /// <summary> ラベル(キーワード２) </summary>
        private static readonly string PROPERTY_KEYTWO     = McDotNetViewerResources.PROPERTY_KEYTWO;
        /// <summary> ラベル(開始日時) </summary>
        private static readonly string PROPERTY_STARTTIME  = McDotNetViewerResources.PROPERTY_STARTTIME;
        /// <summary> ラベル(終了日時) </summary>
        private static readonly string PROPERTY_ENDTIME    = McDotNetViewerResources.PROPERTY_ENDTIME;
        /// <summary> ラベル(中断日時) </summary>
        private static readonly string PROPERTY_SUSPENDTIME= McDotNetViewerResources.PROPERTY_SUSPENDTIME;
        /// <summary> ラベル(コメント) </summary>
        private static readonly string PROPERTY_COMMENT    = McDotNetViewerResources.PROPERTY_COMMENT;
        /// <summary> ラベル(作成日) </summary>
        private static readonly string PROPERTY_CREATEDATE = McDotNetViewerResources.PROPERTY_CREATEDATE;
        /// <summary> ラベル(登録日) </summary>
        private static readonly string PROPERTY_REGISTDATE = McDotNetViewerResources.PROPERTY_REGISTDATE;
        /// <summary> ラベル(更新日) </summary>
        private static readonly string PROPERTY_UPDATEDATE = McDotNetViewerResources.PROPERTY_UPDATEDATE;

        /// <summary>
        /// コンポーネントを格納するインスタンス
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// プロジェクトの詳細情報を表示するグループボックス
        /// </summary>
        private GroupBox DetailGroupBox;
        /// <summary>
        /// ビュアーを閉じるボタン
        /// </summary>
        private Button CloseButton;
        /// <summary>
        /// プロジェクト情報を表示するグリッド
        /// </summary>
        private DataGridView ProjectDataGridView;
        /// <summary>
        /// 項目名の列
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// 値の列
        /// </summary>
        private DataGridViewTextBoxColumn Column2;

        #region メインフォーム(MAIN FORM)
        // CSOFF: MagicNumber
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csPrjData">プロジェクト情報</param>
        public McDotNetProjectDetailForm(McProjectInfData csPrjData)
        {
            // InitializeComponent must run first, because it creates the two-column grid that the
            // rows below are added to; AllowUserToAddRows is false there, so the grid starts with
            // no placeholder row and the rows added next are the only ones.
            this.InitializeComponent();

            // Adds PROPERTY_NUM (11) empty rows, so rows 0 to 10 exist for the fixed indices
            // below; if the count were lowered, the higher Rows[...] lookups here and in
            // SetProjectInfo would throw ArgumentOutOfRangeException.
            for (int i = 0; i < PROPERTY_NUM; ++i)
            {
                this.ProjectDataGridView.Rows.Add();
            }

            // プロジェクト情報の取得
            this.ProjectDataGridView.Rows[0].Cells[0].Value = PROPERTY_PRJNAME;
            // Column 0 of each row holds a label from the resources, and the row order set here is
            // the layout that SetProjectInfo relies on when it writes values into column 1 by the
            // same row index.
            this.ProjectDataGridView.Rows[1].Cells[0].Value = PROPERTY_ADMINNAME;
            this.ProjectDataGridView.Rows[2].Cells[0].Value = PROPERTY_KEYONE;
            this.ProjectDataGridView.Rows[3].Cells[0].Value = PROPERTY_KEYTWO;
            this.ProjectDataGridView.Rows[4].Cells[0].Value = PROPERTY_STARTTIME;
            this.ProjectDataGridView.Rows[5].Cells[0].Value = PROPERTY_ENDTIME;
            this.ProjectDataGridView.Rows[6].Cells[0].Value = PROPERTY_SUSPENDTIME;
            this.ProjectDataGridView.Rows[7].Cells[0].Value = PROPERTY_COMMENT;
            this.ProjectDataGridView.Rows[8].Cells[0].Value = PROPERTY_CREATEDATE;
            this.ProjectDataGridView.Rows[9].Cells[0].Value = PROPERTY_REGISTDATE;
            this.ProjectDataGridView.Rows[10].Cells[0].Value = PROPERTY_UPDATEDATE;

            // Fills the value column after the labels are in place; csPrjData must not be null,
            // since SetProjectInfo calls its getters without checking it first.
            this.SetProjectInfo(csPrjData);
        }

        /// <summary>
        /// プロジェクト情報を文字列に変換する
        /// </summary>
        /// <param name="csPrjData">プロジェクト情報</param>
        private void SetProjectInfo(McProjectInfData csPrjData)
        {
            // Each value is written only when its getter returns non-null, so a missing item
            // leaves its value cell empty; the getter is called once for the check and again for
            // the value.
            if (null != csPrjData.GetProjectName())
            {
                this.ProjectDataGridView.Rows[0].Cells[1].Value = csPrjData.GetProjectName().ToString();
            }

            // Row 1 pairs with the PROPERTY_ADMINNAME label set in the constructor.
            if (null != csPrjData.GetAdminName())
            {
                this.ProjectDataGridView.Rows[1].Cells[1].Value = csPrjData.GetAdminName().ToString();
            }

            if (null != csPrjData.GetStartSimuTime())
            {
                // Times for rows 4 to 6 are turned into text by HySCalendar.ToString and shown in
                // full, unlike the three date rows further down.
                this.ProjectDataGridView.Rows[4].Cells[1].Value = HySCalendar.ToString(csPrjData.GetStartSimuTime());
            }

            if (null != csPrjData.GetEndSimuTime())
            {
                this.ProjectDataGridView.Rows[5].Cells[1].Value = HySCalendar.ToString(csPrjData.GetEndSimuTime());
            }

            if (null != csPrjData.GetSuspendTime())
            {
                this.ProjectDataGridView.Rows[6].Cells[1].Value = HySCalendar.ToString(csPrjData.GetSuspendTime());
            }

            if (null != csPrjData.GetComment())
            {
                // Row 7 pairs with the PROPERTY_COMMENT label.
                this.ProjectDataGridView.Rows[7].Cells[1].Value = csPrjData.GetComment().ToString();
            }

            if (null != csPrjData.GetCreateDate())
            {
                string csTime = HySCalendar.ToString(csPrjData.GetCreateDate());
                // Keeps only the text before the first space of the formatted value, so "A B"
                // becomes "A"; this relies on the text containing a space, because IndexOf returns
                // -1 otherwise and Substring(0, -1) throws ArgumentOutOfRangeException.
                this.ProjectDataGridView.Rows[8].Cells[1].Value = csTime.Substring(0, csTime.IndexOf(" "));
            }

            if (null != csPrjData.GetRegistDate())
            {
                string csTime = HySCalendar.ToString(csPrjData.GetRegistDate());
                // Same first-space trimming as the create date, written to row 9.
                this.ProjectDataGridView.Rows[9].Cells[1].Value = csTime.Substring(0, csTime.IndexOf(" "));
            }

            if (null != csPrjData.GetUpdateDate())
            {
                string csTime = HySCalendar.ToString(csPrjData.GetUpdateDate());
                // Same first-space trimming again, written to the last row, index 10.
                this.ProjectDataGridView.Rows[10].Cells[1].Value = csTime.Substring(0, csTime.IndexOf(" "));
            }
        }

        /// <summary>
        /// ビュアーを終了する
        /// </summary>
        /// <param name="sender">パラメータの説明はwindowsのサンプル参照</param>
        /// <param name="e">パラメータの説明はwindowsのサンプル参照</param>
        private void Close(object sender, EventArgs e)
        {
            // This handler is wired to CloseButton.Click in InitializeComponent; base.Close()
            // calls the base form's parameterless Close, not this two-argument method.
            base.Close();
        }
        #endregion

        #region プロパティ(PROPERTY)
        #endregion

        /// <summary>
        /// タイムステップを文字列に変換する
        /// </summary>
        /// <param name="csTime">タイムステップ</param>
        /// <returns>単位付きの文字列</returns>
        private string TimeStepToString(HySTime csTime)
        {
            // The time step is handled as a whole number; the cast to long drops any fractional
            // part of GetTime().
            long lValue        = (long)csTime.GetTime();
            // 初期値は秒
            string csTimeStr = McDotNetProjectCtlForm.STR_UNIT_SEC;

            // Factors are tried from the largest unit to the smallest, and the unit array is kept
            // in the same order so that index i gives the matching suffix.
            long[] lTimeFactor  = {McDotNetProjectCtlForm.SEC_PER_DAY, McDotNetProjectCtlForm.SEC_PER_HOUR, McDotNetProjectCtlForm.SEC_PER_MIN};
            string[] csTimeUnit = {McDotNetProjectCtlForm.STR_UNIT_DAY, McDotNetProjectCtlForm.STR_UNIT_HOUR, McDotNetProjectCtlForm.STR_UNIT_MIN};

            for (int i = 0; i < lTimeFactor.Length; ++i)
            {
                // The first factor that divides the value exactly wins, and break stops the search
                // so a larger unit is never replaced by a smaller one; for example 3 ×
                // SEC_PER_HOUR, when it is not a multiple of SEC_PER_DAY, gives 3 with
                // STR_UNIT_HOUR, while zero divides by every factor and so takes the day unit; a
                // value that no factor divides stays in seconds.
                if (0 == lValue % lTimeFactor[i])
                {
                    csTimeStr = csTimeUnit[i];
                    lValue   /= lTimeFactor[i];
                    break;
                }
            }

            // The number and the unit suffix are joined with no separator between them.
            System.Text.StringBuilder csSB = new System.Text.StringBuilder();
            csSB.Append(lValue);
            csSB.Append(csTimeStr);

            return csSB.ToString();
        }

        /// <summary>
        /// Releases the unmanaged resources used and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check keeps this
            // from failing while it stays null; managed components are released only when
            // disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base Dispose is always called, whether disposing is true or false, after the
            // local cleanup.
            base.Dispose(disposing);
        }

        #region コンポーネントデザイナによって生成されたコード

        /// <summary>
        /// このメソッドを変更しないでください。（Windows フォーム デザイナ用サポート メソッドです）
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetProjectDetailForm));
            this.DetailGroupBox = new System.Windows.Forms.GroupBox();
            this.ProjectDataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloseButton = new System.Windows.Forms.Button();
            this.DetailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // DetailGroupBox
            // 
            this.DetailGroupBox.AccessibleDescription = null;
            this.DetailGroupBox.AccessibleName = null;
            resources.ApplyResources(this.DetailGroupBox, "DetailGroupBox");
            this.DetailGroupBox.BackgroundImage = null;
            this.DetailGroupBox.Controls.Add(this.ProjectDataGridView);
            this.DetailGroupBox.Font = null;
            this.DetailGroupBox.Name = "DetailGroupBox";
            this.DetailGroupBox.TabStop = false;
            // 
            // ProjectDataGridView
            // 
            this.ProjectDataGridView.AccessibleDescription = null;
            this.ProjectDataGridView.AccessibleName = null;
            this.ProjectDataGridView.AllowUserToAddRows = false;
            this.ProjectDataGridView.AllowUserToDeleteRows = false;
            this.ProjectDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.ProjectDataGridView, "ProjectDataGridView");
            this.ProjectDataGridView.BackgroundImage = null;
            this.ProjectDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProjectDataGridView.ColumnHeadersVisible = false;
            this.ProjectDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.ProjectDataGridView.Font = null;
            this.ProjectDataGridView.MultiSelect = false;
            this.ProjectDataGridView.Name = "ProjectDataGridView";
            this.ProjectDataGridView.ReadOnly = true;
            this.ProjectDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ProjectDataGridView.RowHeadersVisible = false;
            this.ProjectDataGridView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ProjectDataGridView.RowTemplate.Height = 15;
            this.ProjectDataGridView.RowTemplate.ReadOnly = true;
            this.ProjectDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ProjectDataGridView.ShowEditingIcon = false;
            this.ProjectDataGridView.TabStop = false;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.Font = null;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.Close);
            // 
            // McDotNetProjectDetailForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DetailGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McDotNetProjectDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.DetailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
