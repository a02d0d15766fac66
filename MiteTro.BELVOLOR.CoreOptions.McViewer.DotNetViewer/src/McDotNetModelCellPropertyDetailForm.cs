using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Dialog that edits a model's property and initial information in two grids. Each row holds
    /// the display name (read-only), the value and the key, in columns 0, 1 and 2.
    /// </summary>
    public class McDotNetModelCellPropertyDetailForm : McDotNetModelCellPropertyDetailBaseForm, MiteTro.BELVOLOR.Interface.Viewer.McModelCellPropertyDetailFormIF
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private global::System.Windows.Forms.Button Cancel;
        private global::System.Windows.Forms.Button FileSave;
        private global::System.Windows.Forms.Button ParaSet;
        private global::System.Windows.Forms.TextBox FileName;
        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.Button FileOpen;
        private global::System.Windows.Forms.Label LabelFileName;
        private global::System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private global::System.Windows.Forms.TabControl TabControl1;
        private global::System.Windows.Forms.TabPage TabPage1;
        private global::System.Windows.Forms.DataGridView ModelPropertyDataGridView;
        private global::System.Windows.Forms.Label LabelModelProperty;
        private global::System.Windows.Forms.TabPage TabPage2;
        private global::System.Windows.Forms.DataGridView ModelInitialDataGridView;
        private global::System.Windows.Forms.Label LabelModelInitial;
        private global::System.Windows.Forms.Button HelpJump_button;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        public McDotNetModelCellPropertyDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both grids from m_csPropertyInfo and m_csInitialInfo. Entries whose type is
        /// unknown or whose value cannot be read get no row, so there can be fewer rows than
        /// entries.
        /// </summary>
        public void EditParameter()
        {
            #region ModelParameter読み込み

            McModelPropertyInfo l_csModelPropertyInfo = null;
            McInitialInfo l_csModelInitialInfo = null;

            if (null != m_csPropertyInfo)
            {
                HySString l_csKey = new HySString();
                HySString l_csName = new HySString();
                ValKind l_ValKind = 0;
                Int64 l_lTypeNum = 0;
                // The row index is separate from loopCount because rows are added only for entries
                // that could be read.
                int l_intCount = 0;
                bool l_bVal = false;
                Int64 l_lVal = 0;
                double l_dblVal = 0;
                string l_strVal = "";

                //データグリッド初期化
                ModelPropertyDataGridView.Rows.Clear();

                l_csModelPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
                if (l_csModelPropertyInfo != null)
                {
                    l_lTypeNum = l_csModelPropertyInfo.GetInfoTypeNum();
                    // Entry indexes run from 1 to GetInfoTypeNum(), both inclusive.
                    for (Int64 loopCount = 1; loopCount <= l_lTypeNum; loopCount++)
                    {
                        if (!l_csModelPropertyInfo.GetInfoType(loopCount, ref l_csKey, ref l_csName, ref l_ValKind))
                            continue;

                        switch (l_ValKind)
                        {
                            case ValKind.Bool:
                                if (l_csModelPropertyInfo.GetInfo(l_csKey, ref l_bVal))
                                {
                                    // The new row lands at l_intCount only because the grid was
                                    // cleared above and user-added rows are off.
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[1].Value = l_bVal.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.Double:
                                if (l_csModelPropertyInfo.GetInfo(l_csKey, ref l_dblVal))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[1].Value = l_dblVal.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.Int:
                                if (l_csModelPropertyInfo.GetInfo(l_csKey, ref l_lVal))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[1].Value = l_lVal.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.String:
                                if (l_csModelPropertyInfo.GetInfo(l_csKey, ref l_strVal))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[1].Value = l_strVal.ToString();
                                    ModelPropertyDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            // The same as above for the initial information, shown on the second tab.
            if (null != m_csInitialInfo)
            {
                HySString l_csKey = new HySString();
                HySString l_csName = new HySString();
                ValKind l_ValKind = 0;
                Int64 l_lTypeNum = 0;
                int l_intCount = 0;
                bool l_bVal = false;
                Int64 l_lVal = 0;
                double l_dblVal = 0;
                string l_strVal = "";

                //データグリッド初期化
                ModelInitialDataGridView.Rows.Clear();

                l_csModelInitialInfo = m_csInitialInfo as McInitialInfo;
                if (l_csModelInitialInfo != null)
                {
                    l_lTypeNum = l_csModelInitialInfo.GetInfoTypeNum();
                    for (Int64 loopCount = 1; loopCount <= l_lTypeNum; loopCount++)
                    {
                        if (!l_csModelInitialInfo.GetInfoType(loopCount, ref l_csKey, ref l_csName, ref l_ValKind))
                            continue;

                        switch (l_ValKind)
                        {
                            case ValKind.Bool:
                                if (l_csModelInitialInfo.GetInfo(l_csKey, ref l_bVal))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[1].Value = l_bVal.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.Double:
                                if (l_csModelInitialInfo.GetInfo(l_csKey, ref l_dblVal))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[1].Value = l_dblVal.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.Int:
                                if (l_csModelInitialInfo.GetInfo(l_csKey, ref l_lVal))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[1].Value = l_lVal.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            case ValKind.String:
                                if (l_csModelInitialInfo.GetInfo(l_csKey, ref l_strVal))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[0].Value = l_csName.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[1].Value = l_strVal.ToString();
                                    ModelInitialDataGridView.Rows[l_intCount].Cells[2].Value = l_csKey.ToString();
                                    l_intCount++;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Returns true when any value cell fails to parse as its entry's type. Each failing cell
        /// is marked red, the grid scrolls to it and its tab is selected. Cells that parse get
        /// their colours reset. Rows without a key, and keys unknown to the information, are not
        /// checked.
        /// </summary>
        private bool ParaSet_Check()
        {
            //------------------
            // ローカル変数宣言
            //------------------
            //キー値
            HySString l_csKey = null;
            //表示名
            HySString l_csName = new HySString();
            HySString l_csNewName = new HySString();
            //値の型
            ValKind l_Type = 0;
            //パラメータ個数
            Int64 l_lCount = 0;
            Int64 l_lInitialCount = 0;
            //変更判定フラグ
            bool l_bRet = false;

            if (null != m_csPropertyInfo)
            {
                //パラメータ個数取得
                l_lCount = ModelPropertyDataGridView.Rows.Count;

                for (Int64 loopcnt = 0; loopcnt < l_lCount; loopcnt++)
                {
                    //値が存在しない場合飛ばす
                    if (null == ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[2].Value)
                        continue;

                    //キー値取得
                    l_csKey = new HySString(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[2].Value.ToString());

                    #region 型チェック
                    // 値の型を取得し、それに合わせたキャストを行う
                    if (((McModelPropertyInfo)m_csPropertyInfo).GetInfoType(l_csKey, ref l_csName, ref l_Type))
                    {
                        // The values are parsed only to test them. An empty value cell also lands
                        // in the catch, because ToString on null throws.
                        try
                        {
                            switch (l_Type)
                            {
                                case ValKind.Bool:
                                    bool l_bValue = bool.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.Double:
                                    double l_dValue = double.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.Int:
                                    Int64 l_lValue = Int64.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.String:
                                    string l_sValue = ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString();
                                    break;
                                default:
                                    break;
                            }
                            //セルの背景色を元に戻す
                            ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Style.BackColor = Color.Empty;
                            ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Style.SelectionBackColor = Color.Empty;
                        }
                        catch
                        {
                            //セルの背景色を赤色に変更する
                            ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Style.BackColor = Color.Red;
                            ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Style.SelectionBackColor = Color.Red;
                            //スクロールバーの表示位置を不正データ位置へ移動
                            ModelPropertyDataGridView.FirstDisplayedScrollingRowIndex = (int)loopcnt;
                            // When several cells fail, the grid ends up scrolled to the last
                            // failing row.
                            l_bRet = true;
                            TabControl1.SelectedIndex = 0;
                        }
                    }
                    #endregion
                }
            }

            if (null != m_csInitialInfo)
            {
                //パラメータ個数取得
                l_lInitialCount = ModelInitialDataGridView.Rows.Count;

                for (Int64 loopcnt = 0; loopcnt < l_lInitialCount; loopcnt++)
                {
                    //値が存在しない場合飛ばす
                    if (null == ModelInitialDataGridView.Rows[(int)loopcnt].Cells[2].Value)
                        continue;

                    //キー値取得
                    l_csKey = new HySString(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[2].Value.ToString());

                    #region 型チェック
                    // 値の型を取得し、それに合わせたキャストを行う
                    if (((McInitialInfo)m_csInitialInfo).GetInfoType(l_csKey, ref l_csNewName, ref l_Type))
                    {
                        try
                        {
                            switch (l_Type)
                            {
                                case ValKind.Bool:
                                    bool l_bValue = bool.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.Double:
                                    double l_dValue = double.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.Int:
                                    Int64 l_lValue = Int64.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                    break;
                                case ValKind.String:
                                    string l_sValue = ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString();
                                    break;
                                default:
                                    break;
                            }
                            //セルの背景色を元に戻す
                            ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Style.BackColor = Color.Empty;
                            ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Style.SelectionBackColor = Color.Empty;
                        }
                        catch
                        {
                            //セルの背景色を赤色に変更する
                            ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Style.BackColor = Color.Red;
                            ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Style.SelectionBackColor = Color.Red;
                            //スクロールバーの表示位置を不正データ位置へ移動
                            ModelInitialDataGridView.FirstDisplayedScrollingRowIndex = (int)loopcnt;
                            l_bRet = true;
                            // This runs after the property grid, so when both grids have errors
                            // the initial tab is the one shown.
                            TabControl1.SelectedIndex = 1;
                        }
                    }
                    #endregion
                }
            }

            // the marks show at once (Mono's grid does not redraw a cell whose style changes)
            ModelPropertyDataGridView.Invalidate();
            ModelInitialDataGridView.Invalidate();
            return l_bRet;
        }

        /// <summary>
        /// Writes into m_csPropertyInfo and m_csInitialInfo only the values that differ from the
        /// originals, and returns true when anything was written. It relies on ParaSet_Check having
        /// passed, since Parse here is not guarded.
        /// </summary>
        private bool ParaRegist()
        {
            //------------------
            // ローカル変数宣言
            //------------------
            //キー値
            HySString l_csKey = null;
            //表示名
            HySString l_csName = new HySString();
            HySString l_csNewName = new HySString();
            //値の型
            ValKind l_Type = 0;
            //パラメータ個数
            Int64 l_lCount = 0;
            Int64 l_lInitialCount = 0;
            //変更判定フラグ
            bool l_bRet = false;
            //値（bool）
            bool l_bSet = false;
            bool l_bGet = false;
            //値（Int64）
            Int64 l_lSet = 0;
            Int64 l_lGet = 0;
            //値（Double）
            double l_dblSet = 0;
            double l_dblGet = 0;
            //値（string）
            string l_strSet = "";
            string l_strGet = "";

            // The type and old value come from the original, while the new value goes into
            // m_csPropertyInfo, so both must be set.
            if (null != m_csOriginalPropertyInfo)
            {
                //パラメータ個数取得
                l_lCount = ModelPropertyDataGridView.Rows.Count;

                for (Int64 loopcnt = 0; loopcnt < l_lCount; loopcnt++)
                {
                    //値が存在しない場合飛ばす
                    if (null == ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[2].Value)
                        continue;

                    //キー値取得
                    l_csKey = new HySString(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[2].Value.ToString());

                    //値に変更があるか確認
                    if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(l_csKey, ref l_csName, ref l_Type))
                    {
                        switch (l_Type)
                        {
                            case ValKind.Bool:
                                l_bSet = bool.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(l_csKey, ref l_bGet);
                                if (l_bSet != l_bGet)
                                {
                                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(l_csKey, l_bSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.Double:
                                l_dblSet = double.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(l_csKey, ref l_dblGet);
                                // Exact comparison: text that parses to the same number counts as
                                // unchanged. For example, "1.50" against 1.5 is not written.
                                if (l_dblSet != l_dblGet)
                                {
                                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(l_csKey, l_dblSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.Int:
                                l_lSet = Int64.Parse(ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(l_csKey, ref l_lGet);
                                if (l_lSet != l_lGet)
                                {
                                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(l_csKey, l_lSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.String:
                                l_strSet = ModelPropertyDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString();
                                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(l_csKey, ref l_strGet);
                                // Strings are compared ordinally and case-sensitively.
                                if (l_strSet != l_strGet)
                                {
                                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(l_csKey, l_strSet);
                                    l_bRet = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // The same as above for the initial information, comparing against
            // m_csOriginalInitialInfo.
            if (null != m_csOriginalInitialInfo)
            {
                //パラメータ個数取得
                l_lInitialCount = ModelInitialDataGridView.Rows.Count;

                for (Int64 loopcnt = 0; loopcnt < l_lInitialCount; loopcnt++)
                {
                    //値が存在しない場合飛ばす
                    if (null == ModelInitialDataGridView.Rows[(int)loopcnt].Cells[2].Value)
                        continue;

                    //キー値取得
                    l_csKey = new HySString(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[2].Value.ToString());

                    //値に変更があるか確認
                    if (((McInitialInfo)m_csOriginalInitialInfo).GetInfoType(l_csKey, ref l_csName, ref l_Type))
                    {
                        switch (l_Type)
                        {
                            case ValKind.Bool:
                                l_bSet = bool.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McInitialInfo)m_csOriginalInitialInfo).GetInfo(l_csKey, ref l_bGet);
                                if (l_bSet != l_bGet)
                                {
                                    ((McInitialInfo)m_csInitialInfo).SetInfo(l_csKey, l_bSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.Double:
                                l_dblSet = double.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McInitialInfo)m_csOriginalInitialInfo).GetInfo(l_csKey, ref l_dblGet);
                                if (l_dblSet != l_dblGet)
                                {
                                    ((McInitialInfo)m_csInitialInfo).SetInfo(l_csKey, l_dblSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.Int:
                                l_lSet = Int64.Parse(ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString());
                                ((McInitialInfo)m_csOriginalInitialInfo).GetInfo(l_csKey, ref l_lGet);
                                if (l_lSet != l_lGet)
                                {
                                    ((McInitialInfo)m_csInitialInfo).SetInfo(l_csKey, l_lSet);
                                    l_bRet = true;
                                }
                                break;
                            case ValKind.String:
                                l_strSet = ModelInitialDataGridView.Rows[(int)loopcnt].Cells[1].Value.ToString();
                                ((McInitialInfo)m_csOriginalInitialInfo).GetInfo(l_csKey, ref l_strGet);
                                if (l_strSet != l_strGet)
                                {
                                    ((McInitialInfo)m_csInitialInfo).SetInfo(l_csKey, l_strSet);
                                    l_bRet = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return l_bRet;
        }

        /// <summary>
        /// A value error keeps the dialog open. Otherwise it closes with OK only when something
        /// changed, and with Cancel when nothing did.
        /// </summary>
        private void ParaSet_Click(object sender, EventArgs e)
        {
            //設定値チェックエラーがあるか確認
            if (ParaSet_Check())
                return;

            //設定値がオリジナルに名あるか確認
            if (ParaRegist())
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A CSV file replaces every row of both grids. An XML file only updates the name and value
        /// of rows already present, matched by key.
        /// </summary>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            #region ファイルオープン・パラメータ値読込み

            if ((null != m_csPropertyInfo) || (null != m_csInitialInfo))
            {
                OpenFileDialog.FileName = "";
                OpenFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML_CSV;

                if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The path is shown as soon as it is chosen, even if the file then turns out
                    // to be missing or unreadable.
                    FileName.Text = OpenFileDialog.FileName;
                    //拡張子判定
                    string l_strTmpFileName = OpenFileDialog.FileName;
                    //存在確認
                    HySFile FileExist = new HySFile(new HySString(l_strTmpFileName));

                    // For a missing file nothing changes apart from the path text.
                    if (FileExist.Exist())
                    {
                        //CSVファイル読み込み
                        if (l_strTmpFileName.IndexOf(".csv", l_strTmpFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            HySString l_csStr = new HySString();
                            var l_strSplit = new string[] { };

                            int l_intPropertyCount = 0;
                            int l_intInitialCount = 0;

                            // Open returns 0 on success. On failure the grids are left as they
                            // were.
                            if (FileExist.Open(HySFile.OPEN_MODE.OPEN,
                                HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                            {
                                //データグリッド初期化
                                l_intPropertyCount = ModelPropertyDataGridView.Rows.Count;
                                // Removing row 0 as many times as there were rows empties the
                                // grid.
                                for (Int64 loopCnt = 0; loopCnt < l_intPropertyCount; loopCnt++)
                                    ModelPropertyDataGridView.Rows.RemoveAt(0);

                                l_intPropertyCount = 0;

                                l_intInitialCount = ModelInitialDataGridView.Rows.Count;
                                for (Int64 loopCount_ = 0; loopCount_ < l_intInitialCount; loopCount_++)
                                    ModelInitialDataGridView.Rows.RemoveAt(0);

                                l_intInitialCount = 0;

                                // Each line needs exactly four comma-separated fields: tag, name,
                                // value, key. For example, "[P],name,1.5,key" becomes a property
                                // row. Lines with a "#" tag or another field count are skipped, so
                                // a comma inside a value drops the line.
                                while (FileExist.ReadText(ref l_csStr) != 0)
                                {
                                    l_strSplit = l_csStr.ToString().Split(',');

                                    if (l_strSplit.Length == 4 && l_strSplit[0] != "#")
                                    {
                                        if (l_strSplit[0] == "[P]")
                                        {
                                            ModelPropertyDataGridView.Rows.Add();
                                            ModelPropertyDataGridView.Rows[l_intPropertyCount].Cells[0].Value = l_strSplit[1];
                                            ModelPropertyDataGridView.Rows[l_intPropertyCount].Cells[1].Value = l_strSplit[2];
                                            ModelPropertyDataGridView.Rows[l_intPropertyCount].Cells[2].Value = l_strSplit[3];

                                            l_intPropertyCount++;
                                        }
                                        else if (l_strSplit[0] == "[I]")
                                        {
                                            ModelInitialDataGridView.Rows.Add();
                                            ModelInitialDataGridView.Rows[l_intInitialCount].Cells[0].Value = l_strSplit[1];
                                            ModelInitialDataGridView.Rows[l_intInitialCount].Cells[1].Value = l_strSplit[2];
                                            ModelInitialDataGridView.Rows[l_intInitialCount].Cells[2].Value = l_strSplit[3];

                                            l_intInitialCount++;
                                        }
                                    }
                                }
                                // Returning here ends the handler once the CSV file has been read.
                                FileExist.Close();
                                return;
                            }
                        }
                        //XMLファイル読込み
                        else if (l_strTmpFileName.IndexOf(".xml", l_strTmpFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // Only the first PROPERTY node and the first INITIAL_SET node of the
                            // root are read.
                            HySXmlNode l_csNode = new HySXmlReader(l_strTmpFileName).GetRootNode();
                            HySXmlNodeList l_csNodeList = null;
                            l_csNodeList = l_csNode.GetChildNodeListByTagName(McDefine.xml_PROPERTY);

                            // Keys absent from the file keep their current values, and keys in the
                            // file without a row are ignored.
                            if ((null != m_csPropertyInfo) && (l_csNodeList.GetCount() > 0))
                            {
                                HySString l_csKey = new HySString();
                                HySString l_csName = new HySString();
                                ValKind l_ValKind = 0;
                                bool l_bVal = false;
                                Int64 l_lVal = 0;
                                double l_dblVal = 0;
                                string l_strVal = "";

                                // Built with the factory ID and model kind of the current
                                // information, so that XmlIN reads it as the same model.
                                McPropertyInfo l_csReadPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());
                                l_csReadPropertyInfo.XmlIN(l_csNodeList.GetNode(0));

                                for (int loopCount = 0; loopCount < ModelPropertyDataGridView.Rows.Count; loopCount++)
                                {
                                    l_csKey = new HySString(ModelPropertyDataGridView.Rows[loopCount].Cells[2].Value.ToString());

                                    if (l_csReadPropertyInfo.GetInfoType(l_csKey, ref l_csName, ref l_ValKind))
                                    {
                                        switch (l_ValKind)
                                        {
                                            case ValKind.Bool:
                                                l_csReadPropertyInfo.GetInfo(l_csKey, ref l_bVal);
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[1].Value = l_bVal.ToString();
                                                break;
                                            case ValKind.Double:
                                                l_csReadPropertyInfo.GetInfo(l_csKey, ref l_dblVal);
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[1].Value = l_dblVal.ToString();
                                                break;
                                            case ValKind.Int:
                                                l_csReadPropertyInfo.GetInfo(l_csKey, ref l_lVal);
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[1].Value = l_lVal.ToString();
                                                break;
                                            case ValKind.String:
                                                l_csReadPropertyInfo.GetInfo(l_csKey, ref l_strVal);
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelPropertyDataGridView.Rows[loopCount].Cells[1].Value = l_strVal;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }

                            // The same as above for the initial information.
                            l_csNodeList = l_csNode.GetChildNodeListByTagName(McDefine.xml_INITIAL_SET);

                            if ((null != m_csInitialInfo) && (l_csNodeList.GetCount() > 0))
                            {
                                HySString l_csKey = new HySString();
                                HySString l_csName = new HySString();
                                ValKind l_ValKind = 0;
                                bool l_bVal = false;
                                Int64 l_lVal = 0;
                                double l_dblVal = 0;
                                string l_strVal = "";

                                McInitialInfo l_csReadInitialInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());
                                l_csReadInitialInfo.XmlIN(l_csNodeList.GetNode(0));

                                for (int loopCount = 0; loopCount < ModelInitialDataGridView.Rows.Count; loopCount++)
                                {
                                    l_csKey = new HySString(ModelInitialDataGridView.Rows[loopCount].Cells[2].Value.ToString());
                                    if (l_csReadInitialInfo.GetInfoType(l_csKey, ref l_csName, ref l_ValKind))
                                    {
                                        switch (l_ValKind)
                                        {
                                            case ValKind.Bool:
                                                l_csReadInitialInfo.GetInfo(l_csKey, ref l_bVal);
                                                ModelInitialDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelInitialDataGridView.Rows[loopCount].Cells[1].Value = l_bVal.ToString();
                                                break;
                                            case ValKind.Double:
                                                l_csReadInitialInfo.GetInfo(l_csKey, ref l_dblVal);
                                                ModelInitialDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelInitialDataGridView.Rows[loopCount].Cells[1].Value = l_dblVal.ToString();
                                                break;
                                            case ValKind.Int:
                                                l_csReadInitialInfo.GetInfo(l_csKey, ref l_lVal);
                                                ModelInitialDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelInitialDataGridView.Rows[loopCount].Cells[1].Value = l_lVal.ToString();
                                                break;
                                            case ValKind.String:
                                                l_csReadInitialInfo.GetInfo(l_csKey, ref l_strVal);
                                                ModelInitialDataGridView.Rows[loopCount].Cells[0].Value = l_csName.ToString();
                                                ModelInitialDataGridView.Rows[loopCount].Cells[1].Value = l_strVal;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Nothing is saved while any value fails to parse. The XML written holds every row whose
        /// key is known to the current information.
        /// </summary>
        private void FileSave_Click(object sender, EventArgs e)
        {
            if (ParaSet_Check())
                return;

            if ((null != m_csPropertyInfo) || (null != m_csInitialInfo))
            {
                // The dialog starts at the last opened or saved path.
                SaveFileDialog.FileName = FileName.Text;
                SaveFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML;
                //ダイアログ処理
                if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string l_strFileName = SaveFileDialog.FileName;
                    // Compared exactly, case-sensitively, with the resource extension. Any other
                    // ending gets the extension appended.
                    if (l_strFileName.Substring(l_strFileName.Length - 4, 4) != McDotNetViewerResources.FILE_DLG_EXTENSION_XML)
                        l_strFileName += McDotNetViewerResources.FILE_DLG_EXTENSION_XML;
                    FileName.Text = l_strFileName;

                    HySXmlWriter l_xml_w = new HySXmlWriter(l_strFileName);
                    HySXmlNode l_root = l_xml_w.CreateRoot("PropertyRoot");
                    //全データ出力
                    McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);

                    //-------------------------
                    //物性値
                    //-------------------------
                    if (ModelPropertyDataGridView.Rows.Count > 0)
                    {
                        McPropertyInfo l_csOutputInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                        //------------------
                        // ローカル変数宣言
                        //------------------
                        //キー値
                        HySString l_csKey = null;
                        //表示名
                        HySString l_csName = new HySString();
                        //値の型
                        ValKind l_Type = 0;
                        //設定値（bool）
                        bool l_bValue = false;
                        //設定値（Int）
                        Int64 l_lValue = 0;
                        //設定値（Double）
                        double l_dValue = 0;
                        //設定値（String）
                        string l_sValue = "";

                        //入力された値の取得
                        for (int loopcnt = 0; loopcnt < ModelPropertyDataGridView.Rows.Count; loopcnt++)
                        {
                            //値が存在しない場合飛ばす
                            if (null == ModelPropertyDataGridView.Rows[loopcnt].Cells[2].Value)
                                continue;

                            //キー値取得
                            l_csKey = new HySString(ModelPropertyDataGridView.Rows[loopcnt].Cells[2].Value.ToString());

                            // 値の型を取得し、それに合わせたキャストを行う
                            if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(l_csKey, ref l_csName, ref l_Type))
                            {
                                // The type is added before its value, so that SetInfo has an entry
                                // to fill.
                                l_csOutputInfo.AddInfoType(l_csKey, l_csName, l_Type);
                                switch (l_Type)
                                {
                                    case ValKind.Bool:
                                        l_bValue = bool.Parse(ModelPropertyDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_bValue);
                                        break;
                                    case ValKind.Double:
                                        l_dValue = double.Parse(ModelPropertyDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_dValue);
                                        break;
                                    case ValKind.Int:
                                        l_lValue = Int64.Parse(ModelPropertyDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_lValue);
                                        break;
                                    case ValKind.String:
                                        l_sValue = ModelPropertyDataGridView.Rows[loopcnt].Cells[1].Value.ToString();
                                        l_csOutputInfo.SetInfo(l_csKey, l_sValue);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        l_root.AppendChild(l_csOutputInfo.XmlOUT(ref l_xml_w));
                    }

                    //-------------------------
                    //初期値
                    //-------------------------
                    if ((null != m_csInitialInfo) && (ModelInitialDataGridView.Rows.Count > 0))
                    {
                        // The same as above for the initial information, written as a second child
                        // of the root.
                        McInitialInfo l_csOutputInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());

                        //------------------
                        // ローカル変数宣言
                        //------------------
                        //キー値
                        HySString l_csKey = null;
                        //表示名
                        HySString l_csName = new HySString();
                        //値の型
                        ValKind l_Type = 0;
                        //設定値（bool）
                        bool l_bValue = false;
                        //設定値（Int）
                        Int64 l_lValue = 0;
                        //設定値（Double）
                        double l_dValue = 0;
                        //設定値（String）
                        string l_sValue = "";

                        //入力された値の取得
                        for (int loopcnt = 0; loopcnt < ModelInitialDataGridView.Rows.Count; loopcnt++)
                        {
                            //値が存在しない場合飛ばす
                            if (null == ModelInitialDataGridView.Rows[loopcnt].Cells[2].Value)
                                continue;

                            //キー値取得
                            l_csKey = new HySString(ModelInitialDataGridView.Rows[loopcnt].Cells[2].Value.ToString());

                            // 値の型を取得し、それに合わせたキャストを行う
                            if (((McPropertyInfo)m_csInitialInfo).GetInfoType(l_csKey, ref l_csName, ref l_Type))
                            {
                                l_csOutputInfo.AddInfoType(l_csKey, l_csName, l_Type);
                                switch (l_Type)
                                {
                                    case ValKind.Bool:
                                        l_bValue = bool.Parse(ModelInitialDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_bValue);
                                        break;
                                    case ValKind.Double:
                                        l_dValue = double.Parse(ModelInitialDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_dValue);
                                        break;
                                    case ValKind.Int:
                                        l_lValue = Int64.Parse(ModelInitialDataGridView.Rows[loopcnt].Cells[1].Value.ToString());
                                        l_csOutputInfo.SetInfo(l_csKey, l_lValue);
                                        break;
                                    case ValKind.String:
                                        l_sValue = ModelInitialDataGridView.Rows[loopcnt].Cells[1].Value.ToString();
                                        l_csOutputInfo.SetInfo(l_csKey, l_sValue);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        l_root.AppendChild(l_csOutputInfo.XmlOUT(ref l_xml_w));
                    }
                    // The file is written only here, so cancelling the dialog writes nothing.
                    l_xml_w.Save();
                }
            }
        }

        /// <summary>
        /// Owner-drawn tab headers: the selected tab in bold on white, the others in regular type
        /// on their page's back colour.
        /// </summary>
        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tab = (TabControl)sender;

            //本来のタブ見出しの文字列
            string tabText = tab.TabPages[e.Index].Text;

            //文字色
            Brush foreBrush = new SolidBrush(Color.Black);

            //フォント
            Font foreFont;

            //背景色
            Brush backBrush;

            //選択されたタブかどうで分ける
            if (e.State == DrawItemState.Selected)
            {
                //選択されたタブ
                backBrush = new SolidBrush(Color.White); //背景
                foreFont = new Font(tab.TabPages[e.Index].Font, FontStyle.Bold);
            }
            else
            {
                //選択されていないタブ
                backBrush = new SolidBrush(tab.TabPages[e.Index].BackColor); //背景
                foreFont = new Font(tab.TabPages[e.Index].Font, FontStyle.Regular);
            }

            //背景描写用の四角形
            Rectangle backRect = e.Bounds;

            //タブ見出し部分
            backRect.Y = backRect.Y + 1;

            //文字列の配置指定用
            StringFormat flags = new StringFormat();
            flags.Alignment = StringAlignment.Center;
            flags.LineAlignment = StringAlignment.Center;

            //背景部分を描写します
            e.Graphics.FillRectangle(backBrush, e.Bounds);

            //文字列を描画する
            e.Graphics.DrawString(tabText, foreFont, foreBrush, backRect, flags);

            //リソースを解放
            flags.Dispose();
            foreFont.Dispose();
            backBrush.Dispose();
            foreBrush.Dispose();

            tabText = null;
        }

        private void Help_Button_Click(object sender, EventArgs e)
        {
            // Opens the help navigator at this dialog's topic, relative to the parent control.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0003, this.Parent);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both grids have columns in the order name (read-only), value, key, and user-added rows
        /// are off, which the row indexing above relies on. The N2 format on the value columns
        /// leaves string values unchanged, and all values placed by this form are strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetModelCellPropertyDetailForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.Cancel = new System.Windows.Forms.Button();
            this.FileSave = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.FileName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.FileOpen = new System.Windows.Forms.Button();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.ModelPropertyDataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelModelProperty = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.ModelInitialDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelModelInitial = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelPropertyDataGridView)).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FileSave
            // 
            resources.ApplyResources(this.FileSave, "FileSave");
            this.FileSave.Name = "FileSave";
            this.FileSave.UseVisualStyleBackColor = true;
            this.FileSave.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // ParaSet
            // 
            resources.ApplyResources(this.ParaSet, "ParaSet");
            this.ParaSet.Name = "ParaSet";
            this.ParaSet.UseVisualStyleBackColor = true;
            this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.HelpJump_button);
            this.panel1.Controls.Add(this.Cancel);
            this.panel1.Controls.Add(this.ParaSet);
            this.panel1.Controls.Add(this.FileSave);
            this.panel1.Controls.Add(this.FileName);
            this.panel1.Controls.Add(this.FileOpen);
            this.panel1.Controls.Add(this.LabelFileName);
            this.panel1.Name = "panel1";
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // FileOpen
            // 
            resources.ApplyResources(this.FileOpen, "FileOpen");
            this.FileOpen.Name = "FileOpen";
            this.FileOpen.UseVisualStyleBackColor = true;
            this.FileOpen.Click += new System.EventHandler(this.FileOpen_Click);
            // 
            // LabelFileName
            // 
            resources.ApplyResources(this.LabelFileName, "LabelFileName");
            this.LabelFileName.Name = "LabelFileName";
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.RestoreDirectory = true;
            // 
            // TabControl1
            // 
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControl_DrawItem);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.Color.Transparent;
            this.TabPage1.Controls.Add(this.ModelPropertyDataGridView);
            this.TabPage1.Controls.Add(this.LabelModelProperty);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // ModelPropertyDataGridView
            // 
            this.ModelPropertyDataGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ModelPropertyDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ModelPropertyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModelPropertyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            resources.ApplyResources(this.ModelPropertyDataGridView, "ModelPropertyDataGridView");
            this.ModelPropertyDataGridView.Name = "ModelPropertyDataGridView";
            this.ModelPropertyDataGridView.RowHeadersVisible = false;
            this.ModelPropertyDataGridView.RowTemplate.ErrorText = "入力値が誤っています。";
            this.ModelPropertyDataGridView.RowTemplate.Height = 20;
            this.ModelPropertyDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // LabelModelProperty
            // 
            resources.ApplyResources(this.LabelModelProperty, "LabelModelProperty");
            this.LabelModelProperty.Name = "LabelModelProperty";
            // 
            // TabPage2
            // 
            this.TabPage2.BackColor = System.Drawing.Color.Transparent;
            this.TabPage2.Controls.Add(this.ModelInitialDataGridView);
            this.TabPage2.Controls.Add(this.LabelModelInitial);
            resources.ApplyResources(this.TabPage2, "TabPage2");
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // ModelInitialDataGridView
            // 
            this.ModelInitialDataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.ModelInitialDataGridView, "ModelInitialDataGridView");
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ModelInitialDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ModelInitialDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModelInitialDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.ModelInitialDataGridView.Name = "ModelInitialDataGridView";
            this.ModelInitialDataGridView.RowHeadersVisible = false;
            this.ModelInitialDataGridView.RowTemplate.ErrorText = "入力値が誤っています。";
            this.ModelInitialDataGridView.RowTemplate.Height = 20;
            this.ModelInitialDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // LabelModelInitial
            // 
            resources.ApplyResources(this.LabelModelInitial, "LabelModelInitial");
            this.LabelModelInitial.Name = "LabelModelInitial";
            // 
            // McDotNetModelCellPropertyDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McDotNetModelCellPropertyDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelPropertyDataGridView)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
