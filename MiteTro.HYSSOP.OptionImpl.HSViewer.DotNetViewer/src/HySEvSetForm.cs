/*
 * Lets the user edit a shared HySEvViewDefine that holds the Y-axis bounds for water level and
 * flow, the status and axis modes, and the two axis labels. The object must be given through
 * Define before the form loads, because Load copies its values into the controls. The set button
 * parses the four bound boxes straight into that object, range-checks them and, in manual axis
 * mode, puts the old bounds back and keeps the form open when any check fails. On success it also
 * writes the mode flags and labels, then disposes the form. The changes go into the held object,
 * not into a return value.
 */
using System;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
	/// 降雨事件歷線圖設定。
	/// Fortran對映: EVUIVB HYSSOP3.0設定。
	/// </summary>
	public class HySEvSetForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 降雨事件圖形主表單。
		/// </summary>
		private HySDotNetLineGraphForm m_csForm;
		/// <summary>
		/// 圖形界面變數運作值實體。
		/// </summary>
		private HySEvViewDefine m_csDefine;

		/// <summary>
		/// 降雨事件圖形界面變數運作值實體。
		/// </summary>
		public HySEvViewDefine Define
		{
			// Write-only. The form keeps no copy of the values; it reads and writes the fields of
			// whatever object is set here.
			set
			{
				m_csDefine = value;
			}
		}

		private System.ComponentModel.IContainer components;

		#region 使用者界面物件

		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtFlowMeter_MinY;
		private System.Windows.Forms.TextBox txtFlowMeter_MaxY;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtWaterLevel_MinY;
		private System.Windows.Forms.TextBox txtWaterLevel_MaxY;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSetGraph;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton YA_Auto_rbtn;
		private System.Windows.Forms.RadioButton YA_Manual_rbtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox Label_groupBox;
		private System.Windows.Forms.TextBox RLabeltxtBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox LLabeltxtBox;
		private System.Windows.Forms.GroupBox StatusMemory;
		private System.Windows.Forms.RadioButton StatusManual_rbtn;
		private System.Windows.Forms.RadioButton StatusAuto_rbtn;
		private System.Windows.Forms.Button StatusMemoryBtn;
		private System.Windows.Forms.Button CancelBtn;
		#endregion

		/// <summary>
		/// 建構函式
		/// </summary>
		public HySEvSetForm()
		{
			// m_csForm stays unassigned here, so the memory button only reaches a graph form when
			// the form is built through the other constructor.
			InitializeComponent();
		}

		/// <summary>
		/// 建構函式
		/// </summary>
		/// <param name="csForm">DotNetLineGraph屬性</param>
		public HySEvSetForm(HySDotNetLineGraphForm csForm)
		{
			InitializeComponent();

			// The owning graph form, which StatusMemoryBtn_Click calls to store the current graph
			// information.
			m_csForm = csForm;
		}

		/// <summary>
		/// Fortran:TIMSER
		/// 此函式用來設定水位和流量的最大最小值界限
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void btnSetGraph_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Goes false on any parse or range failure. It is consulted only in manual axis
				// mode.
				bool bFlag = true;
				// Snapshot taken before TryParse overwrites the fields, so RestoreBounds can undo
				// partial writes when manual input is rejected.
				float fOldWLMax = m_csDefine.g_WaterLevel_MaxY, fOldWLMin = m_csDefine.g_WaterLevel_MinY, fOldFMMax = m_csDefine.g_FlowMeter_MaxY, fOldFMMin = m_csDefine.g_FlowMeter_MinY;
				// 重設格式
                this.txtWaterLevel_MaxY.BackColor = System.Drawing.Color.White;
                this.txtWaterLevel_MinY.BackColor = System.Drawing.Color.White;
                this.txtFlowMeter_MaxY.BackColor = System.Drawing.Color.White;
                this.txtFlowMeter_MinY.BackColor = System.Drawing.Color.White;				
				if (this.txtWaterLevel_MaxY.Text.Trim().Length > 0)
				{
					// TryParse writes straight into the define object and stores 0 on failure,
					// which the else branch replaces with g_InvalidValue. A value that parses but
					// fails the range check is put back to the previous value when the save is rejected.
					if (Single.TryParse(this.txtWaterLevel_MaxY.Text.Trim(), out m_csDefine.g_WaterLevel_MaxY)==true)
					{
						// Water-level bounds must lie in -900..9000 inclusive. For example, 9500
						// parses but returns -1, so the box turns red.
						if (LeftNumberRangeCheck(m_csDefine.g_WaterLevel_MaxY) == -1)
						{
							this.txtWaterLevel_MaxY.BackColor = System.Drawing.Color.Red;
							bFlag = false;
						}
					}
					else
					{
						this.txtWaterLevel_MaxY.BackColor = System.Drawing.Color.Red;
						m_csDefine.g_WaterLevel_MaxY = HySEvViewDefine.g_InvalidValue;
						bFlag = false;
					}
				}
				else
				{
					// An empty box is not an error. It stores g_InvalidValue, which Load shows
					// again as a blank box.
					m_csDefine.g_WaterLevel_MaxY = HySEvViewDefine.g_InvalidValue;
				}

				if (this.txtWaterLevel_MinY.Text.Trim().Length > 0)
				{
					if (Single.TryParse(this.txtWaterLevel_MinY.Text.Trim(), out m_csDefine.g_WaterLevel_MinY) ==true)
					{
						if (LeftNumberRangeCheck(m_csDefine.g_WaterLevel_MinY) == -1)
						{
							this.txtWaterLevel_MinY.BackColor = System.Drawing.Color.Red;
							bFlag = false;
						}
					}
					else
					{
						this.txtWaterLevel_MinY.BackColor = System.Drawing.Color.Red;
						m_csDefine.g_WaterLevel_MinY = HySEvViewDefine.g_InvalidValue;
						bFlag = false;
					}
				}
				else
				{
					m_csDefine.g_WaterLevel_MinY = HySEvViewDefine.g_InvalidValue;
				}

				if (this.txtFlowMeter_MaxY.Text.Trim().Length > 0)
				{
					if (Single.TryParse(this.txtFlowMeter_MaxY.Text.Trim(), out m_csDefine.g_FlowMeter_MaxY) == true)
					{
						// Flow bounds use the wider range -9000..90000. For example, 50000 passes
						// here but would fail the water-level check.
						if (RightNumberRangeCheck(m_csDefine.g_FlowMeter_MaxY) == -1)
						{
							this.txtFlowMeter_MaxY.BackColor = System.Drawing.Color.Red;
							bFlag = false;
						}
					}
					else
					{
						this.txtFlowMeter_MaxY.BackColor = System.Drawing.Color.Red;
						m_csDefine.g_FlowMeter_MaxY = HySEvViewDefine.g_InvalidValue;
						bFlag = false;
					}
				}
				else
				{
					m_csDefine.g_FlowMeter_MaxY = HySEvViewDefine.g_InvalidValue;
				}
					
				if (this.txtFlowMeter_MinY.Text.Trim().Length > 0)
				{
					if (Single.TryParse(this.txtFlowMeter_MinY.Text.Trim(), out m_csDefine.g_FlowMeter_MinY) == true)
					{
						if (RightNumberRangeCheck(m_csDefine.g_FlowMeter_MinY) == -1)
						{
							this.txtFlowMeter_MinY.BackColor = System.Drawing.Color.Red;
							bFlag = false;
						}
					}
					else
					{
						this.txtFlowMeter_MinY.BackColor = System.Drawing.Color.Red;
						m_csDefine.g_FlowMeter_MinY = HySEvViewDefine.g_InvalidValue;
						bFlag = false;
					}
				}
				else
				{
					m_csDefine.g_FlowMeter_MinY = HySEvViewDefine.g_InvalidValue;
				}

				// In auto axis mode bFlag is never checked. Whatever the parsing stored, including
				// g_InvalidValue, stays in the define and the form closes.
				if (!this.YA_Auto_rbtn.Checked)
				{
					if (!bFlag)
					{
						// All four bounds are restored even if only one failed, because every box
						// that parsed has already written its value.
						RestoreBounds(fOldWLMax, fOldWLMin, fOldFMMax, fOldFMMin);
						return;
					}

					// Max must be strictly greater than min: max 5 and min 5 are rejected. The
					// pair is compared only when both boxes have text. Convert.ToSingle runs only
					// after every box has parsed.
					if (this.txtWaterLevel_MaxY.Text.Trim().Length > 0
						&& this.txtWaterLevel_MinY.Text.Trim().Length > 0
						&& Convert.ToSingle(this.txtWaterLevel_MaxY.Text.Trim()) <= Convert.ToSingle(this.txtWaterLevel_MinY.Text.Trim()))
					{
						this.txtWaterLevel_MaxY.BackColor = System.Drawing.Color.Red;
						this.txtWaterLevel_MinY.BackColor = System.Drawing.Color.Red;
						RestoreBounds(fOldWLMax, fOldWLMin, fOldFMMax, fOldFMMin);
						return;
					}

					if (this.txtFlowMeter_MaxY.Text.Trim().Length > 0 && this.txtFlowMeter_MinY.Text.Trim().Length > 0
						&& Convert.ToSingle(this.txtFlowMeter_MaxY.Text.Trim()) <= Convert.ToSingle(this.txtFlowMeter_MinY.Text.Trim()))
					{
						this.txtFlowMeter_MaxY.BackColor = System.Drawing.Color.Red;
						this.txtFlowMeter_MinY.BackColor = System.Drawing.Color.Red;
						RestoreBounds(fOldWLMax, fOldWLMin, fOldFMMax, fOldFMMin);
						return;
					}
				}
				
				// Reached only on the accepted path. A rejected manual entry returns earlier and
				// leaves the flags and labels as they were.
				m_csDefine.g_bAutoStatus = this.StatusAuto_rbtn.Checked;
				m_csDefine.g_bAutoBounds = this.YA_Auto_rbtn.Checked;
				m_csDefine.g_sLeftLabel = this.LLabeltxtBox.Text;
				m_csDefine.g_sRightlabel = this.RLabeltxtBox.Text;
				// Disposing closes the form, so a successful save ends the dialog.
				this.Dispose();
			}
			catch(Exception csE)
			{
				// Exceptions are only written to the console; the form stays open.
				Console.Write(csE.Message);
			}
		}

		/// <summary>
		/// 將目前設定值載入表單。
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void HySEvSetForm_Load(object sender, System.EventArgs e)
		{
			// g_InvalidValue marks "no bound", so that box is left empty rather than showing the
			// number.
			if (m_csDefine.g_WaterLevel_MaxY != HySEvViewDefine.g_InvalidValue)
			{
				this.txtWaterLevel_MaxY.Text = m_csDefine.g_WaterLevel_MaxY.ToString();
			}
			if (m_csDefine.g_WaterLevel_MinY != HySEvViewDefine.g_InvalidValue)
			{
				this.txtWaterLevel_MinY.Text = m_csDefine.g_WaterLevel_MinY.ToString();
			}
			if (m_csDefine.g_FlowMeter_MaxY != HySEvViewDefine.g_InvalidValue)
			{
				this.txtFlowMeter_MaxY.Text = m_csDefine.g_FlowMeter_MaxY.ToString();
			}
			if (m_csDefine.g_FlowMeter_MinY != HySEvViewDefine.g_InvalidValue)
			{
				this.txtFlowMeter_MinY.Text = m_csDefine.g_FlowMeter_MinY.ToString();
			}
			
			// Setting Checked raises CheckedChanged only when the value changes, and the designer
			// already checks StatusAuto_rbtn. The handlers are called directly so that
			// StatusMemoryBtn.Enabled matches the loaded mode either way.
			this.StatusAuto_rbtn.Checked = m_csDefine.g_bAutoStatus;
			if (this.StatusAuto_rbtn.Checked)
			{
				this.StatusAuto_rbtn_CheckedChanged(sender, e);
				this.StatusAuto_rbtn.Select();
			}
			else if (!this.StatusAuto_rbtn.Checked)
			{
				this.StatusManual_rbtn_CheckedChanged(sender, e);
				this.StatusManual_rbtn.Select();
			}

			// Same pattern for the axis mode: the explicit call sets whether the four bound boxes
			// are enabled, even when Checked keeps its designer default.
			this.YA_Auto_rbtn.Checked = m_csDefine.g_bAutoBounds;
			if (this.YA_Auto_rbtn.Checked)
			{
				this.YA_Auto_rbtn_CheckedChanged(sender, e);
				this.YA_Auto_rbtn.Select();
			}
			else if (!this.YA_Auto_rbtn.Checked)
			{
				this.YA_Manual_rbtn_CheckedChanged(sender, e);
				this.YA_Manual_rbtn.Select();
			}

			this.LLabeltxtBox.Text = this.m_csDefine.g_sLeftLabel;
			this.RLabeltxtBox.Text = this.m_csDefine.g_sRightlabel;
		}

		/// <summary>
		/// 此函式用來關閉設定表單
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		/// <summary>
		/// 當點選上方的狀態紀錄時後，直接將資訊存入即時資訊
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void StatusMemoryBtn_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only while manual status mode is selected, as set by the two
			// status handlers.
			this.m_csForm.SetGraphInformation();
		}

		/// <summary>
		/// 選取自動狀態時onclick觸發的函式
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void StatusAuto_rbtn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.StatusMemoryBtn.Enabled = false;
		}

		/// <summary>
		/// 選取手動狀態時onclick觸發的函式
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void StatusManual_rbtn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.StatusMemoryBtn.Enabled = true;
		}

		/// <summary>
		/// 選取Y軸坐標為自動時onclick觸發的函式
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void YA_Auto_rbtn_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling leaves the text in place; btnSetGraph_Click still reads and parses these
			// boxes in auto mode.
			this.txtFlowMeter_MaxY.Enabled = false;
			this.txtFlowMeter_MinY.Enabled = false;
			this.txtWaterLevel_MaxY.Enabled = false;
			this.txtWaterLevel_MinY.Enabled = false;
		}

		/// <summary>
		/// 選取Y軸坐標為手動時onclick觸發的函式
		/// </summary>
		/// <param name="sender">事件控制標記。</param>
		/// <param name="e">事件控制列表。</param>
		private void YA_Manual_rbtn_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-enables all four boxes so the user can type manual bounds.
			this.txtFlowMeter_MaxY.Enabled = true;
			this.txtFlowMeter_MinY.Enabled = true;
			this.txtWaterLevel_MaxY.Enabled = true;
			this.txtWaterLevel_MinY.Enabled = true;
		}

		/// <summary>
		/// Fortran:FLOTST
		/// 此函式用來檢測數字是否在水位的最大最小值範圍內（-900 至 9000）
		/// </summary>
		/// <param name="num">檢測數值</param>
		/// <returns>檢測結果。
		///		0: 數字在範圍內。
		///		-1: 數字沒有在範圍內。</returns>
		private int LeftNumberRangeCheck(float num)
		{
			// Both ends are inclusive, so -900 and 9000 pass and 9000.5 fails. NaN also fails,
			// because both comparisons are false.
			if (num <= 9000 && num >= -900)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Fortran:FLOTST
		/// 此函式用來檢測數字是否在流量的最大最小值範圍內（-9000 至 90000）
		/// </summary>
		/// <param name="num">檢測數值</param>
		/// <returns>
		///		0: 數字在範圍內。
		///		-1: 數字沒有在範圍內。
		/// </returns>
		private int RightNumberRangeCheck(float num)
		{
			// For example, -9000 and 90000 pass, while 90001 returns -1.
			if (num <= 90000 && num >= -9000)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// 還原水位和流量的最大最小值界限
		/// </summary>
		private void RestoreBounds(float fWLMax, float fWLMin, float fFMMax, float fFMMin)
		{
			// Writes the values back as given, with no range check.
			m_csDefine.g_WaterLevel_MaxY = fWLMax;
			m_csDefine.g_WaterLevel_MinY = fWLMin;
			m_csDefine.g_FlowMeter_MaxY = fFMMax;
			m_csDefine.g_FlowMeter_MinY = fFMMin;
		}

		private void HySEvSetForm_FormClosed(object sender, FormClosedEventArgs e)
		{
            // Closing from the title bar disposes the form the same way the buttons do.
            this.Dispose();
		}

		/// <summary>
		/// 清除所有正被使用的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed when disposing is true; the base form releases
			// its own handles in either case.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form 設計工具產生的程式碼

		/// <summary>
		/// 此為 Windows Form 設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySEvSetForm));
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.YA_Manual_rbtn = new System.Windows.Forms.RadioButton();
        this.YA_Auto_rbtn = new System.Windows.Forms.RadioButton();
        this.label6 = new System.Windows.Forms.Label();
        this.txtFlowMeter_MinY = new System.Windows.Forms.TextBox();
        this.txtFlowMeter_MaxY = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.txtWaterLevel_MinY = new System.Windows.Forms.TextBox();
        this.txtWaterLevel_MaxY = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.btnSetGraph = new System.Windows.Forms.Button();
        this.label10 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.Label_groupBox = new System.Windows.Forms.GroupBox();
        this.RLabeltxtBox = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.LLabeltxtBox = new System.Windows.Forms.TextBox();
        this.StatusMemory = new System.Windows.Forms.GroupBox();
        this.StatusMemoryBtn = new System.Windows.Forms.Button();
        this.StatusManual_rbtn = new System.Windows.Forms.RadioButton();
        this.StatusAuto_rbtn = new System.Windows.Forms.RadioButton();
        this.CancelBtn = new System.Windows.Forms.Button();
        this.groupBox2.SuspendLayout();
        this.Label_groupBox.SuspendLayout();
        this.StatusMemory.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.YA_Manual_rbtn);
        this.groupBox2.Controls.Add(this.YA_Auto_rbtn);
        this.groupBox2.Controls.Add(this.label6);
        this.groupBox2.Controls.Add(this.txtFlowMeter_MinY);
        this.groupBox2.Controls.Add(this.txtFlowMeter_MaxY);
        this.groupBox2.Controls.Add(this.label7);
        this.groupBox2.Controls.Add(this.label8);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.txtWaterLevel_MinY);
        this.groupBox2.Controls.Add(this.txtWaterLevel_MaxY);
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Controls.Add(this.label4);
        this.groupBox2.ForeColor = System.Drawing.Color.MediumBlue;
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // YA_Manual_rbtn
        // 
        resources.ApplyResources(this.YA_Manual_rbtn, "YA_Manual_rbtn");
        this.YA_Manual_rbtn.ForeColor = System.Drawing.Color.Black;
        this.YA_Manual_rbtn.Name = "YA_Manual_rbtn";
        this.YA_Manual_rbtn.UseVisualStyleBackColor = true;
        this.YA_Manual_rbtn.CheckedChanged += new System.EventHandler(this.YA_Manual_rbtn_CheckedChanged);
        // 
        // YA_Auto_rbtn
        // 
        resources.ApplyResources(this.YA_Auto_rbtn, "YA_Auto_rbtn");
        this.YA_Auto_rbtn.Checked = true;
        this.YA_Auto_rbtn.ForeColor = System.Drawing.Color.Black;
        this.YA_Auto_rbtn.Name = "YA_Auto_rbtn";
        this.YA_Auto_rbtn.TabStop = true;
        this.YA_Auto_rbtn.UseVisualStyleBackColor = true;
        this.YA_Auto_rbtn.CheckedChanged += new System.EventHandler(this.YA_Auto_rbtn_CheckedChanged);
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.ForeColor = System.Drawing.Color.Black;
        this.label6.Name = "label6";
        // 
        // txtFlowMeter_MinY
        // 
        resources.ApplyResources(this.txtFlowMeter_MinY, "txtFlowMeter_MinY");
        this.txtFlowMeter_MinY.Name = "txtFlowMeter_MinY";
        // 
        // txtFlowMeter_MaxY
        // 
        resources.ApplyResources(this.txtFlowMeter_MaxY, "txtFlowMeter_MaxY");
        this.txtFlowMeter_MaxY.Name = "txtFlowMeter_MaxY";
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.ForeColor = System.Drawing.Color.Black;
        this.label7.Name = "label7";
        // 
        // label8
        // 
        resources.ApplyResources(this.label8, "label8");
        this.label8.ForeColor = System.Drawing.Color.Black;
        this.label8.Name = "label8";
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.ForeColor = System.Drawing.Color.Black;
        this.label5.Name = "label5";
        // 
        // txtWaterLevel_MinY
        // 
        resources.ApplyResources(this.txtWaterLevel_MinY, "txtWaterLevel_MinY");
        this.txtWaterLevel_MinY.Name = "txtWaterLevel_MinY";
        // 
        // txtWaterLevel_MaxY
        // 
        resources.ApplyResources(this.txtWaterLevel_MaxY, "txtWaterLevel_MaxY");
        this.txtWaterLevel_MaxY.Name = "txtWaterLevel_MaxY";
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.Name = "label3";
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.ForeColor = System.Drawing.Color.Black;
        this.label4.Name = "label4";
        // 
        // btnSetGraph
        // 
        this.btnSetGraph.ForeColor = System.Drawing.Color.Black;
        resources.ApplyResources(this.btnSetGraph, "btnSetGraph");
        this.btnSetGraph.Name = "btnSetGraph";
        this.btnSetGraph.UseVisualStyleBackColor = true;
        this.btnSetGraph.Click += new System.EventHandler(this.btnSetGraph_Click);
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, "label10");
        this.label10.ForeColor = System.Drawing.Color.Red;
        this.label10.Name = "label10";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.ForeColor = System.Drawing.Color.Black;
        this.label1.Name = "label1";
        // 
        // Label_groupBox
        // 
        this.Label_groupBox.Controls.Add(this.RLabeltxtBox);
        this.Label_groupBox.Controls.Add(this.label2);
        this.Label_groupBox.Controls.Add(this.LLabeltxtBox);
        this.Label_groupBox.Controls.Add(this.label1);
        resources.ApplyResources(this.Label_groupBox, "Label_groupBox");
        this.Label_groupBox.Name = "Label_groupBox";
        this.Label_groupBox.TabStop = false;
        // 
        // RLabeltxtBox
        // 
        resources.ApplyResources(this.RLabeltxtBox, "RLabeltxtBox");
        this.RLabeltxtBox.Name = "RLabeltxtBox";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.ForeColor = System.Drawing.Color.Black;
        this.label2.Name = "label2";
        // 
        // LLabeltxtBox
        // 
        resources.ApplyResources(this.LLabeltxtBox, "LLabeltxtBox");
        this.LLabeltxtBox.Name = "LLabeltxtBox";
        // 
        // StatusMemory
        // 
        this.StatusMemory.Controls.Add(this.StatusMemoryBtn);
        this.StatusMemory.Controls.Add(this.StatusManual_rbtn);
        this.StatusMemory.Controls.Add(this.StatusAuto_rbtn);
        resources.ApplyResources(this.StatusMemory, "StatusMemory");
        this.StatusMemory.Name = "StatusMemory";
        this.StatusMemory.TabStop = false;
        // 
        // StatusMemoryBtn
        // 
        resources.ApplyResources(this.StatusMemoryBtn, "StatusMemoryBtn");
        this.StatusMemoryBtn.Name = "StatusMemoryBtn";
        this.StatusMemoryBtn.UseVisualStyleBackColor = true;
        this.StatusMemoryBtn.Click += new System.EventHandler(this.StatusMemoryBtn_Click);
        // 
        // StatusManual_rbtn
        // 
        resources.ApplyResources(this.StatusManual_rbtn, "StatusManual_rbtn");
        this.StatusManual_rbtn.Name = "StatusManual_rbtn";
        this.StatusManual_rbtn.UseVisualStyleBackColor = true;
        this.StatusManual_rbtn.CheckedChanged += new System.EventHandler(this.StatusManual_rbtn_CheckedChanged);
        // 
        // StatusAuto_rbtn
        // 
        resources.ApplyResources(this.StatusAuto_rbtn, "StatusAuto_rbtn");
        this.StatusAuto_rbtn.Checked = true;
        this.StatusAuto_rbtn.Name = "StatusAuto_rbtn";
        this.StatusAuto_rbtn.TabStop = true;
        this.StatusAuto_rbtn.UseVisualStyleBackColor = true;
        this.StatusAuto_rbtn.CheckedChanged += new System.EventHandler(this.StatusAuto_rbtn_CheckedChanged);
        // 
        // CancelBtn
        // 
        resources.ApplyResources(this.CancelBtn, "CancelBtn");
        this.CancelBtn.Name = "CancelBtn";
        this.CancelBtn.UseVisualStyleBackColor = true;
        this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
        // 
        // HySEvSetForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.CancelBtn);
        this.Controls.Add(this.StatusMemory);
        this.Controls.Add(this.Label_groupBox);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.btnSetGraph);
        this.Controls.Add(this.groupBox2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "HySEvSetForm";
        this.Load += new System.EventHandler(this.HySEvSetForm_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HySEvSetForm_FormClosed);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.Label_groupBox.ResumeLayout(false);
        this.Label_groupBox.PerformLayout();
        this.StatusMemory.ResumeLayout(false);
        this.StatusMemory.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

		}
		#endregion
	}
}
