namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    partial class HySDotNetResultSelectionGISForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySDotNetResultSelectionGISForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ResultDataGridView = new System.Windows.Forms.DataGridView();
            this.DisplayCheckFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpecificationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PermanentRepositoryFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SimulatorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataDim3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegisertTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrgPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonResultDataGridView = new System.Windows.Forms.DataGridView();
            this.ClonDisplayCheckFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClonElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonSpecificationPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonManager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonPermanentRepositoryFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClonLotID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonSimulatorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataDim1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataDim2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonDataDim3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonSaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonRegisertTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonResultID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClonOrgPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.SubTitleLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SearchSelectButton = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.PermanentButton = new System.Windows.Forms.Button();
            this.KMLButton = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClonResultDataGridView)).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.ResultDataGridView);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.ClonResultDataGridView);
            this.splitContainer1.Panel2.Font = null;
            // 
            // ResultDataGridView
            // 
            this.ResultDataGridView.AccessibleDescription = null;
            this.ResultDataGridView.AccessibleName = null;
            this.ResultDataGridView.AllowUserToAddRows = false;
            this.ResultDataGridView.AllowUserToDeleteRows = false;
            this.ResultDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.ResultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ResultDataGridView, "ResultDataGridView");
            this.ResultDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ResultDataGridView.BackgroundImage = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ResultDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ResultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ResultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayCheckFlag,
            this.ElementName,
            this.SpecificationPeriod,
            this.ProjectName,
            this.DataKind,
            this.Subject,
            this.CaseName,
            this.Object,
            this.ModelName,
            this.Type,
            this.Manager,
            this.ElementID,
            this.PermanentRepositoryFlag,
            this.LotID,
            this.DataID,
            this.SimulatorType,
            this.ProjectID,
            this.DataPointID,
            this.DataType,
            this.DataDim1,
            this.DataDim2,
            this.DataDim3,
            this.SaveName,
            this.RegisertTime,
            this.SerialNumber,
            this.ResultID,
            this.Remarks,
            this.OrgPosition});
            this.ResultDataGridView.Font = null;
            this.ResultDataGridView.Name = "ResultDataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ResultDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ResultDataGridView.RowHeadersVisible = false;
            this.ResultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.ResultDataGridView.RowTemplate.Height = 21;
            this.ResultDataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultDataGridView_CellContentClick);
            this.ResultDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultDataGridView_CellContentClick);
            // 
            // DisplayCheckFlag
            // 
            resources.ApplyResources(this.DisplayCheckFlag, "DisplayCheckFlag");
            this.DisplayCheckFlag.Name = "DisplayCheckFlag";
            this.DisplayCheckFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ElementName
            // 
            resources.ApplyResources(this.ElementName, "ElementName");
            this.ElementName.Name = "ElementName";
            this.ElementName.ReadOnly = true;
            // 
            // SpecificationPeriod
            // 
            resources.ApplyResources(this.SpecificationPeriod, "SpecificationPeriod");
            this.SpecificationPeriod.Name = "SpecificationPeriod";
            this.SpecificationPeriod.ReadOnly = true;
            // 
            // ProjectName
            // 
            resources.ApplyResources(this.ProjectName, "ProjectName");
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // DataKind
            // 
            resources.ApplyResources(this.DataKind, "DataKind");
            this.DataKind.Name = "DataKind";
            this.DataKind.ReadOnly = true;
            // 
            // Subject
            // 
            resources.ApplyResources(this.Subject, "Subject");
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            // 
            // CaseName
            // 
            resources.ApplyResources(this.CaseName, "CaseName");
            this.CaseName.Name = "CaseName";
            this.CaseName.ReadOnly = true;
            // 
            // Object
            // 
            resources.ApplyResources(this.Object, "Object");
            this.Object.Name = "Object";
            this.Object.ReadOnly = true;
            // 
            // ModelName
            // 
            resources.ApplyResources(this.ModelName, "ModelName");
            this.ModelName.Name = "ModelName";
            this.ModelName.ReadOnly = true;
            // 
            // Type
            // 
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Manager
            // 
            resources.ApplyResources(this.Manager, "Manager");
            this.Manager.Name = "Manager";
            this.Manager.ReadOnly = true;
            // 
            // ElementID
            // 
            resources.ApplyResources(this.ElementID, "ElementID");
            this.ElementID.Name = "ElementID";
            this.ElementID.ReadOnly = true;
            // 
            // PermanentRepositoryFlag
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = false;
            this.PermanentRepositoryFlag.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.PermanentRepositoryFlag, "PermanentRepositoryFlag");
            this.PermanentRepositoryFlag.Name = "PermanentRepositoryFlag";
            this.PermanentRepositoryFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LotID
            // 
            resources.ApplyResources(this.LotID, "LotID");
            this.LotID.Name = "LotID";
            this.LotID.ReadOnly = true;
            // 
            // DataID
            // 
            resources.ApplyResources(this.DataID, "DataID");
            this.DataID.Name = "DataID";
            this.DataID.ReadOnly = true;
            // 
            // SimulatorType
            // 
            resources.ApplyResources(this.SimulatorType, "SimulatorType");
            this.SimulatorType.Name = "SimulatorType";
            this.SimulatorType.ReadOnly = true;
            // 
            // ProjectID
            // 
            resources.ApplyResources(this.ProjectID, "ProjectID");
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            // 
            // DataPointID
            // 
            resources.ApplyResources(this.DataPointID, "DataPointID");
            this.DataPointID.Name = "DataPointID";
            this.DataPointID.ReadOnly = true;
            // 
            // DataType
            // 
            resources.ApplyResources(this.DataType, "DataType");
            this.DataType.Name = "DataType";
            this.DataType.ReadOnly = true;
            // 
            // DataDim1
            // 
            resources.ApplyResources(this.DataDim1, "DataDim1");
            this.DataDim1.Name = "DataDim1";
            this.DataDim1.ReadOnly = true;
            // 
            // DataDim2
            // 
            resources.ApplyResources(this.DataDim2, "DataDim2");
            this.DataDim2.Name = "DataDim2";
            this.DataDim2.ReadOnly = true;
            // 
            // DataDim3
            // 
            resources.ApplyResources(this.DataDim3, "DataDim3");
            this.DataDim3.Name = "DataDim3";
            this.DataDim3.ReadOnly = true;
            // 
            // SaveName
            // 
            resources.ApplyResources(this.SaveName, "SaveName");
            this.SaveName.Name = "SaveName";
            this.SaveName.ReadOnly = true;
            // 
            // RegisertTime
            // 
            resources.ApplyResources(this.RegisertTime, "RegisertTime");
            this.RegisertTime.Name = "RegisertTime";
            this.RegisertTime.ReadOnly = true;
            // 
            // SerialNumber
            // 
            resources.ApplyResources(this.SerialNumber, "SerialNumber");
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.ReadOnly = true;
            // 
            // ResultID
            // 
            resources.ApplyResources(this.ResultID, "ResultID");
            this.ResultID.Name = "ResultID";
            this.ResultID.ReadOnly = true;
            // 
            // Remarks
            // 
            resources.ApplyResources(this.Remarks, "Remarks");
            this.Remarks.Name = "Remarks";
            this.Remarks.ReadOnly = true;
            // 
            // OrgPosition
            // 
            resources.ApplyResources(this.OrgPosition, "OrgPosition");
            this.OrgPosition.Name = "OrgPosition";
            // 
            // ClonResultDataGridView
            // 
            this.ClonResultDataGridView.AccessibleDescription = null;
            this.ClonResultDataGridView.AccessibleName = null;
            this.ClonResultDataGridView.AllowUserToAddRows = false;
            this.ClonResultDataGridView.AllowUserToDeleteRows = false;
            this.ClonResultDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.ClonResultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ClonResultDataGridView, "ClonResultDataGridView");
            this.ClonResultDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ClonResultDataGridView.BackgroundImage = null;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ClonResultDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ClonResultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClonResultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClonDisplayCheckFlag,
            this.ClonElementName,
            this.ClonSpecificationPeriod,
            this.ClonProjectName,
            this.ClonDataKind,
            this.ClonSubject,
            this.ClonCaseName,
            this.ClonObject,
            this.ClonModelName,
            this.ClonType,
            this.ClonManager,
            this.ClonElementID,
            this.ClonPermanentRepositoryFlag,
            this.ClonLotID,
            this.ClonDataID,
            this.ClonSimulatorType,
            this.ClonProjectID,
            this.ClonDataPointID,
            this.ClonDataType,
            this.ClonDataDim1,
            this.ClonDataDim2,
            this.ClonDataDim3,
            this.ClonSaveName,
            this.ClonRegisertTime,
            this.ClonSerialNumber,
            this.ClonResultID,
            this.ClonRemarks,
            this.ClonOrgPosition});
            this.ClonResultDataGridView.Font = null;
            this.ClonResultDataGridView.Name = "ClonResultDataGridView";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ClonResultDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.ClonResultDataGridView.RowHeadersVisible = false;
            this.ClonResultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.ClonResultDataGridView.RowTemplate.Height = 21;
            this.ClonResultDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ClonResultDataGridView_CellContentClick);
            // 
            // ClonDisplayCheckFlag
            // 
            resources.ApplyResources(this.ClonDisplayCheckFlag, "ClonDisplayCheckFlag");
            this.ClonDisplayCheckFlag.Name = "ClonDisplayCheckFlag";
            this.ClonDisplayCheckFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ClonElementName
            // 
            resources.ApplyResources(this.ClonElementName, "ClonElementName");
            this.ClonElementName.Name = "ClonElementName";
            this.ClonElementName.ReadOnly = true;
            // 
            // ClonSpecificationPeriod
            // 
            resources.ApplyResources(this.ClonSpecificationPeriod, "ClonSpecificationPeriod");
            this.ClonSpecificationPeriod.Name = "ClonSpecificationPeriod";
            this.ClonSpecificationPeriod.ReadOnly = true;
            // 
            // ClonProjectName
            // 
            resources.ApplyResources(this.ClonProjectName, "ClonProjectName");
            this.ClonProjectName.Name = "ClonProjectName";
            this.ClonProjectName.ReadOnly = true;
            // 
            // ClonDataKind
            // 
            resources.ApplyResources(this.ClonDataKind, "ClonDataKind");
            this.ClonDataKind.Name = "ClonDataKind";
            this.ClonDataKind.ReadOnly = true;
            // 
            // ClonSubject
            // 
            resources.ApplyResources(this.ClonSubject, "ClonSubject");
            this.ClonSubject.Name = "ClonSubject";
            this.ClonSubject.ReadOnly = true;
            // 
            // ClonCaseName
            // 
            resources.ApplyResources(this.ClonCaseName, "ClonCaseName");
            this.ClonCaseName.Name = "ClonCaseName";
            this.ClonCaseName.ReadOnly = true;
            // 
            // ClonObject
            // 
            resources.ApplyResources(this.ClonObject, "ClonObject");
            this.ClonObject.Name = "ClonObject";
            this.ClonObject.ReadOnly = true;
            // 
            // ClonModelName
            // 
            resources.ApplyResources(this.ClonModelName, "ClonModelName");
            this.ClonModelName.Name = "ClonModelName";
            this.ClonModelName.ReadOnly = true;
            // 
            // ClonType
            // 
            resources.ApplyResources(this.ClonType, "ClonType");
            this.ClonType.Name = "ClonType";
            this.ClonType.ReadOnly = true;
            // 
            // ClonManager
            // 
            resources.ApplyResources(this.ClonManager, "ClonManager");
            this.ClonManager.Name = "ClonManager";
            this.ClonManager.ReadOnly = true;
            // 
            // ClonElementID
            // 
            resources.ApplyResources(this.ClonElementID, "ClonElementID");
            this.ClonElementID.Name = "ClonElementID";
            this.ClonElementID.ReadOnly = true;
            // 
            // ClonPermanentRepositoryFlag
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.NullValue = false;
            this.ClonPermanentRepositoryFlag.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.ClonPermanentRepositoryFlag, "ClonPermanentRepositoryFlag");
            this.ClonPermanentRepositoryFlag.Name = "ClonPermanentRepositoryFlag";
            this.ClonPermanentRepositoryFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ClonLotID
            // 
            resources.ApplyResources(this.ClonLotID, "ClonLotID");
            this.ClonLotID.Name = "ClonLotID";
            this.ClonLotID.ReadOnly = true;
            // 
            // ClonDataID
            // 
            resources.ApplyResources(this.ClonDataID, "ClonDataID");
            this.ClonDataID.Name = "ClonDataID";
            this.ClonDataID.ReadOnly = true;
            // 
            // ClonSimulatorType
            // 
            resources.ApplyResources(this.ClonSimulatorType, "ClonSimulatorType");
            this.ClonSimulatorType.Name = "ClonSimulatorType";
            this.ClonSimulatorType.ReadOnly = true;
            // 
            // ClonProjectID
            // 
            resources.ApplyResources(this.ClonProjectID, "ClonProjectID");
            this.ClonProjectID.Name = "ClonProjectID";
            this.ClonProjectID.ReadOnly = true;
            // 
            // ClonDataPointID
            // 
            resources.ApplyResources(this.ClonDataPointID, "ClonDataPointID");
            this.ClonDataPointID.Name = "ClonDataPointID";
            this.ClonDataPointID.ReadOnly = true;
            // 
            // ClonDataType
            // 
            resources.ApplyResources(this.ClonDataType, "ClonDataType");
            this.ClonDataType.Name = "ClonDataType";
            this.ClonDataType.ReadOnly = true;
            // 
            // ClonDataDim1
            // 
            resources.ApplyResources(this.ClonDataDim1, "ClonDataDim1");
            this.ClonDataDim1.Name = "ClonDataDim1";
            this.ClonDataDim1.ReadOnly = true;
            // 
            // ClonDataDim2
            // 
            resources.ApplyResources(this.ClonDataDim2, "ClonDataDim2");
            this.ClonDataDim2.Name = "ClonDataDim2";
            this.ClonDataDim2.ReadOnly = true;
            // 
            // ClonDataDim3
            // 
            resources.ApplyResources(this.ClonDataDim3, "ClonDataDim3");
            this.ClonDataDim3.Name = "ClonDataDim3";
            this.ClonDataDim3.ReadOnly = true;
            // 
            // ClonSaveName
            // 
            resources.ApplyResources(this.ClonSaveName, "ClonSaveName");
            this.ClonSaveName.Name = "ClonSaveName";
            this.ClonSaveName.ReadOnly = true;
            // 
            // ClonRegisertTime
            // 
            resources.ApplyResources(this.ClonRegisertTime, "ClonRegisertTime");
            this.ClonRegisertTime.Name = "ClonRegisertTime";
            this.ClonRegisertTime.ReadOnly = true;
            // 
            // ClonSerialNumber
            // 
            resources.ApplyResources(this.ClonSerialNumber, "ClonSerialNumber");
            this.ClonSerialNumber.Name = "ClonSerialNumber";
            this.ClonSerialNumber.ReadOnly = true;
            // 
            // ClonResultID
            // 
            resources.ApplyResources(this.ClonResultID, "ClonResultID");
            this.ClonResultID.Name = "ClonResultID";
            this.ClonResultID.ReadOnly = true;
            // 
            // ClonRemarks
            // 
            resources.ApplyResources(this.ClonRemarks, "ClonRemarks");
            this.ClonRemarks.Name = "ClonRemarks";
            this.ClonRemarks.ReadOnly = true;
            // 
            // ClonOrgPosition
            // 
            resources.ApplyResources(this.ClonOrgPosition, "ClonOrgPosition");
            this.ClonOrgPosition.Name = "ClonOrgPosition";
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
            // SubTitleLabel
            // 
            this.SubTitleLabel.AccessibleDescription = null;
            this.SubTitleLabel.AccessibleName = null;
            resources.ApplyResources(this.SubTitleLabel, "SubTitleLabel");
            this.SubTitleLabel.AutoEllipsis = true;
            this.SubTitleLabel.ForeColor = System.Drawing.Color.Blue;
            this.SubTitleLabel.Name = "SubTitleLabel";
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
            this.SearchSelectButton.Click += new System.EventHandler(this.ReDispButton_Click);
            // 
            // Panel1
            // 
            this.Panel1.AccessibleDescription = null;
            this.Panel1.AccessibleName = null;
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.BackgroundImage = null;
            this.Panel1.Controls.Add(this.splitContainer1);
            this.Panel1.Controls.Add(this.PermanentButton);
            this.Panel1.Controls.Add(this.KMLButton);
            this.Panel1.Font = null;
            this.Panel1.Name = "Panel1";
            // 
            // PermanentButton
            // 
            this.PermanentButton.AccessibleDescription = null;
            this.PermanentButton.AccessibleName = null;
            resources.ApplyResources(this.PermanentButton, "PermanentButton");
            this.PermanentButton.BackgroundImage = null;
            this.PermanentButton.Font = null;
            this.PermanentButton.Name = "PermanentButton";
            this.PermanentButton.UseVisualStyleBackColor = true;
            this.PermanentButton.Click += new System.EventHandler(this.PermanentButton_Click);
            // 
            // KMLButton
            // 
            this.KMLButton.AccessibleDescription = null;
            this.KMLButton.AccessibleName = null;
            resources.ApplyResources(this.KMLButton, "KMLButton");
            this.KMLButton.BackgroundImage = null;
            this.KMLButton.Font = null;
            this.KMLButton.Name = "KMLButton";
            this.KMLButton.UseVisualStyleBackColor = true;
            this.KMLButton.Click += new System.EventHandler(this.KMLButton_Click);
            // 
            // HySDotNetResultSelectionGISForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.SubTitleLabel);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SearchSelectButton);
            this.Controls.Add(this.Panel1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "HySDotNetResultSelectionGISForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new System.EventHandler(this.HySDotNetResultSelectionGISForm_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ResultDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClonResultDataGridView)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button SearchSelectButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.DataGridView ResultDataGridView;
        private System.Windows.Forms.Label SubTitleLabel;
        private System.Windows.Forms.Button KMLButton;
        private System.Windows.Forms.Button PermanentButton;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.DataGridView ClonResultDataGridView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DisplayCheckFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElementName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpecificationPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Object;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Manager;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElementID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PermanentRepositoryFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn LotID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SimulatorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataPointID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataDim1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataDim2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataDim3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegisertTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResultID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrgPosition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClonDisplayCheckFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonElementName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonSpecificationPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonCaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonManager;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonElementID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClonPermanentRepositoryFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonLotID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonSimulatorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataPointID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataDim1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataDim2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonDataDim3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonSaveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonRegisertTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonResultID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClonOrgPosition;
    }
}
