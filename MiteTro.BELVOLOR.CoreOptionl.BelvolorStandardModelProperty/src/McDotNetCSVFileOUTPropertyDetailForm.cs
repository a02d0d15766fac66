/*
 * Edits the property set of the CSV output model through a dialog. EditParameter copies five
 * values from m_csPropertyInfo into the controls: the output interval, the overwrite/auto switch
 * and three file or folder names. The user can then edit them or load them from a CSV or XML file.
 * ParaSet_Click checks them with ParaSet_Check, then ParaRegist writes back each value that
 * differs from m_csOriginalPropertyInfo. FileSave_Click saves the current control values to an XML
 * file, and the two radio buttons decide which name controls are enabled and which of them
 * ParaSet_Check examines.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

using MiteTro.BELVOLOR.CoreImpl.Data;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

//************************************************************
//■クラス概要
//	CSVファイル出力モデルのプロパティ変更フォーム
//
//	ファイル変更の表示と、管理を行うクラス
//************************************************************

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public partial class McDotNetCSVFileOUTPropertyDetailForm : McDotNetModelCellPropertyDetailBaseForm, McModelCellPropertyDetailFormIF
    {
        //リソースからフォルダ選択のダイアログのデフォルトテキスト取得
        private static readonly String FOLDER_DLG_DESCRIPTION = McStandardModelPropertyResources.ResourceManager.GetString("FILE_DLG_SELECT_FOLDER");

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// Only builds the controls from the designer. Stored values appear once EditParameter
        /// runs; until then the interval shows the designer default of 3600 and neither radio
        /// button is checked.
        /// </summary>
        public McDotNetCSVFileOUTPropertyDetailForm()
        {
            InitializeComponent();
        }
        #endregion

        #region パラメータ編集

        /// <summary>
        /// Each key is applied only when GetInfo reports that it found it, so a missing name leaves
        /// its text box unchanged. A missing switch falls back to overwrite mode, which means one
        /// radio button always ends up checked, and its CheckedChanged handler then enables the
        /// matching controls. Because of the `as` cast, a property object of any other type skips
        /// the whole body.
        /// </summary>
        public virtual void EditParameter()
        {
            string sValue = null;
            long lValue = 0;
            double dValue = 0.0;

            McModelPropertyInfo pCSPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
            if (pCSPropertyInfo != null)
            {
                //csv出力時間ラグ
                if (pCSPropertyInfo.GetInfo("OUTTIME_LAG", ref dValue))
                {
                    // The stored lag is not clamped here, unlike in FileOpen_Click. It has to lie
                    // within the control's range of 1 to 864000 set in the designer, because
                    // setting NumericUpDown.Value outside Minimum and Maximum throws
                    // ArgumentOutOfRangeException.
                    Interval_UpDown.Value = (decimal)dValue;
                }
                //上書き・自動切替
                if (pCSPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref lValue))
                {
                    // A stored 0 means auto mode. Any other value, including a negative one, means
                    // overwrite. FileOpen_Click uses the same mapping, and ParaRegist and
                    // FileSave_Click only ever write 0 or 1.
                    if (lValue == 0)
                    {//自動
                        Auto_RadioButton.Checked = true;
                    }
                    else
                    {//上書き
                        UpDate_RadioButton.Checked = true;
                    }
                }
                else
                {
                    // If the switch key is absent, overwrite mode is chosen so that the dialog
                    // never opens with both modes unchecked.
                    UpDate_RadioButton.Checked = true;
                }
                //上書き_ファイル名の設定
                if (pCSPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref sValue))
                {
                    OverWriteFileName_TextBox.Text = sValue;
                }
                //自動_出力先の設定
                if (pCSPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref sValue))
                {
                    WriteDirectory_TextBox.Text = sValue;
                }
                //自動_ファイル名の設定
                if (pCSPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref sValue))
                {
                    WriteFileName_TextBox.Text = sValue;
                }
            }
        }
        #endregion

        #region OK・キャンセル処理（基底の仮想関数をオーバーライド）
        /// <summary>
        /// Does nothing. The edited values reach the property object through ParaRegist when the
        /// parameter-set button is pressed.
        /// </summary>
        public override void FinalOK()
        {
            //何も入らない。
        }

        /// <summary>
        /// Does nothing. Nothing has been written to the property objects before registration, so
        /// there is nothing to undo.
        /// </summary>
        public override void FinalCancel()
        {
            //何も入らない。
        }
        #endregion

        #region ファイルを開くボタン押下時の処理
        /// <summary>
        /// Loads a saved parameter file into the controls only; the values still have to be
        /// registered with the parameter-set button. Every value starts from a default (lag 0,
        /// overwrite, empty names), so a key missing from the file resets its control instead of
        /// keeping the earlier entry. The format is chosen from the last four characters, compared
        /// case-insensitively. A file with any other extension just applies the defaults: lag 1
        /// after clamping, overwrite mode and empty names.
        /// </summary>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // The XML branch below reads the factory ID and model kind from m_csPropertyInfo.
            if (m_csPropertyInfo != null || m_csInitialInfo != null)
            {
                // Cleared so the dialog does not preselect the previous name.
                OpenFileDialog.FileName = "";
                OpenFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML_CSV;

                if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileName.Text = OpenFileDialog.FileName;

                    string strCsvFile = OpenFileDialog.FileName;
                    HySFile csfile = new HySFile(new HySString(strCsvFile));
                    if (csfile.Exist())
                    {
                        double TIME_LAG = 0;
                        long OVER_WRITE_OR = 1;
                        string OVER_WRITE_FILE_NAME = "";
                        string WRITE_DIRECTORY_NAME = "";
                        string WRITE_FILE_NAME = "";

                        //拡張子がcsvだった場合
                        if (strCsvFile.IndexOf(".csv", strCsvFile.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // Open returning 0 is treated as success. On any other result nothing
                            // is read and the defaults stay in place. ReadText fills hsBuff one
                            // line at a time, and the loop ends when it returns 0.
                            HySString hsBuff = new HySString();
                            if (csfile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                            {
                                while (csfile.ReadText(ref hsBuff) != 0)
                                {
                                    string[] Buff;
                                    // A line is used only when it splits into exactly four
                                    // comma-separated fields and the first field is "[P]". Field 2
                                    // holds the value and field 3 holds the key. For example,
                                    // "[P],x,120,OUTTIME_LAG" sets TIME_LAG to 120. A value that
                                    // itself contains a comma produces more than four fields, so
                                    // its line is skipped.
                                    Buff = hsBuff.ToString().Split(',');
                                    if (Buff.Length == 4 && Buff[0] != "#")
                                    {
                                        if (Buff[0] == "[P]")
                                        {
                                            if (Buff[3].CompareTo("OUTTIME_LAG") == 0)
                                            {
                                                // A number that does not parse leaves the earlier
                                                // value in place. Parsing uses the current culture.
                                                // When the same key appears on several lines, the
                                                // last line wins.
                                                if (double.TryParse(Buff[2].ToString(), out double dBuff))
                                                {
                                                    TIME_LAG = dBuff;
                                                }
                                            }
                                            else if (Buff[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH) == 0)
                                            {
                                                if (long.TryParse(Buff[2].ToString(), out long lBuff))
                                                {
                                                    OVER_WRITE_OR = lBuff;
                                                }
                                            }
                                            else if (Buff[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME) == 0)
                                            {
                                                OVER_WRITE_FILE_NAME = Buff[2].ToString();
                                            }
                                            else if (Buff[3].CompareTo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME) == 0)
                                            {
                                                WRITE_DIRECTORY_NAME = Buff[2].ToString();
                                            }
                                            else if (Buff[3].CompareTo(BelvolorStandardModelDefine.WRITE_FILE_NAME) == 0)
                                            {
                                                WRITE_FILE_NAME = Buff[2].ToString();
                                            }
                                        }
                                    }
                                }
                                csfile.Close();
                            }
                        }
                        //拡張子がxmlだった場合
                        else if (strCsvFile.IndexOf(".xml", strCsvFile.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // Reads only the first property node under the root into a fresh
                            // McPropertyInfo. That object is built with the factory ID and model
                            // kind of m_csPropertyInfo, so the same key definitions apply.
                            HySXmlNode pRoot = new HySXmlReader(strCsvFile).GetRootNode();
                            Int32 lNodeCnt = 0;
                            HySXmlNodeList pProperty = null;
                            pProperty = pRoot.GetChildNodeListByTagName(McDefine.xml_PROPERTY);
                            lNodeCnt = (Int32)pProperty.GetCount();
                            // With no property node in the file, all defaults stay in place.
                            if (lNodeCnt > 0)
                            {
                                long lValue = 0;
                                double dValue = 0.0;
                                // One string buffer is shared by the three name lookups, and each
                                // successful lookup copies it out at once.
                                string sValue = "";
                                McPropertyInfo pPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());
                                pPropertyInfo.XmlIN(pProperty.GetNode(0));
                                if (pPropertyInfo.GetInfo("OUTTIME_LAG", ref dValue))
                                {
                                    TIME_LAG = dValue;
                                }
                                if (pPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref lValue))
                                {
                                    OVER_WRITE_OR = lValue;
                                }
                                if (pPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref sValue))
                                {
                                    OVER_WRITE_FILE_NAME = sValue;
                                }
                                if (pPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref sValue))
                                {
                                    WRITE_DIRECTORY_NAME = sValue;
                                }
                                if (pPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref sValue))
                                {
                                    WRITE_FILE_NAME = sValue;
                                }
                            }
                        }

                        // Clamps the lag to the control's range of 1 to 864000 before assigning
                        // Value. For example, a file lag of -5 becomes 1, 900000 becomes 864000,
                        // and 120 stays 120. A file without the key keeps the default of 0 and
                        // ends up at 1.
                        if (TIME_LAG <= 0)
                        {
                            TIME_LAG = 1;
                        }
                        else if (TIME_LAG > 864000)
                        {
                            TIME_LAG = 864000;
                        }
                        Interval_UpDown.Value = (decimal)TIME_LAG;

                        // Uses the same encoding as EditParameter: 0 selects auto mode and any
                        // other value selects overwrite.
                        if (OVER_WRITE_OR == 0)
                        {//自動
                            Auto_RadioButton.Checked = true;
                        }
                        else
                        {//上書き
                            UpDate_RadioButton.Checked = true;
                        }

                        // All three text boxes are replaced, including the ones that belong to the
                        // mode not selected.
                        OverWriteFileName_TextBox.Text = OVER_WRITE_FILE_NAME;
                        WriteDirectory_TextBox.Text = WRITE_DIRECTORY_NAME;
                        WriteFileName_TextBox.Text = WRITE_FILE_NAME;
                    }
                }
            }
        }
        #endregion

        #region ファイルを保存ボタン押下時の処理
        /// <summary>
        /// Validates first. If any check fails, it returns and leaves the red highlights showing.
        /// Otherwise it builds a fresh McPropertyInfo holding only the keys that m_csPropertyInfo
        /// defines, fills it from the controls and writes it as XML under a "PropertyRoot" element.
        /// The saved values come from the controls rather than the property object, so edits that
        /// were never registered are saved too.
        /// </summary>
        private void FileSave_Click(object sender, EventArgs e)
        {
            if (ParaSet_Check()) { return; }

            if (m_csPropertyInfo != null)
            {
                // Preselects the file that was last opened or saved.
                SaveFileDialog.FileName = FileName.Text;
                SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML;
                string strWriteXMLFile;
                if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    strWriteXMLFile = SaveFileDialog.FileName;

                    //拡張子の調整
                    if (strWriteXMLFile.Substring(strWriteXMLFile.Length - 4, 4) != McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML)
                    {
                        // If the chosen name does not already end in the resource extension, the
                        // extension is appended. The comparison covers the last four characters
                        // and is case-sensitive.
                        strWriteXMLFile += McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML;
                    }
                    //ファイル名コントロールへの保存
                    FileName.Text = strWriteXMLFile;

                    HySXmlWriter xmlWriter = new HySXmlWriter(strWriteXMLFile);
                    HySXmlNode pRoot;
                    pRoot = xmlWriter.CreateRoot("PropertyRoot");
                    //出力はすべて行うようにします。
                    McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
                    // Uses the same factory ID and model kind as the edited object, so the key
                    // types copied below fit it.
                    McPropertyInfo cPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                    HySString hsBuff = new HySString();
                    HySString tipsBuff = new HySString();
                    McDefine.ValKind kindBuff = 0;

                    long lBuff = 0;
                    double dBuff = 0.0f;
                    string sBuff = "";

                    hsBuff = new HySString("OUTTIME_LAG");
                    // GetInfoType fills in the tip text and value kind for the key. A key the
                    // current property info does not define is left out of the file.
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(hsBuff, ref tipsBuff, ref kindBuff) == true)
                    {
                        cPropertyInfo.AddInfoType(hsBuff, tipsBuff, kindBuff);
                        // Converts the control's decimal value to the double stored under
                        // OUTTIME_LAG.
                        dBuff = (double)Interval_UpDown.Value;
                        cPropertyInfo.SetInfo(hsBuff, dBuff);
                    }

                    hsBuff = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(hsBuff, ref tipsBuff, ref kindBuff) == true)
                    {
                        cPropertyInfo.AddInfoType(hsBuff, tipsBuff, kindBuff);
                        //上書き
                        if (UpDate_RadioButton.Checked == true)
                        {
                            // Writes 1 for overwrite and 0 for auto, which EditParameter and
                            // FileOpen_Click read back.
                            lBuff = 1;
                        }
                        else
                        {//自動
                            lBuff = 0;
                        }
                        cPropertyInfo.SetInfo(hsBuff, lBuff);
                    }

                    hsBuff = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(hsBuff, ref tipsBuff, ref kindBuff) == true)
                    {
                        cPropertyInfo.AddInfoType(hsBuff, tipsBuff, kindBuff);
                        sBuff = OverWriteFileName_TextBox.Text;
                        cPropertyInfo.SetInfo(hsBuff, sBuff);
                    }

                    hsBuff = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(hsBuff, ref tipsBuff, ref kindBuff) == true)
                    {
                        cPropertyInfo.AddInfoType(hsBuff, tipsBuff, kindBuff);
                        sBuff = WriteDirectory_TextBox.Text;
                        cPropertyInfo.SetInfo(hsBuff, sBuff);
                    }

                    hsBuff = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
                    if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(hsBuff, ref tipsBuff, ref kindBuff) == true)
                    {
                        cPropertyInfo.AddInfoType(hsBuff, tipsBuff, kindBuff);
                        sBuff = WriteFileName_TextBox.Text;
                        cPropertyInfo.SetInfo(hsBuff, sBuff);
                    }

                    // XmlOUT builds the node from the filled McPropertyInfo. The node is attached
                    // under the root before Save writes the file.
                    pRoot.AppendChild(cPropertyInfo.XmlOUT(ref xmlWriter));
                    xmlWriter.Save();
                }
            }
        }
        #endregion

        #region パラメータ登録ボタン押下時の処理
        /// <summary>
        /// Validation errors keep the dialog open. Otherwise the dialog closes with OK when
        /// ParaRegist changed at least one value, and with Cancel when nothing differed, so
        /// confirming without any edits reports Cancel to the caller.
        /// </summary>
        private void ParaSet_Click(object sender, EventArgs e)
        {
            if (ParaSet_Check()) { return; }
            if (ParaRegist() == true) { DialogResult = DialogResult.OK; }
            else { DialogResult = DialogResult.Cancel; }
            Close();
        }
        #endregion

        #region キャンセルボタン押下時の処理
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Discards the edits in the controls, since they were never copied into a property
            // object.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region パラメータ登録前チェック（パラメータ登録とOKボタンのチェック）
        /// <summary>
        /// Returns true when there is an error, which is why both callers return on true. Every
        /// field is checked instead of stopping at the first failure. A failing control turns red
        /// and a passing one goes back to Color.Empty, so highlights left from an earlier attempt
        /// are cleared.
        /// </summary>
        private bool ParaSet_Check()
        {
            // These characters are rejected in names. Backslash is not among them, so a relative
            // name with subfolders such as "sub\out.csv" passes. A drive-qualified path such as
            // "C:\x.csv" fails because of its colon.
            string otherFileName = "/:,;*?\"<>|";
            bool CheckErr = false;

            //出力間隔
            double dInterval = (double)Interval_UpDown.Value;
            // Uses the same bounds as the clamp in FileOpen_Click and the designer range of the
            // control.
            if (dInterval > 0 && dInterval <= 864000)
            {
                Interval_UpDown.BackColor = Color.Empty;
            }
            else
            {
                Interval_UpDown.BackColor = Color.Red;
                CheckErr = true;
            }

            //上書き_ファイル名
            if (UpDate_RadioButton.Checked == true)
            {
                // The overwrite name is checked only in overwrite mode. An empty name or one
                // containing a rejected character is an error.
                if (OverWriteFileName_TextBox.Text == "" ||
                OverWriteFileName_TextBox.Text.IndexOfAny(otherFileName.ToCharArray()) != -1)
                {
                    OverWriteFileName_TextBox.BackColor = Color.Red;
                    CheckErr = true;
                }
                else
                {
                    OverWriteFileName_TextBox.BackColor = Color.Empty;
                }
            }
            
            //自動_出力先
            //自動_ファイル名
            if (Auto_RadioButton.Checked == true)
            {
                // In auto mode both the folder and the file name must be non-empty and free of the
                // rejected characters, and each failing field is marked separately.
                if (WriteDirectory_TextBox.Text == "" ||
                   WriteDirectory_TextBox.Text.IndexOfAny(otherFileName.ToCharArray()) != -1)
                {                     
                    WriteDirectory_TextBox.BackColor = System.Drawing.Color.Red;
                    CheckErr = true;
                }
                else
                {
                    WriteDirectory_TextBox.BackColor = System.Drawing.Color.Empty;
                }
                if (WriteFileName_TextBox.Text == "" ||
                    WriteFileName_TextBox.Text.IndexOfAny(otherFileName.ToCharArray()) != -1)
                {
                    WriteFileName_TextBox.BackColor = System.Drawing.Color.Red;
                    CheckErr = true;
                }
                else
                {
                    WriteFileName_TextBox.BackColor = System.Drawing.Color.Empty;
                }
            }

            return CheckErr;
        }
        #endregion

        #region パラメータ登録処理
        /// <summary>
        /// Compares each control value with the stored value in m_csOriginalPropertyInfo and writes
        /// only the differing values into m_csPropertyInfo. It returns true if at least one was
        /// written. Keys that the original does not define are skipped, and a null original means
        /// nothing is written and false is returned. For example, with an original switch of 1 and
        /// Auto checked, lBuff becomes 0, differs from 1, is written, and true is returned.
        /// </summary>
        private bool ParaRegist()
        {
            HySString hsName = null;
            HySString tipsBuff = new HySString();
            McDefine.ValKind kindBuff = 0;

            double dBuff = 0.0f;
            double dBuffCur = 0.0;
            long lBuff = 0;
            long lBuffCur = 0;
            string sBuff = "";
            string sBuffCur = "";

            bool bRet = false;
            if (m_csOriginalPropertyInfo != null)
            {
                //csv出力時間ラグ
                hsName = new HySString("OUTTIME_LAG");
                if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(hsName, ref tipsBuff, ref kindBuff) == true)
                {
                    // The decimal control value converts exactly to the compared double for the
                    // whole numbers the control allows by default.
                    dBuff = (double)Interval_UpDown.Value;
                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(hsName, ref dBuffCur);
                    if (dBuff != dBuffCur)
                    {
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(hsName, dBuff);
                        bRet = true;
                    }
                }

                //上書き・自動切替
                hsName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
                if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(hsName, ref tipsBuff, ref kindBuff) == true)
                {
                    // Starts from overwrite, so if neither radio button is checked the value 1 is
                    // compared and written.
                    lBuff = 1;//上書き
                    if (Auto_RadioButton.Checked == true)
                    {
                        //自動
                        lBuff = 0;
                    }

                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(hsName, ref lBuffCur);
                    if (lBuff != lBuffCur)
                    {
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(hsName, lBuff);
                        bRet = true;
                    }
                }

                //上書き_ファイル名の設定
                hsName = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
                if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(hsName, ref tipsBuff, ref kindBuff) == true)
                {
                    sBuff = OverWriteFileName_TextBox.Text;
                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(hsName, ref sBuffCur);
                    if (sBuff != sBuffCur)
                    {
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(hsName, sBuff);
                        bRet = true;
                    }
                }

                //自動_出力先の設定
                hsName = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
                if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(hsName, ref tipsBuff, ref kindBuff) == true)
                {
                    sBuff = WriteDirectory_TextBox.Text;
                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(hsName, ref sBuffCur);
                    if (sBuff != sBuffCur)
                    {
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(hsName, sBuff);
                        bRet = true;
                    }
                }
                //自動_ファイル名の設定
                hsName = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
                if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(hsName, ref tipsBuff, ref kindBuff) == true)
                {
                    sBuff = WriteFileName_TextBox.Text;
                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(hsName, ref sBuffCur);
                    if (sBuff != sBuffCur)
                    {
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(hsName, sBuff);
                        bRet = true;
                    }
                }
            }

            return bRet;
        }
        #endregion

        #region DataGridView関連

        /// <summary>
        /// Choosing the second tab switches straight back to the first, so the initial-value grid
        /// cannot be shown by the user. The switch back raises this event again, but the check then
        /// fails and nothing more happens.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabControl1.SelectedTab == TabPage2)
            {
                TabControl1.SelectedTab = TabPage1;//戻す
            }
        }
        /// <summary>
        /// The designer sets the tab control to OwnerDrawFixed, so this handler paints every tab
        /// header. The selected tab gets a white background and bold text. Other tabs use the
        /// page's own back color and regular text. All labels are black and centred.
        /// </summary>
        private void TabControl_DrawItem(Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            TabControl tc = (TabControl)sender;
            // 現在描画のタブ名
            string tname = tc.TabPages[e.Index].Text;
            // フォントや背景色などをデフォルト値から取得
            Brush tfcolor = new SolidBrush(Color.Black);
            Font tfont;
            Brush tbcolor;
            // 選択されているタブの場合は、タブの背景色と文字の書式を変更
            if (e.State == DrawItemState.Selected)
            {
                //背景色
                tbcolor = new SolidBrush(Color.White);
                // 選択中のタブの文字の書式
                tfont = new Font(tc.TabPages[e.Index].Font, FontStyle.Bold);
            }
            else
            {
                // Both pages have BackColor Transparent in the designer, so an unselected header
                // gets a fully transparent fill.
                tbcolor = new SolidBrush(tc.TabPages[e.Index].BackColor);
                tfont = new Font(tc.TabPages[e.Index].Font, FontStyle.Regular);
            }
            Rectangle r = e.Bounds;
            // The text rectangle sits one pixel lower than the filled background.
            r.Y = r.Y + 1;
            // 文字描画領域（STRINGFORMAT）の横方向と縦方向の位置を
            // Center（文字列の中央）に設定
            StringFormat cs = new StringFormat();
            cs.Alignment = StringAlignment.Center;
            cs.LineAlignment = StringAlignment.Center;
            // タブの描画（背景色）
            e.Graphics.FillRectangle(tbcolor, e.Bounds);
            // 文字列の描画
            e.Graphics.DrawString(tname, tfont, tfcolor, r, cs);
            //解放処理
            cs.Dispose();
            // The font, brushes and format are created on every draw call, so each is disposed
            // here.
            tfont.Dispose();
            tbcolor.Dispose();
            tfcolor.Dispose();
            tname = null;
        }
        #endregion

        #region Helpボタン押下
        /// <summary>
        /// Opens a fixed help topic, passing the parent control as the owner.
        /// </summary>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            //ヘルプのジャンプ
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0023, base.Parent);
        }

        #endregion

        #region ファイル名の指定ボタンクリック処理
        /// <summary>
        /// Starts the save dialog in &lt;data home&gt;\&lt;project group&gt;\OutputData, or in the
        /// data home itself when that folder does not exist. If a relative name is already entered,
        /// it is resolved against the project-group folder and preselected when its parent folder
        /// exists. After OK, GetRelativePathBasedOnProjectGroup turns the chosen path into the
        /// relative form kept in the text box. This needs m_csScreen to be a
        /// McDotNetCSVFileOUTScreen.
        /// </summary>
        private void SelectFileName_Click(object sender, EventArgs e)
        {
            string strDataDir = ((McDotNetCSVFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString()
                + "\\" + ((McDotNetCSVFileOUTScreen)m_csScreen).GetProjectGroupName().ToString();
            strDataDir += "\\OutputData";
            if (!Directory.Exists(strDataDir))
            {
                strDataDir = ((McDotNetCSVFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString();
            }
            SaveFileDialog.InitialDirectory = strDataDir;
            if (OverWriteFileName_TextBox.Text != "")
            {
                string strFileBuff = ((McDotNetCSVFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString()
                    + "\\" + ((McDotNetCSVFileOUTScreen)m_csScreen).GetProjectGroupName().ToString()
                    + "\\" + OverWriteFileName_TextBox.Text;
                // GetFullPath normalizes the path. For example, "..\x.csv" resolves to <data
                // home>\x.csv, one level above the project-group folder.
                strFileBuff = System.IO.Path.GetFullPath(strFileBuff);
                if (Directory.Exists(Directory.GetParent(strFileBuff).ToString()))
                {
                    SaveFileDialog.FileName = System.IO.Path.GetFullPath(strFileBuff);
                }
            }

            // The dialog is shared with FileSave_Click, which sets its own FileName and Filter
            // each time, so the CSV filter has to be set here again.
            SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_CSV;
            if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                HySString _file_name = new HySString(SaveFileDialog.FileName);
                HySString _relative_dir = new HySString();
                ((McDotNetCSVFileOUTScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(_file_name, ref _relative_dir);
                OverWriteFileName_TextBox.Text = _relative_dir.ToString();
            }
        }
        #endregion

        #region フォルダ指定ボタン押下
        /// <summary>
        /// Opens a folder browser at the project-group folder, or at the stored relative folder
        /// resolved against it. After OK, the chosen folder is stored relative to the project
        /// group. Any exception inside is caught and discarded, and the text box then stays as it
        /// was.
        /// </summary>
        private void SelectFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = FOLDER_DLG_DESCRIPTION;

                string strDataDir = ((McDotNetCSVFileOUTScreen)m_csScreen).GetDataHomeDirectory().ToString()
                        + "\\" + ((McDotNetCSVFileOUTScreen)m_csScreen).GetProjectGroupName().ToString();
                if (WriteDirectory_TextBox.Text != "")
                {
                    strDataDir += "\\" + WriteDirectory_TextBox.Text;
                    // Resolves segments such as ".." so the browser starts at a real absolute
                    // path.
                    strDataDir = System.IO.Path.GetFullPath(strDataDir);
                }
                dlg.SelectedPath = strDataDir;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    HySString _file_name = new HySString(dlg.SelectedPath);

                    HySString _relative_dir = new HySString();
                    ((McDotNetCSVFileOUTScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(_file_name, ref _relative_dir);
                    WriteDirectory_TextBox.Text = _relative_dir.ToString();
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// When one radio button is selected, CheckedChanged fires on both buttons. Acting only on
        /// the button that became checked means one handler sets the state. This one enables the
        /// overwrite-name controls and disables the auto-mode folder and file-name controls.
        /// </summary>
        private void UpDate_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                OverWriteFileName_TextBox.Enabled = true;
                SelectFileName.Enabled = true;
                WriteDirectory_TextBox.Enabled = false;
                SelectFolder.Enabled = false;
                WriteFileName_TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// The mirror of the overwrite handler: auto mode enables the folder and file-name controls
        /// and disables the overwrite name and its picker.
        /// </summary>
        private void Auto_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                OverWriteFileName_TextBox.Enabled = false;
                SelectFileName.Enabled = false;
                WriteDirectory_TextBox.Enabled = true;
                SelectFolder.Enabled = true;
                WriteFileName_TextBox.Enabled = true;
            }
        }

    }
}
