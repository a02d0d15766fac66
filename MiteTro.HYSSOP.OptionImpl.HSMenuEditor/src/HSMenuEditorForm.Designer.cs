using System;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    partial class HSMenuEditorForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HSMenuEditorForm));
            this.MoveDownMenuItemButton = new System.Windows.Forms.Button();
            this.MoveUpMenuItemButton = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.DelMenuItemButton = new System.Windows.Forms.Button();
            this.EditMenuItemButton = new System.Windows.Forms.Button();
            this.AddMenuItemButton = new System.Windows.Forms.Button();
            this.MenuItemGroupBox = new System.Windows.Forms.GroupBox();
            this.checkedMenuItemList = new System.Windows.Forms.CheckedListBox();
            this.MenuLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.MenuLevelSelectBox = new System.Windows.Forms.ComboBox();
            this.SetButton = new System.Windows.Forms.Button();
            this.Endbutton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PreDataLoadbutton = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MenuItemGroupBox.SuspendLayout();
            this.MenuLevelGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MoveDownMenuItemButton
            // 
            resources.ApplyResources(this.MoveDownMenuItemButton, "MoveDownMenuItemButton");
            this.MoveDownMenuItemButton.Name = "MoveDownMenuItemButton";
            this.MoveDownMenuItemButton.UseVisualStyleBackColor = true;
            this.MoveDownMenuItemButton.Click += new System.EventHandler(this.MoveDownMenuItemButton_Click);
            // 
            // MoveUpMenuItemButton
            // 
            resources.ApplyResources(this.MoveUpMenuItemButton, "MoveUpMenuItemButton");
            this.MoveUpMenuItemButton.Name = "MoveUpMenuItemButton";
            this.MoveUpMenuItemButton.UseVisualStyleBackColor = true;
            this.MoveUpMenuItemButton.Click += new System.EventHandler(this.MoveUpMenuItemButton_Click);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // DelMenuItemButton
            // 
            resources.ApplyResources(this.DelMenuItemButton, "DelMenuItemButton");
            this.DelMenuItemButton.Name = "DelMenuItemButton";
            this.DelMenuItemButton.UseVisualStyleBackColor = true;
            this.DelMenuItemButton.Click += new System.EventHandler(this.DelMenuItemButton_Click);
            // 
            // EditMenuItemButton
            // 
            resources.ApplyResources(this.EditMenuItemButton, "EditMenuItemButton");
            this.EditMenuItemButton.Name = "EditMenuItemButton";
            this.EditMenuItemButton.UseVisualStyleBackColor = true;
            this.EditMenuItemButton.Click += new System.EventHandler(this.EditMenuItemButton_Click);
            // 
            // AddMenuItemButton
            // 
            resources.ApplyResources(this.AddMenuItemButton, "AddMenuItemButton");
            this.AddMenuItemButton.Name = "AddMenuItemButton";
            this.AddMenuItemButton.UseVisualStyleBackColor = true;
            this.AddMenuItemButton.Click += new System.EventHandler(this.AddMenuItemButton_Click);
            // 
            // MenuItemGroupBox
            // 
            this.MenuItemGroupBox.Controls.Add(this.checkedMenuItemList);
            resources.ApplyResources(this.MenuItemGroupBox, "MenuItemGroupBox");
            this.MenuItemGroupBox.Name = "MenuItemGroupBox";
            this.MenuItemGroupBox.TabStop = false;
            // 
            // checkedMenuItemList
            // 
            this.checkedMenuItemList.FormattingEnabled = true;
            resources.ApplyResources(this.checkedMenuItemList, "checkedMenuItemList");
            this.checkedMenuItemList.Name = "checkedMenuItemList";
            this.checkedMenuItemList.SelectedIndexChanged += new System.EventHandler(this.checkedMenuItemList_SelectedIndexChanged);
            this.checkedMenuItemList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedMenuItemList_ItemCheck);
            // 
            // MenuLevelGroupBox
            // 
            this.MenuLevelGroupBox.Controls.Add(this.MenuLevelSelectBox);
            resources.ApplyResources(this.MenuLevelGroupBox, "MenuLevelGroupBox");
            this.MenuLevelGroupBox.Name = "MenuLevelGroupBox";
            this.MenuLevelGroupBox.TabStop = false;
            // 
            // MenuLevelSelectBox
            // 
            this.MenuLevelSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MenuLevelSelectBox.FormattingEnabled = true;
            resources.ApplyResources(this.MenuLevelSelectBox, "MenuLevelSelectBox");
            this.MenuLevelSelectBox.Name = "MenuLevelSelectBox";
            this.MenuLevelSelectBox.SelectionChangeCommitted += new System.EventHandler(this.MenuLevelSelectBox_SelectionChangeCommitted);
            // 
            // SetButton
            // 
            resources.ApplyResources(this.SetButton, "SetButton");
            this.SetButton.Name = "SetButton";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // Endbutton
            // 
            resources.ApplyResources(this.Endbutton, "Endbutton");
            this.Endbutton.Name = "Endbutton";
            this.Endbutton.UseVisualStyleBackColor = true;
            this.Endbutton.Click += new System.EventHandler(this.Endbutton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Tag = "";
            // 
            // PreDataLoadbutton
            // 
            resources.ApplyResources(this.PreDataLoadbutton, "PreDataLoadbutton");
            this.PreDataLoadbutton.Name = "PreDataLoadbutton";
            this.PreDataLoadbutton.UseVisualStyleBackColor = true;
            this.PreDataLoadbutton.Click += new System.EventHandler(this.PreDataLoadbutton_Click);
            // 
            // ReadButton
            // 
            resources.ApplyResources(this.ReadButton, "ReadButton");
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // HSMenuEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.PreDataLoadbutton);
            this.Controls.Add(this.Endbutton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.MoveDownMenuItemButton);
            this.Controls.Add(this.MoveUpMenuItemButton);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.DelMenuItemButton);
            this.Controls.Add(this.EditMenuItemButton);
            this.Controls.Add(this.AddMenuItemButton);
            this.Controls.Add(this.MenuItemGroupBox);
            this.Controls.Add(this.MenuLevelGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HSMenuEditorForm";
            this.ShowIcon = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedEvent);
            this.MenuItemGroupBox.ResumeLayout(false);
            this.MenuLevelGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button MoveDownMenuItemButton;
        private System.Windows.Forms.Button MoveUpMenuItemButton;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button DelMenuItemButton;
        private System.Windows.Forms.Button EditMenuItemButton;
        private System.Windows.Forms.Button AddMenuItemButton;
        private System.Windows.Forms.GroupBox MenuItemGroupBox;
        private System.Windows.Forms.GroupBox MenuLevelGroupBox;
        private System.Windows.Forms.ComboBox MenuLevelSelectBox;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.CheckedListBox checkedMenuItemList;
        private System.Windows.Forms.Button Endbutton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button PreDataLoadbutton;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button HelpJump_button;
    }
}
