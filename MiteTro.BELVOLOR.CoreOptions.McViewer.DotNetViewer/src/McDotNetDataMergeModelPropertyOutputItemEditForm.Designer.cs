namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    partial class McDotNetDataMergeModelPropertyOutputItemEditForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetDataMergeModelPropertyOutputItemEditForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OutputItemDataGridView = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemUpButton = new System.Windows.Forms.Button();
            this.ItemDownButton = new System.Windows.Forms.Button();
            this.ItemDeleteButton = new System.Windows.Forms.Button();
            this.KindComboBox = new System.Windows.Forms.ComboBox();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelLabel = new System.Windows.Forms.Label();
            this.LabelUnit = new System.Windows.Forms.Label();
            this.LabelTextBox = new System.Windows.Forms.TextBox();
            this.UnitTextBox = new System.Windows.Forms.TextBox();
            this.ItemAddButton = new System.Windows.Forms.Button();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.LabelDivision = new System.Windows.Forms.Label();
            this.DivisionComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.OutputItemDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // OutputItemDataGridView
            // 
            this.OutputItemDataGridView.AccessibleDescription = null;
            this.OutputItemDataGridView.AccessibleName = null;
            this.OutputItemDataGridView.AllowUserToAddRows = false;
            this.OutputItemDataGridView.AllowUserToDeleteRows = false;
            this.OutputItemDataGridView.AllowUserToResizeColumns = false;
            this.OutputItemDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.OutputItemDataGridView, "OutputItemDataGridView");
            this.OutputItemDataGridView.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OutputItemDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.OutputItemDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.OutputItemDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column2,
            this.Column6,
            this.Column7,
            this.Column1});
            this.OutputItemDataGridView.Font = null;
            this.OutputItemDataGridView.MultiSelect = false;
            this.OutputItemDataGridView.Name = "OutputItemDataGridView";
            this.OutputItemDataGridView.ReadOnly = true;
            this.OutputItemDataGridView.RowHeadersVisible = false;
            this.OutputItemDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.OutputItemDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.OutputItemDataGridView.RowTemplate.Height = 21;
            this.OutputItemDataGridView.RowTemplate.ReadOnly = true;
            this.OutputItemDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.OutputItemDataGridView.StandardTab = true;
            this.OutputItemDataGridView.TabStop = false;
            // 
            // Column5
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.Frozen = true;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.Frozen = true;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.Frozen = true;
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.Frozen = true;
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // ItemUpButton
            // 
            this.ItemUpButton.AccessibleDescription = null;
            this.ItemUpButton.AccessibleName = null;
            resources.ApplyResources(this.ItemUpButton, "ItemUpButton");
            this.ItemUpButton.BackgroundImage = null;
            this.ItemUpButton.Font = null;
            this.ItemUpButton.Name = "ItemUpButton";
            this.ItemUpButton.UseVisualStyleBackColor = true;
            this.ItemUpButton.Click += new System.EventHandler(this.ItemUpButton_Click);
            // 
            // ItemDownButton
            // 
            this.ItemDownButton.AccessibleDescription = null;
            this.ItemDownButton.AccessibleName = null;
            resources.ApplyResources(this.ItemDownButton, "ItemDownButton");
            this.ItemDownButton.BackgroundImage = null;
            this.ItemDownButton.Font = null;
            this.ItemDownButton.Name = "ItemDownButton";
            this.ItemDownButton.UseVisualStyleBackColor = true;
            this.ItemDownButton.Click += new System.EventHandler(this.ItemDownButton_Click);
            // 
            // ItemDeleteButton
            // 
            this.ItemDeleteButton.AccessibleDescription = null;
            this.ItemDeleteButton.AccessibleName = null;
            resources.ApplyResources(this.ItemDeleteButton, "ItemDeleteButton");
            this.ItemDeleteButton.BackgroundImage = null;
            this.ItemDeleteButton.Font = null;
            this.ItemDeleteButton.Name = "ItemDeleteButton";
            this.ItemDeleteButton.UseVisualStyleBackColor = true;
            this.ItemDeleteButton.Click += new System.EventHandler(this.ItemDeleteButton_Click);
            // 
            // KindComboBox
            // 
            this.KindComboBox.AccessibleDescription = null;
            this.KindComboBox.AccessibleName = null;
            resources.ApplyResources(this.KindComboBox, "KindComboBox");
            this.KindComboBox.BackgroundImage = null;
            this.KindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KindComboBox.Font = null;
            this.KindComboBox.FormattingEnabled = true;
            this.KindComboBox.Name = "KindComboBox";
            // 
            // LabelKind
            // 
            this.LabelKind.AccessibleDescription = null;
            this.LabelKind.AccessibleName = null;
            resources.ApplyResources(this.LabelKind, "LabelKind");
            this.LabelKind.Font = null;
            this.LabelKind.Name = "LabelKind";
            // 
            // LabelLabel
            // 
            this.LabelLabel.AccessibleDescription = null;
            this.LabelLabel.AccessibleName = null;
            resources.ApplyResources(this.LabelLabel, "LabelLabel");
            this.LabelLabel.Font = null;
            this.LabelLabel.Name = "LabelLabel";
            // 
            // LabelUnit
            // 
            this.LabelUnit.AccessibleDescription = null;
            this.LabelUnit.AccessibleName = null;
            resources.ApplyResources(this.LabelUnit, "LabelUnit");
            this.LabelUnit.Font = null;
            this.LabelUnit.Name = "LabelUnit";
            // 
            // LabelTextBox
            // 
            this.LabelTextBox.AccessibleDescription = null;
            this.LabelTextBox.AccessibleName = null;
            resources.ApplyResources(this.LabelTextBox, "LabelTextBox");
            this.LabelTextBox.BackgroundImage = null;
            this.LabelTextBox.Font = null;
            this.LabelTextBox.Name = "LabelTextBox";
            // 
            // UnitTextBox
            // 
            this.UnitTextBox.AccessibleDescription = null;
            this.UnitTextBox.AccessibleName = null;
            resources.ApplyResources(this.UnitTextBox, "UnitTextBox");
            this.UnitTextBox.BackgroundImage = null;
            this.UnitTextBox.Font = null;
            this.UnitTextBox.Name = "UnitTextBox";
            // 
            // ItemAddButton
            // 
            this.ItemAddButton.AccessibleDescription = null;
            this.ItemAddButton.AccessibleName = null;
            resources.ApplyResources(this.ItemAddButton, "ItemAddButton");
            this.ItemAddButton.BackgroundImage = null;
            this.ItemAddButton.Font = null;
            this.ItemAddButton.Name = "ItemAddButton";
            this.ItemAddButton.UseVisualStyleBackColor = true;
            this.ItemAddButton.Click += new System.EventHandler(this.ItemAddButton_Click);
            // 
            // HelpJump_button
            // 
            this.HelpJump_button.AccessibleDescription = null;
            this.HelpJump_button.AccessibleName = null;
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.BackgroundImage = null;
            this.HelpJump_button.Font = null;
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // Cancel
            // 
            this.Cancel.AccessibleDescription = null;
            this.Cancel.AccessibleName = null;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.BackgroundImage = null;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // ParaSet
            // 
            this.ParaSet.AccessibleDescription = null;
            this.ParaSet.AccessibleName = null;
            resources.ApplyResources(this.ParaSet, "ParaSet");
            this.ParaSet.BackgroundImage = null;
            this.ParaSet.Name = "ParaSet";
            this.ParaSet.UseVisualStyleBackColor = true;
            this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
            // 
            // LabelDivision
            // 
            this.LabelDivision.AccessibleDescription = null;
            this.LabelDivision.AccessibleName = null;
            resources.ApplyResources(this.LabelDivision, "LabelDivision");
            this.LabelDivision.Font = null;
            this.LabelDivision.Name = "LabelDivision";
            // 
            // DivisionComboBox
            // 
            this.DivisionComboBox.AccessibleDescription = null;
            this.DivisionComboBox.AccessibleName = null;
            resources.ApplyResources(this.DivisionComboBox, "DivisionComboBox");
            this.DivisionComboBox.BackgroundImage = null;
            this.DivisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DivisionComboBox.Font = null;
            this.DivisionComboBox.FormattingEnabled = true;
            this.DivisionComboBox.Items.AddRange(new object[] {
            resources.GetString("DivisionComboBox.Items"),
            resources.GetString("DivisionComboBox.Items1")});
            this.DivisionComboBox.Name = "DivisionComboBox";
            // 
            // McDotNetDataMergeModelPropertyOutputItemEditForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.DivisionComboBox);
            this.Controls.Add(this.LabelDivision);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ParaSet);
            this.Controls.Add(this.ItemAddButton);
            this.Controls.Add(this.UnitTextBox);
            this.Controls.Add(this.LabelTextBox);
            this.Controls.Add(this.LabelUnit);
            this.Controls.Add(this.LabelLabel);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.KindComboBox);
            this.Controls.Add(this.ItemDeleteButton);
            this.Controls.Add(this.ItemDownButton);
            this.Controls.Add(this.ItemUpButton);
            this.Controls.Add(this.OutputItemDataGridView);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McDotNetDataMergeModelPropertyOutputItemEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.OutputItemDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView OutputItemDataGridView;
        private System.Windows.Forms.Button ItemUpButton;
        private System.Windows.Forms.Button ItemDownButton;
        private System.Windows.Forms.Button ItemDeleteButton;
        private System.Windows.Forms.ComboBox KindComboBox;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelLabel;
        private System.Windows.Forms.Label LabelUnit;
        private System.Windows.Forms.TextBox LabelTextBox;
        private System.Windows.Forms.TextBox UnitTextBox;
        private System.Windows.Forms.Button ItemAddButton;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button ParaSet;
        private System.Windows.Forms.Label LabelDivision;
        private System.Windows.Forms.ComboBox DivisionComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
