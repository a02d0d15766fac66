/*
 * A Windows Forms dialog that edits the settings of a CSV output merge model cell: an output
 * interval, a switch between one overwrite file and a directory plus file name, and the order of
 * the input elements. EditParameter fills the controls from m_csPropertyInfo and rebuilds the
 * input element list from the cell's input connections when the stored list is missing or no
 * longer matches them. FileOpen_Click loads the same values from a CSV or XML file, and
 * FileSave_Click writes them out as XML. ParaSet_Click validates with ParaSet_Check, then
 * ParaRegist compares each control with m_csOriginalPropertyInfo and writes only the changed
 * values into m_csPropertyInfo. The two radio buttons decide which group of path fields is enabled
 * and validated.
 */
namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel {

using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// CSVファイル出力機能を統合したモデルプロパティ詳細フォームクラスである。
/// </summary>
public class McDotNetCSVFileOUTMergePropertyDetailForm : McDotNetModelCellPropertyDetailBaseForm, McModelCellPropertyDetailFormIF {

    // フォルダ選択ダイアログ
    private static readonly string FOLDER_DLG_DESCRIPTION = McStandardModelPropertyResources.ResourceManager.GetString("FILE_DLG_SELECT_FOLDER");

    /// <summary>
    /// モデルプロパティ詳細フォームクラスのコンストラクタである。
    /// </summary>
    public McDotNetCSVFileOUTMergePropertyDetailForm() : 
        base() {

        //
        // この呼び出しは、Windows フォーム デザイナで必要です。
        //
        InitializeComponent();
    }

    /// <summary>
    /// パラメータ設定を行う。
    /// </summary>
    public virtual void EditParameter() {

        // These locals receive values through the ref parameters of GetInfo, and sValue is reused
        // for every string key read below.
        string sValue           = null;
        long lOverWriteOrOther  = 0;
        double dOUTTIME_LAG     = 0;

        // The "as" cast yields null when the property info is not a McModelPropertyInfo, and then
        // the method leaves every control as it is.
        McModelPropertyInfo csModelPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;

        if (csModelPropertyInfo != null) {

            // When OUTTIME_LAG is absent, Interval_UpDown keeps its designer default of 3600. A
            // stored value must lie within the control's 1 to 864000 range, because NumericUpDown
            // throws ArgumentOutOfRangeException for a value outside Minimum and Maximum.
            if (csModelPropertyInfo.GetInfo("OUTTIME_LAG", ref dOUTTIME_LAG)) {
                Interval_UpDown.Value = (decimal)dOUTTIME_LAG;
            }

            // A stored 0 selects the per-directory (Auto) mode. Any other value, or a missing key,
            // selects the overwrite (UpDate) mode. For example, 0 checks Auto, and 1 or 2 check
            // UpDate. Checking a radio button raises its CheckedChanged handler, which enables the
            // matching text boxes.
            if (csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref lOverWriteOrOther)) {
                if (lOverWriteOrOther == 0) {
                    Auto_RadioButton.Checked = true;
                } else {
                    UpDate_RadioButton.Checked = true;
                }
            } else {
                UpDate_RadioButton.Checked = true;
            }

            // When a key is absent, the matching text box keeps whatever text it already holds.
            if (csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref sValue)) {
                OverWriteFileName_TextBox.Text = sValue;
            }

            if (csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref sValue)) {
                WriteDirectory_TextBox.Text = sValue;
            }

            if (csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref sValue)) {
                WriteFileName_TextBox.Text = sValue;
            }

            // The list is cleared first so that a repeated call does not append duplicates.
            InputElementList.Items.Clear();
            // The cast throws InvalidCastException if the property info is not a
            // McCellModelPropertyInfo. The connection list is the source of truth for which input
            // elements exist.
            HySDataLinkedList csInputModelInfoList = ((McCellModelPropertyInfo)csModelPropertyInfo).GetInputConnectionInfoList();

            csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.INPUT_LINE_NUM, ref sValue);
            // With no input connections, the rebuild adds nothing, so the list stays empty.
            if (csInputModelInfoList.GetCount() == 0) {
                InputElementListInitialize(csModelPropertyInfo);
            } else {

                // The stored count is compared as text with the connection count. For example, 3
                // connections against a stored "2" discards the saved order and rebuilds the list
                // in connection order.
                if (csModelPropertyInfo.GetInfo(BelvolorStandardModelDefine.INPUT_LINE_NUM, ref sValue)) {
                    if (csInputModelInfoList.GetCount().ToString().Equals(sValue) == false) {
                        InputElementListInitialize(csModelPropertyInfo);
                    } else {
                        // Here sValue equals the connection count's decimal text, so the parse
                        // succeeds.
                        int nLineNum = int.Parse(sValue);
                        for (int i = 0; i < nLineNum; i++) {
                            // Saved items sit under the keys "0", "1", … in the order the user
                            // arranged them. ParaRegist writes them the same way.
                            HySString sKey = new HySString(i.ToString());
                            csModelPropertyInfo.GetInfo(sKey, ref sValue);
                            // If any saved ID no longer matches a current connection, the partly
                            // filled list is cleared and rebuilt in connection order, and the
                            // user's order is lost.
                            if (CheckElementID(csModelPropertyInfo, sValue) == false) {
                                InputElementList.Items.Clear();
                                InputElementListInitialize(csModelPropertyInfo);
                                break;
                            }
                            // The item matched a live connection, so it is kept in its saved
                            // position.
                            InputElementList.Items.Add(sValue);
                        }
                    }
                } else {
                    InputElementListInitialize(csModelPropertyInfo);
                }
            }
        }
    } //  McDotNetCSVFileOUTMergePropertyDetailForm::EditParameter()

    /// <summary>
    /// 入力接続情報に指定の要素IDが存在するかの判定を行う。
    /// </summary>
    /// <param name="csModelPropertyInfo">モデルプロパティ情報クラス</param>
    /// <param name="sID">要素ID</param>
    private bool CheckElementID(McModelPropertyInfo csModelPropertyInfo, string sID) {
        // Builds each connection's display ID the same way InputElementListInitialize does and
        // compares it with sID. The two methods must stay in step, or saved lists will always be
        // rebuilt.
        HySDataLinkedList csInputConnectInfoList = ((McCellModelPropertyInfo)csModelPropertyInfo).GetInputConnectionInfoList();
        HySString sElementID = null;

        // An empty connection list skips the loop, and the method returns false.
        for (long i = 0; i < csInputConnectInfoList.GetCount(); i++) {
            McModelInfo csInputModelInfo = csInputConnectInfoList.GetData(i) as McModelInfo;
            if (csInputModelInfo != null) {
                McCellArrayTranInfoPropertyInfo csTranInfoPropertyInfo = csInputModelInfo.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
                if (csTranInfoPropertyInfo != null) {
                    sElementID = csTranInfoPropertyInfo.GetUpperModelInfo().GetElementID().GetString();
                    // Only IDs that contain '-' are compared here. An ID without '-' never
                    // matches, even though InputElementListInitialize lists such IDs unchanged.
                    if (sElementID.ToString().IndexOf('-') != -1) {
                        // Keeps the text before the first '-'. For example, "E12-3" becomes "E12".
                        sElementID = new HySString(sElementID.ToString().Substring(0, sElementID.ToString().IndexOf('-')));
                        HySString sUserName = csTranInfoPropertyInfo.GetUpperModelInfo().GetUserName();
                        // A non-empty user name is appended in brackets. For example, "E12" with
                        // the name "Pump" becomes "E12[Pump]".
                        if (sUserName != "") {
                            sUserName = new HySString("[") + sUserName + new HySString("]");
                            sElementID = sElementID + sUserName;
                        }
                        if (sID.Equals(sElementID.ToString())) {
                            return true;
                        }
                    }
                }
            }
            
        }
        // No connection produced a display ID equal to sID.
        return false;
    }

    /// <summary>
    /// 入力要素リストを初期化する。
    /// </summary>
    /// <param name="csModelPropertyInfo">モデルプロパティ情報クラス</param>
    private void InputElementListInitialize(McModelPropertyInfo csModelPropertyInfo) {

        // Fills InputElementList with one display ID per input connection, in connection order.
        // Entries whose data is not a McModelInfo, or whose property info is not a
        // McCellArrayTranInfoPropertyInfo, are skipped.
        HySDataLinkedList csInputModelInfoList = ((McCellModelPropertyInfo)csModelPropertyInfo).GetInputConnectionInfoList();
        HySString sTempElementID = null;
        HySString sElementID = null;

        for (long i = 0; i < csInputModelInfoList.GetCount(); ++i) {
            McModelInfo csInputModelInfo = csInputModelInfoList.GetData(i) as McModelInfo;
            if (csInputModelInfo != null) {
                McCellArrayTranInfoPropertyInfo csTranInfoPropertyInfo = csInputModelInfo.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
                if (csTranInfoPropertyInfo != null) {
                    sTempElementID = csTranInfoPropertyInfo.GetUpperModelInfo().GetElementID().GetString();
                    // An ID without '-' is listed unchanged. Otherwise it is cut at the first '-'
                    // and gets an optional "[user name]" suffix, as in CheckElementID.
                    if (sTempElementID.ToString().IndexOf('-') != -1) {
                        sTempElementID = new HySString(sTempElementID.ToString().Substring(0, sTempElementID.ToString().IndexOf('-')));
                        HySString sUserName = csTranInfoPropertyInfo.GetUpperModelInfo().GetUserName();
                        if (sUserName != "") {
                            sUserName = new HySString("[") + sUserName + new HySString("]");
                            sTempElementID = sTempElementID + sUserName;
                        }
                    }
                    sElementID = sTempElementID;
                    // Nothing checks for duplicates, so two connections with the same display ID
                    // give two identical entries.
                    InputElementList.Items.Add(sElementID.ToString());
                }
            }
        }
    }

    /// <summary>
    /// リストボックスの要素を一つ上に移動する。
    /// </summary>
    /// <param name="sender">センダーオブジェクト</param>
    /// <param name="e">イベントオブジェクト</param>
    private void MoveUpMenuItemButton_Click(object sender, EventArgs e) {

        // SelectedIndex is -1 when no item is selected.
        int index = InputElementList.SelectedIndex;

        if (index == -1) {
            return;
        }
        // The top item cannot move further up.
        if (index > 0) {
            string strSelected = InputElementList.Items[index].ToString();
            // Removing and then reinserting one slot earlier swaps the item with its neighbour.
            // For example, [A,B,C] with index 2 becomes [A,C,B].
            InputElementList.Items.RemoveAt(index);
            InputElementList.Items.Insert(index - 1, strSelected);
            // The moved item stays selected, so repeated clicks keep moving the same item.
            InputElementList.SelectedIndex = index - 1;
        }
    }

    /// <summary>
    /// リストボックスの要素を一つ下に移動する。
    /// </summary>
    /// <param name="sender">センダーオブジェクト</param>
    /// <param name="e">イベントオブジェクト</param>
    private void MoveDownMenuItemButton_Click(object sender, EventArgs e) {

        int index = InputElementList.SelectedIndex;

        if (index == -1) {
            return;
        }
        // The last item cannot move further down. For example, [A,B,C] with index 0 becomes
        // [B,A,C].
        if (index < InputElementList.Items.Count - 1) {
            string strSelected = InputElementList.Items[index].ToString();
            InputElementList.Items.RemoveAt(index);
            InputElementList.Items.Insert(index + 1, strSelected);
            InputElementList.SelectedIndex = index + 1;
        }
    }
    
    /// <summary>
    /// [OK]による後始末を行う。
    /// </summary>
    public override void FinalOK() {

        // 処理なし。
    }

    /// <summary>
    /// [キャンセル]による後始末を行う。
    /// </summary>
    public override void FinalCancel() {

        // 処理なし。
    }

    /// <summary>
    /// Loads the settings from a CSV or XML file into the controls only. The property info changes
    /// only when ParaSet_Click later registers the values.
    /// </summary>
    private void FileOpen_Click(System.Object sender, System.EventArgs e) {

        // Proceeds when either the property info or the initial info has been set.
        if (m_csPropertyInfo != null || m_csInitialInfo != null) {

            // The name is cleared so that the dialog does not preselect an earlier choice.
            OpenFileDialog.FileName = "";
            OpenFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML_CSV;

            if (OpenFileDialog.ShowDialog(this) == DialogResult.OK) {

                // The chosen path is shown before the existence check, so it appears even if no
                // values are then loaded.
                FileName.Text = OpenFileDialog.FileName;
                string sFileName = OpenFileDialog.FileName;
                HySFile csFile = new HySFile(new HySString(sFileName));
                if (csFile.Exist()) {

                    double  dOUTTIME_LAG = 0;
                    // These defaults apply for every key the file lacks. For example, a missing
                    // switch leaves overwrite mode, and a missing interval becomes 1 after the
                    // clamp below.
                    long lOverWriteOrOther = 1;     // 1:上書き、0:稼働形態別に作成
                    string sOverWriteFileName = "";
                    string sWriteDirectoryName = "";
                    string sWriteFileName = "";

                    HySString sString;

                    // The extension test looks only at the last four characters and ignores case,
                    // so ".CSV" matches. A file with any other extension falls through both
                    // branches, and the controls are then filled with the defaults.
                    if (sFileName.IndexOf(".csv", sFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0) {
                        string[] sArg;

                        sString = new HySString();

                        // Lines are read only when Open returns 0.
                        if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0) {

                            // 全体モード
                            while (csFile.ReadText(ref sString) != 0) {

                                // 入力したCSVファイルの区切りをsArgで分けている。
                                sArg = sString.ToString().Split(new char[] { ',' });

                                // カンマ区切りのArgの数をチェックして、ARG0が#以外であることをチェックしている。
                                if (sArg.Length == 4 && sArg[0] != "#") {

                                    // CSVファイルの1列目にcsvKind,2列目にpara1、3列目にStringKind,4列目にValueIDのように並んでいることから
                                    // 1列目が[P]のとき4列目のキーで値を判定する
                                    if (sArg[0] == "[P]") {
                                        // Only rows with exactly four fields, whose first field is
                                        // "[P]", are used. The key is taken from the fourth field
                                        // and the value from the third, and the second field is
                                        // ignored. For example, "[P],x,3600,OUTTIME_LAG" sets the
                                        // interval to 3600. A later row with the same key
                                        // overrides an earlier one.
                                        if (sArg[3].CompareTo("OUTTIME_LAG") == 0) {
                                            double value = 0;
                                            // A value that does not parse leaves the previous
                                            // interval in place.
                                            if (double.TryParse(sArg[2].ToString(), out value)) {
                                                dOUTTIME_LAG = value;
                                            }
                                        } else if (sArg[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH) == 0) {
                                            // On a failed parse, TryParse sets value to 0, but
                                            // lOverWriteOrOther keeps its earlier value.
                                            long value = 1;
                                            if (long.TryParse(sArg[2].ToString(), out value)) {
                                                lOverWriteOrOther = value;
                                            }
                                        } else if (sArg[3].CompareTo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME) == 0) {
                                            sOverWriteFileName = sArg[2].ToString();
                                        } else if (sArg[3].CompareTo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME) == 0) {
                                            sWriteDirectoryName = sArg[2].ToString();
                                        } else if (sArg[3].CompareTo(BelvolorStandardModelDefine.WRITE_FILE_NAME) == 0) {
                                            sWriteFileName = sArg[2].ToString();
                                        }
                                    }
                                }
                            }
                            // The file is closed only on the path where Open succeeded.
                            csFile.Close();
                        }
                        // Xmlファイルからの読み込み
                    } else if (sFileName.IndexOf(".xml", sFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0) {
                        // For XML, the root's children tagged with McDefine.xml_PROPERTY are read.
                        HySXmlNode csRootNode = new HySXmlReader(sFileName).GetRootNode();
                        HySXmlNodeList csNodeList = null;

                        csNodeList = csRootNode.GetChildNodeListByTagName(McDefine.xml_PROPERTY);

                        // With no such child, every setting keeps its default.
                        if (csNodeList.GetCount() > 0) {
                            HySString sKey;
                            HySString sVal;

                            sKey = new HySString();
                            sVal = new HySString();
                            long value = 0;
                            double dvalue = 0;
                            string svalue = "";

                            // A temporary property info with the same factory ID and model kind
                            // receives the file's values, so m_csPropertyInfo itself is not
                            // changed while loading.
                            McPropertyInfo csPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());
                            // Only the first property node is read, and any further nodes are
                            // ignored.
                            csPropertyInfo.XmlIN(csNodeList.GetNode(0));
                            if (csPropertyInfo.GetInfo("OUTTIME_LAG", ref dvalue)) {
                                dOUTTIME_LAG = dvalue;
                            }
                            if (csPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref value)) {
                                lOverWriteOrOther = value;
                            }
                            if (csPropertyInfo.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref svalue)) {
                                sOverWriteFileName = svalue;
                            }
                            if (csPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, ref svalue)) {
                                sWriteDirectoryName = svalue;
                            }
                            if (csPropertyInfo.GetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, ref svalue)) {
                                sWriteFileName = svalue;
                            }
                        }
                    }

                    // The interval is clamped to the control's 1 to 864000 range before it is
                    // assigned, which keeps NumericUpDown from throwing. For example, 0 or a
                    // missing value becomes 1, and 1000000 becomes 864000.
                    if (dOUTTIME_LAG <= 0) {
                        dOUTTIME_LAG = 1;
                    } else if (dOUTTIME_LAG > 864000) {
                        dOUTTIME_LAG = 864000;
                    }
                    Interval_UpDown.Value = (decimal)dOUTTIME_LAG;

                    // Uses the same mapping as EditParameter: 0 selects Auto, and anything else
                    // selects UpDate.
                    if (lOverWriteOrOther == 0) {
                        Auto_RadioButton.Checked = true;
                    } else {
                        UpDate_RadioButton.Checked = true;
                    }

                    // All three text boxes are overwritten. A key the file lacks clears its box to
                    // an empty string.
                    OverWriteFileName_TextBox.Text = sOverWriteFileName;
                    WriteDirectory_TextBox.Text = sWriteDirectoryName;
                    WriteFileName_TextBox.Text = sWriteFileName;

                } // if (sFile.Exist()) {
            } //  if (OpenFileDialog.ShowDialog() == DialogResult.OK) {
        }
    } // FileOpen_Click()

    /// <summary>
    /// Saves the current control values as an XML property file. ParaSet_Check must pass first, so
    /// a saved file always holds valid values.
    /// </summary>
    private void FileSave_Click(System.Object sender, System.EventArgs e) {

        // ParaSet_Check returns true on error. Saving stops, and the red highlights stay visible.
        if (ParaSet_Check()) {
            return;
        }

        if (m_csPropertyInfo != null) {

            // Prefills the dialog with the last opened or saved path.
            SaveFileDialog.FileName = FileName.Text;
            SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML;

            if (SaveFileDialog.ShowDialog(this) == DialogResult.OK) {

                string sFileName = SaveFileDialog.FileName;
                // Appends the resource extension when the last four characters differ from it. The
                // comparison is exact and case-sensitive.
                if (sFileName.Substring(sFileName.Length - 4, 4) != McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML) {
                    sFileName += McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML;
                }
                // The read-only FileName box now shows the path that was written.
                FileName.Text = sFileName;

                // FileOpen_Click looks for the property node among this root's children.
                HySXmlWriter csWriter = new HySXmlWriter(sFileName);
                HySXmlNode csRootNode = csWriter.CreateRoot("PropertyRoot"); ;

                // The output flag is set before XmlOUT is called at the end of this method.
                McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
                // A fresh property info holds only the keys copied below, so nothing else from
                // m_csPropertyInfo goes into the file.
                McPropertyInfo csPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                HySString sKeyChar = new HySString();
                HySString sKeyString = new HySString();
                McDefine.ValKind eKind = McDefine.ValKind.INT;
                long lValue = 0;
                double dValue = 0;
                string strValue = "";

                // 出力データ間隔
                sKeyChar = new HySString("OUTTIME_LAG");
                // A key is written only if the current property info defines its type. Its type
                // name and kind are copied, so loading restores the same kinds. A key without a
                // type is left out of the file.
                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(sKeyChar, ref sKeyString, ref eKind)) {
                    csPropertyInfo.AddInfoType(sKeyChar, sKeyString, eKind);
                    dValue = (double)Interval_UpDown.Value;
                    csPropertyInfo.SetInfo(sKeyChar, dValue);
                }

                // 上書きファイル or 稼働形態分割ファイル
                sKeyChar = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(sKeyChar, ref sKeyString, ref eKind)) {
                    csPropertyInfo.AddInfoType(sKeyChar, sKeyString, eKind);

                    // UpDate is saved as 1 and Auto as 0, which is the reverse of the mapping used
                    // when loading.
                    if (UpDate_RadioButton.Checked) {
                        lValue = 1;
                    } else {
                        lValue = 0;
                    }
                    csPropertyInfo.SetInfo(sKeyChar, lValue);
                }

                // ファイル出力
                sKeyChar = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(sKeyChar, ref sKeyString, ref eKind)) {
                    csPropertyInfo.AddInfoType(sKeyChar, sKeyString, eKind);

                    strValue = OverWriteFileName_TextBox.Text;
                    csPropertyInfo.SetInfo(sKeyChar, strValue);
                }

                // 出力ディレクトリ
                sKeyChar = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(sKeyChar, ref sKeyString, ref eKind)) {
                    csPropertyInfo.AddInfoType(sKeyChar, sKeyString, eKind);

                    strValue = WriteDirectory_TextBox.Text;
                    csPropertyInfo.SetInfo(sKeyChar, strValue);
                }

                // 出力ファイル
                sKeyChar = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(sKeyChar, ref sKeyString, ref eKind)) {
                    csPropertyInfo.AddInfoType(sKeyChar, sKeyString, eKind);

                    strValue = WriteFileName_TextBox.Text;
                    csPropertyInfo.SetInfo(sKeyChar, strValue);
                }

                // XmlOUT builds the property node, which is attached under the root before Save
                // writes the file.
                csRootNode.AppendChild(csPropertyInfo.XmlOUT(ref csWriter));

                csWriter.Save();
            }
        }
    } // FileSave_Click()

    /// <summary>
    /// Registers the edited values and closes the dialog. Validation has to succeed first.
    /// </summary>
    private void ParaSet_Click(System.Object sender, System.EventArgs e) {

        // When validation fails, the dialog stays open with the faulty fields shown in red.
        if (ParaSet_Check()) {
            return;
        }

        // The result is OK only if at least one value differs from the original. An unchanged form
        // closes with Cancel, even though the set button was pressed.
        if (ParaRegist()) {
            this.DialogResult = DialogResult.OK;
        } else {
            this.DialogResult = DialogResult.Cancel;
        }

        this.Close();

    } // ParaSet_Click()

    /// <summary>
    /// Closes without calling ParaRegist, so m_csPropertyInfo is left untouched.
    /// </summary>
    private void Cancel_Click(System.Object sender, System.EventArgs e) {

        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }// Cancel_Click()

    // 入力チェック
    private bool ParaSet_Check() {

        // Characters refused in names. The list includes '/', ':' and ',', so a drive path such as
        // "C:\out" fails. A backslash is allowed, so a relative path such as "out\a.csv" passes.
        string sInvalidPathChar = "/:,;*?\"<>|";
        bool bInputError = false;
        // The interval must satisfy 0 < value <= 864000. Color.Empty restores the control's
        // default background.
        double Interval_value = (double)Interval_UpDown.Value;

        if (Interval_value > 0 && Interval_value <= 864000) {
            Interval_UpDown.BackColor = Color.Empty;
        } else {
            Interval_UpDown.BackColor = Color.Red;
            bInputError = true;
        }

        // Only the fields of the selected mode are checked. The boxes of the other mode keep
        // whatever color they had before.
        if (UpDate_RadioButton.Checked) {

            if (OverWriteFileName_TextBox.Text == "" || OverWriteFileName_TextBox.Text.IndexOfAny(sInvalidPathChar.ToCharArray()) != -1) {
                OverWriteFileName_TextBox.BackColor = Color.Red;
                bInputError = true;
            } else {
                OverWriteFileName_TextBox.BackColor = Color.Empty;
            }

        }

        if (Auto_RadioButton.Checked) {

            if (WriteDirectory_TextBox.Text == "" || WriteDirectory_TextBox.Text.IndexOfAny(sInvalidPathChar.ToCharArray()) != -1) {
                WriteDirectory_TextBox.BackColor = Color.Red;
                bInputError = true;
            } else {
                WriteDirectory_TextBox.BackColor = Color.Empty;
            }

            if (WriteFileName_TextBox.Text == "" || WriteFileName_TextBox.Text.IndexOfAny(sInvalidPathChar.ToCharArray()) != -1) {
                WriteFileName_TextBox.BackColor = Color.Red;
                bInputError = true;
            } else {
                WriteFileName_TextBox.BackColor = Color.Empty;
            }
        }
        // The result is true when any field failed, so callers abort on true.
        if (bInputError == true) {
            return true;
        } else {
            return false;
        }
    } // ParaSet_Check()    

    // パラメータ登録
    private bool ParaRegist() {

        // csKindString and eKind only receive GetInfoType output and are never used afterwards.
        HySString csKey = null;
        HySString csKindString = new HySString();
        McDefine.ValKind eKind = McDefine.ValKind.INT;
        double dValue = 0;
        double dTmpValue;
        string sValue = "";
        string sTmpValue;
        long lValue = 0;
        long lTempValue;
        bool bEdit = false;

        //  マスターパラメータセット
        if (m_csOriginalPropertyInfo != null) {

            // 出力データ間隔
            csKey = new HySString("OUTTIME_LAG");
            // A key is handled only if the original defines its type. The control value is
            // compared with the original value and written to m_csPropertyInfo only when it
            // differs.
            if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(csKey, ref csKindString, ref eKind)) {
                dTmpValue = (double)Interval_UpDown.Value;

                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref dValue);
                if (dTmpValue != dValue) {
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, dTmpValue);
                    bEdit = true;
                }
            }

            // 上書きファイル or 稼働形態分割ファイル
            csKey = new HySString(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH);
            if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(csKey, ref csKindString, ref eKind)) {
                // Written as 1 for UpDate and 0 for Auto, the same encoding that EditParameter
                // reads.
                lTempValue = 1;

                if (Auto_RadioButton.Checked == true) {
                    lTempValue = 0;
                }

                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref lValue);

                if (lTempValue != lValue) {
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, lTempValue);
                    bEdit = true;
                }
            }

            // 上書きファイル名の取得処理
            csKey = new HySString(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME);
            if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(csKey, ref csKindString, ref eKind)) {
                sTmpValue = OverWriteFileName_TextBox.Text;

                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref sValue);

                // C# string == compares contents, so unchanged text is not written again.
                if (sTmpValue != sValue) {
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                    bEdit = true;
                }
            }

            // 出力ディレクトリの取得処理
            csKey = new HySString(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME);
            if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(csKey, ref csKindString, ref eKind)) {
                sTmpValue = WriteDirectory_TextBox.Text;

                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref sValue);

                if (sTmpValue != sValue) {
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                    bEdit = true;
                }
            }

            // ファイル名の取得処理
            csKey = new HySString(BelvolorStandardModelDefine.WRITE_FILE_NAME);
            if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(csKey, ref csKindString, ref eKind)) {
                sTmpValue = WriteFileName_TextBox.Text;

                ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref sValue);

                if (sTmpValue != sValue) {
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                    bEdit = true;
                }
            }

            // 入力ポートの情報
            csKey = new HySString(BelvolorStandardModelDefine.INPUT_LINE_NUM);
            // The item count is stored as text under INPUT_LINE_NUM, and EditParameter compares it
            // as text with the connection count.
            int nLineNum = InputElementList.Items.Count;
            sTmpValue = nLineNum.ToString();
            ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref sValue);
            // When the count changed, the count and every item key "0" to "n-1" are registered
            // with a TEXT type. For example, a list that grows from 2 to 3 items writes "3" plus
            // keys "0", "1" and "2".
            if (sTmpValue != sValue) {
                // 登録
                ((McModelPropertyInfo)m_csPropertyInfo).AddInfoType(csKey, new HySString("Line"), McDefine.ValKind.TEXT);
                ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                bEdit = true;
                // Keys at or beyond a smaller new count are left as they are. EditParameter reads
                // only the first INPUT_LINE_NUM keys.
                for (int i = 0; i < nLineNum; i++) {
                    csKey = new HySString(i.ToString());
                    sTmpValue = InputElementList.Items[i].ToString();
                    ((McModelPropertyInfo)m_csPropertyInfo).AddInfoType(csKey, new HySString("Item"), McDefine.ValKind.TEXT);
                    ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                }
            } else {
                // When the count is the same, only the positions whose text changed are written.
                // For example, swapping the first two items writes keys "0" and "1".
                for (int i = 0; i < nLineNum; i++) {
                    csKey = new HySString(i.ToString());
                    sTmpValue = InputElementList.Items[i].ToString();
                    ((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(csKey, ref sValue);
                    if (sTmpValue != sValue) {
                        // 登録
                        ((McModelPropertyInfo)m_csPropertyInfo).AddInfoType(csKey, new HySString("Item"), McDefine.ValKind.TEXT);
                        ((McModelPropertyInfo)m_csPropertyInfo).SetInfo(csKey, sTmpValue);
                        bEdit = true;
                    }
                }
            }
        } // if (m_csOriginalPropertyInfo != null) {
        // True means that m_csPropertyInfo received at least one change.
        return bEdit;

    } // ParaRegist()    

    /// <summary>
    /// Any attempt to select the second tab switches back to the first, so TabPage2 is never shown.
    /// </summary>
    private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (TabControl1.SelectedTab == TabPage2) {
            TabControl1.SelectedTab = TabPage1;
        }
    } // TabControl_SelectedIndexChanged()

    /// <summary>
    /// TabControl1 uses OwnerDrawFixed, so this handler paints every tab header.
    /// </summary>
    private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
    {
        TabControl tabControl = (TabControl)sender;
        string stringBuffer = tabControl.TabPages[e.Index].Text;
        Brush textBrush = new SolidBrush(Color.Black);
        Font fontBuffer;
        Brush fillBrush;

        // The state is compared for equality, so a state that combines Selected with other flags
        // is drawn in the unselected style.
        if (e.State == DrawItemState.Selected) {
            fillBrush = new SolidBrush(Color.White);
            fontBuffer = new System.Drawing.Font(tabControl.TabPages[e.Index].Font, FontStyle.Bold);
        } else {
            fillBrush = new SolidBrush(tabControl.TabPages[e.Index].BackColor);
            fontBuffer = new System.Drawing.Font(tabControl.TabPages[e.Index].Font, FontStyle.Regular);
        }
        Rectangle recBuffer = e.Bounds;
        // The text rectangle is shifted down by one pixel, while the fill still covers the
        // original bounds.
        recBuffer.Y = recBuffer.Y + 1;
        StringFormat formatBuffer = new StringFormat();
        formatBuffer.Alignment = StringAlignment.Center;
        formatBuffer.LineAlignment = StringAlignment.Center;
        e.Graphics.FillRectangle(fillBrush, e.Bounds);
        e.Graphics.DrawString(stringBuffer, fontBuffer, textBrush, recBuffer, formatBuffer);

        // The brushes, font and format are created on every paint, so they are disposed here each
        // time.
        formatBuffer.Dispose();
        fontBuffer.Dispose();
        fillBrush.Dispose();
        textBrush.Dispose();
        stringBuffer = null;
    } // TabControl_DrawItem()


    /// <summary>
    /// Opens the help navigator with a fixed message ID, passing the parent control.
    /// </summary>
    private void Help_Button_Click(object sender, EventArgs e) {

       HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0025, this.Parent);
    } // Help_Button_Click()

    /// <summary>
    /// Chooses the overwrite CSV file and stores it as a path relative to the project group.
    /// </summary>
    private void SelectFileName_Click(System.Object sender, System.EventArgs e) {

        // PropertyRootDataディレクトリをセット
        string sDirectory = ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetDataHomeDirectory().ToString() + @"\" + ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetProjectGroupName().ToString();

        // DataDirectory/Model/outputDataをセット
        sDirectory += @"\OutputData";

        // Falls back to the data home directory when the OutputData folder under the project group
        // does not exist.
        if (!System.IO.Directory.Exists(sDirectory)) {
            sDirectory = ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetDataHomeDirectory().ToString();
        }

        System.Windows.Forms.OpenFileDialog csDialog = new OpenFileDialog();
        csDialog.InitialDirectory = sDirectory;

        // An existing entry is resolved against the project group directory. GetFullPath collapses
        // segments such as "..", and the file is preselected only if its parent folder exists.
        if (this.OverWriteFileName_TextBox.Text != "") {

            string file = ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetDataHomeDirectory().ToString() + @"\"
                + ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetProjectGroupName().ToString() + @"\" + this.OverWriteFileName_TextBox.Text;
            file = System.IO.Path.GetFullPath(file);

            if (System.IO.Directory.Exists(System.IO.Directory.GetParent(file).ToString()) == true) {
                csDialog.FileName = System.IO.Path.GetFullPath(file);
            }
        }

        csDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_CSV;
        if (csDialog.ShowDialog(this) == DialogResult.OK) {
            HySString fileName = new HySString(csDialog.FileName);
            HySString outputFileName = new HySString();
            ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(fileName, ref outputFileName);

            this.OverWriteFileName_TextBox.Text = outputFileName.ToString();

        }
    } // SelectFileName_Click()

    /// <summary>
    /// Chooses the output directory in the same way, starting from the current entry resolved
    /// against the project group directory.
    /// </summary>
    private void SelectFolder_Click(System.Object sender, System.EventArgs e) {

        // Any exception, for example from GetFullPath on unusable text, is swallowed, and the text
        // box stays unchanged.
        try {
            FolderBrowserDialog csFolderBrowser = new FolderBrowserDialog();
            csFolderBrowser.Description = FOLDER_DLG_DESCRIPTION;

            string sFolderDir = ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetDataHomeDirectory().ToString() + @"\" + ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetProjectGroupName().ToString();
            // An empty entry starts the browser at the project group directory itself.
            if (WriteDirectory_TextBox.Text != "") {
                sFolderDir = sFolderDir + @"\" + WriteDirectory_TextBox.Text;
                sFolderDir = System.IO.Path.GetFullPath(sFolderDir);
            }
            
            csFolderBrowser.SelectedPath = sFolderDir;

            if (csFolderBrowser.ShowDialog(this) == DialogResult.OK) {
                HySString temp = new HySString(csFolderBrowser.SelectedPath);
                HySString result = new HySString();
                ((McDotNetCSVFileOUTMergeScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(temp, ref result);
                this.WriteDirectory_TextBox.Text = result.ToString();
            }
        }  catch {
            // 処理なし
        }
    } // SelectFolder_Click()

    /// <summary>
    /// CheckedChanged fires both on checking and unchecking, so only the newly checked button
    /// changes the fields. It enables the overwrite file inputs and disables the directory inputs.
    /// </summary>
    private void UpDate_RadioButton_CheckedChanged(object sender, System.EventArgs e) {

        if (((RadioButton)sender).Checked) {
            this.OverWriteFileName_TextBox.Enabled = true;
            this.SelectFileName.Enabled = true;
            this.WriteDirectory_TextBox.Enabled = false;
            this.SelectFolder.Enabled = false;
            this.WriteFileName_TextBox.Enabled = false;
        }
    } // UpDate_RadioButton_CheckedChanged()


    /// <summary>
    /// Mirrors the handler above: it enables the directory and file name inputs and disables the
    /// overwrite file inputs.
    /// </summary>
    private void Auto_RadioButton_CheckedChanged(object sender, System.EventArgs e) {

        if (((RadioButton)sender).Checked) {
            this.OverWriteFileName_TextBox.Enabled = false;
            this.SelectFileName.Enabled = false;
            this.WriteDirectory_TextBox.Enabled = true;
            this.SelectFolder.Enabled = true;
            this.WriteFileName_TextBox.Enabled = true;
        }
    } // Auto_RadioButton_CheckedChanged()

    /// <summary>
    /// 使用中のすべてのリソースをクリーンアップする。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
        // InitializeComponent never assigns components, so it stays null and this branch is
        // skipped.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetCSVFileOUTMergePropertyDetailForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.DownButton = new System.Windows.Forms.Button();
            this.UpButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.InputElementList = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Interval_UpDown = new System.Windows.Forms.NumericUpDown();
            this.WriteFileName_TextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.WriteDirectory_TextBox = new System.Windows.Forms.TextBox();
            this.SelectFolder = new System.Windows.Forms.Button();
            this.OverWriteFileName_TextBox = new System.Windows.Forms.TextBox();
            this.SelectFileName = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Auto_RadioButton = new System.Windows.Forms.RadioButton();
            this.UpDate_RadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelModelProperty = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.ModelInitialDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelModelInitial = new System.Windows.Forms.Label();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.FileName = new System.Windows.Forms.TextBox();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.FileSave = new System.Windows.Forms.Button();
            this.FileOpen = new System.Windows.Forms.Button();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Interval_UpDown)).BeginInit();
            this.TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.RestoreDirectory = true;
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
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.Color.Transparent;
            this.TabPage1.Controls.Add(this.DownButton);
            this.TabPage1.Controls.Add(this.UpButton);
            this.TabPage1.Controls.Add(this.label9);
            this.TabPage1.Controls.Add(this.label8);
            this.TabPage1.Controls.Add(this.label7);
            this.TabPage1.Controls.Add(this.InputElementList);
            this.TabPage1.Controls.Add(this.label6);
            this.TabPage1.Controls.Add(this.Interval_UpDown);
            this.TabPage1.Controls.Add(this.WriteFileName_TextBox);
            this.TabPage1.Controls.Add(this.label5);
            this.TabPage1.Controls.Add(this.WriteDirectory_TextBox);
            this.TabPage1.Controls.Add(this.SelectFolder);
            this.TabPage1.Controls.Add(this.OverWriteFileName_TextBox);
            this.TabPage1.Controls.Add(this.SelectFileName);
            this.TabPage1.Controls.Add(this.label4);
            this.TabPage1.Controls.Add(this.label3);
            this.TabPage1.Controls.Add(this.label2);
            this.TabPage1.Controls.Add(this.Auto_RadioButton);
            this.TabPage1.Controls.Add(this.UpDate_RadioButton);
            this.TabPage1.Controls.Add(this.label1);
            this.TabPage1.Controls.Add(this.LabelModelProperty);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // DownButton
            // 
            resources.ApplyResources(this.DownButton, "DownButton");
            this.DownButton.Name = "DownButton";
            this.DownButton.UseVisualStyleBackColor = true;
            this.DownButton.Click += new System.EventHandler(this.MoveDownMenuItemButton_Click);
            // 
            // UpButton
            // 
            resources.ApplyResources(this.UpButton, "UpButton");
            this.UpButton.Name = "UpButton";
            this.UpButton.UseVisualStyleBackColor = true;
            this.UpButton.Click += new System.EventHandler(this.MoveUpMenuItemButton_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // InputElementList
            // 
            this.InputElementList.FormattingEnabled = true;
            resources.ApplyResources(this.InputElementList, "InputElementList");
            this.InputElementList.Name = "InputElementList";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // Interval_UpDown
            // 
            resources.ApplyResources(this.Interval_UpDown, "Interval_UpDown");
            this.Interval_UpDown.Maximum = new decimal(new int[] {
            864000,
            0,
            0,
            0});
            this.Interval_UpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Interval_UpDown.Name = "Interval_UpDown";
            this.Interval_UpDown.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // WriteFileName_TextBox
            // 
            resources.ApplyResources(this.WriteFileName_TextBox, "WriteFileName_TextBox");
            this.WriteFileName_TextBox.Name = "WriteFileName_TextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // WriteDirectory_TextBox
            // 
            resources.ApplyResources(this.WriteDirectory_TextBox, "WriteDirectory_TextBox");
            this.WriteDirectory_TextBox.Name = "WriteDirectory_TextBox";
            // 
            // SelectFolder
            // 
            resources.ApplyResources(this.SelectFolder, "SelectFolder");
            this.SelectFolder.Name = "SelectFolder";
            this.SelectFolder.UseVisualStyleBackColor = true;
            this.SelectFolder.Click += new System.EventHandler(this.SelectFolder_Click);
            // 
            // OverWriteFileName_TextBox
            // 
            resources.ApplyResources(this.OverWriteFileName_TextBox, "OverWriteFileName_TextBox");
            this.OverWriteFileName_TextBox.Name = "OverWriteFileName_TextBox";
            // 
            // SelectFileName
            // 
            resources.ApplyResources(this.SelectFileName, "SelectFileName");
            this.SelectFileName.Name = "SelectFileName";
            this.SelectFileName.UseVisualStyleBackColor = true;
            this.SelectFileName.Click += new System.EventHandler(this.SelectFileName_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Auto_RadioButton
            // 
            resources.ApplyResources(this.Auto_RadioButton, "Auto_RadioButton");
            this.Auto_RadioButton.Name = "Auto_RadioButton";
            this.Auto_RadioButton.TabStop = true;
            this.Auto_RadioButton.UseVisualStyleBackColor = true;
            this.Auto_RadioButton.CheckedChanged += new System.EventHandler(this.Auto_RadioButton_CheckedChanged);
            // 
            // UpDate_RadioButton
            // 
            resources.ApplyResources(this.UpDate_RadioButton, "UpDate_RadioButton");
            this.UpDate_RadioButton.Name = "UpDate_RadioButton";
            this.UpDate_RadioButton.TabStop = true;
            this.UpDate_RadioButton.UseVisualStyleBackColor = true;
            this.UpDate_RadioButton.CheckedChanged += new System.EventHandler(this.UpDate_RadioButton_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ModelInitialDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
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
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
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
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // FileName
            // 
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.TabStop = false;
            // 
            // LabelFileName
            // 
            resources.ApplyResources(this.LabelFileName, "LabelFileName");
            this.LabelFileName.Name = "LabelFileName";
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // ParaSet
            // 
            resources.ApplyResources(this.ParaSet, "ParaSet");
            this.ParaSet.Name = "ParaSet";
            this.ParaSet.UseVisualStyleBackColor = true;
            this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
            // 
            // FileSave
            // 
            resources.ApplyResources(this.FileSave, "FileSave");
            this.FileSave.Name = "FileSave";
            this.FileSave.UseVisualStyleBackColor = true;
            this.FileSave.Click += new System.EventHandler(this.FileSave_Click);
            // 
            // FileOpen
            // 
            resources.ApplyResources(this.FileOpen, "FileOpen");
            this.FileOpen.Name = "FileOpen";
            this.FileOpen.UseVisualStyleBackColor = true;
            this.FileOpen.Click += new System.EventHandler(this.FileOpen_Click);
            // 
            // McDotNetCSVFileOUTMergePropertyDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.LabelFileName);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ParaSet);
            this.Controls.Add(this.FileSave);
            this.Controls.Add(this.FileOpen);
            this.MaximizeBox = false;
            this.Name = "McDotNetCSVFileOUTMergePropertyDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Interval_UpDown)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    } // void InitializeComponent()

    #endregion

    /// <summary>
    /// Stays null, because InitializeComponent creates no container.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button HelpJump_button;
    /// <summary>
    /// Read-only box holding the last opened or saved path. FileSave_Click uses it to prefill the
    /// save dialog.
    /// </summary>
    private System.Windows.Forms.TextBox FileName;
    private System.Windows.Forms.Label LabelFileName;
    private System.Windows.Forms.Button ParaSet;
    private System.Windows.Forms.Button FileSave;
    private System.Windows.Forms.Button FileOpen;
    /// <summary>
    /// Owner-drawn tab control. Selection of TabPage2 is always reverted to TabPage1.
    /// </summary>
    private System.Windows.Forms.TabControl TabControl1;
    private System.Windows.Forms.TabPage TabPage1;
    private System.Windows.Forms.Label LabelModelProperty;
    private System.Windows.Forms.TabPage TabPage2;
    private System.Windows.Forms.DataGridView ModelInitialDataGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.Label LabelModelInitial;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Checked when the switch value is 0, which means one output directory plus file name.
    /// </summary>
    private System.Windows.Forms.RadioButton Auto_RadioButton;
    /// <summary>
    /// Checked when the switch value is anything other than 0, or when the switch is missing, which
    /// means a single overwrite file.
    /// </summary>
    private System.Windows.Forms.RadioButton UpDate_RadioButton;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox WriteFileName_TextBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox WriteDirectory_TextBox;
    private System.Windows.Forms.Button SelectFolder;
    /// <summary>
    /// Holds a path relative to the project group. It is validated only when UpDate is checked.
    /// </summary>
    private System.Windows.Forms.TextBox OverWriteFileName_TextBox;
    private System.Windows.Forms.Button SelectFileName;
    private System.Windows.Forms.Button Cancel;
    /// <summary>
    /// Used only by FileOpen_Click. SelectFileName_Click creates its own dialog.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog OpenFileDialog;
    private System.Windows.Forms.SaveFileDialog SaveFileDialog;
    /// <summary>
    /// Limited by the designer to 1 to 864000, with 3600 as the default. FileOpen_Click clamps
    /// loaded values to this range.
    /// </summary>
    private System.Windows.Forms.NumericUpDown Interval_UpDown;
    private System.Windows.Forms.Label label6;
    /// <summary>
    /// Its order is saved item by item under the keys "0", "1", … by ParaRegist.
    /// </summary>
    private System.Windows.Forms.ListBox InputElementList;
    private System.Windows.Forms.Button DownButton;
    private System.Windows.Forms.Button UpButton;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
} // McDotNetCSVFileOUTMergePropertyDetailForm

} // MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
