using System;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public partial class HySGISResultDispCtlForm : HySDotNetAddInBaseForm
    {

        private IContainer components = null;
        private TabControl DataSelectTabControl;
        private TabPage D2Mesh;
        private TabPage D3Mesh;
        private Button MapDispButton;
        private DataGridView DataSelectGridView;
        private Label label1;
        private Button DispFileSelectButton;
        private Button KMLOutButton;
        private TextBox InputFileNameBox;
        private Timer CheckKMLFileOutTimer;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewCheckBoxColumn SelectColumn;
        private DataGridViewTextBoxColumn DataNameColumn;
        private DataGridViewTextBoxColumn FileNameColumn;
        private DataGridViewTextBoxColumn FullPathColumn;
        private Button AllDelete_Button;
        private Button Delete_Button;
        private DataGridViewTextBoxColumn ItemNo;

        //解放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        //===========================================
        //デザイン部分
        //===========================================
        /// <summary>
        /// Designerサポートに必要なメソッドです。
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Button btnEnd_;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySGISResultDispCtlForm));
            this.DataSelectTabControl = new System.Windows.Forms.TabControl();
            this.D2Mesh = new System.Windows.Forms.TabPage();
            this.AllDelete_Button = new System.Windows.Forms.Button();
            this.Delete_Button = new System.Windows.Forms.Button();
            this.InputFileNameBox = new System.Windows.Forms.TextBox();
            this.KMLOutButton = new System.Windows.Forms.Button();
            this.MapDispButton = new System.Windows.Forms.Button();
            this.DispFileSelectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.DataSelectGridView = new System.Windows.Forms.DataGridView();
            this.D3Mesh = new System.Windows.Forms.TabPage();
            this.CheckKMLFileOutTimer = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DataNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullPathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnEnd_ = new System.Windows.Forms.Button();
            this.DataSelectTabControl.SuspendLayout();
            this.D2Mesh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataSelectGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // EndButton
            // 
            resources.ApplyResources(btnEnd_, "EndButton");
            btnEnd_.Name = "EndButton";
            btnEnd_.UseVisualStyleBackColor = true;
            btnEnd_.Click += new System.EventHandler(this.EndButtonCallBack);
            // 
            // DataSelectTabControl
            // 
            this.DataSelectTabControl.Controls.Add(this.D2Mesh);
            this.DataSelectTabControl.Controls.Add(this.D3Mesh);
            resources.ApplyResources(this.DataSelectTabControl, "DataSelectTabControl");
            this.DataSelectTabControl.Name = "DataSelectTabControl";
            this.DataSelectTabControl.SelectedIndex = 0;
            this.DataSelectTabControl.SelectedIndexChanged += new System.EventHandler(this.DataSelectTabControl_SelectedIndexChanged);
            // 
            // D2Mesh
            // 
            this.D2Mesh.BackColor = System.Drawing.SystemColors.Control;
            this.D2Mesh.Controls.Add(this.AllDelete_Button);
            this.D2Mesh.Controls.Add(this.Delete_Button);
            this.D2Mesh.Controls.Add(this.InputFileNameBox);
            this.D2Mesh.Controls.Add(this.KMLOutButton);
            this.D2Mesh.Controls.Add(this.MapDispButton);
            this.D2Mesh.Controls.Add(this.DispFileSelectButton);
            this.D2Mesh.Controls.Add(this.label1);
            this.D2Mesh.Controls.Add(this.DataSelectGridView);
            resources.ApplyResources(this.D2Mesh, "D2Mesh");
            this.D2Mesh.Name = "D2Mesh";
            // 
            // AllDelete_Button
            // 
            resources.ApplyResources(this.AllDelete_Button, "AllDelete_Button");
            this.AllDelete_Button.Name = "AllDelete_Button";
            this.AllDelete_Button.UseVisualStyleBackColor = true;
            this.AllDelete_Button.Click += new System.EventHandler(this.AllDeleteList);
            // 
            // Delete_Button
            // 
            resources.ApplyResources(this.Delete_Button, "Delete_Button");
            this.Delete_Button.Name = "Delete_Button";
            this.Delete_Button.UseVisualStyleBackColor = true;
            this.Delete_Button.Click += new System.EventHandler(this.DeleteList);
            // 
            // InputFileNameBox
            // 
            resources.ApplyResources(this.InputFileNameBox, "InputFileNameBox");
            this.InputFileNameBox.Name = "InputFileNameBox";
            this.InputFileNameBox.ReadOnly = true;
            // 
            // KMLOutButton
            // 
            resources.ApplyResources(this.KMLOutButton, "KMLOutButton");
            this.KMLOutButton.Name = "KMLOutButton";
            this.KMLOutButton.UseVisualStyleBackColor = true;
            this.KMLOutButton.Click += new System.EventHandler(this.KMLOutCallBack);
            // 
            // MapDispButton
            // 
            resources.ApplyResources(this.MapDispButton, "MapDispButton");
            this.MapDispButton.Name = "MapDispButton";
            this.MapDispButton.UseVisualStyleBackColor = true;
            this.MapDispButton.Click += new System.EventHandler(this.DispMapCallBack);
            // 
            // DispFileSelectButton
            // 
            resources.ApplyResources(this.DispFileSelectButton, "DispFileSelectButton");
            this.DispFileSelectButton.Name = "DispFileSelectButton";
            this.DispFileSelectButton.UseVisualStyleBackColor = true;
            this.DispFileSelectButton.Click += new System.EventHandler(this.DispFileSelectCallBack);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DataSelectGridView
            // 
            this.DataSelectGridView.AllowUserToAddRows = false;
            this.DataSelectGridView.AllowUserToDeleteRows = false;
            this.DataSelectGridView.AllowUserToResizeRows = false;
            this.DataSelectGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataSelectGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectColumn,
            this.DataNameColumn,
            this.FileNameColumn,
            this.FullPathColumn,
            this.ItemNo});
            resources.ApplyResources(this.DataSelectGridView, "DataSelectGridView");
            this.DataSelectGridView.Name = "DataSelectGridView";
            this.DataSelectGridView.RowHeadersVisible = false;
            this.DataSelectGridView.RowTemplate.Height = 21;
            this.DataSelectGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataSelectGridView_CellContentDoubleClick);
            this.DataSelectGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataSelectGridView_CellClick);
            this.DataSelectGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataSelectGridView_CellEnter);
            this.DataSelectGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataSelectGridView_CellContentClick);
            // 
            // D3Mesh
            // 
            this.D3Mesh.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.D3Mesh, "D3Mesh");
            this.D3Mesh.Name = "D3Mesh";
            // 
            // CheckKMLFileOutTimer
            // 
            this.CheckKMLFileOutTimer.Interval = 1000;
            this.CheckKMLFileOutTimer.Tick += new System.EventHandler(this.CheckKMLTimer);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // SelectColumn
            // 
            resources.ApplyResources(this.SelectColumn, "SelectColumn");
            this.SelectColumn.Name = "SelectColumn";
            // 
            // DataNameColumn
            // 
            resources.ApplyResources(this.DataNameColumn, "DataNameColumn");
            this.DataNameColumn.Name = "DataNameColumn";
            this.DataNameColumn.ReadOnly = true;
            this.DataNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileNameColumn
            // 
            resources.ApplyResources(this.FileNameColumn, "FileNameColumn");
            this.FileNameColumn.Name = "FileNameColumn";
            this.FileNameColumn.ReadOnly = true;
            this.FileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FullPathColumn
            // 
            resources.ApplyResources(this.FullPathColumn, "FullPathColumn");
            this.FullPathColumn.Name = "FullPathColumn";
            // 
            // ItemNo
            // 
            resources.ApplyResources(this.ItemNo, "ItemNo");
            this.ItemNo.Name = "ItemNo";
            // 
            // HySGISResultDispCtlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(btnEnd_);
            this.Controls.Add(this.DataSelectTabControl);
            this.MaximizeBox = false;
            this.Name = "HySGISResultDispCtlForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.DataSelectTabControl.ResumeLayout(false);
            this.D2Mesh.ResumeLayout(false);
            this.D2Mesh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataSelectGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
