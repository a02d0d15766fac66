namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    partial class McSTGCalCtlForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McSTGCalCtlForm));
            this.RedrawTimer = new System.Windows.Forms.Timer(this.components);
            this.SimulationStatusBox = new System.Windows.Forms.TextBox();
            this.ResetLabel = new System.Windows.Forms.Label();
            this.StopLabel = new System.Windows.Forms.Label();
            this.SuspendLabel = new System.Windows.Forms.Label();
            this.RunLabel = new System.Windows.Forms.Label();
            this.SimulationStatusLabel = new System.Windows.Forms.Label();
            this.CurrentTimeLabel = new System.Windows.Forms.Label();
            this.CurrentTimeBox = new System.Windows.Forms.TextBox();
            this.ResetBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.SuspendBtn = new System.Windows.Forms.Button();
            this.RunBtn = new System.Windows.Forms.Button();
            this.SimulationProgressBar = new System.Windows.Forms.ProgressBar();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.ForceStopTimer = new System.Windows.Forms.Timer(this.components);
            this.STGTabControl = new System.Windows.Forms.TabControl();
            this.STGEditTabPage = new System.Windows.Forms.TabPage();
            this.Help_Button = new System.Windows.Forms.Button();
            this.STGClearButton = new System.Windows.Forms.Button();
            this.SimulationTermGroup = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.CalGoalPeriodTextBoxE = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.SimuCycleRadioBtnE = new System.Windows.Forms.RadioButton();
            this.SimuFromToRadioBtnE = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.SimuDayEndTimeE = new System.Windows.Forms.DateTimePicker();
            this.SimuDayStartTimeE = new System.Windows.Forms.DateTimePicker();
            this.SimulationDayLabel = new System.Windows.Forms.Label();
            this.CalCycleTextBoxE = new System.Windows.Forms.TextBox();
            this.CalStartPeriodTextBoxE = new System.Windows.Forms.TextBox();
            this.OpenSTGButton = new System.Windows.Forms.Button();
            this.SaveAsSTGButton = new System.Windows.Forms.Button();
            this.SaveSTGButton = new System.Windows.Forms.Button();
            this.STGNameTextBoxE = new System.Windows.Forms.TextBox();
            this.ProjectGroupBoxE = new System.Windows.Forms.TextBox();
            this.ProjectGroupLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PrjDelButton5 = new System.Windows.Forms.Button();
            this.PrjDelButton4 = new System.Windows.Forms.Button();
            this.PrjDelButton3 = new System.Windows.Forms.Button();
            this.PrjDelButton2 = new System.Windows.Forms.Button();
            this.PrjDelButton1 = new System.Windows.Forms.Button();
            this.NextButtonE = new System.Windows.Forms.Button();
            this.PrevButtonE = new System.Windows.Forms.Button();
            this.Prj05Button = new System.Windows.Forms.Button();
            this.Prj04Button = new System.Windows.Forms.Button();
            this.Prj03Button = new System.Windows.Forms.Button();
            this.Prj02Button = new System.Windows.Forms.Button();
            this.Prj01Button = new System.Windows.Forms.Button();
            this.ProjectNameTextBox5_E = new System.Windows.Forms.TextBox();
            this.PrjID5_E = new System.Windows.Forms.TextBox();
            this.PrjEdtButton5 = new System.Windows.Forms.Button();
            this.ProjectNameTextBox4_E = new System.Windows.Forms.TextBox();
            this.PrjID4_E = new System.Windows.Forms.TextBox();
            this.PrjEdtButton4 = new System.Windows.Forms.Button();
            this.ProjectNameTextBox3_E = new System.Windows.Forms.TextBox();
            this.PrjID3_E = new System.Windows.Forms.TextBox();
            this.PrjEdtButton3 = new System.Windows.Forms.Button();
            this.ProjectNameTextBox2_E = new System.Windows.Forms.TextBox();
            this.PrjID2_E = new System.Windows.Forms.TextBox();
            this.PrjEdtButton2 = new System.Windows.Forms.Button();
            this.ProjectNameTextBox1_E = new System.Windows.Forms.TextBox();
            this.PrjID1_E = new System.Windows.Forms.TextBox();
            this.PrjEdtButton1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.STGSetButton = new System.Windows.Forms.Button();
            this.STGCalCtlTabPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.CalGoalPeriodTextBoxD = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.SimuCycleRadioBtnD = new System.Windows.Forms.RadioButton();
            this.SimuFromToRadioBtnD = new System.Windows.Forms.RadioButton();
            this.CalStartPeriodTextBoxD = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.CalCycleTextBoxD = new System.Windows.Forms.TextBox();
            this.SimuDayEndTimeD = new System.Windows.Forms.DateTimePicker();
            this.SimuDayStartTimeD = new System.Windows.Forms.DateTimePicker();
            this.label45 = new System.Windows.Forms.Label();
            this.MinTextBox = new System.Windows.Forms.TextBox();
            this.HourTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.DayTextBox = new System.Windows.Forms.TextBox();
            this.CalStartTimeLabel = new System.Windows.Forms.Label();
            this.STGNameTextBoxD = new System.Windows.Forms.TextBox();
            this.ProjectGroupBoxD = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.NextButtonD = new System.Windows.Forms.Button();
            this.PrevButtonD = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.PrjStatus5D = new System.Windows.Forms.TextBox();
            this.PrjStatus4D = new System.Windows.Forms.TextBox();
            this.PrjStatus3D = new System.Windows.Forms.TextBox();
            this.PrjStatus2D = new System.Windows.Forms.TextBox();
            this.PrjStatus1D = new System.Windows.Forms.TextBox();
            this.ProjectNameTextBox5_D = new System.Windows.Forms.TextBox();
            this.PrjID5_D = new System.Windows.Forms.TextBox();
            this.ProjectNameTextBox4_D = new System.Windows.Forms.TextBox();
            this.PrjID4_D = new System.Windows.Forms.TextBox();
            this.ProjectNameTextBox3_D = new System.Windows.Forms.TextBox();
            this.PrjID3_D = new System.Windows.Forms.TextBox();
            this.ProjectNameTextBox2_D = new System.Windows.Forms.TextBox();
            this.PrjID2_D = new System.Windows.Forms.TextBox();
            this.ProjectNameTextBox1_D = new System.Windows.Forms.TextBox();
            this.PrjID1_D = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CalResetButton = new System.Windows.Forms.Button();
            this.CalStopButton = new System.Windows.Forms.Button();
            this.CalStartButton = new System.Windows.Forms.Button();
            this.GraphOutRegTabPage = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CsvNameTextBox16 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox14 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox12 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox15 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox13 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox11 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox10 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox09 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox08 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox07 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox06 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox05 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox04 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox03 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox02 = new System.Windows.Forms.TextBox();
            this.CsvNameTextBox01 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CsvOutputPathTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.MakeFileButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.STGTabControl.SuspendLayout();
            this.STGEditTabPage.SuspendLayout();
            this.SimulationTermGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.STGCalCtlTabPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GraphOutRegTabPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // RedrawTimer
            // 
            this.RedrawTimer.Interval = 3000;
            this.RedrawTimer.Tick += new System.EventHandler(this.RedrawTimer_Tick);
            // 
            // SimulationStatusBox
            // 
            this.SimulationStatusBox.AccessibleDescription = null;
            this.SimulationStatusBox.AccessibleName = null;
            resources.ApplyResources(this.SimulationStatusBox, "SimulationStatusBox");
            this.SimulationStatusBox.BackColor = System.Drawing.SystemColors.Window;
            this.SimulationStatusBox.BackgroundImage = null;
            this.SimulationStatusBox.Font = null;
            this.SimulationStatusBox.Name = "SimulationStatusBox";
            this.SimulationStatusBox.ReadOnly = true;
            this.SimulationStatusBox.TabStop = false;
            // 
            // ResetLabel
            // 
            this.ResetLabel.AccessibleDescription = null;
            this.ResetLabel.AccessibleName = null;
            resources.ApplyResources(this.ResetLabel, "ResetLabel");
            this.ResetLabel.Font = null;
            this.ResetLabel.Name = "ResetLabel";
            // 
            // StopLabel
            // 
            this.StopLabel.AccessibleDescription = null;
            this.StopLabel.AccessibleName = null;
            resources.ApplyResources(this.StopLabel, "StopLabel");
            this.StopLabel.Font = null;
            this.StopLabel.Name = "StopLabel";
            // 
            // SuspendLabel
            // 
            this.SuspendLabel.AccessibleDescription = null;
            this.SuspendLabel.AccessibleName = null;
            resources.ApplyResources(this.SuspendLabel, "SuspendLabel");
            this.SuspendLabel.Font = null;
            this.SuspendLabel.Name = "SuspendLabel";
            // 
            // RunLabel
            // 
            this.RunLabel.AccessibleDescription = null;
            this.RunLabel.AccessibleName = null;
            resources.ApplyResources(this.RunLabel, "RunLabel");
            this.RunLabel.Font = null;
            this.RunLabel.Name = "RunLabel";
            // 
            // SimulationStatusLabel
            // 
            this.SimulationStatusLabel.AccessibleDescription = null;
            this.SimulationStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.SimulationStatusLabel, "SimulationStatusLabel");
            this.SimulationStatusLabel.Font = null;
            this.SimulationStatusLabel.Name = "SimulationStatusLabel";
            // 
            // CurrentTimeLabel
            // 
            this.CurrentTimeLabel.AccessibleDescription = null;
            this.CurrentTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.CurrentTimeLabel, "CurrentTimeLabel");
            this.CurrentTimeLabel.Font = null;
            this.CurrentTimeLabel.Name = "CurrentTimeLabel";
            // 
            // CurrentTimeBox
            // 
            this.CurrentTimeBox.AccessibleDescription = null;
            this.CurrentTimeBox.AccessibleName = null;
            resources.ApplyResources(this.CurrentTimeBox, "CurrentTimeBox");
            this.CurrentTimeBox.BackColor = System.Drawing.SystemColors.Window;
            this.CurrentTimeBox.BackgroundImage = null;
            this.CurrentTimeBox.Font = null;
            this.CurrentTimeBox.Name = "CurrentTimeBox";
            this.CurrentTimeBox.ReadOnly = true;
            this.CurrentTimeBox.TabStop = false;
            // 
            // ResetBtn
            // 
            this.ResetBtn.AccessibleDescription = null;
            this.ResetBtn.AccessibleName = null;
            resources.ApplyResources(this.ResetBtn, "ResetBtn");
            this.ResetBtn.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.BackgroundImage = null;
            this.ResetBtn.Font = null;
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.UseVisualStyleBackColor = false;
            // 
            // StopBtn
            // 
            this.StopBtn.AccessibleDescription = null;
            this.StopBtn.AccessibleName = null;
            resources.ApplyResources(this.StopBtn, "StopBtn");
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.BackgroundImage = null;
            this.StopBtn.Font = null;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.UseVisualStyleBackColor = false;
            // 
            // SuspendBtn
            // 
            this.SuspendBtn.AccessibleDescription = null;
            this.SuspendBtn.AccessibleName = null;
            resources.ApplyResources(this.SuspendBtn, "SuspendBtn");
            this.SuspendBtn.BackColor = System.Drawing.Color.Transparent;
            this.SuspendBtn.BackgroundImage = null;
            this.SuspendBtn.Font = null;
            this.SuspendBtn.Name = "SuspendBtn";
            this.SuspendBtn.UseVisualStyleBackColor = false;
            // 
            // RunBtn
            // 
            this.RunBtn.AccessibleDescription = null;
            this.RunBtn.AccessibleName = null;
            resources.ApplyResources(this.RunBtn, "RunBtn");
            this.RunBtn.BackColor = System.Drawing.Color.Transparent;
            this.RunBtn.BackgroundImage = null;
            this.RunBtn.Font = null;
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.UseVisualStyleBackColor = false;
            // 
            // SimulationProgressBar
            // 
            this.SimulationProgressBar.AccessibleDescription = null;
            this.SimulationProgressBar.AccessibleName = null;
            resources.ApplyResources(this.SimulationProgressBar, "SimulationProgressBar");
            this.SimulationProgressBar.BackgroundImage = null;
            this.SimulationProgressBar.Font = null;
            this.SimulationProgressBar.Name = "SimulationProgressBar";
            // 
            // label23
            // 
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Font = null;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Font = null;
            this.label24.Name = "label24";
            // 
            // textBox2
            // 
            this.textBox2.AccessibleDescription = null;
            this.textBox2.AccessibleName = null;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.BackgroundImage = null;
            this.textBox2.Font = null;
            this.textBox2.Name = "textBox2";
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Font = null;
            this.label25.Name = "label25";
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.label26.Name = "label26";
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Font = null;
            this.label27.Name = "label27";
            // 
            // radioButton1
            // 
            this.radioButton1.AccessibleDescription = null;
            this.radioButton1.AccessibleName = null;
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.BackgroundImage = null;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = null;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AccessibleDescription = null;
            this.radioButton2.AccessibleName = null;
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.BackgroundImage = null;
            this.radioButton2.Font = null;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Font = null;
            this.label28.Name = "label28";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.AccessibleDescription = null;
            this.dateTimePicker1.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.BackgroundImage = null;
            this.dateTimePicker1.CalendarFont = null;
            this.dateTimePicker1.Font = null;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.AccessibleDescription = null;
            this.dateTimePicker2.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.BackgroundImage = null;
            this.dateTimePicker2.CalendarFont = null;
            this.dateTimePicker2.Font = null;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Font = null;
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.AccessibleDescription = null;
            this.label30.AccessibleName = null;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Font = null;
            this.label30.Name = "label30";
            // 
            // textBox3
            // 
            this.textBox3.AccessibleDescription = null;
            this.textBox3.AccessibleName = null;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.BackgroundImage = null;
            this.textBox3.Font = null;
            this.textBox3.Name = "textBox3";
            // 
            // textBox4
            // 
            this.textBox4.AccessibleDescription = null;
            this.textBox4.AccessibleName = null;
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.BackgroundImage = null;
            this.textBox4.Font = null;
            this.textBox4.Name = "textBox4";
            // 
            // label31
            // 
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Font = null;
            this.label31.Name = "label31";
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Font = null;
            this.label32.Name = "label32";
            // 
            // textBox5
            // 
            this.textBox5.AccessibleDescription = null;
            this.textBox5.AccessibleName = null;
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.BackgroundImage = null;
            this.textBox5.Font = null;
            this.textBox5.Name = "textBox5";
            // 
            // label33
            // 
            this.label33.AccessibleDescription = null;
            this.label33.AccessibleName = null;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Font = null;
            this.label33.Name = "label33";
            // 
            // label34
            // 
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Font = null;
            this.label34.Name = "label34";
            // 
            // label35
            // 
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.label35.Font = null;
            this.label35.Name = "label35";
            // 
            // radioButton3
            // 
            this.radioButton3.AccessibleDescription = null;
            this.radioButton3.AccessibleName = null;
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.BackgroundImage = null;
            this.radioButton3.Checked = true;
            this.radioButton3.Font = null;
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AccessibleDescription = null;
            this.radioButton4.AccessibleName = null;
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.BackgroundImage = null;
            this.radioButton4.Font = null;
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AccessibleDescription = null;
            this.label36.AccessibleName = null;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Font = null;
            this.label36.Name = "label36";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.AccessibleDescription = null;
            this.dateTimePicker3.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker3, "dateTimePicker3");
            this.dateTimePicker3.BackgroundImage = null;
            this.dateTimePicker3.CalendarFont = null;
            this.dateTimePicker3.Font = null;
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.AccessibleDescription = null;
            this.dateTimePicker4.AccessibleName = null;
            resources.ApplyResources(this.dateTimePicker4, "dateTimePicker4");
            this.dateTimePicker4.BackgroundImage = null;
            this.dateTimePicker4.CalendarFont = null;
            this.dateTimePicker4.Font = null;
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label37
            // 
            this.label37.AccessibleDescription = null;
            this.label37.AccessibleName = null;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Font = null;
            this.label37.Name = "label37";
            // 
            // label38
            // 
            this.label38.AccessibleDescription = null;
            this.label38.AccessibleName = null;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Font = null;
            this.label38.Name = "label38";
            // 
            // textBox6
            // 
            this.textBox6.AccessibleDescription = null;
            this.textBox6.AccessibleName = null;
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.BackgroundImage = null;
            this.textBox6.Font = null;
            this.textBox6.Name = "textBox6";
            // 
            // textBox7
            // 
            this.textBox7.AccessibleDescription = null;
            this.textBox7.AccessibleName = null;
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.BackgroundImage = null;
            this.textBox7.Font = null;
            this.textBox7.Name = "textBox7";
            // 
            // ForceStopTimer
            // 
            this.ForceStopTimer.Interval = 2500;
            this.ForceStopTimer.Tick += new System.EventHandler(this.ForceStopTimer_Tick);
            // 
            // STGTabControl
            // 
            this.STGTabControl.AccessibleDescription = null;
            this.STGTabControl.AccessibleName = null;
            resources.ApplyResources(this.STGTabControl, "STGTabControl");
            this.STGTabControl.BackgroundImage = null;
            this.STGTabControl.Controls.Add(this.STGEditTabPage);
            this.STGTabControl.Controls.Add(this.STGCalCtlTabPage);
            this.STGTabControl.Controls.Add(this.GraphOutRegTabPage);
            this.STGTabControl.Font = null;
            this.STGTabControl.Name = "STGTabControl";
            this.STGTabControl.SelectedIndex = 0;
            this.STGTabControl.SelectedIndexChanged += new System.EventHandler(this.STGTabControl_SelectedIndexChanged);
            // 
            // STGEditTabPage
            // 
            this.STGEditTabPage.AccessibleDescription = null;
            this.STGEditTabPage.AccessibleName = null;
            resources.ApplyResources(this.STGEditTabPage, "STGEditTabPage");
            this.STGEditTabPage.BackgroundImage = null;
            this.STGEditTabPage.Controls.Add(this.Help_Button);
            this.STGEditTabPage.Controls.Add(this.STGClearButton);
            this.STGEditTabPage.Controls.Add(this.SimulationTermGroup);
            this.STGEditTabPage.Controls.Add(this.OpenSTGButton);
            this.STGEditTabPage.Controls.Add(this.SaveAsSTGButton);
            this.STGEditTabPage.Controls.Add(this.SaveSTGButton);
            this.STGEditTabPage.Controls.Add(this.STGNameTextBoxE);
            this.STGEditTabPage.Controls.Add(this.ProjectGroupBoxE);
            this.STGEditTabPage.Controls.Add(this.ProjectGroupLabel);
            this.STGEditTabPage.Controls.Add(this.groupBox2);
            this.STGEditTabPage.Controls.Add(this.STGSetButton);
            this.STGEditTabPage.Font = null;
            this.STGEditTabPage.Name = "STGEditTabPage";
            this.STGEditTabPage.UseVisualStyleBackColor = true;
            // 
            // Help_Button
            // 
            this.Help_Button.AccessibleDescription = null;
            this.Help_Button.AccessibleName = null;
            resources.ApplyResources(this.Help_Button, "Help_Button");
            this.Help_Button.BackgroundImage = null;
            this.Help_Button.Font = null;
            this.Help_Button.Name = "Help_Button";
            this.Help_Button.UseVisualStyleBackColor = true;
            this.Help_Button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // STGClearButton
            // 
            this.STGClearButton.AccessibleDescription = null;
            this.STGClearButton.AccessibleName = null;
            resources.ApplyResources(this.STGClearButton, "STGClearButton");
            this.STGClearButton.BackgroundImage = null;
            this.STGClearButton.Font = null;
            this.STGClearButton.Name = "STGClearButton";
            this.STGClearButton.UseVisualStyleBackColor = true;
            this.STGClearButton.Click += new System.EventHandler(this.STGClearButton_Click);
            // 
            // SimulationTermGroup
            // 
            this.SimulationTermGroup.AccessibleDescription = null;
            this.SimulationTermGroup.AccessibleName = null;
            resources.ApplyResources(this.SimulationTermGroup, "SimulationTermGroup");
            this.SimulationTermGroup.BackgroundImage = null;
            this.SimulationTermGroup.Controls.Add(this.label22);
            this.SimulationTermGroup.Controls.Add(this.label21);
            this.SimulationTermGroup.Controls.Add(this.CalGoalPeriodTextBoxE);
            this.SimulationTermGroup.Controls.Add(this.label20);
            this.SimulationTermGroup.Controls.Add(this.label19);
            this.SimulationTermGroup.Controls.Add(this.SimuCycleRadioBtnE);
            this.SimulationTermGroup.Controls.Add(this.SimuFromToRadioBtnE);
            this.SimulationTermGroup.Controls.Add(this.label5);
            this.SimulationTermGroup.Controls.Add(this.SimuDayEndTimeE);
            this.SimulationTermGroup.Controls.Add(this.SimuDayStartTimeE);
            this.SimulationTermGroup.Controls.Add(this.SimulationDayLabel);
            this.SimulationTermGroup.Controls.Add(this.CalCycleTextBoxE);
            this.SimulationTermGroup.Controls.Add(this.CalStartPeriodTextBoxE);
            this.SimulationTermGroup.Font = null;
            this.SimulationTermGroup.Name = "SimulationTermGroup";
            this.SimulationTermGroup.TabStop = false;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Font = null;
            this.label22.Name = "label22";
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Font = null;
            this.label21.Name = "label21";
            // 
            // CalGoalPeriodTextBoxE
            // 
            this.CalGoalPeriodTextBoxE.AcceptsReturn = true;
            this.CalGoalPeriodTextBoxE.AccessibleDescription = null;
            this.CalGoalPeriodTextBoxE.AccessibleName = null;
            resources.ApplyResources(this.CalGoalPeriodTextBoxE, "CalGoalPeriodTextBoxE");
            this.CalGoalPeriodTextBoxE.BackgroundImage = null;
            this.CalGoalPeriodTextBoxE.Font = null;
            this.CalGoalPeriodTextBoxE.Name = "CalGoalPeriodTextBoxE";
            this.CalGoalPeriodTextBoxE.TextChanged += new System.EventHandler(this.CalGoalPeriodTextBoxE_TextChanged);
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Font = null;
            this.label20.Name = "label20";
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // SimuCycleRadioBtnE
            // 
            this.SimuCycleRadioBtnE.AccessibleDescription = null;
            this.SimuCycleRadioBtnE.AccessibleName = null;
            resources.ApplyResources(this.SimuCycleRadioBtnE, "SimuCycleRadioBtnE");
            this.SimuCycleRadioBtnE.BackgroundImage = null;
            this.SimuCycleRadioBtnE.Checked = true;
            this.SimuCycleRadioBtnE.Font = null;
            this.SimuCycleRadioBtnE.Name = "SimuCycleRadioBtnE";
            this.SimuCycleRadioBtnE.TabStop = true;
            this.SimuCycleRadioBtnE.UseVisualStyleBackColor = true;
            this.SimuCycleRadioBtnE.CheckedChanged += new System.EventHandler(this.SimuCycleRadioBtnE_CheckedChanged);
            // 
            // SimuFromToRadioBtnE
            // 
            this.SimuFromToRadioBtnE.AccessibleDescription = null;
            this.SimuFromToRadioBtnE.AccessibleName = null;
            resources.ApplyResources(this.SimuFromToRadioBtnE, "SimuFromToRadioBtnE");
            this.SimuFromToRadioBtnE.BackgroundImage = null;
            this.SimuFromToRadioBtnE.Font = null;
            this.SimuFromToRadioBtnE.Name = "SimuFromToRadioBtnE";
            this.SimuFromToRadioBtnE.UseVisualStyleBackColor = true;
            this.SimuFromToRadioBtnE.CheckedChanged += new System.EventHandler(this.SimuFromToRadioBtnE_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // SimuDayEndTimeE
            // 
            this.SimuDayEndTimeE.AccessibleDescription = null;
            this.SimuDayEndTimeE.AccessibleName = null;
            resources.ApplyResources(this.SimuDayEndTimeE, "SimuDayEndTimeE");
            this.SimuDayEndTimeE.BackgroundImage = null;
            this.SimuDayEndTimeE.CalendarFont = null;
            this.SimuDayEndTimeE.Font = null;
            this.SimuDayEndTimeE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SimuDayEndTimeE.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.SimuDayEndTimeE.Name = "SimuDayEndTimeE";
            this.SimuDayEndTimeE.ShowUpDown = true;
            this.SimuDayEndTimeE.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.SimuDayEndTimeE.ValueChanged += new System.EventHandler(this.SimuDayEndTimeE_ValueChanged);
            // 
            // SimuDayStartTimeE
            // 
            this.SimuDayStartTimeE.AccessibleDescription = null;
            this.SimuDayStartTimeE.AccessibleName = null;
            resources.ApplyResources(this.SimuDayStartTimeE, "SimuDayStartTimeE");
            this.SimuDayStartTimeE.BackgroundImage = null;
            this.SimuDayStartTimeE.CalendarFont = null;
            this.SimuDayStartTimeE.Font = null;
            this.SimuDayStartTimeE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SimuDayStartTimeE.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.SimuDayStartTimeE.Name = "SimuDayStartTimeE";
            this.SimuDayStartTimeE.ShowUpDown = true;
            this.SimuDayStartTimeE.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.SimuDayStartTimeE.ValueChanged += new System.EventHandler(this.SimuDayStartTimeE_ValueChanged);
            // 
            // SimulationDayLabel
            // 
            this.SimulationDayLabel.AccessibleDescription = null;
            this.SimulationDayLabel.AccessibleName = null;
            resources.ApplyResources(this.SimulationDayLabel, "SimulationDayLabel");
            this.SimulationDayLabel.Font = null;
            this.SimulationDayLabel.Name = "SimulationDayLabel";
            // 
            // CalCycleTextBoxE
            // 
            this.CalCycleTextBoxE.AccessibleDescription = null;
            this.CalCycleTextBoxE.AccessibleName = null;
            resources.ApplyResources(this.CalCycleTextBoxE, "CalCycleTextBoxE");
            this.CalCycleTextBoxE.BackgroundImage = null;
            this.CalCycleTextBoxE.Font = null;
            this.CalCycleTextBoxE.Name = "CalCycleTextBoxE";
            this.CalCycleTextBoxE.TextChanged += new System.EventHandler(this.CalCycleTextBoxE_TextChanged);
            this.CalCycleTextBoxE.DockChanged += new System.EventHandler(this.CalCycleTextBoxE_DockChanged);
            // 
            // CalStartPeriodTextBoxE
            // 
            this.CalStartPeriodTextBoxE.AccessibleDescription = null;
            this.CalStartPeriodTextBoxE.AccessibleName = null;
            resources.ApplyResources(this.CalStartPeriodTextBoxE, "CalStartPeriodTextBoxE");
            this.CalStartPeriodTextBoxE.BackgroundImage = null;
            this.CalStartPeriodTextBoxE.Font = null;
            this.CalStartPeriodTextBoxE.Name = "CalStartPeriodTextBoxE";
            this.CalStartPeriodTextBoxE.TextChanged += new System.EventHandler(this.CalStartPeriodTextBoxE_TextChanged);
            this.CalStartPeriodTextBoxE.DockChanged += new System.EventHandler(this.CalStartPeriodTextBoxE_DockChanged);
            // 
            // OpenSTGButton
            // 
            this.OpenSTGButton.AccessibleDescription = null;
            this.OpenSTGButton.AccessibleName = null;
            resources.ApplyResources(this.OpenSTGButton, "OpenSTGButton");
            this.OpenSTGButton.BackgroundImage = null;
            this.OpenSTGButton.Font = null;
            this.OpenSTGButton.Name = "OpenSTGButton";
            this.OpenSTGButton.UseVisualStyleBackColor = true;
            this.OpenSTGButton.Click += new System.EventHandler(this.LoadSTGProject);
            // 
            // SaveAsSTGButton
            // 
            this.SaveAsSTGButton.AccessibleDescription = null;
            this.SaveAsSTGButton.AccessibleName = null;
            resources.ApplyResources(this.SaveAsSTGButton, "SaveAsSTGButton");
            this.SaveAsSTGButton.BackgroundImage = null;
            this.SaveAsSTGButton.Font = null;
            this.SaveAsSTGButton.Name = "SaveAsSTGButton";
            this.SaveAsSTGButton.UseVisualStyleBackColor = true;
            this.SaveAsSTGButton.Click += new System.EventHandler(this.NewSaveSTGProject);
            // 
            // SaveSTGButton
            // 
            this.SaveSTGButton.AccessibleDescription = null;
            this.SaveSTGButton.AccessibleName = null;
            resources.ApplyResources(this.SaveSTGButton, "SaveSTGButton");
            this.SaveSTGButton.BackgroundImage = null;
            this.SaveSTGButton.Font = null;
            this.SaveSTGButton.Name = "SaveSTGButton";
            this.SaveSTGButton.UseVisualStyleBackColor = true;
            this.SaveSTGButton.Click += new System.EventHandler(this.SaveSTGProject);
            // 
            // STGNameTextBoxE
            // 
            this.STGNameTextBoxE.AccessibleDescription = null;
            this.STGNameTextBoxE.AccessibleName = null;
            resources.ApplyResources(this.STGNameTextBoxE, "STGNameTextBoxE");
            this.STGNameTextBoxE.BackgroundImage = null;
            this.STGNameTextBoxE.Font = null;
            this.STGNameTextBoxE.Name = "STGNameTextBoxE";
            this.STGNameTextBoxE.TextChanged += new System.EventHandler(this.STGNameTextBoxE_TextChanged);
            // 
            // ProjectGroupBoxE
            // 
            this.ProjectGroupBoxE.AccessibleDescription = null;
            this.ProjectGroupBoxE.AccessibleName = null;
            resources.ApplyResources(this.ProjectGroupBoxE, "ProjectGroupBoxE");
            this.ProjectGroupBoxE.BackgroundImage = null;
            this.ProjectGroupBoxE.Font = null;
            this.ProjectGroupBoxE.Name = "ProjectGroupBoxE";
            this.ProjectGroupBoxE.ReadOnly = true;
            this.ProjectGroupBoxE.TextChanged += new System.EventHandler(this.ProjectGroupBoxETextBoxChangedEvent);
            // 
            // ProjectGroupLabel
            // 
            this.ProjectGroupLabel.AccessibleDescription = null;
            this.ProjectGroupLabel.AccessibleName = null;
            resources.ApplyResources(this.ProjectGroupLabel, "ProjectGroupLabel");
            this.ProjectGroupLabel.Font = null;
            this.ProjectGroupLabel.Name = "ProjectGroupLabel";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.PrjDelButton5);
            this.groupBox2.Controls.Add(this.PrjDelButton4);
            this.groupBox2.Controls.Add(this.PrjDelButton3);
            this.groupBox2.Controls.Add(this.PrjDelButton2);
            this.groupBox2.Controls.Add(this.PrjDelButton1);
            this.groupBox2.Controls.Add(this.NextButtonE);
            this.groupBox2.Controls.Add(this.PrevButtonE);
            this.groupBox2.Controls.Add(this.Prj05Button);
            this.groupBox2.Controls.Add(this.Prj04Button);
            this.groupBox2.Controls.Add(this.Prj03Button);
            this.groupBox2.Controls.Add(this.Prj02Button);
            this.groupBox2.Controls.Add(this.Prj01Button);
            this.groupBox2.Controls.Add(this.ProjectNameTextBox5_E);
            this.groupBox2.Controls.Add(this.PrjID5_E);
            this.groupBox2.Controls.Add(this.PrjEdtButton5);
            this.groupBox2.Controls.Add(this.ProjectNameTextBox4_E);
            this.groupBox2.Controls.Add(this.PrjID4_E);
            this.groupBox2.Controls.Add(this.PrjEdtButton4);
            this.groupBox2.Controls.Add(this.ProjectNameTextBox3_E);
            this.groupBox2.Controls.Add(this.PrjID3_E);
            this.groupBox2.Controls.Add(this.PrjEdtButton3);
            this.groupBox2.Controls.Add(this.ProjectNameTextBox2_E);
            this.groupBox2.Controls.Add(this.PrjID2_E);
            this.groupBox2.Controls.Add(this.PrjEdtButton2);
            this.groupBox2.Controls.Add(this.ProjectNameTextBox1_E);
            this.groupBox2.Controls.Add(this.PrjID1_E);
            this.groupBox2.Controls.Add(this.PrjEdtButton1);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // PrjDelButton5
            // 
            this.PrjDelButton5.AccessibleDescription = null;
            this.PrjDelButton5.AccessibleName = null;
            resources.ApplyResources(this.PrjDelButton5, "PrjDelButton5");
            this.PrjDelButton5.BackgroundImage = null;
            this.PrjDelButton5.Font = null;
            this.PrjDelButton5.Name = "PrjDelButton5";
            this.PrjDelButton5.UseVisualStyleBackColor = true;
            this.PrjDelButton5.Click += new System.EventHandler(this.PrjDelButton5_Click);
            // 
            // PrjDelButton4
            // 
            this.PrjDelButton4.AccessibleDescription = null;
            this.PrjDelButton4.AccessibleName = null;
            resources.ApplyResources(this.PrjDelButton4, "PrjDelButton4");
            this.PrjDelButton4.BackgroundImage = null;
            this.PrjDelButton4.Font = null;
            this.PrjDelButton4.Name = "PrjDelButton4";
            this.PrjDelButton4.UseVisualStyleBackColor = true;
            this.PrjDelButton4.Click += new System.EventHandler(this.PrjDelButton4_Click);
            // 
            // PrjDelButton3
            // 
            this.PrjDelButton3.AccessibleDescription = null;
            this.PrjDelButton3.AccessibleName = null;
            resources.ApplyResources(this.PrjDelButton3, "PrjDelButton3");
            this.PrjDelButton3.BackgroundImage = null;
            this.PrjDelButton3.Font = null;
            this.PrjDelButton3.Name = "PrjDelButton3";
            this.PrjDelButton3.UseVisualStyleBackColor = true;
            this.PrjDelButton3.Click += new System.EventHandler(this.PrjDelButton3_Click);
            // 
            // PrjDelButton2
            // 
            this.PrjDelButton2.AccessibleDescription = null;
            this.PrjDelButton2.AccessibleName = null;
            resources.ApplyResources(this.PrjDelButton2, "PrjDelButton2");
            this.PrjDelButton2.BackgroundImage = null;
            this.PrjDelButton2.Font = null;
            this.PrjDelButton2.Name = "PrjDelButton2";
            this.PrjDelButton2.UseVisualStyleBackColor = true;
            this.PrjDelButton2.Click += new System.EventHandler(this.PrjDelButton2_Click);
            // 
            // PrjDelButton1
            // 
            this.PrjDelButton1.AccessibleDescription = null;
            this.PrjDelButton1.AccessibleName = null;
            resources.ApplyResources(this.PrjDelButton1, "PrjDelButton1");
            this.PrjDelButton1.BackgroundImage = null;
            this.PrjDelButton1.Font = null;
            this.PrjDelButton1.Name = "PrjDelButton1";
            this.PrjDelButton1.UseVisualStyleBackColor = true;
            this.PrjDelButton1.Click += new System.EventHandler(this.PrjDelButton1_Click);
            // 
            // NextButtonE
            // 
            this.NextButtonE.AccessibleDescription = null;
            this.NextButtonE.AccessibleName = null;
            resources.ApplyResources(this.NextButtonE, "NextButtonE");
            this.NextButtonE.BackgroundImage = null;
            this.NextButtonE.Font = null;
            this.NextButtonE.Name = "NextButtonE";
            this.NextButtonE.UseVisualStyleBackColor = true;
            this.NextButtonE.Click += new System.EventHandler(this.NextButtonE_Click);
            // 
            // PrevButtonE
            // 
            this.PrevButtonE.AccessibleDescription = null;
            this.PrevButtonE.AccessibleName = null;
            resources.ApplyResources(this.PrevButtonE, "PrevButtonE");
            this.PrevButtonE.BackgroundImage = null;
            this.PrevButtonE.Font = null;
            this.PrevButtonE.Name = "PrevButtonE";
            this.PrevButtonE.UseVisualStyleBackColor = true;
            this.PrevButtonE.Click += new System.EventHandler(this.PrevButtonE_Click);
            // 
            // Prj05Button
            // 
            this.Prj05Button.AccessibleDescription = null;
            this.Prj05Button.AccessibleName = null;
            resources.ApplyResources(this.Prj05Button, "Prj05Button");
            this.Prj05Button.BackgroundImage = null;
            this.Prj05Button.Font = null;
            this.Prj05Button.Name = "Prj05Button";
            this.Prj05Button.UseVisualStyleBackColor = true;
            this.Prj05Button.Click += new System.EventHandler(this.AddProject);
            // 
            // Prj04Button
            // 
            this.Prj04Button.AccessibleDescription = null;
            this.Prj04Button.AccessibleName = null;
            resources.ApplyResources(this.Prj04Button, "Prj04Button");
            this.Prj04Button.BackgroundImage = null;
            this.Prj04Button.Font = null;
            this.Prj04Button.Name = "Prj04Button";
            this.Prj04Button.UseVisualStyleBackColor = true;
            this.Prj04Button.Click += new System.EventHandler(this.AddProject);
            // 
            // Prj03Button
            // 
            this.Prj03Button.AccessibleDescription = null;
            this.Prj03Button.AccessibleName = null;
            resources.ApplyResources(this.Prj03Button, "Prj03Button");
            this.Prj03Button.BackgroundImage = null;
            this.Prj03Button.Font = null;
            this.Prj03Button.Name = "Prj03Button";
            this.Prj03Button.UseVisualStyleBackColor = true;
            this.Prj03Button.Click += new System.EventHandler(this.AddProject);
            // 
            // Prj02Button
            // 
            this.Prj02Button.AccessibleDescription = null;
            this.Prj02Button.AccessibleName = null;
            resources.ApplyResources(this.Prj02Button, "Prj02Button");
            this.Prj02Button.BackgroundImage = null;
            this.Prj02Button.Font = null;
            this.Prj02Button.Name = "Prj02Button";
            this.Prj02Button.UseVisualStyleBackColor = true;
            this.Prj02Button.Click += new System.EventHandler(this.AddProject);
            // 
            // Prj01Button
            // 
            this.Prj01Button.AccessibleDescription = null;
            this.Prj01Button.AccessibleName = null;
            resources.ApplyResources(this.Prj01Button, "Prj01Button");
            this.Prj01Button.BackgroundImage = null;
            this.Prj01Button.Font = null;
            this.Prj01Button.Name = "Prj01Button";
            this.Prj01Button.UseVisualStyleBackColor = true;
            this.Prj01Button.Click += new System.EventHandler(this.AddProject);
            // 
            // ProjectNameTextBox5_E
            // 
            this.ProjectNameTextBox5_E.AccessibleDescription = null;
            this.ProjectNameTextBox5_E.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox5_E, "ProjectNameTextBox5_E");
            this.ProjectNameTextBox5_E.BackgroundImage = null;
            this.ProjectNameTextBox5_E.Font = null;
            this.ProjectNameTextBox5_E.Name = "ProjectNameTextBox5_E";
            this.ProjectNameTextBox5_E.ReadOnly = true;
            // 
            // PrjID5_E
            // 
            this.PrjID5_E.AccessibleDescription = null;
            this.PrjID5_E.AccessibleName = null;
            resources.ApplyResources(this.PrjID5_E, "PrjID5_E");
            this.PrjID5_E.BackgroundImage = null;
            this.PrjID5_E.Font = null;
            this.PrjID5_E.Name = "PrjID5_E";
            this.PrjID5_E.ReadOnly = true;
            // 
            // PrjEdtButton5
            // 
            this.PrjEdtButton5.AccessibleDescription = null;
            this.PrjEdtButton5.AccessibleName = null;
            resources.ApplyResources(this.PrjEdtButton5, "PrjEdtButton5");
            this.PrjEdtButton5.BackgroundImage = null;
            this.PrjEdtButton5.Font = null;
            this.PrjEdtButton5.Name = "PrjEdtButton5";
            this.PrjEdtButton5.UseVisualStyleBackColor = true;
            this.PrjEdtButton5.Click += new System.EventHandler(this.PrjEdtButton5_Click);
            // 
            // ProjectNameTextBox4_E
            // 
            this.ProjectNameTextBox4_E.AccessibleDescription = null;
            this.ProjectNameTextBox4_E.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox4_E, "ProjectNameTextBox4_E");
            this.ProjectNameTextBox4_E.BackgroundImage = null;
            this.ProjectNameTextBox4_E.Font = null;
            this.ProjectNameTextBox4_E.Name = "ProjectNameTextBox4_E";
            this.ProjectNameTextBox4_E.ReadOnly = true;
            // 
            // PrjID4_E
            // 
            this.PrjID4_E.AccessibleDescription = null;
            this.PrjID4_E.AccessibleName = null;
            resources.ApplyResources(this.PrjID4_E, "PrjID4_E");
            this.PrjID4_E.BackgroundImage = null;
            this.PrjID4_E.Font = null;
            this.PrjID4_E.Name = "PrjID4_E";
            this.PrjID4_E.ReadOnly = true;
            // 
            // PrjEdtButton4
            // 
            this.PrjEdtButton4.AccessibleDescription = null;
            this.PrjEdtButton4.AccessibleName = null;
            resources.ApplyResources(this.PrjEdtButton4, "PrjEdtButton4");
            this.PrjEdtButton4.BackgroundImage = null;
            this.PrjEdtButton4.Font = null;
            this.PrjEdtButton4.Name = "PrjEdtButton4";
            this.PrjEdtButton4.UseVisualStyleBackColor = true;
            this.PrjEdtButton4.Click += new System.EventHandler(this.PrjEdtButton4_Click);
            // 
            // ProjectNameTextBox3_E
            // 
            this.ProjectNameTextBox3_E.AccessibleDescription = null;
            this.ProjectNameTextBox3_E.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox3_E, "ProjectNameTextBox3_E");
            this.ProjectNameTextBox3_E.BackgroundImage = null;
            this.ProjectNameTextBox3_E.Font = null;
            this.ProjectNameTextBox3_E.Name = "ProjectNameTextBox3_E";
            this.ProjectNameTextBox3_E.ReadOnly = true;
            // 
            // PrjID3_E
            // 
            this.PrjID3_E.AccessibleDescription = null;
            this.PrjID3_E.AccessibleName = null;
            resources.ApplyResources(this.PrjID3_E, "PrjID3_E");
            this.PrjID3_E.BackgroundImage = null;
            this.PrjID3_E.Font = null;
            this.PrjID3_E.Name = "PrjID3_E";
            this.PrjID3_E.ReadOnly = true;
            // 
            // PrjEdtButton3
            // 
            this.PrjEdtButton3.AccessibleDescription = null;
            this.PrjEdtButton3.AccessibleName = null;
            resources.ApplyResources(this.PrjEdtButton3, "PrjEdtButton3");
            this.PrjEdtButton3.BackgroundImage = null;
            this.PrjEdtButton3.Font = null;
            this.PrjEdtButton3.Name = "PrjEdtButton3";
            this.PrjEdtButton3.UseVisualStyleBackColor = true;
            this.PrjEdtButton3.Click += new System.EventHandler(this.PrjEdtButton3_Click);
            // 
            // ProjectNameTextBox2_E
            // 
            this.ProjectNameTextBox2_E.AccessibleDescription = null;
            this.ProjectNameTextBox2_E.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox2_E, "ProjectNameTextBox2_E");
            this.ProjectNameTextBox2_E.BackgroundImage = null;
            this.ProjectNameTextBox2_E.Font = null;
            this.ProjectNameTextBox2_E.Name = "ProjectNameTextBox2_E";
            this.ProjectNameTextBox2_E.ReadOnly = true;
            // 
            // PrjID2_E
            // 
            this.PrjID2_E.AccessibleDescription = null;
            this.PrjID2_E.AccessibleName = null;
            resources.ApplyResources(this.PrjID2_E, "PrjID2_E");
            this.PrjID2_E.BackgroundImage = null;
            this.PrjID2_E.Font = null;
            this.PrjID2_E.Name = "PrjID2_E";
            this.PrjID2_E.ReadOnly = true;
            // 
            // PrjEdtButton2
            // 
            this.PrjEdtButton2.AccessibleDescription = null;
            this.PrjEdtButton2.AccessibleName = null;
            resources.ApplyResources(this.PrjEdtButton2, "PrjEdtButton2");
            this.PrjEdtButton2.BackgroundImage = null;
            this.PrjEdtButton2.Font = null;
            this.PrjEdtButton2.Name = "PrjEdtButton2";
            this.PrjEdtButton2.UseVisualStyleBackColor = true;
            this.PrjEdtButton2.Click += new System.EventHandler(this.PrjEdtButton2_Click);
            // 
            // ProjectNameTextBox1_E
            // 
            this.ProjectNameTextBox1_E.AccessibleDescription = null;
            this.ProjectNameTextBox1_E.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox1_E, "ProjectNameTextBox1_E");
            this.ProjectNameTextBox1_E.BackgroundImage = null;
            this.ProjectNameTextBox1_E.Font = null;
            this.ProjectNameTextBox1_E.Name = "ProjectNameTextBox1_E";
            this.ProjectNameTextBox1_E.ReadOnly = true;
            // 
            // PrjID1_E
            // 
            this.PrjID1_E.AccessibleDescription = null;
            this.PrjID1_E.AccessibleName = null;
            resources.ApplyResources(this.PrjID1_E, "PrjID1_E");
            this.PrjID1_E.BackgroundImage = null;
            this.PrjID1_E.Font = null;
            this.PrjID1_E.Name = "PrjID1_E";
            this.PrjID1_E.ReadOnly = true;
            // 
            // PrjEdtButton1
            // 
            this.PrjEdtButton1.AccessibleDescription = null;
            this.PrjEdtButton1.AccessibleName = null;
            resources.ApplyResources(this.PrjEdtButton1, "PrjEdtButton1");
            this.PrjEdtButton1.BackgroundImage = null;
            this.PrjEdtButton1.Font = null;
            this.PrjEdtButton1.Name = "PrjEdtButton1";
            this.PrjEdtButton1.UseVisualStyleBackColor = true;
            this.PrjEdtButton1.Click += new System.EventHandler(this.PrjEdtButton1_Click);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // STGSetButton
            // 
            this.STGSetButton.AccessibleDescription = null;
            this.STGSetButton.AccessibleName = null;
            resources.ApplyResources(this.STGSetButton, "STGSetButton");
            this.STGSetButton.BackgroundImage = null;
            this.STGSetButton.Font = null;
            this.STGSetButton.Name = "STGSetButton";
            this.STGSetButton.UseVisualStyleBackColor = true;
            this.STGSetButton.Click += new System.EventHandler(this.STGSetButton_Click);
            // 
            // STGCalCtlTabPage
            // 
            this.STGCalCtlTabPage.AccessibleDescription = null;
            this.STGCalCtlTabPage.AccessibleName = null;
            resources.ApplyResources(this.STGCalCtlTabPage, "STGCalCtlTabPage");
            this.STGCalCtlTabPage.BackgroundImage = null;
            this.STGCalCtlTabPage.Controls.Add(this.groupBox5);
            this.STGCalCtlTabPage.Controls.Add(this.MinTextBox);
            this.STGCalCtlTabPage.Controls.Add(this.HourTextBox);
            this.STGCalCtlTabPage.Controls.Add(this.label16);
            this.STGCalCtlTabPage.Controls.Add(this.DayTextBox);
            this.STGCalCtlTabPage.Controls.Add(this.CalStartTimeLabel);
            this.STGCalCtlTabPage.Controls.Add(this.STGNameTextBoxD);
            this.STGCalCtlTabPage.Controls.Add(this.ProjectGroupBoxD);
            this.STGCalCtlTabPage.Controls.Add(this.label15);
            this.STGCalCtlTabPage.Controls.Add(this.groupBox1);
            this.STGCalCtlTabPage.Controls.Add(this.label6);
            this.STGCalCtlTabPage.Controls.Add(this.label7);
            this.STGCalCtlTabPage.Controls.Add(this.label9);
            this.STGCalCtlTabPage.Controls.Add(this.CalResetButton);
            this.STGCalCtlTabPage.Controls.Add(this.CalStopButton);
            this.STGCalCtlTabPage.Controls.Add(this.CalStartButton);
            this.STGCalCtlTabPage.Font = null;
            this.STGCalCtlTabPage.Name = "STGCalCtlTabPage";
            this.STGCalCtlTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.label39);
            this.groupBox5.Controls.Add(this.label40);
            this.groupBox5.Controls.Add(this.CalGoalPeriodTextBoxD);
            this.groupBox5.Controls.Add(this.label41);
            this.groupBox5.Controls.Add(this.label42);
            this.groupBox5.Controls.Add(this.SimuCycleRadioBtnD);
            this.groupBox5.Controls.Add(this.SimuFromToRadioBtnD);
            this.groupBox5.Controls.Add(this.CalStartPeriodTextBoxD);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.CalCycleTextBoxD);
            this.groupBox5.Controls.Add(this.SimuDayEndTimeD);
            this.groupBox5.Controls.Add(this.SimuDayStartTimeD);
            this.groupBox5.Controls.Add(this.label45);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label39
            // 
            this.label39.AccessibleDescription = null;
            this.label39.AccessibleName = null;
            resources.ApplyResources(this.label39, "label39");
            this.label39.Font = null;
            this.label39.Name = "label39";
            // 
            // label40
            // 
            this.label40.AccessibleDescription = null;
            this.label40.AccessibleName = null;
            resources.ApplyResources(this.label40, "label40");
            this.label40.Font = null;
            this.label40.Name = "label40";
            // 
            // CalGoalPeriodTextBoxD
            // 
            this.CalGoalPeriodTextBoxD.AccessibleDescription = null;
            this.CalGoalPeriodTextBoxD.AccessibleName = null;
            resources.ApplyResources(this.CalGoalPeriodTextBoxD, "CalGoalPeriodTextBoxD");
            this.CalGoalPeriodTextBoxD.BackgroundImage = null;
            this.CalGoalPeriodTextBoxD.Font = null;
            this.CalGoalPeriodTextBoxD.Name = "CalGoalPeriodTextBoxD";
            this.CalGoalPeriodTextBoxD.ReadOnly = true;
            // 
            // label41
            // 
            this.label41.AccessibleDescription = null;
            this.label41.AccessibleName = null;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Font = null;
            this.label41.Name = "label41";
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.Font = null;
            this.label42.Name = "label42";
            // 
            // SimuCycleRadioBtnD
            // 
            this.SimuCycleRadioBtnD.AccessibleDescription = null;
            this.SimuCycleRadioBtnD.AccessibleName = null;
            resources.ApplyResources(this.SimuCycleRadioBtnD, "SimuCycleRadioBtnD");
            this.SimuCycleRadioBtnD.BackgroundImage = null;
            this.SimuCycleRadioBtnD.Checked = true;
            this.SimuCycleRadioBtnD.Font = null;
            this.SimuCycleRadioBtnD.Name = "SimuCycleRadioBtnD";
            this.SimuCycleRadioBtnD.TabStop = true;
            this.SimuCycleRadioBtnD.UseVisualStyleBackColor = true;
            // 
            // SimuFromToRadioBtnD
            // 
            this.SimuFromToRadioBtnD.AccessibleDescription = null;
            this.SimuFromToRadioBtnD.AccessibleName = null;
            resources.ApplyResources(this.SimuFromToRadioBtnD, "SimuFromToRadioBtnD");
            this.SimuFromToRadioBtnD.BackgroundImage = null;
            this.SimuFromToRadioBtnD.Font = null;
            this.SimuFromToRadioBtnD.Name = "SimuFromToRadioBtnD";
            this.SimuFromToRadioBtnD.UseVisualStyleBackColor = true;
            // 
            // CalStartPeriodTextBoxD
            // 
            this.CalStartPeriodTextBoxD.AcceptsReturn = true;
            this.CalStartPeriodTextBoxD.AccessibleDescription = null;
            this.CalStartPeriodTextBoxD.AccessibleName = null;
            resources.ApplyResources(this.CalStartPeriodTextBoxD, "CalStartPeriodTextBoxD");
            this.CalStartPeriodTextBoxD.BackgroundImage = null;
            this.CalStartPeriodTextBoxD.Font = null;
            this.CalStartPeriodTextBoxD.Name = "CalStartPeriodTextBoxD";
            this.CalStartPeriodTextBoxD.ReadOnly = true;
            // 
            // label44
            // 
            this.label44.AccessibleDescription = null;
            this.label44.AccessibleName = null;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Font = null;
            this.label44.Name = "label44";
            // 
            // CalCycleTextBoxD
            // 
            this.CalCycleTextBoxD.AccessibleDescription = null;
            this.CalCycleTextBoxD.AccessibleName = null;
            resources.ApplyResources(this.CalCycleTextBoxD, "CalCycleTextBoxD");
            this.CalCycleTextBoxD.BackgroundImage = null;
            this.CalCycleTextBoxD.Font = null;
            this.CalCycleTextBoxD.Name = "CalCycleTextBoxD";
            this.CalCycleTextBoxD.ReadOnly = true;
            // 
            // SimuDayEndTimeD
            // 
            this.SimuDayEndTimeD.AccessibleDescription = null;
            this.SimuDayEndTimeD.AccessibleName = null;
            resources.ApplyResources(this.SimuDayEndTimeD, "SimuDayEndTimeD");
            this.SimuDayEndTimeD.BackgroundImage = null;
            this.SimuDayEndTimeD.CalendarFont = null;
            this.SimuDayEndTimeD.Font = null;
            this.SimuDayEndTimeD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SimuDayEndTimeD.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.SimuDayEndTimeD.Name = "SimuDayEndTimeD";
            this.SimuDayEndTimeD.ShowUpDown = true;
            this.SimuDayEndTimeD.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.SimuDayEndTimeD.ValueChanged += new System.EventHandler(this.SimuDayEndTimeD_ValueChanged);
            // 
            // SimuDayStartTimeD
            // 
            this.SimuDayStartTimeD.AccessibleDescription = null;
            this.SimuDayStartTimeD.AccessibleName = null;
            resources.ApplyResources(this.SimuDayStartTimeD, "SimuDayStartTimeD");
            this.SimuDayStartTimeD.BackgroundImage = null;
            this.SimuDayStartTimeD.CalendarFont = null;
            this.SimuDayStartTimeD.Font = null;
            this.SimuDayStartTimeD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SimuDayStartTimeD.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.SimuDayStartTimeD.Name = "SimuDayStartTimeD";
            this.SimuDayStartTimeD.ShowUpDown = true;
            this.SimuDayStartTimeD.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.SimuDayStartTimeD.ValueChanged += new System.EventHandler(this.SimuDayStartTimeD_ValueChanged);
            // 
            // label45
            // 
            this.label45.AccessibleDescription = null;
            this.label45.AccessibleName = null;
            resources.ApplyResources(this.label45, "label45");
            this.label45.Font = null;
            this.label45.Name = "label45";
            // 
            // MinTextBox
            // 
            this.MinTextBox.AccessibleDescription = null;
            this.MinTextBox.AccessibleName = null;
            resources.ApplyResources(this.MinTextBox, "MinTextBox");
            this.MinTextBox.BackgroundImage = null;
            this.MinTextBox.Font = null;
            this.MinTextBox.Name = "MinTextBox";
            this.MinTextBox.TextChanged += new System.EventHandler(this.MinTextBox_TextChanged);
            // 
            // HourTextBox
            // 
            this.HourTextBox.AccessibleDescription = null;
            this.HourTextBox.AccessibleName = null;
            resources.ApplyResources(this.HourTextBox, "HourTextBox");
            this.HourTextBox.BackgroundImage = null;
            this.HourTextBox.Font = null;
            this.HourTextBox.Name = "HourTextBox";
            this.HourTextBox.TextChanged += new System.EventHandler(this.HourTextBox_TextChanged);
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // DayTextBox
            // 
            this.DayTextBox.AccessibleDescription = null;
            this.DayTextBox.AccessibleName = null;
            resources.ApplyResources(this.DayTextBox, "DayTextBox");
            this.DayTextBox.BackgroundImage = null;
            this.DayTextBox.Font = null;
            this.DayTextBox.Name = "DayTextBox";
            this.DayTextBox.ReadOnly = true;
            // 
            // CalStartTimeLabel
            // 
            this.CalStartTimeLabel.AccessibleDescription = null;
            this.CalStartTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.CalStartTimeLabel, "CalStartTimeLabel");
            this.CalStartTimeLabel.Font = null;
            this.CalStartTimeLabel.Name = "CalStartTimeLabel";
            // 
            // STGNameTextBoxD
            // 
            this.STGNameTextBoxD.AccessibleDescription = null;
            this.STGNameTextBoxD.AccessibleName = null;
            resources.ApplyResources(this.STGNameTextBoxD, "STGNameTextBoxD");
            this.STGNameTextBoxD.BackgroundImage = null;
            this.STGNameTextBoxD.Font = null;
            this.STGNameTextBoxD.Name = "STGNameTextBoxD";
            this.STGNameTextBoxD.ReadOnly = true;
            // 
            // ProjectGroupBoxD
            // 
            this.ProjectGroupBoxD.AccessibleDescription = null;
            this.ProjectGroupBoxD.AccessibleName = null;
            resources.ApplyResources(this.ProjectGroupBoxD, "ProjectGroupBoxD");
            this.ProjectGroupBoxD.BackgroundImage = null;
            this.ProjectGroupBoxD.Font = null;
            this.ProjectGroupBoxD.Name = "ProjectGroupBoxD";
            this.ProjectGroupBoxD.ReadOnly = true;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Font = null;
            this.label15.Name = "label15";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.NextButtonD);
            this.groupBox1.Controls.Add(this.PrevButtonD);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.PrjStatus5D);
            this.groupBox1.Controls.Add(this.PrjStatus4D);
            this.groupBox1.Controls.Add(this.PrjStatus3D);
            this.groupBox1.Controls.Add(this.PrjStatus2D);
            this.groupBox1.Controls.Add(this.PrjStatus1D);
            this.groupBox1.Controls.Add(this.ProjectNameTextBox5_D);
            this.groupBox1.Controls.Add(this.PrjID5_D);
            this.groupBox1.Controls.Add(this.ProjectNameTextBox4_D);
            this.groupBox1.Controls.Add(this.PrjID4_D);
            this.groupBox1.Controls.Add(this.ProjectNameTextBox3_D);
            this.groupBox1.Controls.Add(this.PrjID3_D);
            this.groupBox1.Controls.Add(this.ProjectNameTextBox2_D);
            this.groupBox1.Controls.Add(this.PrjID2_D);
            this.groupBox1.Controls.Add(this.ProjectNameTextBox1_D);
            this.groupBox1.Controls.Add(this.PrjID1_D);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // NextButtonD
            // 
            this.NextButtonD.AccessibleDescription = null;
            this.NextButtonD.AccessibleName = null;
            resources.ApplyResources(this.NextButtonD, "NextButtonD");
            this.NextButtonD.BackgroundImage = null;
            this.NextButtonD.Font = null;
            this.NextButtonD.Name = "NextButtonD";
            this.NextButtonD.UseVisualStyleBackColor = true;
            this.NextButtonD.Click += new System.EventHandler(this.NextButtonE_Click);
            // 
            // PrevButtonD
            // 
            this.PrevButtonD.AccessibleDescription = null;
            this.PrevButtonD.AccessibleName = null;
            resources.ApplyResources(this.PrevButtonD, "PrevButtonD");
            this.PrevButtonD.BackgroundImage = null;
            this.PrevButtonD.Font = null;
            this.PrevButtonD.Name = "PrevButtonD";
            this.PrevButtonD.UseVisualStyleBackColor = true;
            this.PrevButtonD.Click += new System.EventHandler(this.PrevButtonE_Click);
            // 
            // button6
            // 
            this.button6.AccessibleDescription = null;
            this.button6.AccessibleName = null;
            resources.ApplyResources(this.button6, "button6");
            this.button6.BackgroundImage = null;
            this.button6.Font = null;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.AccessibleDescription = null;
            this.button5.AccessibleName = null;
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackgroundImage = null;
            this.button5.Font = null;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.AccessibleDescription = null;
            this.button4.AccessibleName = null;
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackgroundImage = null;
            this.button4.Font = null;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // PrjStatus5D
            // 
            this.PrjStatus5D.AccessibleDescription = null;
            this.PrjStatus5D.AccessibleName = null;
            resources.ApplyResources(this.PrjStatus5D, "PrjStatus5D");
            this.PrjStatus5D.BackgroundImage = null;
            this.PrjStatus5D.Font = null;
            this.PrjStatus5D.Name = "PrjStatus5D";
            this.PrjStatus5D.ReadOnly = true;
            // 
            // PrjStatus4D
            // 
            this.PrjStatus4D.AccessibleDescription = null;
            this.PrjStatus4D.AccessibleName = null;
            resources.ApplyResources(this.PrjStatus4D, "PrjStatus4D");
            this.PrjStatus4D.BackgroundImage = null;
            this.PrjStatus4D.Font = null;
            this.PrjStatus4D.Name = "PrjStatus4D";
            this.PrjStatus4D.ReadOnly = true;
            // 
            // PrjStatus3D
            // 
            this.PrjStatus3D.AccessibleDescription = null;
            this.PrjStatus3D.AccessibleName = null;
            resources.ApplyResources(this.PrjStatus3D, "PrjStatus3D");
            this.PrjStatus3D.BackgroundImage = null;
            this.PrjStatus3D.Font = null;
            this.PrjStatus3D.Name = "PrjStatus3D";
            this.PrjStatus3D.ReadOnly = true;
            // 
            // PrjStatus2D
            // 
            this.PrjStatus2D.AccessibleDescription = null;
            this.PrjStatus2D.AccessibleName = null;
            resources.ApplyResources(this.PrjStatus2D, "PrjStatus2D");
            this.PrjStatus2D.BackgroundImage = null;
            this.PrjStatus2D.Font = null;
            this.PrjStatus2D.Name = "PrjStatus2D";
            this.PrjStatus2D.ReadOnly = true;
            // 
            // PrjStatus1D
            // 
            this.PrjStatus1D.AccessibleDescription = null;
            this.PrjStatus1D.AccessibleName = null;
            resources.ApplyResources(this.PrjStatus1D, "PrjStatus1D");
            this.PrjStatus1D.BackgroundImage = null;
            this.PrjStatus1D.Font = null;
            this.PrjStatus1D.Name = "PrjStatus1D";
            this.PrjStatus1D.ReadOnly = true;
            // 
            // ProjectNameTextBox5_D
            // 
            this.ProjectNameTextBox5_D.AccessibleDescription = null;
            this.ProjectNameTextBox5_D.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox5_D, "ProjectNameTextBox5_D");
            this.ProjectNameTextBox5_D.BackgroundImage = null;
            this.ProjectNameTextBox5_D.Font = null;
            this.ProjectNameTextBox5_D.Name = "ProjectNameTextBox5_D";
            this.ProjectNameTextBox5_D.ReadOnly = true;
            // 
            // PrjID5_D
            // 
            this.PrjID5_D.AccessibleDescription = null;
            this.PrjID5_D.AccessibleName = null;
            resources.ApplyResources(this.PrjID5_D, "PrjID5_D");
            this.PrjID5_D.BackgroundImage = null;
            this.PrjID5_D.Font = null;
            this.PrjID5_D.Name = "PrjID5_D";
            this.PrjID5_D.ReadOnly = true;
            // 
            // ProjectNameTextBox4_D
            // 
            this.ProjectNameTextBox4_D.AccessibleDescription = null;
            this.ProjectNameTextBox4_D.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox4_D, "ProjectNameTextBox4_D");
            this.ProjectNameTextBox4_D.BackgroundImage = null;
            this.ProjectNameTextBox4_D.Font = null;
            this.ProjectNameTextBox4_D.Name = "ProjectNameTextBox4_D";
            this.ProjectNameTextBox4_D.ReadOnly = true;
            // 
            // PrjID4_D
            // 
            this.PrjID4_D.AccessibleDescription = null;
            this.PrjID4_D.AccessibleName = null;
            resources.ApplyResources(this.PrjID4_D, "PrjID4_D");
            this.PrjID4_D.BackgroundImage = null;
            this.PrjID4_D.Font = null;
            this.PrjID4_D.Name = "PrjID4_D";
            this.PrjID4_D.ReadOnly = true;
            // 
            // ProjectNameTextBox3_D
            // 
            this.ProjectNameTextBox3_D.AccessibleDescription = null;
            this.ProjectNameTextBox3_D.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox3_D, "ProjectNameTextBox3_D");
            this.ProjectNameTextBox3_D.BackgroundImage = null;
            this.ProjectNameTextBox3_D.Font = null;
            this.ProjectNameTextBox3_D.Name = "ProjectNameTextBox3_D";
            this.ProjectNameTextBox3_D.ReadOnly = true;
            // 
            // PrjID3_D
            // 
            this.PrjID3_D.AccessibleDescription = null;
            this.PrjID3_D.AccessibleName = null;
            resources.ApplyResources(this.PrjID3_D, "PrjID3_D");
            this.PrjID3_D.BackgroundImage = null;
            this.PrjID3_D.Font = null;
            this.PrjID3_D.Name = "PrjID3_D";
            this.PrjID3_D.ReadOnly = true;
            // 
            // ProjectNameTextBox2_D
            // 
            this.ProjectNameTextBox2_D.AccessibleDescription = null;
            this.ProjectNameTextBox2_D.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox2_D, "ProjectNameTextBox2_D");
            this.ProjectNameTextBox2_D.BackgroundImage = null;
            this.ProjectNameTextBox2_D.Font = null;
            this.ProjectNameTextBox2_D.Name = "ProjectNameTextBox2_D";
            this.ProjectNameTextBox2_D.ReadOnly = true;
            // 
            // PrjID2_D
            // 
            this.PrjID2_D.AccessibleDescription = null;
            this.PrjID2_D.AccessibleName = null;
            resources.ApplyResources(this.PrjID2_D, "PrjID2_D");
            this.PrjID2_D.BackgroundImage = null;
            this.PrjID2_D.Font = null;
            this.PrjID2_D.Name = "PrjID2_D";
            this.PrjID2_D.ReadOnly = true;
            // 
            // ProjectNameTextBox1_D
            // 
            this.ProjectNameTextBox1_D.AccessibleDescription = null;
            this.ProjectNameTextBox1_D.AccessibleName = null;
            resources.ApplyResources(this.ProjectNameTextBox1_D, "ProjectNameTextBox1_D");
            this.ProjectNameTextBox1_D.BackgroundImage = null;
            this.ProjectNameTextBox1_D.Font = null;
            this.ProjectNameTextBox1_D.Name = "ProjectNameTextBox1_D";
            this.ProjectNameTextBox1_D.ReadOnly = true;
            // 
            // PrjID1_D
            // 
            this.PrjID1_D.AccessibleDescription = null;
            this.PrjID1_D.AccessibleName = null;
            resources.ApplyResources(this.PrjID1_D, "PrjID1_D");
            this.PrjID1_D.BackgroundImage = null;
            this.PrjID1_D.Font = null;
            this.PrjID1_D.Name = "PrjID1_D";
            this.PrjID1_D.ReadOnly = true;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // CalResetButton
            // 
            this.CalResetButton.AccessibleDescription = null;
            this.CalResetButton.AccessibleName = null;
            resources.ApplyResources(this.CalResetButton, "CalResetButton");
            this.CalResetButton.BackColor = System.Drawing.Color.Transparent;
            this.CalResetButton.BackgroundImage = null;
            this.CalResetButton.Font = null;
            this.CalResetButton.Name = "CalResetButton";
            this.CalResetButton.UseVisualStyleBackColor = false;
            this.CalResetButton.Click += new System.EventHandler(this.CalResetButton_Click);
            // 
            // CalStopButton
            // 
            this.CalStopButton.AccessibleDescription = null;
            this.CalStopButton.AccessibleName = null;
            resources.ApplyResources(this.CalStopButton, "CalStopButton");
            this.CalStopButton.BackColor = System.Drawing.Color.Transparent;
            this.CalStopButton.BackgroundImage = null;
            this.CalStopButton.Font = null;
            this.CalStopButton.Name = "CalStopButton";
            this.CalStopButton.UseVisualStyleBackColor = false;
            this.CalStopButton.Click += new System.EventHandler(this.CalStopButton_Click);
            // 
            // CalStartButton
            // 
            this.CalStartButton.AccessibleDescription = null;
            this.CalStartButton.AccessibleName = null;
            resources.ApplyResources(this.CalStartButton, "CalStartButton");
            this.CalStartButton.BackColor = System.Drawing.Color.Transparent;
            this.CalStartButton.BackgroundImage = null;
            this.CalStartButton.Font = null;
            this.CalStartButton.Name = "CalStartButton";
            this.CalStartButton.UseVisualStyleBackColor = false;
            this.CalStartButton.Click += new System.EventHandler(this.CalStartButton_Click);
            // 
            // GraphOutRegTabPage
            // 
            this.GraphOutRegTabPage.AccessibleDescription = null;
            this.GraphOutRegTabPage.AccessibleName = null;
            resources.ApplyResources(this.GraphOutRegTabPage, "GraphOutRegTabPage");
            this.GraphOutRegTabPage.BackgroundImage = null;
            this.GraphOutRegTabPage.Controls.Add(this.groupBox4);
            this.GraphOutRegTabPage.Controls.Add(this.groupBox3);
            this.GraphOutRegTabPage.Controls.Add(this.label17);
            this.GraphOutRegTabPage.Controls.Add(this.MakeFileButton);
            this.GraphOutRegTabPage.Controls.Add(this.label1);
            this.GraphOutRegTabPage.Font = null;
            this.GraphOutRegTabPage.Name = "GraphOutRegTabPage";
            this.GraphOutRegTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.CsvNameTextBox16);
            this.groupBox4.Controls.Add(this.CsvNameTextBox14);
            this.groupBox4.Controls.Add(this.CsvNameTextBox12);
            this.groupBox4.Controls.Add(this.CsvNameTextBox15);
            this.groupBox4.Controls.Add(this.CsvNameTextBox13);
            this.groupBox4.Controls.Add(this.CsvNameTextBox11);
            this.groupBox4.Controls.Add(this.CsvNameTextBox10);
            this.groupBox4.Controls.Add(this.CsvNameTextBox09);
            this.groupBox4.Controls.Add(this.CsvNameTextBox08);
            this.groupBox4.Controls.Add(this.CsvNameTextBox07);
            this.groupBox4.Controls.Add(this.CsvNameTextBox06);
            this.groupBox4.Controls.Add(this.CsvNameTextBox05);
            this.groupBox4.Controls.Add(this.CsvNameTextBox04);
            this.groupBox4.Controls.Add(this.CsvNameTextBox03);
            this.groupBox4.Controls.Add(this.CsvNameTextBox02);
            this.groupBox4.Controls.Add(this.CsvNameTextBox01);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // CsvNameTextBox16
            // 
            this.CsvNameTextBox16.AccessibleDescription = null;
            this.CsvNameTextBox16.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox16, "CsvNameTextBox16");
            this.CsvNameTextBox16.BackgroundImage = null;
            this.CsvNameTextBox16.Font = null;
            this.CsvNameTextBox16.Name = "CsvNameTextBox16";
            this.CsvNameTextBox16.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox14
            // 
            this.CsvNameTextBox14.AccessibleDescription = null;
            this.CsvNameTextBox14.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox14, "CsvNameTextBox14");
            this.CsvNameTextBox14.BackgroundImage = null;
            this.CsvNameTextBox14.Font = null;
            this.CsvNameTextBox14.Name = "CsvNameTextBox14";
            this.CsvNameTextBox14.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox12
            // 
            this.CsvNameTextBox12.AccessibleDescription = null;
            this.CsvNameTextBox12.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox12, "CsvNameTextBox12");
            this.CsvNameTextBox12.BackgroundImage = null;
            this.CsvNameTextBox12.Font = null;
            this.CsvNameTextBox12.Name = "CsvNameTextBox12";
            this.CsvNameTextBox12.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox15
            // 
            this.CsvNameTextBox15.AccessibleDescription = null;
            this.CsvNameTextBox15.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox15, "CsvNameTextBox15");
            this.CsvNameTextBox15.BackgroundImage = null;
            this.CsvNameTextBox15.Font = null;
            this.CsvNameTextBox15.Name = "CsvNameTextBox15";
            this.CsvNameTextBox15.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox13
            // 
            this.CsvNameTextBox13.AccessibleDescription = null;
            this.CsvNameTextBox13.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox13, "CsvNameTextBox13");
            this.CsvNameTextBox13.BackgroundImage = null;
            this.CsvNameTextBox13.Font = null;
            this.CsvNameTextBox13.Name = "CsvNameTextBox13";
            this.CsvNameTextBox13.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox11
            // 
            this.CsvNameTextBox11.AccessibleDescription = null;
            this.CsvNameTextBox11.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox11, "CsvNameTextBox11");
            this.CsvNameTextBox11.BackgroundImage = null;
            this.CsvNameTextBox11.Font = null;
            this.CsvNameTextBox11.Name = "CsvNameTextBox11";
            this.CsvNameTextBox11.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox10
            // 
            this.CsvNameTextBox10.AccessibleDescription = null;
            this.CsvNameTextBox10.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox10, "CsvNameTextBox10");
            this.CsvNameTextBox10.BackgroundImage = null;
            this.CsvNameTextBox10.Font = null;
            this.CsvNameTextBox10.Name = "CsvNameTextBox10";
            this.CsvNameTextBox10.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox09
            // 
            this.CsvNameTextBox09.AccessibleDescription = null;
            this.CsvNameTextBox09.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox09, "CsvNameTextBox09");
            this.CsvNameTextBox09.BackgroundImage = null;
            this.CsvNameTextBox09.Font = null;
            this.CsvNameTextBox09.Name = "CsvNameTextBox09";
            this.CsvNameTextBox09.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox08
            // 
            this.CsvNameTextBox08.AccessibleDescription = null;
            this.CsvNameTextBox08.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox08, "CsvNameTextBox08");
            this.CsvNameTextBox08.BackgroundImage = null;
            this.CsvNameTextBox08.Font = null;
            this.CsvNameTextBox08.Name = "CsvNameTextBox08";
            this.CsvNameTextBox08.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox07
            // 
            this.CsvNameTextBox07.AccessibleDescription = null;
            this.CsvNameTextBox07.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox07, "CsvNameTextBox07");
            this.CsvNameTextBox07.BackgroundImage = null;
            this.CsvNameTextBox07.Font = null;
            this.CsvNameTextBox07.Name = "CsvNameTextBox07";
            this.CsvNameTextBox07.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox06
            // 
            this.CsvNameTextBox06.AccessibleDescription = null;
            this.CsvNameTextBox06.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox06, "CsvNameTextBox06");
            this.CsvNameTextBox06.BackgroundImage = null;
            this.CsvNameTextBox06.Font = null;
            this.CsvNameTextBox06.Name = "CsvNameTextBox06";
            this.CsvNameTextBox06.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox05
            // 
            this.CsvNameTextBox05.AccessibleDescription = null;
            this.CsvNameTextBox05.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox05, "CsvNameTextBox05");
            this.CsvNameTextBox05.BackgroundImage = null;
            this.CsvNameTextBox05.Font = null;
            this.CsvNameTextBox05.Name = "CsvNameTextBox05";
            this.CsvNameTextBox05.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox04
            // 
            this.CsvNameTextBox04.AccessibleDescription = null;
            this.CsvNameTextBox04.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox04, "CsvNameTextBox04");
            this.CsvNameTextBox04.BackgroundImage = null;
            this.CsvNameTextBox04.Font = null;
            this.CsvNameTextBox04.Name = "CsvNameTextBox04";
            this.CsvNameTextBox04.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox03
            // 
            this.CsvNameTextBox03.AccessibleDescription = null;
            this.CsvNameTextBox03.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox03, "CsvNameTextBox03");
            this.CsvNameTextBox03.BackgroundImage = null;
            this.CsvNameTextBox03.Font = null;
            this.CsvNameTextBox03.Name = "CsvNameTextBox03";
            this.CsvNameTextBox03.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox02
            // 
            this.CsvNameTextBox02.AccessibleDescription = null;
            this.CsvNameTextBox02.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox02, "CsvNameTextBox02");
            this.CsvNameTextBox02.BackgroundImage = null;
            this.CsvNameTextBox02.Font = null;
            this.CsvNameTextBox02.Name = "CsvNameTextBox02";
            this.CsvNameTextBox02.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // CsvNameTextBox01
            // 
            this.CsvNameTextBox01.AccessibleDescription = null;
            this.CsvNameTextBox01.AccessibleName = null;
            resources.ApplyResources(this.CsvNameTextBox01, "CsvNameTextBox01");
            this.CsvNameTextBox01.BackgroundImage = null;
            this.CsvNameTextBox01.Font = null;
            this.CsvNameTextBox01.Name = "CsvNameTextBox01";
            this.CsvNameTextBox01.TextChanged += new System.EventHandler(this.CsvNameTextBoxChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.CsvOutputPathTextBox);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // CsvOutputPathTextBox
            // 
            this.CsvOutputPathTextBox.AccessibleDescription = null;
            this.CsvOutputPathTextBox.AccessibleName = null;
            resources.ApplyResources(this.CsvOutputPathTextBox, "CsvOutputPathTextBox");
            this.CsvOutputPathTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.CsvOutputPathTextBox.BackgroundImage = null;
            this.CsvOutputPathTextBox.Font = null;
            this.CsvOutputPathTextBox.Name = "CsvOutputPathTextBox";
            this.CsvOutputPathTextBox.ReadOnly = true;
            this.CsvOutputPathTextBox.TextChanged += new System.EventHandler(this.CsvOutputPathTextBoxChangedEvent);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Font = null;
            this.label17.Name = "label17";
            // 
            // MakeFileButton
            // 
            this.MakeFileButton.AccessibleDescription = null;
            this.MakeFileButton.AccessibleName = null;
            resources.ApplyResources(this.MakeFileButton, "MakeFileButton");
            this.MakeFileButton.BackgroundImage = null;
            this.MakeFileButton.Font = null;
            this.MakeFileButton.Name = "MakeFileButton";
            this.MakeFileButton.UseVisualStyleBackColor = true;
            this.MakeFileButton.Click += new System.EventHandler(this.MakeCsvFile);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // McSTGCalCtlForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.STGTabControl);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "McSTGCalCtlForm";
            this.ShowIcon = false;
            this.Deactivate += new System.EventHandler(this.McSTGCalCtlForm_Deactivate);
            this.Load += new System.EventHandler(this.McSTGCalCtlForm_Load);
            this.Activated += new System.EventHandler(this.McSTGCalCtlForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosedEvent);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.McSTGCalCtlForm_FormClosing);
            this.STGTabControl.ResumeLayout(false);
            this.STGEditTabPage.ResumeLayout(false);
            this.STGEditTabPage.PerformLayout();
            this.SimulationTermGroup.ResumeLayout(false);
            this.SimulationTermGroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.STGCalCtlTabPage.ResumeLayout(false);
            this.STGCalCtlTabPage.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GraphOutRegTabPage.ResumeLayout(false);
            this.GraphOutRegTabPage.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
