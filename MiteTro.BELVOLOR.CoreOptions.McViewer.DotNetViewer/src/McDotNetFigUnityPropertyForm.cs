/*
 * Edits the properties of one element in a dialog. The caller stores a property object and an
 * element name, and then EditParameter copies them into the controls. The data fusion timing
 * choice gates the time step, unit, recommend button and loop box, which only matter when the
 * second timing entry is selected. On confirm, ParaSet_Check validates the time step and
 * ParaModify_Check writes any differing value back into the same property object. The owning
 * screen, held by the base form as m_csScreen, is then told to store the info and that the form
 * closed; activation changes are forwarded to that screen as well.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using  System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.Interface.Data;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreImpl.Data;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
  /// <summary>
  /// McDotNetFigUnityPropertyForm の概要の説明です。
  /// </summary>
  public class McDotNetFigUnityPropertyForm : HySDotNetForm, McModelPropertyFormIF
  {   
    //  ==> private var.
    private McPropertyInfoRoot      m_csPropertyInfo = null;
		/// <summary>
		/// Name shown read-only in ModelName; EditParameter calls ToString on it, so SetElementName
		/// must run before EditParameter.
		/// </summary>
		protected HySString   m_csElementName;
    //  <== private var.
    
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
    private System.ComponentModel.IContainer components;
    private ComboBox DataFusionTimingComboBox;
    private Label LabelDataFusionTiming;
    private TextBox ModelName;
    private Label LabelModelName;
    private ComboBox UnitComboBox;
    private Label LabelTimeStep;
    private TextBox TimeStep;
    private Button ParaSet;
    private Button Cancel;
    private Button Delta_Set_Button;
    private Button HelpJump_button;
    private Label LabelLoopCheck;
    private CheckBox LoopCheckBox;

    /// <summary>
    /// Constructer
    /// </summary>
		public McDotNetFigUnityPropertyForm()
		{
			// 
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}
		/// <summary>
		/// Adds one class-style bit on top of whatever the base form requests; the OR keeps the
		/// inherited bits intact.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get 
			{
				CreateParams createParams = base.CreateParams;

				createParams.ClassStyle = createParams.ClassStyle | 0x00000200;		// Disabled Close Button
				return createParams;
			}
		}
    /// <summary>
    /// Replaces the time step with the recommended delta time of the element the screen currently
    /// displays.
    /// </summary>
    private void Delta_Set_Button_Click(object sender, System.EventArgs e)
    {
      McStructInfo  csMcStructureInfo = (McStructInfo)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement();
      // The result is in seconds, so the unit is forced to index 0. For example, a recommended 30
      // gives 30.
      this.TimeStep.Text = ((double)csMcStructureInfo.RecommendDeltaTime().GetTime()).ToString();
      this.UnitComboBox.SelectedIndex = 0;
    }
    /// <summary>
    /// Closes first, then notifies the screen, without writing any control values back into the
    /// property info.
    /// </summary>
    private void Cancel_Click(object sender, System.EventArgs e)
    {
			Close();
			((McDotNetModelPropertyScreenBase)m_csScreen).ClosedForm();
    }
    /// <summary>
    /// Stops with the form open if validation fails, leaving the red marker for the user to
    /// correct. bRetc receives the first flag and bChangeFlg the second, which ParaModify_Check
    /// sets on any change, so PropertyInfoSet runs only when something differed; the return value
    /// is not used here.
    /// </summary>
    private void ParaSet_Click(object sender, System.EventArgs e)
    {
			bool bRetc = false;
			bool bChangeFlg = false;

      if( ParaSet_Check() == true ) {
        return;
      }
      ParaModify_Check(true, ref bRetc, ref bChangeFlg);

			Close();

      if( bChangeFlg == true ) {
        ((McDotNetFigUnityPropertyScreen)m_csScreen).PropertyInfoSet(true);
      }
      ((McDotNetFigUnityPropertyScreen)m_csScreen).ClosedForm();
    }
    /// <summary>
    /// Returns true on an error, not on success. The text is scaled to the base unit before it is
    /// compared with the screen's maximum, and a non-number, zero, negative or over-maximum value
    /// turns the box red. This check runs even when the timing is internal and the box is disabled.
    /// </summary>
    public bool ParaSet_Check()
    {
			bool bRetc = false;
      double dMaxValue = ((McDotNetFigUnityPropertyScreen)m_csScreen).GetTimeStepMaxValue();

      try
      {
			  double dWkTimeStep = double.Parse(this.TimeStep.Text);
        // The tests fall through, so the factors stack: index 1 gives 60, index 2 gives 3600 and
        // index 3 gives 86400. Example: 2 at index 2 becomes 2 × 60 × 60 = 7200.
        if( this.UnitComboBox.SelectedIndex >= 3 ) {
          dWkTimeStep = dWkTimeStep * 24.0d;
        }
        if( this.UnitComboBox.SelectedIndex >= 2 ) {
          dWkTimeStep = dWkTimeStep * 60.0d;
        }
        if( this.UnitComboBox.SelectedIndex >= 1 ) {
          dWkTimeStep = dWkTimeStep * 60.0d;
        }
        if( 0 < dWkTimeStep && dWkTimeStep <= dMaxValue ) {
          this.TimeStep.BackColor = System.Drawing.Color.Empty;
        } else {
          this.TimeStep.BackColor = System.Drawing.Color.Red;
		      bRetc = true;
        }
      }
      catch
      {
        this.TimeStep.BackColor = System.Drawing.Color.Red;
		    bRetc = true;
      }

      return bRetc;
    }
    /// <summary>
    /// With bSetFlg false it only reports differences; with true it also writes them into the
    /// property object. The return value and bChangeFlg2 become true on any difference, while
    /// bChangeFlg1 is reset and left false.
    /// </summary>
    public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
    {
			bool bRetc = false;			// true = 入力不正あり

			bChangeFlg1 = false;	// true = 設定保存が必要な変更あり(データ整合性保証のための値変更:移動移送設に関するデータの変更,接続構造の変更あり)
			bChangeFlg2 = false;	// true = プロパティー情報の変更あり

      McFigUnityPropertyInfo csPropertyInfo = (McFigUnityPropertyInfo)m_csPropertyInfo;

      // Index 0 maps to INTERNAL and index 1 to EXTERNAL; a change is recorded only when the
      // selection differs from the stored timing.
      if( csPropertyInfo.GetDataFusionTiming() == McDefine.DataFusionTiming.INTERNAL ) {
			  if( this.DataFusionTimingComboBox.SelectedIndex == 1 ) {
          if( bSetFlg == true ) {
            csPropertyInfo.SetDataFusionTiming(McDefine.DataFusionTiming.EXTERNAL);
          }
			    bChangeFlg2 = true;
			    bRetc = true;
        }
      } else {
			  if( this.DataFusionTimingComboBox.SelectedIndex == 0 ) {
          if( bSetFlg == true ) {
            csPropertyInfo.SetDataFusionTiming(McDefine.DataFusionTiming.INTERNAL);
          }
			    bChangeFlg2 = true;
			    bRetc = true;
        }
      }

			// Loop permission and time step are compared only for index 1; with internal timing
			// their control values are ignored.
			if( this.DataFusionTimingComboBox.SelectedIndex == 1 ) {
        if( LoopCheckBox.Checked == true ) {
          if( csPropertyInfo.GetLoopPermission() == false ) {
            if( bSetFlg == true ) {
              csPropertyInfo.SetLoopPermission(true);
            }
	          bChangeFlg2 = true;
	          bRetc = true;
          }
        } else {
          if( csPropertyInfo.GetLoopPermission() == true ) {
            if( bSetFlg == true ) {
              csPropertyInfo.SetLoopPermission(false);
            }
	          bChangeFlg2 = true;
	          bRetc = true;
          }
        }
        // Parsed without a guard, so ParaSet_Check must have accepted the text first, as
        // ParaSet_Click ensures.
        double dWkTimeStep = double.Parse(this.TimeStep.Text);
        if( this.UnitComboBox.SelectedIndex >= 3 ) {
          dWkTimeStep = dWkTimeStep * 24.0d;
        }
        if( this.UnitComboBox.SelectedIndex >= 2 ) {
          dWkTimeStep = dWkTimeStep * 60.0d;
        }
        if( this.UnitComboBox.SelectedIndex >= 1 ) {
          dWkTimeStep = dWkTimeStep * 60.0d;
        }

        // A missing stored step counts as a change for any nonzero value. Otherwise the values are
        // compared exactly, so 1 entered at index 1 against a stored 60 gives 60 and is not a
        // change.
        if( csPropertyInfo.GetTimeStep() == null ) {
          if( dWkTimeStep != 0 ) {
            if( bSetFlg == true ) {
              csPropertyInfo.SetTimeStep(new HySTime(dWkTimeStep));
            }
            bChangeFlg2 = true;
            bRetc = true;
          }
        } else {
          if( dWkTimeStep != csPropertyInfo.GetTimeStep().GetTime() ) {
            if( bSetFlg == true ) {
              csPropertyInfo.SetTimeStep(new HySTime(dWkTimeStep));
            }
            bChangeFlg2 = true;
            bRetc = true;
          }
        }
      }

      return bRetc;
    }
    /// <summary>
    /// Index 0 disables all time step inputs; any other index enables them.
    /// </summary>
    private void DataFusionTimingComboBox_SelectChange(object sender, System.EventArgs e)
    {
      if( this.DataFusionTimingComboBox.SelectedIndex == 0 ) {
        this.TimeStep.Enabled = false;
        this.UnitComboBox.Enabled = false;
        this.Delta_Set_Button.Enabled = false;
        this.LoopCheckBox.Enabled = false;
      } else {
        this.TimeStep.Enabled = true;
        this.UnitComboBox.Enabled = true;
        this.Delta_Set_Button.Enabled = true;
        this.LoopCheckBox.Enabled = true;
      }
    }
    /// <summary>
    /// Activation and deactivation are passed on to the screen.
    /// </summary>
    private void ActiveEvent(object sender, System.EventArgs e)
    {
      ((HySDotNetScreen)m_csScreen).NoticeActive();
    }
    private void DeActiveEvent(object sender, System.EventArgs e)
    {
      ((HySDotNetScreen)m_csScreen).NoticeDeActive();
    }
    /// <summary>
    /// Get Local Var
    /// </summary>
    /// <param name="csInfo"></param>
    public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
    {
      // ParaModify_Check later casts this object to McFigUnityPropertyInfo and calls its setters,
      // so an object of another type fails there.
      m_csPropertyInfo = csInfo;
    }
    /// <summary>
    /// Get Local Var
    /// </summary>
    /// <param name="csElementName"></param>
    public void SetElementName(HySString csElementName)
    {
      this.m_csElementName = csElementName;
    }
    /// <summary>
    /// Property 仮設定状態生成
    /// </summary>
    public void EditParameter()
    {
			// With no property info, only the name is filled in.
			this.ModelName.Text = m_csElementName.ToString();
      if( m_csPropertyInfo != null ) {
        McFigUnityPropertyInfo csPropertyInfo = (McFigUnityPropertyInfo)m_csPropertyInfo;
        // Setting SelectedIndex raises SelectedIndexChanged only when the index actually changes,
        // and that handler also toggles the recommend button and loop box.
        if( csPropertyInfo.GetDataFusionTiming() == McDefine.DataFusionTiming.INTERNAL ) {
          this.DataFusionTimingComboBox.SelectedIndex = 0;
          this.TimeStep.Enabled = false;
          this.UnitComboBox.Enabled = false;
        } else {
          this.DataFusionTimingComboBox.SelectedIndex = 1;
          this.TimeStep.Enabled = true;
          this.UnitComboBox.Enabled = true;
        }
        // Only ticks the box; when permission is false the box keeps its current state.
        if( csPropertyInfo.GetLoopPermission() == true ) {
          this.LoopCheckBox.Checked = true;
        }
        // A missing step shows 60 as the default.
        if( csPropertyInfo.GetTimeStep() == null ) {
          this.TimeStep.Text = "60";
        } else {
          this.TimeStep.Text = ((double)csPropertyInfo.GetTimeStep().GetTime()).ToString();
        }
        this.TimeStep.BackColor = System.Drawing.Color.Empty;
        // The stored value is shown unscaled, so unit index 0, whose factor is 1, is selected.
        this.UnitComboBox.SelectedIndex = 0;
      }
    }        
    private void Help_Button_Click(object sender, System.EventArgs e)
    {
			// Help opens with the parent of the viewer's main form as owner.
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_PROJECT_0006, ((Control)((HySDotNetViewer)((HySDotNetScreen)m_csScreen).GetViewer()).GetMainForm()).Parent);
    }
		/// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from finalization.
			if( disposing )
			{
        if (components != null)
        {
          components.Dispose();
        }
      }
			base.Dispose( disposing );
		}


		#region Windows フォーム デザイナで生成されたコード 
    /// <summary>
    /// The combo item order from resources fixes the index meanings used above: timing entries 0
    /// and 1, and unit entries 0 to 3.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetFigUnityPropertyForm));
      this.DataFusionTimingComboBox = new System.Windows.Forms.ComboBox();
      this.LabelDataFusionTiming = new System.Windows.Forms.Label();
      this.ModelName = new System.Windows.Forms.TextBox();
      this.LabelModelName = new System.Windows.Forms.Label();
      this.UnitComboBox = new System.Windows.Forms.ComboBox();
      this.LabelTimeStep = new System.Windows.Forms.Label();
      this.TimeStep = new System.Windows.Forms.TextBox();
      this.ParaSet = new System.Windows.Forms.Button();
      this.Cancel = new System.Windows.Forms.Button();
      this.Delta_Set_Button = new System.Windows.Forms.Button();
      this.HelpJump_button = new System.Windows.Forms.Button();
      this.LabelLoopCheck = new System.Windows.Forms.Label();
      this.LoopCheckBox = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // DataFusionTimingComboBox
      // 
      this.DataFusionTimingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.DataFusionTimingComboBox.FormattingEnabled = true;
      this.DataFusionTimingComboBox.Items.AddRange(new object[] {
            resources.GetString("DataFusionTimingComboBox.Items"),
            resources.GetString("DataFusionTimingComboBox.Items1")});
      resources.ApplyResources(this.DataFusionTimingComboBox, "DataFusionTimingComboBox");
      this.DataFusionTimingComboBox.Name = "DataFusionTimingComboBox";
      this.DataFusionTimingComboBox.SelectedIndexChanged += new System.EventHandler(this.DataFusionTimingComboBox_SelectChange);
      // 
      // LabelDataFusionTiming
      // 
      resources.ApplyResources(this.LabelDataFusionTiming, "LabelDataFusionTiming");
      this.LabelDataFusionTiming.Name = "LabelDataFusionTiming";
      // 
      // ModelName
      // 
      resources.ApplyResources(this.ModelName, "ModelName");
      this.ModelName.Name = "ModelName";
      this.ModelName.ReadOnly = true;
      this.ModelName.TabStop = false;
      // 
      // LabelModelName
      // 
      resources.ApplyResources(this.LabelModelName, "LabelModelName");
      this.LabelModelName.Name = "LabelModelName";
      // 
      // UnitComboBox
      // 
      this.UnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.UnitComboBox.FormattingEnabled = true;
      this.UnitComboBox.Items.AddRange(new object[] {
            resources.GetString("UnitComboBox.Items"),
            resources.GetString("UnitComboBox.Items1"),
            resources.GetString("UnitComboBox.Items2"),
            resources.GetString("UnitComboBox.Items3")});
      resources.ApplyResources(this.UnitComboBox, "UnitComboBox");
      this.UnitComboBox.Name = "UnitComboBox";
      // 
      // LabelTimeStep
      // 
      resources.ApplyResources(this.LabelTimeStep, "LabelTimeStep");
      this.LabelTimeStep.Name = "LabelTimeStep";
      // 
      // TimeStep
      // 
      resources.ApplyResources(this.TimeStep, "TimeStep");
      this.TimeStep.Name = "TimeStep";
      // 
      // ParaSet
      // 
      resources.ApplyResources(this.ParaSet, "ParaSet");
      this.ParaSet.Name = "ParaSet";
      this.ParaSet.UseVisualStyleBackColor = true;
      this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
      // 
      // Cancel
      // 
      resources.ApplyResources(this.Cancel, "Cancel");
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Cancel.Name = "Cancel";
      this.Cancel.UseVisualStyleBackColor = true;
      this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
      // 
      // Delta_Set_Button
      // 
      resources.ApplyResources(this.Delta_Set_Button, "Delta_Set_Button");
      this.Delta_Set_Button.Name = "Delta_Set_Button";
      this.Delta_Set_Button.UseVisualStyleBackColor = true;
      this.Delta_Set_Button.Click += new System.EventHandler(this.Delta_Set_Button_Click);
      // 
      // HelpJump_button
      // 
      resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
      this.HelpJump_button.Name = "HelpJump_button";
      this.HelpJump_button.UseVisualStyleBackColor = true;
      this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
      // 
      // LabelLoopCheck
      // 
      resources.ApplyResources(this.LabelLoopCheck, "LabelLoopCheck");
      this.LabelLoopCheck.Name = "LabelLoopCheck";
      // 
      // LoopCheckBox
      // 
      resources.ApplyResources(this.LoopCheckBox, "LoopCheckBox");
      this.LoopCheckBox.Name = "LoopCheckBox";
      this.LoopCheckBox.UseVisualStyleBackColor = true;
      // 
      // McDotNetFigUnityPropertyForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.LoopCheckBox);
      this.Controls.Add(this.LabelLoopCheck);
      this.Controls.Add(this.HelpJump_button);
      this.Controls.Add(this.Delta_Set_Button);
      this.Controls.Add(this.ParaSet);
      this.Controls.Add(this.Cancel);
      this.Controls.Add(this.TimeStep);
      this.Controls.Add(this.UnitComboBox);
      this.Controls.Add(this.LabelTimeStep);
      this.Controls.Add(this.DataFusionTimingComboBox);
      this.Controls.Add(this.LabelDataFusionTiming);
      this.Controls.Add(this.ModelName);
      this.Controls.Add(this.LabelModelName);
      this.MaximizeBox = false;
      this.Name = "McDotNetFigUnityPropertyForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.TopMost = true;
      this.Activated += new System.EventHandler(this.ActiveEvent);
      this.Deactivate += new System.EventHandler(this.DeActiveEvent);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion
  }
}
