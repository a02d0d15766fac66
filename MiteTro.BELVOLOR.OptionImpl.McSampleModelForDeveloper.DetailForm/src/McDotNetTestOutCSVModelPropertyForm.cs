/*
 * Shows and edits two settings of a model: the output CSV file path, held in the model property
 * info, and the output interval in seconds, held in the initial info under OUTTIME_LAG.
 * EditParameter copies both stored values into the text boxes. The browse button and edits to the
 * interval box write straight back into those info objects as they happen, and each sets
 * m_bChangeFlg. OK reads that flag to close with OK or Cancel. Cancel closes without undoing what
 * the handlers have already written.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm
{
    /// <summary>
    /// Dummyプロパティフォーム(サンプル) C#用
    /// </summary>
    public class McDotNetTestOutCSVModelPropertyForm :
        McDotNetModelCellPropertyDetailBaseForm, McModelCellPropertyDetailFormIF
    {
        /// <summary>
        /// 初期設定ファイル名称
        /// </summary>
        private System.Windows.Forms.TextBox FileName;
        /// <summary>
        /// 設定ファイル名称ラベル
        /// </summary>
        private System.Windows.Forms.Label LabelFileName;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button CancelBtn;
        /// <summary>
        /// 設定ボタン
        /// </summary>
        private System.Windows.Forms.Button OKBtn;
        /// <summary>
        /// ファイル出力ボタン
        /// </summary>
        private System.Windows.Forms.Button WriteFileButton;
        /// <summary>
        /// ファイル入力ボタン
        /// </summary>
        private System.Windows.Forms.Button ReadFileButton;
        /// <summary>
        /// 出力CSVファイル名(パス)
        /// </summary>
        private System.Windows.Forms.TextBox SetCsvFileNameTextBox;
        /// <summary>
        /// 出力CSVファイル名(パス)ラベル
        /// </summary>
        private System.Windows.Forms.Label OutCSVFileNameLabel;
        /// <summary>
        /// CSV出力ファイル名参照ボタン
        /// </summary>
        private System.Windows.Forms.Button SlctCSVFileButton;
        /// <summary>
        /// 出力周期
        /// </summary>
        private System.Windows.Forms.Label SetTimeLagLabel;
        /// <summary>
        /// テキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox SetTimeLagTextBox;
        /// <summary>
        /// 出力周期の単位ラベル
        /// </summary>
        private System.Windows.Forms.Label SecLabel;
        /// <summary>
        /// 変更有無判定シグナル
        /// </summary>
        private bool m_bChangeFlg = false;
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public McDotNetTestOutCSVModelPropertyForm()
        {
            // Creates the controls and wires their Click and TextChanged handlers. It must run
            // before EditParameter, which writes into SetCsvFileNameTextBox and SetTimeLagTextBox.
            InitializeComponent();
        }

        /*******************************************************************/
        /// <summary>
        /// 表示(派生先で必要に応じて再定義（Override）する)
        /// </summary>
        public virtual void EditParameter()
        {
            // プロパティ情報の有効確認
            McModelPropertyInfo csPropertyInfo = (m_csPropertyInfo as McModelPropertyInfo);
            // When the property info is not a McModelPropertyInfo, the path box keeps the empty
            // text the designer gave it.
            if (csPropertyInfo != null)
            {
                // モデル構築画面情報より初期設定ファイル名(パス)情報を取得する
                String sFileName = "";
                // SlctButton_Click writes to this same key with SetInfo, so a path chosen by
                // browsing is what appears here when the form is next shown.
                csPropertyInfo.GetInfo("m_csOutFileNameWithPath", ref sFileName);
                // An empty stored name shows the "OutputData\\" default, and only when the screen
                // is a McDotNetTestOutCSVModelPropertyScreen.
                if (sFileName == "")
                {
                    McDotNetTestOutCSVModelPropertyScreen csPropertyScreen = (m_csScreen as McDotNetTestOutCSVModelPropertyScreen);
                    if (csPropertyScreen != null)
                    {
                        // The default names a directory, not a file. SlctButton_Click appends the
                        // text box to the project group directory to get the dialog's starting
                        // folder.
                        sFileName = "OutputData\\";
                    }
                }

                // 初期設定ファイル名称入力用テキストボックスに情報を反映する
                SetCsvFileNameTextBox.Text = sFileName;
            }

            // 出力周期表示処理
            McInitialInfo csInitialInfo = (m_csInitialInfo as McInitialInfo);
            // The interval is handled apart from the path, so either one can be filled while the
            // other stays empty.
            if(csInitialInfo != null)
            {
                // 設定ファイル数値情報を取得する
                Double dbOutputLag = 3600.0;
                // When the text changes, assigning SetTimeLagTextBox.Text below raises TextChanged
                // and runs SetOutputTimeLag_Change. That handler writes the parsed value back
                // under OUTTIME_LAG and sets m_bChangeFlg. ToString and TryParse both use the
                // current culture, so a value such as 3600 round-trips as "3600".
                csInitialInfo.GetInfo("OUTTIME_LAG", ref dbOutputLag);

                //初期設定ファイル出力周期入力用テキストボックスに情報を反映する
                SetTimeLagTextBox.Text = dbOutputLag.ToString();
            }
        }

        /*******************************************************************/
        /// <summary>
        /// ファイル入力ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadFileButton_Click(object sender, EventArgs e)
        {

        }

        /*******************************************************************/
        /// <summary>
        /// ファイル出力ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteFileButton_Click(object sender, EventArgs e)
        {

        }

        /*******************************************************************/
        /// <summary>
        /// 設定ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Confirming without any change reports Cancel, so the caller treats the dialog as
            // having changed nothing.
            if (m_bChangeFlg)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            // For a form opened with ShowDialog, the DialogResult set above is what that call
            // returns to the caller.
            Close();
        }

        /*******************************************************************/
        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Values the browse and interval handlers already wrote into the property and initial
            // info are not rolled back here.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /*******************************************************************/
        /// <summary>
        /// CSV出力ファイル名参照ボタン押下時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SlctButton_Click(object sender, EventArgs e)
        {
            // The screen cast is used twice: to pick the starting folder and to decide whether the
            // chosen file is stored at all.
            McDotNetTestOutCSVModelPropertyScreen csPropertyScreen = (m_csScreen as McDotNetTestOutCSVModelPropertyScreen);
            //SaveFileDialog設定
            SaveFileDialog fileDialog = new SaveFileDialog();
            // Starts the dialog with only the extension filled in, leaving the user to type the
            // base name.
            fileDialog.FileName = ".csv";
            // With a project group directory G and the default box text "OutputData\\", the dialog
            // starts in G\\OutputData\\.
            if (csPropertyScreen != null)
            {
                // The stored name is relative, so the project group directory is prepended to open
                // the dialog near the current file.
                fileDialog.InitialDirectory = csPropertyScreen.GetProjectGroupDirectory().ToString() + "\\" + SetCsvFileNameTextBox.Text;
            }
            //初期設定ファイル出力パス名取得設
            McModelPropertyInfo csPropertyInfo = (m_csPropertyInfo as McModelPropertyInfo);

            // The filter only limits which files are listed. The user can still type another name
            // in the dialog.
            fileDialog.Filter = "CSV(*.csv)|*.csv";
            fileDialog.Title = "CSV出力ファイルの設定";
            // RestoreDirectory puts the process current directory back after the dialog closes, so
            // relative paths resolved elsewhere are unaffected by browsing.
            fileDialog.RestoreDirectory = true;      //ダイアログを開く際に表示していたパスを記錄し、再度ダイアログを開く際にそのパスを使用する.

            //モデル構築およびモデル修正時
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileName holds the full path of the chosen file at this point, not just the base
                // name typed.
                if (fileDialog.FileName.Length > 0)
                {
                    // Without a McDotNetTestOutCSVModelPropertyScreen the chosen file is discarded
                    // and m_bChangeFlg stays as it was.
                    if (csPropertyScreen != null)
                    {
                        //パス名取得
                        String strOutDir = "";
                        if (csPropertyInfo != null)
                        {
                            // Only whether "sVer" is empty matters here. The retrieved text is
                            // never used as a path, and strOutDir stays empty when there is no
                            // property info.
                            csPropertyInfo.GetInfo("sVer", ref strOutDir);
                        }
                        //入力ﾊﾟｽ名取得
                        HySString pcs_FilePathFileName = new HySString(fileDialog.FileName);

                        // A non-empty "sVer" entry selects a path relative to the project group;
                        // otherwise the path is made relative to the home directory and prefixed
                        // with "..\\".
                        if (strOutDir != "")
                        {
                            //相対ﾊﾟｽを求める
                            HySString output = new HySString("");//相対ﾊﾟｽを取得
                            // The screen turns the absolute path into one relative to the project
                            // group and returns it through output.
                            csPropertyScreen.GetRelativePathBasedOnProjectGroup(pcs_FilePathFileName, ref output);
                            // The text box follows the stored property, so it is updated only
                            // together with SetInfo.
                            if (csPropertyInfo != null)
                            {
                                //プロパティ情報の設定
                                csPropertyInfo.SetInfo("m_csOutFileNameWithPath", output.ToString());
                                SetCsvFileNameTextBox.Text = output.ToString();
                            }
                        }
                        else
                        {
                            // Receives the path that DirectoryPathExchange builds from the home
                            // directory and the chosen file.
                            String sPath_FileName = "";

                            //相対ﾊﾟｽを求める
                            HySCommonInfoHash.DirectoryPathExchange(HySEnvInf.GetHomeDirectory().ToString(), pcs_FilePathFileName.ToString(), ref sPath_FileName);
                            // Without property info nothing is stored or shown, yet m_bChangeFlg
                            // is still set below.
                            if (csPropertyInfo != null)
                            {
                                //プロパティ情報の設定
                                csPropertyInfo.SetInfo("m_csOutFileNameWithPath", "..\\" + sPath_FileName.ToString());
                                // The stored path and the displayed path are the same string. For
                                // example, if sPath_FileName comes back as "OutputData\\a.csv",
                                // both become "..\\OutputData\\a.csv".
                                SetCsvFileNameTextBox.Text = "..\\" + sPath_FileName.ToString();
                            }
                        }
                        // Set on any accepted selection, even one naming the same file as before.
                        m_bChangeFlg = true;
                    }
                }
            }
        }

        /*******************************************************************/
        /// <summary>
        /// テキストボックスの中身が変更されたとき(出力周期)
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SetOutputTimeLag_Change(object sender, EventArgs e)
        {
            // The handler runs on every keystroke, so each intermediate text is parsed and stored
            // as the user types.
            McInitialInfo csInitialInfo = (m_csInitialInfo as McInitialInfo);
            // Without initial info, the edit is not stored, but it still marks the form as
            // changed.
            if(csInitialInfo != null)
            {
                //テキストボックスに設定されている値を取得し、プロパティ情報に設定
                Double dbLag = 0.0;
                // Text that does not parse as a double leaves OUTTIME_LAG unchanged, yet
                // m_bChangeFlg is still set below.
                if (double.TryParse(SetTimeLagTextBox.Text, out dbLag))
                {
                    // Typing "60" stores 60.0 straight away. An empty box or "abc" fails to parse,
                    // and the previous value stays in place.
                    csInitialInfo.SetInfo("OUTTIME_LAG", dbLag);
                }
            }
            // Any edit counts as a change, including one whose text failed to parse.
            m_bChangeFlg = true;
        }
        /*******************************************************************/
        /// <summary>
        /// リソース解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs on both the disposing and the finalizer paths, so the form
            // itself is always released.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /*******************************************************************/
        /// <summary>
        /// コンポーネント デザイナのメソッドです
        /// 生成したコードを変更しないように注意してください
        /// </summary>
        private void InitializeComponent()
        {
            this.FileName = new System.Windows.Forms.TextBox();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.WriteFileButton = new System.Windows.Forms.Button();
            this.ReadFileButton = new System.Windows.Forms.Button();
            this.SetCsvFileNameTextBox = new System.Windows.Forms.TextBox();
            this.OutCSVFileNameLabel = new System.Windows.Forms.Label();
            this.SlctCSVFileButton = new System.Windows.Forms.Button();
            this.SetTimeLagLabel = new System.Windows.Forms.Label();
            this.SetTimeLagTextBox = new System.Windows.Forms.TextBox();
            this.SecLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FileName
            // 
            this.FileName.Location = new System.Drawing.Point(14, 152);
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FileName.Size = new System.Drawing.Size(335, 19);
            this.FileName.TabIndex = 27;
            this.FileName.TabStop = false;
            // 
            // LabelFileName
            // 
            this.LabelFileName.AutoSize = true;
            this.LabelFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.LabelFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelFileName.Location = new System.Drawing.Point(12, 134);
            this.LabelFileName.Name = "LabelFileName";
            this.LabelFileName.Size = new System.Drawing.Size(125, 12);
            this.LabelFileName.TabIndex = 26;
            this.LabelFileName.Text = "設定保存ファイル名称";
            // 
            // CancelBtn
            // 
            this.CancelBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelBtn.Location = new System.Drawing.Point(274, 177);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 25;
            this.CancelBtn.Text = "キャンセル";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OKBtn.Location = new System.Drawing.Point(193, 177);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 24;
            this.OKBtn.Text = "設定";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // WriteFileButton
            // 
            this.WriteFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WriteFileButton.Location = new System.Drawing.Point(112, 177);
            this.WriteFileButton.Name = "WriteFileButton";
            this.WriteFileButton.Size = new System.Drawing.Size(75, 23);
            this.WriteFileButton.TabIndex = 23;
            this.WriteFileButton.Text = "ﾌｧｲﾙ出力";
            this.WriteFileButton.UseVisualStyleBackColor = true;
            this.WriteFileButton.Click += new System.EventHandler(this.WriteFileButton_Click);
            // 
            // ReadFileButton
            // 
            this.ReadFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReadFileButton.Location = new System.Drawing.Point(31, 177);
            this.ReadFileButton.Name = "ReadFileButton";
            this.ReadFileButton.Size = new System.Drawing.Size(75, 23);
            this.ReadFileButton.TabIndex = 22;
            this.ReadFileButton.Text = "ﾌｧｲﾙ入力";
            this.ReadFileButton.UseVisualStyleBackColor = true;
            this.ReadFileButton.Click += new System.EventHandler(this.ReadFileButton_Click);
            // 
            // SetCsvFileNameTextBox
            // 
            this.SetCsvFileNameTextBox.Location = new System.Drawing.Point(14, 29);
            this.SetCsvFileNameTextBox.Name = "SetCsvFileNameTextBox";
            this.SetCsvFileNameTextBox.ReadOnly = true;
            this.SetCsvFileNameTextBox.Size = new System.Drawing.Size(336, 19);
            this.SetCsvFileNameTextBox.TabIndex = 28;
            this.SetCsvFileNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // OutCSVFileNameLabel
            // 
            this.OutCSVFileNameLabel.AutoSize = true;
            this.OutCSVFileNameLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.OutCSVFileNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OutCSVFileNameLabel.Location = new System.Drawing.Point(12, 12);
            this.OutCSVFileNameLabel.Name = "OutCSVFileNameLabel";
            this.OutCSVFileNameLabel.Size = new System.Drawing.Size(119, 12);
            this.OutCSVFileNameLabel.TabIndex = 29;
            this.OutCSVFileNameLabel.Text = "出力CSVファイル名称";
            // 
            // SlctCSVFileButton
            // 
            this.SlctCSVFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SlctCSVFileButton.Location = new System.Drawing.Point(307, 51);
            this.SlctCSVFileButton.Name = "SlctCSVFileButton";
            this.SlctCSVFileButton.Size = new System.Drawing.Size(43, 23);
            this.SlctCSVFileButton.TabIndex = 30;
            this.SlctCSVFileButton.Text = "参照";
            this.SlctCSVFileButton.UseVisualStyleBackColor = true;
            this.SlctCSVFileButton.Click += new System.EventHandler(this.SlctButton_Click);
            // 
            // SetTimeLagLabel
            // 
            this.SetTimeLagLabel.AutoSize = true;
            this.SetTimeLagLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.SetTimeLagLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SetTimeLagLabel.Location = new System.Drawing.Point(12, 96);
            this.SetTimeLagLabel.Name = "SetTimeLagLabel";
            this.SetTimeLagLabel.Size = new System.Drawing.Size(53, 12);
            this.SetTimeLagLabel.TabIndex = 32;
            this.SetTimeLagLabel.Text = "出力間隔";
            // 
            // SetTimeLagTextBox
            // 
            this.SetTimeLagTextBox.Location = new System.Drawing.Point(85, 93);
            this.SetTimeLagTextBox.Name = "SetTimeLagTextBox";
            this.SetTimeLagTextBox.Size = new System.Drawing.Size(141, 19);
            this.SetTimeLagTextBox.TabIndex = 31;
            this.SetTimeLagTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SetTimeLagTextBox.TextChanged += new System.EventHandler(this.SetOutputTimeLag_Change);
            // 
            // SecLabel
            // 
            this.SecLabel.AutoSize = true;
            this.SecLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.SecLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SecLabel.Location = new System.Drawing.Point(232, 96);
            this.SecLabel.Name = "SecLabel";
            this.SecLabel.Size = new System.Drawing.Size(17, 12);
            this.SecLabel.TabIndex = 33;
            this.SecLabel.Text = "秒";
            // 
            // McDotNetTestOutCSVModelPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 216);
            this.Controls.Add(this.SecLabel);
            this.Controls.Add(this.SetTimeLagLabel);
            this.Controls.Add(this.SetTimeLagTextBox);
            this.Controls.Add(this.SlctCSVFileButton);
            this.Controls.Add(this.OutCSVFileNameLabel);
            this.Controls.Add(this.SetCsvFileNameTextBox);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.LabelFileName);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.WriteFileButton);
            this.Controls.Add(this.ReadFileButton);
            this.Name = "McDotNetTestOutCSVModelPropertyForm";
            this.Text = "McDotNetTestOutCSVModelPropertyForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
