/*
 * Edits the settings of a CSV-reading model cell: the input file path, up to three data dimensions
 * and an output series index, all kept in the base form's property info (m_csPropertyInfo) under
 * string keys. EditParameter copies stored values into the text boxes and sets m_lDimNum. Each
 * TextChanged handler then writes its parsed value back under a key and raises m_bChangeFlg. The
 * file chooser stores a relative path the same way. OKButton_Click uses m_bChangeFlg to choose
 * between DialogResult.OK and Cancel.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;
using System.Windows.Forms;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm
{
    public partial class McDotNetTestReadCSVModelPropertyForm : McDotNetModelCellPropertyDetailBaseForm, McModelCellPropertyDetailFormIF
    {
        /// <summary>
        /// インスタンスを生成する
        /// </summary>
        public McDotNetTestReadCSVModelPropertyForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// モデル物性情報を編集する
        /// </summary>
        public virtual void EditParameter()
        {
            // Everything below runs only if the property info is a McModelPropertyInfo; otherwise
            // the boxes keep their designer defaults.
            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;

            if (cPropertyInfo != null)
            {
                String sFileName = "";
                cPropertyInfo.GetInfo("m_csInFileNameWithPath", ref sFileName);

                // The default folder is applied only when the screen is the matching type and no
                // path is stored yet.
                McDotNetTestReadCSVModelPropertyScreen csScreen = m_csScreen as McDotNetTestReadCSVModelPropertyScreen;
                if (csScreen != null)
                {
                    if (sFileName == "")
                    {
                        sFileName = "InputData\\";
                    }
                }

                SetCsvFileNameTextBox.Text = sFileName;
                // -1 means "not set": any key that GetInfo leaves unchanged keeps -1, and the
                // following tests treat it as absent.
                Int64 lDim1, lDim2, lDim3;
                lDim1 = -1;
                lDim2 = -1;
                lDim3 = -1;

                cPropertyInfo.GetInfo("m_lDim1", ref lDim1);
                cPropertyInfo.GetInfo("m_lDim2", ref lDim2);
                cPropertyInfo.GetInfo("m_lDim3", ref lDim3);

                // Setting Text raises TextChanged when the text differs. SetDim1_Change then
                // stores the value again and sets m_bChangeFlg, so just opening the form can count
                // as a change. Here m_lDimNum is still -1, so the value goes back to m_lDim1.
                if (lDim1 > 0)
                {
                    SetDim1TextBox.ReadOnly = false;
                    SetDim1TextBox.Text = lDim1.ToString();
                }
                else
                {
                    // If there is no positive first dimension, the stored series count fills the
                    // first box instead (one-dimensional layout).
                    cPropertyInfo.GetInfo("m_lSeriesNum", ref lDim1);

                    if (lDim1 > 0)
                    {
                        SetDim1TextBox.ReadOnly = false;
                        Int64 lOutDataIdx = -1;
                        cPropertyInfo.GetInfo("m_lOutDataIdx", ref lOutDataIdx);

                        // A negative stored index leaves the output index box read-only and
                        // m_lDimNum unchanged.
                        if (lOutDataIdx < 0)
                        {
                            OutDataIdxTextBox.ReadOnly = true;
                        }
                        else
                        {
                            OutDataIdxTextBox.ReadOnly = false;
                            OutDataIdxTextBox.Text = lOutDataIdx.ToString();
                            m_lDimNum = 1;
                        }
                        SetDim1TextBox.Text = lDim1.ToString();
                    }
                    else
                    {
                        SetDim1TextBox.ReadOnly = true;
                    }
                }

                // Later checks overwrite m_lDimNum, so it ends as the highest positive dimension
                // found: with dims 5, 6, 7 it becomes 3.
                if (lDim2 > 0)
                {
                    SetDim2TextBox.ReadOnly = false;
                    SetDim2TextBox.Text = lDim2.ToString();
                    m_lDimNum = 2;
                }
                else
                {
                    SetDim2TextBox.ReadOnly = true;
                }

                if (lDim3 > 0)
                {
                    SetDim3TextBox.ReadOnly = false;
                    SetDim3TextBox.Text = lDim3.ToString();
                    m_lDimNum = 3;
                }
                else
                {
                    SetDim3TextBox.ReadOnly = true;
                }
            }
        }

        private void ReadFileButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 設定ファイル出力ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteFileButton_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // OK reports OK only after some handler has set m_bChangeFlg. With no edits the caller
            // gets Cancel, even though OK was pressed.
            if (m_bChangeFlg)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SlctButton_Click(object sender, EventArgs e)
        {
            McDotNetTestReadCSVModelPropertyScreen csScreen = m_csScreen as McDotNetTestReadCSVModelPropertyScreen;
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog opens in the project group folder plus the relative path now shown, which
            // by default is InputData\.
            ofd.FileName = ".csv";

            if (csScreen != null)
            {
                ofd.InitialDirectory = csScreen.GetProjectGroupDirectory().ToString() + "\\" + SetCsvFileNameTextBox.Text;
            }

            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;

            ofd.Filter = "CSV(*.csv)|*.csv";
            ofd.Title = "CSV入力ファイルの設定";
            ofd.RestoreDirectory = true;
            // A path is stored only when the dialog returns OK, the name is non-empty and the
            // screen is the matching type.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileName.Length > 0)
                {
                    if (csScreen != null)
                    {
                        String sVer = "";
                        if (cPropertyInfo != null)
                        {
                            cPropertyInfo.GetInfo("sVer", ref sVer);
                        }

                        HySString sFile = new HySString(ofd.FileName);
                        // A non-empty sVer selects a path relative to the project group directory.
                        // Otherwise the path is converted against the home directory and prefixed
                        // with ..\.
                        if (sVer != "")
                        {
                            HySString sPath = new HySString("");
                            csScreen.GetRelativePathBasedOnProjectGroup(sFile, ref sPath);

                            if (cPropertyInfo != null)
                            {
                                cPropertyInfo.SetInfo("m_csInFileNameWithPath", sPath.ToString());
                                SetCsvFileNameTextBox.Text = sPath.ToString();
                            }

                        }
                        else
                        {
                            String sPath = "";
                            HySCommonInfoHash.DirectoryPathExchange(HySEnvInf.GetHomeDirectory().ToString(), sFile.ToString(), ref sPath);
                            if (cPropertyInfo != null)
                            {
                                cPropertyInfo.SetInfo("m_csInFileNameWithPath", "..\\" + sPath);
                                SetCsvFileNameTextBox.Text = "..\\" + sPath;
                            }
                        }
                        // The change flag is set even when cPropertyInfo is null and nothing was
                        // stored.
                        m_bChangeFlg = true;
                    }
                }

            }
        }

        private void SetDim1_Change(object sender, EventArgs e)
        {
            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (cPropertyInfo != null)
            {
                Int64 lData;
                if (Int64.TryParse(SetDim1TextBox.Text, out lData))
                {
                    // m_lDimNum == 1 means the first box holds a series count, so the value goes
                    // to m_lSeriesNum.
                    if (m_lDimNum == 1)
                    {
                        cPropertyInfo.SetInfo("m_lSeriesNum", lData);
                    }
                    else
                    {
                        cPropertyInfo.SetInfo("m_lDim1", lData);
                    }
                }
            }
            m_bChangeFlg = true;
        }

        private void SetDim2_Change(object sender, EventArgs e)
        {
            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (cPropertyInfo != null)
            {
                Int64 lData;
                // Same parse-then-store rule as the first box, always under m_lDim2.
                if (Int64.TryParse(SetDim2TextBox.Text, out lData))
                {
                    cPropertyInfo.SetInfo("m_lDim2", lData);
                }
            }
            m_bChangeFlg = true;
        }

        private void SetDim3_Change(object sender, EventArgs e)
        {
            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (cPropertyInfo != null)
            {
                Int64 lData;
                // Same parse-then-store rule as the first box, always under m_lDim3.
                if (Int64.TryParse(SetDim3TextBox.Text, out lData))
                {
                    cPropertyInfo.SetInfo("m_lDim3", lData);
                }
            }
            m_bChangeFlg = true;
        }

        private void OutDataIdx_Change(object sender, EventArgs e)
        {
            McModelPropertyInfo cPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (cPropertyInfo != null)
            {
                Int64 lData;
                // Stores the zero-based output series index; unparsable text leaves the stored
                // value unchanged.
                if (Int64.TryParse(OutDataIdxTextBox.Text, out lData))
                {
                    cPropertyInfo.SetInfo("m_lOutDataIdx", lData);
                }
            }
            m_bChangeFlg = true;
        }

        //=========================================================================================
        //データ部
        //=========================================================================================
        /// <summary>フォームの変更有無フラグ</summary>
        private bool m_bChangeFlg = false;
        /// <summary>
        /// Number of dimensions chosen by EditParameter: 1, 2 or 3, or -1 if none was found. Only
        /// SetDim1_Change reads it.
        /// </summary>
        private Int64 m_lDimNum = -1;
    }
}
