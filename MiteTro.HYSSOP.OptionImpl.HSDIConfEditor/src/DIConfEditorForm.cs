/*
 * Edits an XML component definition file in a form with two grids. Opening a file runs Parser,
 * which rebuilds m_csDIConfigData with entries keyed as package_class_dll, and AddGridView then
 * draws them in the registered grid. Browsing a library lists its classes whose interfaces name an
 * entry in the kind table that the constructor loads from conf\DiconFactory.xml. Append copies
 * selected classes into the data and that grid, Delete removes them, and both set m_bModifyFlg.
 * Register backs up the file, rewrites it from the data and clears the view, and Undo loads that
 * backup into memory. A file must be open before a library can be browsed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

using SysTx = System.Text;
using SysIo = System.IO;

using MiteTro.HYSSOP;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.OptionImpl.HSDIConfEditor.Properties;
 

namespace MiteTro.HYSSOP.OptionImpl.HSDIConfEditor
{
    /// <summary>
    /// System DICON編集ツール画面クラス
    /// </summary>
    public class DIConfEditorForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// These texts are resolved once, when the class is first used, and shared by every message
        /// box the form shows.
        /// </summary>
        private static readonly string MSGBOX_TITLE = HysMessage.GetString("HYS_MSG_TITLE_MITETRO");                                         // メッセージボックスタイトル
        private static readonly string MSG_SELECT_DATA_DICON = HSDIConfEditorResources.HYS_MSG_CHECK_SELECT_DATA_DICON;                          // 未選択メッセージ
        private static readonly string MSG_SAVE_DATA_DICON = HSDIConfEditorResources.HYS_MSG_INFO_SAVE_DATA_DICON;                              // 保存確認メッセージ
        private static readonly string MSG_EXIST_DATA_ASSEMBLY = HSDIConfEditorResources.HYS_MSG_WARNING_EXIST_DATA_ASSEMBLY;                  // アセンブリチェックメッセージ

        /// <summary>
        /// Filters for the definition file dialog and the library dialog, looked up by key in the
        /// editor's resources; they are assigned just before each dialog opens.
        /// </summary>
        private static readonly string DICON_DLG_FILTER = HSDIConfEditorResources.ResourceManager.GetString("FILE_DLG_FILTER_DICON");
        private static readonly string DLL_DLG_FILTER = HSDIConfEditorResources.ResourceManager.GetString("FILE_DLG_FILTER_DLL");

        // DICONファイル内XMLタグ
        public static readonly string xml_COMPONEBTS = "components";
        /// <summary>
        /// The same names serve reading in Parser, writing in Register_Button_Click, and, for kind
        /// and class, reading the factory kind file in LoadFactoryKind, so renaming one changes all
        /// three formats at once.
        /// </summary>
        public static readonly string xml_COMPONEBT = "component";
        public static readonly string xml_KIND = "kind";
        public static readonly string xml_PACKAGE = "package";
        public static readonly string xml_CLASS = "class";
        public static readonly string xml_DLL = "dll";

        /// <summary>
        /// Appended to the full path, so conf\x.xml is backed up as conf\x.xml.backup beside it.
        /// </summary>
        public static readonly string extension_BACKUP = ".backup";       // バックアップファイルの拡張子

        private HySEnvInf m_csEnvInf;                                    // 環境変数クラス
        /// <summary>
        /// Assigned before the file is parsed, so it keeps the newly chosen path even when Parser
        /// fails. Register clears only the view and data and leaves this path set, so a library can
        /// still be browsed after a save.
        /// </summary>
        private String m_csFileFullName;                                  // DICONファイルのファルパス

        // DICON定義情報格納クラス
        private DiconFileData m_csDIConfigData = new DiconFileData();
        /// <summary>
        /// Set by add, delete and undo. It gates saving and the save prompts on reopen and close.
        /// </summary>
        private bool m_bModifyFlg = false;                              // データ追加、削除フラグ
        // 実装工場種類格納クラス
        private Hashtable m_csFactoryKindData = new Hashtable();        // インターフェイスクラス名→実装工場名保存

        #region コンポーネント デザイナ変数
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox Dll_TextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Apend_Button;
        private System.Windows.Forms.OpenFileDialog DllFile_OpenFileDialog;
        private System.Windows.Forms.Button AssemblySelect_Button;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button RowDelete_Button;
        /// <summary>
        /// Holds the registered entries, one row per entry in m_csDIConfigData; its cells are
        /// addressed by the Name of the *_DIC columns.
        /// </summary>
        private System.Windows.Forms.DataGridView Assembly_DataGridView;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox FilePath_TextBox;
        private System.Windows.Forms.Button FileSelect_Button;
        private System.Windows.Forms.OpenFileDialog DiconFile_OpenFileDialog;
        private System.Windows.Forms.Button Register_Button;
        /// <summary>
        /// Holds the classes found in the library last browsed; its cells are addressed by the Name
        /// of the *_DLL columns.
        /// </summary>
        private System.Windows.Forms.DataGridView Item_DataGridView;
        private System.Windows.Forms.Button Undo_Button;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.Button Close_Button;
        /// <summary>
        /// Every cell read or written in this form goes through a column's Name, so a renamed
        /// column must keep its Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Kind_DIC;
        private DataGridViewTextBoxColumn NameSpace_DIC;
        private DataGridViewTextBoxColumn Class_DIC;
        private DataGridViewTextBoxColumn Dll_DIC;
        private DataGridViewTextBoxColumn Class_DLL;
        private DataGridViewTextBoxColumn Kind_DLL;
        private DataGridViewTextBoxColumn NameSpace_DLL;
        #endregion

        #region コンストラクタ/デストラクタ
        //---------------------------------------------------------------------------
        public DIConfEditorForm()
        {
            // LoadFactoryKind must run before any library is browsed, because m_csFactoryKindData
            // alone decides which classes get listed.
            InitializeComponent();
            // Placed after InitializeComponent, which creates toolTip1 and the buttons it is
            // attached to.
            this.toolTip1.SetToolTip(this.Register_Button, HSDIConfEditorResources.TOOLTIP_MSG_REGISTER);
            this.toolTip1.SetToolTip(this.Undo_Button, HSDIConfEditorResources.TOOLTIP_MSG_UNDO);

            // Environment information is read from MiteTro.cfg and set up without logging, and
            // only then is the editor's own log started.
            m_csEnvInf = new HySEnvInf(new HySString("MiteTro.cfg"));
            m_csEnvInf.InitializeNoLog();

            HSDIConfEditorProgram.startLOG();

            //処理対象アセンブリ定義情報の読込み
            LoadFactoryKind(HySEnvInf.GetHomeDirectory() + new HySString(@"\conf\DiconFactory.xml"));

            // The form starts with nothing to save, so there is no save prompt and Undo stays off
            // until a file with a backup is opened.
            m_bModifyFlg = false;
            this.Undo_Button.Enabled = false;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// 使用中のリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, which InitializeComponent creates with this.components as
            // its container, so disposing it releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region メソッド
        // ------------------------
        // 各ボタンのイベントクリック
        // ------------------------

        // ------------------------------------
        // 「DICON定義ファイル選択」ボタンクリック
        // ------------------------------------
        private void FileSelect_Button_Click(object sender, EventArgs e)
        {
            // OK on this prompt goes on and discards the unsaved edits; only Cancel keeps them.
            if (m_bModifyFlg)
            {
                // Answering OK discards the edits only if a file is then chosen, because the flag
                // and the grids are cleared inside the dialog's OK branch below; cancelling the
                // file dialog keeps them.
                DialogResult result = MessageBox.Show(MSG_SAVE_DATA_DICON, MSGBOX_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Each time, the dialog starts in the conf folder under the home directory.
            DiconFile_OpenFileDialog.InitialDirectory = HySEnvInf.GetHomeDirectory().ToString() + @"\conf";
            DiconFile_OpenFileDialog.Filter = DICON_DLG_FILTER;

            if (DiconFile_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // DataGridView、テキストボックス、データクリアする
                FilePath_TextBox.Text = "";
                // The view is emptied before parsing, so a failed parse leaves both grids and the
                // path box empty.
                Item_DataGridView.Rows.Clear();
                Item_DataGridView.RowCount = 0;
                Dll_TextBox.Text = "";
                // A freshly chosen file has nothing to save, so the flag is reset even before its
                // contents are read.
                m_bModifyFlg = false;
                Undo_Button.Enabled = false;

                //登録済み一覧
                Assembly_DataGridView.Rows.Clear();

                //選択されているファイルのファルパス、ファイル名を取得する
                m_csFileFullName = DiconFile_OpenFileDialog.FileName;

                // If parsing fails the method returns before the path box is filled, so the editor
                // shows no open file.
                HySXmlReader csReader = new HySXmlReader(m_csFileFullName);
                // ChildNodeList取得しハッシュ値テーブルを編集する
                if (Parser(csReader) == (-1))
                {
                    return;
                }

                FilePath_TextBox.Text = m_csFileFullName;

                // Draws the registered grid from the data that Parser has just rebuilt.
                AddGridView();

                //アンドゥーファイルが存在した場合、アンドゥーボタンを使用可能にする
                HySFile csBackFile = new HySFile(m_csFileFullName + extension_BACKUP);
                // Undo is offered only when a backup written by an earlier save sits beside the
                // file.
                if (csBackFile.Exist())
                {
                    Undo_Button.Enabled = true;
                }
            }
        }


        // ------------------------------
        // 「DIConを定義ファイル登録」ボタンクリック
        // ------------------------------
        private void Register_Button_Click(object sender, EventArgs e)
        {
            // Saving happens only with a file open and something changed.
            if (m_csFileFullName != "" && m_bModifyFlg)
            {
                // The current file is copied to the backup before it is overwritten, so Undo can
                // bring back the state before this save. A failed copy is only logged and the save
                // still goes ahead.
                try
                {
                    // ファイルコピー（同じディスクにあるファイル）
                    File.Copy(m_csFileFullName, m_csFileFullName + extension_BACKUP, true);
                }
                catch
                {
                    HSDIConfEditorProgram.ErrorLOG("DIConfEditorForm.Register_Button_Click", "バックアップファイル作成失敗");
                }

                HySXmlNode csRootNode = null;
                HySXmlNode csComponentNode = null;

                // With no entries the file is not rewritten, but the in-memory data and grids are
                // still cleared below.
                if (m_csDIConfigData.Count > 0)
                {
                    //定義ファイル書き出し
                    HySXmlWriter csXmlWriter = new HySXmlWriter(m_csFileFullName);
                    // The root element is named components, and each entry becomes one component
                    // child with kind, package, class and dll attributes. For package A, class B
                    // and dll C.dll, the child carries package="A" class="B" dll="C.dll" plus its
                    // kind.
                    csRootNode = csXmlWriter.CreateRoot(xml_COMPONEBTS);
                    // Entries are written in the order GetKeyName returns them by position, and
                    // each attribute is then fetched by that key.
                    for (long ln = 0; ln < m_csDIConfigData.Count; ln++)
                    {
                        String csKeyName = m_csDIConfigData.GetKeyName(ln);
                        // Entries with an empty key name are not written.
                        if (csKeyName != "")
                        {
                            csComponentNode = csXmlWriter.CreateElement(xml_COMPONEBT);
                            csComponentNode.SetAttribute(xml_KIND, m_csDIConfigData.GetFactoryKind(csKeyName));
                            csComponentNode.SetAttribute(xml_PACKAGE, m_csDIConfigData.GetFactoryPackage(csKeyName));
                            csComponentNode.SetAttribute(xml_CLASS, m_csDIConfigData.GetFactoryClass(csKeyName));
                            csComponentNode.SetAttribute(xml_DLL, m_csDIConfigData.GetFactoryDll(csKeyName));
                            csRootNode.AppendChild(csComponentNode);
                        }
                    }

                    // DICONファイル保存
                    if (csXmlWriter.Save() == false)
                    {
                        // On a failed save the method returns before clearing, so the data, grids
                        // and modified flag stay as they were and the user can save again. The
                        // backup copy made above is already in place.
                        HSDIConfEditorProgram.ErrorLOG("DIConfEditorForm.Register_Button_Click", "DICONファイル保存失敗");
                        return;
                    }
                }

                // データクリア
                m_csDIConfigData.Clear();

                // DataGridView、テキストボックス、データクリアする
                // 処理対象アセンブリ名
                Assembly_DataGridView.Rows.Clear();
                // After saving, the editor returns to the no-file-loaded view, and Undo is turned
                // off until the file is opened again.
                Assembly_DataGridView.RowCount = 0;

                // Only the text box is cleared here, while m_csFileFullName keeps the path.
                FilePath_TextBox.Text = "";
                // 整合性のあるアセンブリ一覧
                Item_DataGridView.Rows.Clear();
                Item_DataGridView.RowCount = 0;
                Dll_TextBox.Text = "";
                // With the flag cleared, closing or opening another file no longer prompts.
                m_bModifyFlg = false;
                Undo_Button.Enabled = false;
            }
        }

        // ------------------------------------
        // 削除ボタンクリック
        // ------------------------------------
        private void RowDelete_Button_Click(Object sender, EventArgs e)
        {
            // Deletes every selected row, one at a time, from both the grid and the definition
            // data.
            int nRow = -1;
            // Holds the selection count taken before each removal, so the loop can tell when it is
            // removing the last selected row.
            int nTmpCnt = 0;
            if (Assembly_DataGridView.SelectedRows.Count != 0)
            {
                // Each pass removes the row first in SelectedRows and checks again, because
                // removing a row changes the indexes and the SelectedRows collection.
                while (true)
                {
                    if (Assembly_DataGridView.SelectedRows.Count <= 0)
                    {
                        break;
                    }

                    nTmpCnt = Assembly_DataGridView.SelectedRows.Count;
                    nRow = Assembly_DataGridView.SelectedRows[0].Index;

                    //選択された行からデータを取得
                    String csNameSpace = Assembly_DataGridView.SelectedRows[0].Cells[NameSpace_DIC.Name].Value.ToString();
                    String csClass = Assembly_DataGridView.SelectedRows[0].Cells[Class_DIC.Name].Value.ToString();
                    // These three cell values rebuild the key in the same package_class_dll form
                    // used by Parser and Apend_Button_Click, so the matching entry in the data is
                    // the one removed.
                    String csDLL = Assembly_DataGridView.SelectedRows[0].Cells[Dll_DIC.Name].Value.ToString();

                    // 検索キー情報作成
                    String csSearchKey = csNameSpace + "_" + csClass + "_" + csDLL;

                    // 定義ファイル情報削除
                    this.m_csDIConfigData.RemoveConfigData(csSearchKey);

                    //データグリッドビューから削除データを削除
                    Assembly_DataGridView.Rows.RemoveAt(nRow);

                    // Removing a row can leave another row selected. Clearing the selection once
                    // the last selected row is gone ends the loop instead of deleting that row
                    // too.
                    if (nTmpCnt == 1)
                    {
                        Assembly_DataGridView.ClearSelection();
                    }
                }
                // The flag is set once after the loop, and only when something was selected.
                m_bModifyFlg = true;
            }
        }

        // --------------------------------
        // アセンブリ選択ボタンクリック
        // --------------------------------
        private void AssemblySelect_Button_Click(object sender, EventArgs e)
        {
            // Lists the classes in a chosen library whose interfaces appear in the factory kind
            // table. A definition file must be open first.
            String initDir = null;
            // Holds the loaded assembly only for the reflection below.
            Assembly asm = null;

            //DICON定義ファイル既読み込みの場合
            if (m_csFileFullName != "" && m_csFileFullName != null)
            {
                String selectFileFullPath, selectFileName;
                // The dialog starts in the bin folder next to the definition file's folder. For
                // example, C:\home\conf\x.xml gives C:\home\bin, or C:\home if bin is missing.
                DirectoryInfo csParentDirInfo = Directory.GetParent(Directory.GetParent(m_csFileFullName).ToString());
                initDir = csParentDirInfo.ToString() + @"\bin";
                if (Directory.Exists(initDir))
                {
                    DllFile_OpenFileDialog.InitialDirectory = initDir;
                }
                else
                {
                    DllFile_OpenFileDialog.InitialDirectory = csParentDirInfo.ToString();
                }

                // The filter is assigned each time, since the same form uses a different filter in
                // the definition file dialog.
                DllFile_OpenFileDialog.Filter = DLL_DLG_FILTER;


                // Cancelling leaves the class list and the dll box as they were.
                DialogResult dlgResult = DllFile_OpenFileDialog.ShowDialog();
                if (dlgResult == DialogResult.OK)
                {
                    //クラスファイルを読込む
                    selectFileFullPath = DllFile_OpenFileDialog.FileName;

                    // Only the bare file name is kept. For example, "C:\a\b\Foo.dll" gives
                    // "Foo.dll", and that name is what gets stored in the dll attribute.
                    int nIndex = selectFileFullPath.LastIndexOfAny(new char[] { '\\', '/' });
                    selectFileName = selectFileFullPath.Substring(
                        (nIndex + 1), (selectFileFullPath.Length - (nIndex + 1))
                    );

                    // grid&dll定義テキストボックス＆一時情報をクリアする
                    Item_DataGridView.Rows.Clear();
                    Item_DataGridView.RowCount = 0;
                    // The dll box is filled before loading because Apend_Button_Click takes the
                    // dll of every appended class from it. If loading fails, the box still shows
                    // this name over an empty list.
                    Dll_TextBox.Text = selectFileName;

                    try
                    {
                        asm = Assembly.LoadFrom(selectFileName);
                        // If any type in the assembly cannot be loaded, GetTypes throws and the
                        // catch below logs it, so no classes are listed.
                        Type[] typeArry = asm.GetTypes();

                        foreach (Type clsType in typeArry)
                        {
                            String csKind = null;
                            // GetInterfaces includes interfaces inherited from base types and
                            // other interfaces. Matching uses only the simple name, so N1.IFoo and
                            // N2.IFoo both match a table key of IFoo.
                            Type[] interfaceArry = clsType.GetInterfaces();
                            // A class matches on the simple name of any interface it implements,
                            // and the first interface found in the table supplies its kind.
                            foreach (Type chkType in interfaceArry)
                            {
                                if (chkType.Name == null)
                                {
                                    continue;
                                }
                                // The Hashtable indexer returns null for a key it does not hold,
                                // so null means this interface is not in the table.
                                csKind = (String)m_csFactoryKindData[chkType.Name.ToString()];
                                if (csKind != null)
                                {
                                    break;
                                }
                            }

                            if (csKind != null)
                            {
                                // The new row is always the last one, since AllowUserToAddRows is
                                // off and there is no placeholder row after it.
                                Item_DataGridView.Rows.Add();
                                Item_DataGridView.Rows[Item_DataGridView.Rows.Count - 1].Cells[Class_DLL.Name].Value = clsType.Name.ToString();
                                Item_DataGridView.Rows[Item_DataGridView.Rows.Count - 1].Cells[Kind_DLL.Name].Value = csKind;
                                Item_DataGridView.Rows[Item_DataGridView.Rows.Count - 1].Cells[NameSpace_DLL.Name].Value = clsType.Namespace.ToString();
                            }
                        }
                        // Nothing is preselected, so Append adds only rows the user picks.
                        Item_DataGridView.ClearSelection();
                    }
                    catch
                    {
                        // Any load or reflection failure is only logged, leaving the class list
                        // with whatever rows were added before it.
                        HSDIConfEditorProgram.ErrorLOG("DIConfEditorForm.AssemblySelect_Button_Click", "アセンブリ情報読込み失敗");
                    }

                }
            }
            else
            {
                // Shown when no definition file has been chosen yet.
                MessageBox.Show(MSG_SELECT_DATA_DICON, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        // -------------------
        // XMLファイル解析処理
        // -------------------

        //----------------------------------------------------------------------
        public long Parser(HySXmlReader csXmlReader)
        {
            // データクリア
            m_csDIConfigData.Clear();

            // Rebuilds m_csDIConfigData from the child nodes of the root. Returns 1 on success and
            // -1 if reading throws, with the data then holding only the entries read before the
            // failure.
            try
            {
                // Every child of the root is read, whatever its element name, so the root's own
                // name is not checked.
                HySXmlNode csComponentsRootNode = csXmlReader.GetRootNode();
                HySXmlNodeList csNodeList = csComponentsRootNode.GetChildNodeList();
                HySXmlNode csTmpNode;

                // The count is taken once before the loop starts.
                long lCount = csNodeList.GetCount();
                for (long ln = 0; ln < lCount; ln++)
                {
                    csTmpNode = csNodeList.GetNode(ln);
                    String csTmp = csTmpNode.GetName();
                    // Comment nodes are skipped by name, and every other child is treated as a
                    // component entry.
                    if (csTmp.CompareTo("#comment") != 0)
                    {
                        String csKind = csTmpNode.GetAttribute(xml_KIND);
                        String csNameSpace = csTmpNode.GetAttribute(xml_PACKAGE);
                        String csClass = csTmpNode.GetAttribute(xml_CLASS);
                        // For package A, class B and dll C.dll, the key built below is A_B_C.dll;
                        // the same three values always give the same key.
                        String csDll = csTmpNode.GetAttribute(xml_DLL);

                        // 検索キー情報作成
                        String csSearchKey = csNameSpace + "_" + csClass + "_" + csDll;

                        // Entries missing package, class or dll are dropped. A missing kind is
                        // kept as is.
                        if ((csClass != null) && (csDll != null) && (csNameSpace != null))
                        {
                            // 定義ファイル情報追加
                            m_csDIConfigData.AddConfigData(csSearchKey, csKind, csNameSpace, csClass, csDll);
                        }
                    }
                }
                // The caller treats 1 as success; FileSelect_Button_Click tests only for -1.
                return (1);
            }
            catch
            {
                HSDIConfEditorProgram.ErrorLOG("DIConfEditorForm.Parser", "DICON定義ファイル解析異常発生");
                // The data was cleared at the start, so after a failure it holds only the entries
                // read so far.
                return ((-1));
            }
        }

        /// <summary>
        /// Redraws the registered list from m_csDIConfigData. The rows are preset to the entry
        /// count and filled in key order.
        /// </summary>
        public void AddGridView()
        {

            // Clearing first means a redraw after Undo replaces the old rows and does not add to
            // them.
            Assembly_DataGridView.Rows.Clear();
            Assembly_DataGridView.RowCount = 0;
            if (m_csDIConfigData.Count > 0)
            {
                int nRow = 0;
                // The row count is set in one step, and rows are then filled by index instead of
                // being added one at a time.
                Assembly_DataGridView.RowCount = (int)m_csDIConfigData.Count;
                for (long ln = 0; ln < m_csDIConfigData.Count; ln++)
                {
                    String csKeyName = m_csDIConfigData.GetKeyName(ln);
                    if (csKeyName != "")
                    {
                        Assembly_DataGridView.Rows[nRow].Cells[Kind_DIC.Name].Value = m_csDIConfigData.GetFactoryKind(csKeyName);
                        Assembly_DataGridView.Rows[nRow].Cells[NameSpace_DIC.Name].Value = m_csDIConfigData.GetFactoryPackage(csKeyName);
                        Assembly_DataGridView.Rows[nRow].Cells[Class_DIC.Name].Value = m_csDIConfigData.GetFactoryClass(csKeyName);
                        Assembly_DataGridView.Rows[nRow].Cells[Dll_DIC.Name].Value = m_csDIConfigData.GetFactoryDll(csKeyName);
                        // The row index advances only for entries with a non-empty key name.
                        nRow++;
                    }
                }
                // Nothing is preselected, so Delete acts only on rows the user picks.
                Assembly_DataGridView.ClearSelection();
            }
        }

        // ----------------------
        // 「登録済み一覧に追加」ボタンクリック
        // ----------------------
        private void Apend_Button_Click(object sender, EventArgs e)
        {
            // 選択されていなければ抜ける。
            if (Item_DataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // Adds the selected classes to the registered list, with the dll taken from the
            // library last browsed. Keys already registered are skipped, and one warning is shown
            // for them afterwards.
            bool blDllData = false;
            // The selected rows are walked in SelectedRows order, and each one is handled on its
            // own.
            for (int nRow = 0; nRow < Item_DataGridView.SelectedRows.Count; nRow++)
            {
                //選択された行からデータを取得
                String csKind = (String)Item_DataGridView.SelectedRows[nRow].Cells[Kind_DLL.Name].Value;
                String csNameSpace = (String)Item_DataGridView.SelectedRows[nRow].Cells[NameSpace_DLL.Name].Value;
                String csClass = (String)Item_DataGridView.SelectedRows[nRow].Cells[Class_DLL.Name].Value;
                // The dll is not stored in the class list, so every appended class gets the file
                // name of the library last browsed.
                String csDLL = Dll_TextBox.Text;	// アセンブリファイル名

                // 検索キー情報作成
                String csSearchKey = csNameSpace + "_" + csClass + "_" + csDLL;

                // 登録済み情報から取得
                String csTmp = (String)m_csDIConfigData.GetFactoryPackage(csSearchKey);
                // A null package for this key is taken to mean it is not yet registered.
                if (csTmp == null)
                {
                    // 定義ファイル情報追加
                    m_csDIConfigData.AddConfigData(csSearchKey, csKind, csNameSpace, csClass, csDLL);

                    // 選択したデータをデータグリッドビューに挿入
                    Assembly_DataGridView.Rows.Add();
                    // Rows.Add puts the new row last, so RowCount - 1 addresses it.
                    Assembly_DataGridView.Rows[Assembly_DataGridView.RowCount - 1].Cells[Kind_DIC.Name].Value = csKind;
                    Assembly_DataGridView.Rows[Assembly_DataGridView.RowCount - 1].Cells[NameSpace_DIC.Name].Value = csNameSpace;
                    Assembly_DataGridView.Rows[Assembly_DataGridView.RowCount - 1].Cells[Class_DIC.Name].Value = csClass;
                    Assembly_DataGridView.Rows[Assembly_DataGridView.RowCount - 1].Cells[Dll_DIC.Name].Value = csDLL;
                }
                else
                {
                    // Only marks that a duplicate was met, so the loop goes on with the remaining
                    // rows.
                    blDllData = true;
                }
            }
            Item_DataGridView.ClearSelection();
            // Set even when every selected row was a duplicate.
            m_bModifyFlg = true;

            if (blDllData)
            {
                // At most one message is shown, however many duplicates were skipped.
                MessageBox.Show(MSG_EXIST_DATA_ASSEMBLY, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //---------------------------------------------------------------------------
        private void DIConfEditorForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Cancel keeps the form open. OK closes it and drops the unsaved edits.
            if (m_bModifyFlg)
            {
                // This handler runs for every close, including Close_Button_Click, so that path
                // prompts too.
                DialogResult result = MessageBox.Show(MSG_SAVE_DATA_DICON, MSGBOX_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        // ------------------
        // 工場種類格納情報読込み
        // ------------------
        public void LoadFactoryKind(HySString csFileName)
        {
            // Fills the table of interface class name to kind. If the file is missing, the table
            // stays empty and no library class will ever match.
            String csClassTmp, csKindTmp;

            HySFile csSFile = new HySFile(csFileName.ToString());

            // A missing file is not an error here, and no log entry is written.
            if (csSFile.Exist() == false)
            {
                return;
            }

            try
            {
                HySXmlReader csXmlReader = new HySXmlReader(csFileName.ToString());

                HySXmlNode csFactoryListRootNode = csXmlReader.GetRootNode();
                HySXmlNodeList csNodeList = csFactoryListRootNode.GetChildNodeList();
                HySXmlNode csTmpNode;

                long lCount = csNodeList.GetCount();
                for (long ln = 0; ln < lCount; ln++)
                {
                    csTmpNode = csNodeList.GetNode(ln);
                    String csTmp = csTmpNode.GetName();
                    // Comment nodes are skipped by name, as in Parser.
                    if (csTmp.CompareTo("#comment") != 0)
                    {
                        csKindTmp = csTmpNode.GetAttribute(xml_KIND);
                        // The class attribute holds the interface's simple name, which
                        // AssemblySelect_Button_Click compares against each interface's Name. If
                        // GetAttribute returns null for it, the Hashtable assignment throws and
                        // the catch ends the reading.
                        csClassTmp = csTmpNode.GetAttribute(xml_CLASS);
                        // A later entry with the same class name overwrites the earlier kind.
                        m_csFactoryKindData[csClassTmp] = csKindTmp;
                    }
                }
            }
            catch
            {
                // Entries read before a failure stay in the table.
                HSDIConfEditorProgram.ErrorLOG("DIConfEditorForm.LoadFactoryKind", "処理対象アセンブリ定義情報読込み失敗");
            }
        }

        //--------------------
        // 定義ファイルバックアップファイル読込
        //--------------------
        private void Undo_Button_Click(object sender, EventArgs e)
        {
            // Loads the backup into memory only. The definition file changes only when the user
            // saves, which is why the modified flag is set below.
            HySXmlReader csXmlReader = new HySXmlReader(m_csFileFullName + extension_BACKUP);
            // ChildNodeList取得しハッシュ値テーブルを編集する
            Parser(csXmlReader);

            // The registered grid now shows the backup's entries in place of the current ones.
            AddGridView();
            // 修正フラグセット
            m_bModifyFlg = true;
        }

        //----------------------------------------------------------------------
        private void HelpJump_button_Click(object sender, EventArgs e)
        {
            // Opens the help navigator with a fixed topic constant and no further argument; no
            // form state is touched.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_TOOL_0001, null);
        }
        
        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so unsaved edits still bring up the save prompt.
            this.Close();
        }

        private void DIConfEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        //---------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIConfEditorForm));
            this.AssemblySelect_Button = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Item_DataGridView = new System.Windows.Forms.DataGridView();
            this.Class_DLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kind_DLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameSpace_DLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Apend_Button = new System.Windows.Forms.Button();
            this.Dll_TextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.DllFile_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.RowDelete_Button = new System.Windows.Forms.Button();
            this.Assembly_DataGridView = new System.Windows.Forms.DataGridView();
            this.Kind_DIC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameSpace_DIC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class_DIC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dll_DIC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Undo_Button = new System.Windows.Forms.Button();
            this.FilePath_TextBox = new System.Windows.Forms.TextBox();
            this.FileSelect_Button = new System.Windows.Forms.Button();
            this.Register_Button = new System.Windows.Forms.Button();
            this.DiconFile_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Close_Button = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Item_DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Assembly_DataGridView)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // AssemblySelect_Button
            // 
            resources.ApplyResources(this.AssemblySelect_Button, "AssemblySelect_Button");
            this.AssemblySelect_Button.Name = "AssemblySelect_Button";
            this.AssemblySelect_Button.UseVisualStyleBackColor = true;
            this.AssemblySelect_Button.Click += new System.EventHandler(this.AssemblySelect_Button_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.Item_DataGridView);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.AssemblySelect_Button);
            this.groupBox3.Controls.Add(this.Apend_Button);
            this.groupBox3.Controls.Add(this.Dll_TextBox);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Item_DataGridView
            // 
            this.Item_DataGridView.AllowUserToAddRows = false;
            this.Item_DataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Item_DataGridView, "Item_DataGridView");
            this.Item_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Item_DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Class_DLL,
            this.Kind_DLL,
            this.NameSpace_DLL});
            this.Item_DataGridView.Name = "Item_DataGridView";
            this.Item_DataGridView.ReadOnly = true;
            this.Item_DataGridView.RowHeadersVisible = false;
            this.Item_DataGridView.RowTemplate.Height = 21;
            this.Item_DataGridView.RowTemplate.ReadOnly = true;
            this.Item_DataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Item_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Item_DataGridView.TabStop = false;
            // 
            // Class_DLL
            // 
            this.Class_DLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Class_DLL, "Class_DLL");
            this.Class_DLL.Name = "Class_DLL";
            this.Class_DLL.ReadOnly = true;
            this.Class_DLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Kind_DLL
            // 
            this.Kind_DLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Kind_DLL, "Kind_DLL");
            this.Kind_DLL.Name = "Kind_DLL";
            this.Kind_DLL.ReadOnly = true;
            this.Kind_DLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameSpace_DLL
            // 
            resources.ApplyResources(this.NameSpace_DLL, "NameSpace_DLL");
            this.NameSpace_DLL.Name = "NameSpace_DLL";
            this.NameSpace_DLL.ReadOnly = true;
            // 
            // Apend_Button
            // 
            resources.ApplyResources(this.Apend_Button, "Apend_Button");
            this.Apend_Button.Name = "Apend_Button";
            this.Apend_Button.UseVisualStyleBackColor = true;
            this.Apend_Button.Click += new System.EventHandler(this.Apend_Button_Click);
            // 
            // Dll_TextBox
            // 
            resources.ApplyResources(this.Dll_TextBox, "Dll_TextBox");
            this.Dll_TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.Dll_TextBox.Name = "Dll_TextBox";
            this.Dll_TextBox.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
            // 
            // RowDelete_Button
            // 
            resources.ApplyResources(this.RowDelete_Button, "RowDelete_Button");
            this.RowDelete_Button.Name = "RowDelete_Button";
            this.RowDelete_Button.UseVisualStyleBackColor = true;
            this.RowDelete_Button.Click += new System.EventHandler(this.RowDelete_Button_Click);
            // 
            // Assembly_DataGridView
            // 
            this.Assembly_DataGridView.AllowUserToAddRows = false;
            this.Assembly_DataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Assembly_DataGridView, "Assembly_DataGridView");
            this.Assembly_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Assembly_DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kind_DIC,
            this.NameSpace_DIC,
            this.Class_DIC,
            this.Dll_DIC});
            this.Assembly_DataGridView.Name = "Assembly_DataGridView";
            this.Assembly_DataGridView.ReadOnly = true;
            this.Assembly_DataGridView.RowHeadersVisible = false;
            this.Assembly_DataGridView.RowTemplate.Height = 21;
            this.Assembly_DataGridView.RowTemplate.ReadOnly = true;
            this.Assembly_DataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Assembly_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Assembly_DataGridView.TabStop = false;
            // 
            // Kind_DIC
            // 
            this.Kind_DIC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Kind_DIC, "Kind_DIC");
            this.Kind_DIC.Name = "Kind_DIC";
            this.Kind_DIC.ReadOnly = true;
            // 
            // NameSpace_DIC
            // 
            this.NameSpace_DIC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.NameSpace_DIC, "NameSpace_DIC");
            this.NameSpace_DIC.Name = "NameSpace_DIC";
            this.NameSpace_DIC.ReadOnly = true;
            // 
            // Class_DIC
            // 
            this.Class_DIC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Class_DIC, "Class_DIC");
            this.Class_DIC.Name = "Class_DIC";
            this.Class_DIC.ReadOnly = true;
            // 
            // Dll_DIC
            // 
            this.Dll_DIC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Dll_DIC, "Dll_DIC");
            this.Dll_DIC.Name = "Dll_DIC";
            this.Dll_DIC.ReadOnly = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.Undo_Button);
            this.groupBox4.Controls.Add(this.FilePath_TextBox);
            this.groupBox4.Controls.Add(this.FileSelect_Button);
            this.groupBox4.Controls.Add(this.Register_Button);
            this.groupBox4.Controls.Add(this.RowDelete_Button);
            this.groupBox4.Controls.Add(this.Assembly_DataGridView);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // Undo_Button
            // 
            resources.ApplyResources(this.Undo_Button, "Undo_Button");
            this.Undo_Button.Name = "Undo_Button";
            this.Undo_Button.UseVisualStyleBackColor = true;
            this.Undo_Button.Click += new System.EventHandler(this.Undo_Button_Click);
            // 
            // FilePath_TextBox
            // 
            resources.ApplyResources(this.FilePath_TextBox, "FilePath_TextBox");
            this.FilePath_TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.FilePath_TextBox.Name = "FilePath_TextBox";
            this.FilePath_TextBox.TabStop = false;
            // 
            // FileSelect_Button
            // 
            resources.ApplyResources(this.FileSelect_Button, "FileSelect_Button");
            this.FileSelect_Button.Name = "FileSelect_Button";
            this.FileSelect_Button.UseVisualStyleBackColor = true;
            this.FileSelect_Button.Click += new System.EventHandler(this.FileSelect_Button_Click);
            // 
            // Register_Button
            // 
            resources.ApplyResources(this.Register_Button, "Register_Button");
            this.Register_Button.Name = "Register_Button";
            this.Register_Button.UseVisualStyleBackColor = true;
            this.Register_Button.Click += new System.EventHandler(this.Register_Button_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Tag = "";
            // 
            // Close_Button
            // 
            resources.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.UseVisualStyleBackColor = true;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // DIConfEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Name = "DIConfEditorForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DIConfEditorForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DIConfEditorForm_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Item_DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Assembly_DataGridView)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
