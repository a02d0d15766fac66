namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    partial class HySDotNetSearchConditionForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetSearchConditionForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView_Calc_Result = new System.Windows.Forms.DataGridView();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SpecificationPeriod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BeginningPeriod = new HySReportCalendarColumn();
            this.EndPeriod = new HySReportCalendarColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperetionContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Titlelabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SearchSelectButton = new System.Windows.Forms.Button();
            this.SearchTabControl = new System.Windows.Forms.TabControl();
            this.Calc_Result_Data = new System.Windows.Forms.TabPage();
            this.ExternalData = new System.Windows.Forms.TabPage();
            this.DataGridView_External = new System.Windows.Forms.DataGridView();
            this.ExternalFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalDataKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExternalSpecificationPeriod = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExternalBeginningPeriod = new HySReportCalendarColumn();
            this.ExternalEndPeriod = new HySReportCalendarColumn();
            this.ExternalSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternalManager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuidanceLabel = new System.Windows.Forms.Label();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.MaxNumberTitle = new System.Windows.Forms.Label();
            this.MaxNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.TranInfoTypeComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Calc_Result)).BeginInit();
            this.OperetionContextMenuStrip.SuspendLayout();
            this.SearchTabControl.SuspendLayout();
            this.Calc_Result_Data.SuspendLayout();
            this.ExternalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_External)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxNumberNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // DataGridView_Calc_Result
            // 
            this.DataGridView_Calc_Result.AccessibleDescription = null;
            this.DataGridView_Calc_Result.AccessibleName = null;
            this.DataGridView_Calc_Result.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridView_Calc_Result, "DataGridView_Calc_Result");
            this.DataGridView_Calc_Result.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_Calc_Result.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView_Calc_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_Calc_Result.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.DataKind,
            this.SpecificationPeriod,
            this.BeginningPeriod,
            this.EndPeriod,
            this.Subject,
            this.CaceName,
            this.Object,
            this.ModelName,
            this.Type,
            this.Manager});
            this.DataGridView_Calc_Result.Font = null;
            this.DataGridView_Calc_Result.Name = "DataGridView_Calc_Result";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_Calc_Result.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView_Calc_Result.RowTemplate.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.DataGridView_Calc_Result.RowTemplate.Height = 21;
            this.DataGridView_Calc_Result.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_RowsAdded);
            this.DataGridView_Calc_Result.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.DataGridView_Calc_Result.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            this.DataGridView_Calc_Result.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEnter);
            this.DataGridView_Calc_Result.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_Calc_Result_RowHeaderMouseClick);
            // 
            // ProjectName
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ProjectName, "ProjectName");
            this.ProjectName.Name = "ProjectName";
            // 
            // DataKind
            // 
            resources.ApplyResources(this.DataKind, "DataKind");
            this.DataKind.Items.AddRange(new object[] {
            ""});
            this.DataKind.Name = "DataKind";
            this.DataKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SpecificationPeriod
            // 
            resources.ApplyResources(this.SpecificationPeriod, "SpecificationPeriod");
            this.SpecificationPeriod.Items.AddRange(new object[] {
            ""});
            this.SpecificationPeriod.Name = "SpecificationPeriod";
            this.SpecificationPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BeginningPeriod
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.BeginningPeriod.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.BeginningPeriod, "BeginningPeriod");
            this.BeginningPeriod.Name = "BeginningPeriod";
            this.BeginningPeriod.ReadOnly = true;
            this.BeginningPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BeginningPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // EndPeriod
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.EndPeriod.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.EndPeriod, "EndPeriod");
            this.EndPeriod.Name = "EndPeriod";
            this.EndPeriod.ReadOnly = true;
            this.EndPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EndPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Subject
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.Subject.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Subject, "Subject");
            this.Subject.Name = "Subject";
            // 
            // CaceName
            // 
            resources.ApplyResources(this.CaceName, "CaceName");
            this.CaceName.Name = "CaceName";
            // 
            // Object
            // 
            resources.ApplyResources(this.Object, "Object");
            this.Object.Name = "Object";
            // 
            // ModelName
            // 
            resources.ApplyResources(this.ModelName, "ModelName");
            this.ModelName.Name = "ModelName";
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            // 
            // Manager
            // 
            resources.ApplyResources(this.Manager, "Manager");
            this.Manager.Name = "Manager";
            // 
            // OperetionContextMenuStrip
            // 
            this.OperetionContextMenuStrip.AccessibleDescription = null;
            this.OperetionContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.OperetionContextMenuStrip, "OperetionContextMenuStrip");
            this.OperetionContextMenuStrip.BackgroundImage = null;
            this.OperetionContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteStripMenuItem});
            this.OperetionContextMenuStrip.Name = "OperetionContextMenuStrip";
            // 
            // DeleteStripMenuItem
            // 
            this.DeleteStripMenuItem.AccessibleDescription = null;
            this.DeleteStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DeleteStripMenuItem, "DeleteStripMenuItem");
            this.DeleteStripMenuItem.BackgroundImage = null;
            this.DeleteStripMenuItem.Name = "DeleteStripMenuItem";
            this.DeleteStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeleteStripMenuItem.Click += new System.EventHandler(this.DataGridView_DeleteRequest);
            // 
            // Titlelabel
            // 
            this.Titlelabel.AccessibleDescription = null;
            this.Titlelabel.AccessibleName = null;
            resources.ApplyResources(this.Titlelabel, "Titlelabel");
            this.Titlelabel.ForeColor = System.Drawing.Color.Blue;
            this.Titlelabel.Name = "Titlelabel";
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
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // SearchSelectButton
            // 
            this.SearchSelectButton.AccessibleDescription = null;
            this.SearchSelectButton.AccessibleName = null;
            resources.ApplyResources(this.SearchSelectButton, "SearchSelectButton");
            this.SearchSelectButton.BackgroundImage = null;
            this.SearchSelectButton.Font = null;
            this.SearchSelectButton.Name = "SearchSelectButton";
            this.SearchSelectButton.UseVisualStyleBackColor = true;
            this.SearchSelectButton.Click += new System.EventHandler(this.SearchStartButton_Click);
            // 
            // SearchTabControl
            // 
            this.SearchTabControl.AccessibleDescription = null;
            this.SearchTabControl.AccessibleName = null;
            resources.ApplyResources(this.SearchTabControl, "SearchTabControl");
            this.SearchTabControl.BackgroundImage = null;
            this.SearchTabControl.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.SearchTabControl.Controls.Add(this.Calc_Result_Data);
            this.SearchTabControl.Controls.Add(this.ExternalData);
            this.SearchTabControl.Font = null;
            this.SearchTabControl.Name = "SearchTabControl";
            this.SearchTabControl.SelectedIndex = 0;
            // 
            // Calc_Result_Data
            // 
            this.Calc_Result_Data.AccessibleDescription = null;
            this.Calc_Result_Data.AccessibleName = null;
            resources.ApplyResources(this.Calc_Result_Data, "Calc_Result_Data");
            this.Calc_Result_Data.BackgroundImage = null;
            this.Calc_Result_Data.Controls.Add(this.DataGridView_Calc_Result);
            this.Calc_Result_Data.Font = null;
            this.Calc_Result_Data.Name = "Calc_Result_Data";
            this.Calc_Result_Data.UseVisualStyleBackColor = true;
            // 
            // ExternalData
            // 
            this.ExternalData.AccessibleDescription = null;
            this.ExternalData.AccessibleName = null;
            resources.ApplyResources(this.ExternalData, "ExternalData");
            this.ExternalData.BackgroundImage = null;
            this.ExternalData.Controls.Add(this.DataGridView_External);
            this.ExternalData.Font = null;
            this.ExternalData.Name = "ExternalData";
            this.ExternalData.UseVisualStyleBackColor = true;
            // 
            // DataGridView_External
            // 
            this.DataGridView_External.AccessibleDescription = null;
            this.DataGridView_External.AccessibleName = null;
            resources.ApplyResources(this.DataGridView_External, "DataGridView_External");
            this.DataGridView_External.BackgroundImage = null;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_External.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DataGridView_External.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_External.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExternalFileName,
            this.ExternalDataKind,
            this.ExternalSpecificationPeriod,
            this.ExternalBeginningPeriod,
            this.ExternalEndPeriod,
            this.ExternalSubject,
            this.ExternalCaseName,
            this.ExternalObject,
            this.ExternalModelName,
            this.ExternalType,
            this.ExternalManager});
            this.DataGridView_External.ContextMenuStrip = this.OperetionContextMenuStrip;
            this.DataGridView_External.Font = null;
            this.DataGridView_External.Name = "DataGridView_External";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_External.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DataGridView_External.RowTemplate.Height = 21;
            this.DataGridView_External.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
            // 
            // ExternalFileName
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.ExternalFileName.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.ExternalFileName, "ExternalFileName");
            this.ExternalFileName.Name = "ExternalFileName";
            // 
            // ExternalDataKind
            // 
            resources.ApplyResources(this.ExternalDataKind, "ExternalDataKind");
            this.ExternalDataKind.Items.AddRange(new object[] {
            ""});
            this.ExternalDataKind.Name = "ExternalDataKind";
            this.ExternalDataKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalSpecificationPeriod
            // 
            resources.ApplyResources(this.ExternalSpecificationPeriod, "ExternalSpecificationPeriod");
            this.ExternalSpecificationPeriod.Items.AddRange(new object[] {
            ""});
            this.ExternalSpecificationPeriod.Name = "ExternalSpecificationPeriod";
            this.ExternalSpecificationPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalBeginningPeriod
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.ExternalBeginningPeriod.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.ExternalBeginningPeriod, "ExternalBeginningPeriod");
            this.ExternalBeginningPeriod.Name = "ExternalBeginningPeriod";
            this.ExternalBeginningPeriod.ReadOnly = true;
            this.ExternalBeginningPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternalBeginningPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalEndPeriod
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.ExternalEndPeriod.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.ExternalEndPeriod, "ExternalEndPeriod");
            this.ExternalEndPeriod.Name = "ExternalEndPeriod";
            this.ExternalEndPeriod.ReadOnly = true;
            this.ExternalEndPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternalEndPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalSubject
            // 
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            this.ExternalSubject.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.ExternalSubject, "ExternalSubject");
            this.ExternalSubject.Name = "ExternalSubject";
            // 
            // ExternalCaseName
            // 
            resources.ApplyResources(this.ExternalCaseName, "ExternalCaseName");
            this.ExternalCaseName.Name = "ExternalCaseName";
            // 
            // ExternalObject
            // 
            resources.ApplyResources(this.ExternalObject, "ExternalObject");
            this.ExternalObject.Name = "ExternalObject";
            // 
            // ExternalModelName
            // 
            resources.ApplyResources(this.ExternalModelName, "ExternalModelName");
            this.ExternalModelName.Name = "ExternalModelName";
            // 
            // ExternalType
            // 
            resources.ApplyResources(this.ExternalType, "ExternalType");
            this.ExternalType.Name = "ExternalType";
            // 
            // ExternalManager
            // 
            resources.ApplyResources(this.ExternalManager, "ExternalManager");
            this.ExternalManager.Name = "ExternalManager";
            // 
            // GuidanceLabel
            // 
            this.GuidanceLabel.AccessibleDescription = null;
            this.GuidanceLabel.AccessibleName = null;
            resources.ApplyResources(this.GuidanceLabel, "GuidanceLabel");
            this.GuidanceLabel.Font = null;
            this.GuidanceLabel.ForeColor = System.Drawing.Color.Black;
            this.GuidanceLabel.Name = "GuidanceLabel";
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
            // MaxNumberTitle
            // 
            this.MaxNumberTitle.AccessibleDescription = null;
            this.MaxNumberTitle.AccessibleName = null;
            resources.ApplyResources(this.MaxNumberTitle, "MaxNumberTitle");
            this.MaxNumberTitle.Font = null;
            this.MaxNumberTitle.Name = "MaxNumberTitle";
            // 
            // MaxNumberNumericUpDown
            // 
            this.MaxNumberNumericUpDown.AccessibleDescription = null;
            this.MaxNumberNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.MaxNumberNumericUpDown, "MaxNumberNumericUpDown");
            this.MaxNumberNumericUpDown.Font = null;
            this.MaxNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxNumberNumericUpDown.Name = "MaxNumberNumericUpDown";
            this.MaxNumberNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // TranInfoTypeComboBox
            // 
            this.TranInfoTypeComboBox.AccessibleDescription = null;
            this.TranInfoTypeComboBox.AccessibleName = null;
            resources.ApplyResources(this.TranInfoTypeComboBox, "TranInfoTypeComboBox");
            this.TranInfoTypeComboBox.BackgroundImage = null;
            this.TranInfoTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TranInfoTypeComboBox.Font = null;
            this.TranInfoTypeComboBox.FormattingEnabled = true;
            this.TranInfoTypeComboBox.Name = "TranInfoTypeComboBox";
            // 
            // HySDotNetSearchConditionForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.TranInfoTypeComboBox);
            this.Controls.Add(this.MaxNumberTitle);
            this.Controls.Add(this.MaxNumberNumericUpDown);
            this.Controls.Add(this.GuidanceLabel);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.SearchTabControl);
            this.Controls.Add(this.Titlelabel);
            this.Controls.Add(this.SearchSelectButton);
            this.Controls.Add(this.CloseButton);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "HySDotNetSearchConditionForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Deactivate += new System.EventHandler(this.HySDotNetSearchConditionForm_Deactivate);
            this.Activated += new System.EventHandler(this.HySDotNetSearchConditionForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_Calc_Result)).EndInit();
            this.OperetionContextMenuStrip.ResumeLayout(false);
            this.SearchTabControl.ResumeLayout(false);
            this.Calc_Result_Data.ResumeLayout(false);
            this.ExternalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_External)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxNumberNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button SearchSelectButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label Titlelabel;
        private System.Windows.Forms.DataGridView DataGridView_Calc_Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.TabControl SearchTabControl;
        private System.Windows.Forms.TabPage Calc_Result_Data;
        private System.Windows.Forms.TabPage ExternalData;
        private System.Windows.Forms.DataGridView DataGridView_External;
        private System.Windows.Forms.ContextMenuStrip OperetionContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteStripMenuItem;
        private System.Windows.Forms.Label GuidanceLabel;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.Label MaxNumberTitle;
        private System.Windows.Forms.NumericUpDown MaxNumberNumericUpDown;
        private System.Windows.Forms.ComboBox TranInfoTypeComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewComboBoxColumn DataKind;
        private System.Windows.Forms.DataGridViewComboBoxColumn SpecificationPeriod;
        private HySReportCalendarColumn BeginningPeriod;
        private HySReportCalendarColumn EndPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Object;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Manager;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalFileName;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExternalDataKind;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExternalSpecificationPeriod;
        private HySReportCalendarColumn ExternalBeginningPeriod;
        private HySReportCalendarColumn ExternalEndPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalCaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternalManager;
    }
}
