namespace MiteTro.HYSSOP.OptionImpl.HSToolImportViewer
{
    partial class HSToolImportViewerForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HSToolImportViewerForm));
            Cancel_Button = new System.Windows.Forms.Button();
            Install_Button = new System.Windows.Forms.Button();
            ArchiveFileFullPath_TextBox = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            FileSelect_Button = new System.Windows.Forms.Button();
            HelpJump_button = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // Cancel_Button
            // 
            Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(Cancel_Button, "Cancel_Button");
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.UseVisualStyleBackColor = true;
            Cancel_Button.Click += Cancel;
            // 
            // Install_Button
            // 
            resources.ApplyResources(Install_Button, "Install_Button");
            Install_Button.Name = "Install_Button";
            Install_Button.UseVisualStyleBackColor = true;
            Install_Button.Click += Install;
            // 
            // ArchiveFileFullPath_TextBox
            // 
            resources.ApplyResources(ArchiveFileFullPath_TextBox, "ArchiveFileFullPath_TextBox");
            ArchiveFileFullPath_TextBox.Name = "ArchiveFileFullPath_TextBox";
            ArchiveFileFullPath_TextBox.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // FileSelect_Button
            // 
            resources.ApplyResources(FileSelect_Button, "FileSelect_Button");
            FileSelect_Button.Name = "FileSelect_Button";
            FileSelect_Button.UseVisualStyleBackColor = true;
            FileSelect_Button.Click += SelectFile;
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(HelpJump_button, "HelpJump_button");
            HelpJump_button.Name = "HelpJump_button";
            HelpJump_button.UseVisualStyleBackColor = true;
            HelpJump_button.Click += HelpJump_button_Click;
            // 
            // HSToolImportViewerForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(HelpJump_button);
            Controls.Add(FileSelect_Button);
            Controls.Add(Cancel_Button);
            Controls.Add(Install_Button);
            Controls.Add(ArchiveFileFullPath_TextBox);
            Controls.Add(label3);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HSToolImportViewerForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Button Install_Button;
        private System.Windows.Forms.TextBox ArchiveFileFullPath_TextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button FileSelect_Button;
        private System.Windows.Forms.Button HelpJump_button;
    }
}
