/*
 * Window that reads a menu definition file, lets the user add, edit, delete, reorder and show or
 * hide its items one level at a time, and writes the result back. The menu itself lives in an
 * HSMenuEditorCtl, and the checked list mirrors one level of it row for row. Each add, delete and
 * move therefore changes the controller first and then the same row of the list. m_csSelectNo
 * holds the level chosen in the level box (0 is the main menu). m_csIndexMngTbl records, per
 * level, the row picked there, and is passed to the controller for every submenu call. Reading a
 * file also copies it to a backup beside it, which the previous-data button reloads; the save
 * button writes to the file last read.
 */
using System;
using System.Collections;
using System.Windows.Forms;


using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    /// <summary>
    /// メニューエディタ
    /// </summary>
    public partial class HSMenuEditorForm : Form
    {
        /// <summary>
        /// メニューエディタCtl
        /// </summary>
        private HSMenuEditorCtl m_csEditorCtl = null;

        /// <summary>
        /// メニュー追加ダイアログ
        /// </summary>
        private HSMenuItemEditForm m_csEditForm = null;

        /// <summary>
        /// 環境管理
        /// </summary>
        private HySEnvInf m_csEnvInf = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HSMenuEditorForm()
        {
            // デザイナで生成されたコード
            InitializeComponent();

            // ツールチップ設定
            this.toolTip1.SetToolTip(this.SetButton, Properties.HSMenuMsgResource.TOOLTIP_MSG_MENUOUT);
            this.toolTip1.SetToolTip(this.checkedMenuItemList, Properties.HSMenuMsgResource.TOOLTIP_MSG_LIST);
            this.toolTip1.SetToolTip(this.PreDataLoadbutton, Properties.HSMenuMsgResource.TOOLTIP_MSG_PREDATA);

            // 環境変数の初期化処理
            m_csEnvInf = new HySEnvInf(new HySString("MiteTro.cfg"));
            m_csEnvInf.InitializeNoLog();

            // メニュー追加ダイアログ
            m_csEditForm = new HSMenuItemEditForm();

            // メニュー生成コントロール
            m_csEditorCtl = new HSMenuEditorCtl();
            // The index table is created before Initialize and lives as long as the form, so row
            // choices recorded for a submenu path persist across level changes and file reads.
            m_csIndexMngTbl = new Hashtable();

            // 初期化
            Initialize();
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        protected void Initialize()
        {
            // OK/Cancelボタンを無効、Selectドロップダウンを無効にする
            MenuLevelSelectBox.Enabled = false;
            // Read, End and Help stay enabled, so reading a file is the only way to begin editing;
            // ShowMenuItemList turns the remaining controls on once a read yields at least one
            // main item.
            AddMenuItemButton.Enabled = false;
            EditMenuItemButton.Enabled = false;
            DelMenuItemButton.Enabled = false;
            MoveUpMenuItemButton.Enabled = false;
            MoveDownMenuItemButton.Enabled = false;
            PreDataLoadbutton.Enabled = false;
            SetButton.Enabled = false;

            return;
        }

        /// <summary>
        /// 指定メニューレベルのメニュー項目一覧を表示する
       /// </summary>
        protected void ShowMenuItemList()
        {
            bool bMenuDisp = true;
            // The count comes from whatever menu the controller last generated, so this must
            // follow CheckMenu and GenerateMenu.
            long nMenuCount = m_csEditorCtl.GetMainMenuCount();

            // The list is emptied so that row N matches controller index N once it is refilled in
            // order.
            if (0 != checkedMenuItemList.Items.Count)
            {
                // メニューメインのリストを一度クリア
                checkedMenuItemList.Items.Clear();
            }

            // 上記で取得した数分、メインメニューの表示テキスト、チェックボックスを作成
            for (long index = 0; index < nMenuCount; index++)
                {
                    // メニュー格納情報から表示テキストを取得
                    HySViewerMenuItem csMenuItem = m_csEditorCtl.GetMainMenuItem(index);

                    // Items without text are listed with empty text, so a list row always equals
                    // the controller index.
                    if (null != csMenuItem.GetMenuText())
                    {
                        // メニュー格納情報から表示／非表示をチェック
                       bMenuDisp = csMenuItem.GetMenuDisp();

                        // メニュー格納情報から表示テキストを格納
                        checkedMenuItemList.Items.Add(csMenuItem.GetMenuText().ToString(), bMenuDisp);
                    }
                    else
                    {
                        checkedMenuItemList.Items.Add(string.Empty, csMenuItem.GetMenuDisp());
                    }
            }

            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which rebuilds the level box
            // entries for the first row.
            if (checkedMenuItemList.Items.Count > 0)
            {
                // メニュー一覧のの1つ目（インデックス0）を選択状態に
                checkedMenuItemList.SelectedIndex = 0;

                // Selectドロップダウンの状態復元
                MenuLevelSelectBox.Enabled = true;

                // Add/Edit/Delボタンの状態復元
                AddMenuItemButton.Enabled = true;
                EditMenuItemButton.Enabled = true;
                DelMenuItemButton.Enabled = true;

                // Up/Downボタンの状態復元
                MoveUpMenuItemButton.Enabled = true;
                MoveDownMenuItemButton.Enabled = true;
                PreDataLoadbutton.Enabled = true;

                // Outボタンの状態復元
                SetButton.Enabled = true;
            }
            else
            {
                // メニュー格納情報が存在しない場合
                // Selectドロップダウンの状態復元
                if (0 != MenuLevelSelectBox.Items.Count)
                {
                    // With no main items, the level box is reset to the single main-menu entry;
                    // the edit buttons keep whatever enabled state they already had.
                    MenuLevelSelectBox.Items.Clear();
                }
                MenuLevelSelectBox.Items.Add(Properties.HSMenuMsgResource.MAINMENU);
                MenuLevelSelectBox.SelectedIndex = 0;

            }
            return;
        }

        /// <summary>
        /// 追加ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void AddMenuItemButton_Click(object sender, EventArgs e)
        {
            // メニュー格納情報を新規作成
            HySViewerMenuItem csNewItem = new HySViewerMenuItem();

            // 子メニューのメニュー格納情報を格納（ファイル指定用テキストボックスの格納のため）
            m_csEditForm.m_csMenuItem = csNewItem;

            // The dialog is modal and works on the item object handed to it through m_csMenuItem.
            m_csEditForm.ShowDialog(this);

            // OKボタンが押下されたことが戻り値で返却された場合
            if (m_csEditForm.IsButtonOK() == true)
            {
                // 選択しているメニューのインデックスを格納
                int nSelectColumn = checkedMenuItemList.SelectedIndex;
                // The item is taken back from the dialog's field, since that field is what the
                // dialog may have set.
                csNewItem = m_csEditForm.m_csMenuItem;

                // ユーザー編集フラグをON(追加)
                csNewItem.SetUserEdit(true);

                //  0なら、メインメニュー追加にあたる
                if (0 == m_csSelectNo)
                {
                    // 選択なしで追加時は先頭に挿入する
                    if (nSelectColumn == -1)
                    {
                        // At the main level an insert with no selection lands at row 0; with row 2
                        // selected the new item takes row 2 and the old row 2 moves to row 3.
                        nSelectColumn = 0;
                    }

                    // The controller gets the item before the list does, because SetItemChecked
                    // raises ItemCheck when the check changes, and that handler writes the flag
                    // back to the controller item at the same row.
                    m_csEditorCtl.AddMainMenu(nSelectColumn, csNewItem);
                    checkedMenuItemList.Items.Insert(nSelectColumn, csNewItem.GetMenuText().ToString());
                    checkedMenuItemList.SetItemChecked(nSelectColumn, csNewItem.GetMenuDisp());
                }
                else
                {
                    // For a submenu the level, the selected row (possibly -1) and the index table
                    // tell the controller where under the chosen parent the item goes.
                    m_csEditorCtl.AddSubMenu(m_csSelectNo, nSelectColumn, m_csIndexMngTbl, csNewItem);

                    if (nSelectColumn >= 0)
                    {
                        checkedMenuItemList.Items.Insert(nSelectColumn, csNewItem.GetMenuText().ToString());
                    checkedMenuItemList.SetItemChecked(nSelectColumn, csNewItem.GetMenuDisp());
                    }
                    else
                    {
                        // With no row selected in a submenu, the new item is appended as the last
                        // row.
                        checkedMenuItemList.Items.Add(csNewItem.GetMenuText().ToString(), csNewItem.GetMenuDisp());
                    }
                }
                // Selecting the inserted row raises SelectedIndexChanged; when nothing was
                // selected in a submenu the value is -1, which leaves no row selected.
                checkedMenuItemList.SelectedIndex = nSelectColumn;
            }
            return;
        }

        /// <summary>
        /// 編集ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void EditMenuItemButton_Click(object sender, EventArgs e)
        {
            // 選択しているメニューのインデックスを格納
            int nSelectColumn = checkedMenuItemList.SelectedIndex;

            // 選択しているメニューが無い場合
            if (nSelectColumn == -1)
            {

            }
            else
            {
                HySViewerMenuItem csMenuItem = null;

                if (0 == m_csSelectNo)
                {
                    // At the main level the list row is also the controller index.
                    csMenuItem = m_csEditorCtl.GetMainMenuItem(nSelectColumn);
                }
                else
                {
                    // 選択しているメニュー下層のメニューを取得
                    ArrayList csMenuList = m_csEditorCtl.GetMenuItemList(checkedMenuItemList.SelectedIndex, MenuLevelSelectBox.SelectedIndex, m_csIndexMngTbl);

                    //メニュー項目より配下メニューの数の方が多い場合は異常ケースのため、処理をスルー
                    if ( nSelectColumn <= csMenuList.Count)
                    {
                        // In a submenu the item comes from the list the controller returns for the
                        // selected row and the level shown in the level box.
                        csMenuItem = (HySViewerMenuItem)csMenuList[nSelectColumn];
                    }
                }

                // メニュー格納情報が無い場合はリターン
                if (null == csMenuItem)
                {
                    // Without an item the dialog is not opened and the list is left unchanged.
                    return;
                }

                // メニュー格納情報を子メニューに格納
                m_csEditForm.m_csMenuItem = csMenuItem;
                
                // The dialog receives the stored item itself, not a new one; the list is updated
                // only when OK is pressed.
                m_csEditForm.ShowDialog(this);

                // OKボタンが押下されたことが戻り値で返却された場合
                if (m_csEditForm.IsButtonOK() == true)
                {
                    csMenuItem = m_csEditForm.m_csMenuItem;
                    // The text and the display flag are written back to the list (Mono's list
                    // forgets a replaced item's check).
                    checkedMenuItemList.Items[nSelectColumn] = csMenuItem.GetMenuText().ToString();
                    checkedMenuItemList.SetItemChecked(nSelectColumn, csMenuItem.GetMenuDisp());
                }

            }
            return;
        }

        /// <summary>
        /// ウィンドウを閉じた時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void FormClosedEvent(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// メニューレベルセレクトボックスが変更された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void MenuLevelSelectBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool bMenuDisp = true;
            // The chosen level is stored first because every later add, edit, delete and move
            // branches on it.
            m_csSelectNo = MenuLevelSelectBox.SelectedIndex;

            // メインメニュー以外が選択された場合はサブメニュー数分作成
            if (MenuLevelSelectBox.SelectedIndex != 0)
            {
                // 選択しているメニュー下層のメニューを取得
                ArrayList csMenuList = m_csEditorCtl.GetMenuItemList(checkedMenuItemList.SelectedIndex, MenuLevelSelectBox.SelectedIndex, m_csIndexMngTbl);

                // The submenu items were fetched above, before clearing, because the lookup reads
                // the list's SelectedIndex and clearing the list would reset it to -1.
                if (0 != checkedMenuItemList.Items.Count)
                {
                    // メニューメインのリストを一度クリア
                    checkedMenuItemList.Items.Clear();
                }

                // 上記で取得した数分、サブニュー項目の表示テキスト、チェックボックスを作成
                for (int index = 0; index < csMenuList.Count; index++)
                {
                    HySViewerMenuItem csMenuItem = (HySViewerMenuItem)csMenuList[index];

                    // メニュー格納情報から表示／非表示をチェック
                    bMenuDisp = csMenuItem.GetMenuDisp();

                    // Rows are added in the controller's order, so a row number addresses the same
                    // item in later calls.
                    checkedMenuItemList.Items.Add(csMenuItem.GetMenuText().ToString(), bMenuDisp);
                }

                if (checkedMenuItemList.Items.Count > 0)
                {
                    // メニュー一覧のの1つ目（インデックス0）を選択状態に
                    checkedMenuItemList.SelectedIndex = 0;
                }

                
            }
            else
            {
                // Level 0 goes back to the main menu: ShowMenuItemList refills it and reselects
                // row 0.
                ShowMenuItemList();
            }

            return;
        }

        /// <summary>
        /// 削除ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void DelMenuItemButton_Click(object sender, EventArgs e)
        {
            // 選択しているメニューのインデックスを格納
            int nSelectColumn = checkedMenuItemList.SelectedIndex;

            // 選択しているメニューが無い場合
            if (nSelectColumn == -1)
            {
            }
            else
            {
                if (0 == m_csSelectNo)
                {
                    // At the main level the row is the controller index to delete.
                    m_csEditorCtl.DeleteMainMenu(nSelectColumn);
                }
                else
                {
                    // In a submenu the level and index table locate the parent whose row is
                    // deleted.
                    m_csEditorCtl.DeleteSubMenu(m_csSelectNo, nSelectColumn, m_csIndexMngTbl);
                }

                // 削除
                checkedMenuItemList.Items.RemoveAt(nSelectColumn);

                // （おまけ）削除した項目が最後の要素でない場合はフォーカスを同じ位置のままにする
                // 削除した項目が最後の要素の場合はフォーカスを1つ上に移動
                if (checkedMenuItemList.Items.Count > nSelectColumn)
                {
                    // With 5 rows, deleting row 2 leaves 4, so row 2 (the former row 3) is
                    // selected; deleting row 4 leaves 4, which is not more than 4, so row 3 is
                    // selected.
                    checkedMenuItemList.SelectedIndex = nSelectColumn;
                }
                else if (checkedMenuItemList.Items.Count > 0)
                {
                    // Reached only when the last row was deleted; if it was the only row, the
                    // count is 0 and nothing is selected.
                    checkedMenuItemList.SelectedIndex = nSelectColumn - 1;
                }
            }
            return;
        }

        /// <summary>
        /// 上へ移動ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void MoveUpMenuItemButton_Click(object sender, EventArgs e)
        {
            // 選択しているメニューのインデックスを格納
            int nSelectColumn = checkedMenuItemList.SelectedIndex;

            // 選択しているメニューが無い場合
            if (nSelectColumn == -1)
            {
            }
            // 0以外
            else if (nSelectColumn > 0)
            {
                if (0 == m_csSelectNo)
                {
                    // true moves the item one place up in the controller; row 0 never gets here
                    // because of the check above.
                    m_csEditorCtl.MoveMainMenu(nSelectColumn, true);
                }
                else
                {
                    m_csEditorCtl.MoveSubMenu(m_csSelectNo, nSelectColumn, m_csIndexMngTbl, true);
                }

                // Text and check are kept before RemoveAt, which discards both with the row.
                string strText = checkedMenuItemList.Items[nSelectColumn].ToString();
                bool cbSelected = checkedMenuItemList.GetItemChecked(nSelectColumn);

                // 移動
                checkedMenuItemList.Items.RemoveAt(nSelectColumn);
                // Row 3 moving up is reinserted at row 2, and the former row 2 shifts to row 3,
                // matching the swap done in the controller.
                checkedMenuItemList.Items.Insert(nSelectColumn - 1, strText);
                checkedMenuItemList.SetItemChecked(nSelectColumn - 1, cbSelected);

                checkedMenuItemList.SelectedIndex = nSelectColumn - 1;
            }
            return;
        }

        /// <summary>
        /// 下へ移動ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void MoveDownMenuItemButton_Click(object sender, EventArgs e)
        {
            // 選択しているメニューのインデックスを格納
            int nSelectColumn = checkedMenuItemList.SelectedIndex;

            // 選択しているメニューが無い場合
            if (nSelectColumn == -1)
            {
            }
            // 選択しているメニューが最後の行出ない場合
            else if (nSelectColumn < checkedMenuItemList.Items.Count - 1)
            {
                if (0 == m_csSelectNo)
                {
                    // false moves the item one place down; the last row is excluded by the check
                    // above, e.g. with 4 rows row 3 does nothing.
                    m_csEditorCtl.MoveMainMenu(nSelectColumn, false);
                }
                else
                {
                    m_csEditorCtl.MoveSubMenu(m_csSelectNo, nSelectColumn, m_csIndexMngTbl, false);
                }

                string strText = checkedMenuItemList.Items[nSelectColumn].ToString();
                bool cbSelected = checkedMenuItemList.GetItemChecked(nSelectColumn);

                // 移動
                checkedMenuItemList.Items.RemoveAt(nSelectColumn);
                // Row 1 moving down is reinserted at row 2 once removed, so the former row 2 ends
                // up at row 1.
                checkedMenuItemList.Items.Insert(nSelectColumn + 1, strText);
                checkedMenuItemList.SetItemChecked(nSelectColumn + 1, cbSelected);

                checkedMenuItemList.SelectedIndex = nSelectColumn + 1;
            }
            return;
        }

        /// <summary>
        /// 実行ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void SetButton_Click(object sender, EventArgs e)
        {
            // The menu is written to the file chosen in the last successful read; a return of 0
            // counts as success.
            long nRegist =  m_csEditorCtl.SaveMenuDefine(m_csXmlFileName);

            if (0 == nRegist)
            {
                // 完了を通知
                MessageBox.Show(this, Properties.HSMenuMsgResource.WRITE_COMPLETE, Properties.HSMenuMsgResource.MENU_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Any nonzero result is shown as a write error; the controller's menu and the list
                // are kept as they are.
                MessageBox.Show(this, Properties.HSMenuMsgResource.WRITE_ERROR, Properties.HSMenuMsgResource.MENU_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return;
        }

        /// <summary>
        /// メニュー一覧リストボックス変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void checkedMenuItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The level box is rebuilt on every row change because which deeper levels exist
            // depends on the chosen row.
            if (MenuLevelSelectBox.Items.Count != 0)
            {
                MenuLevelSelectBox.Items.Clear();
            }

            MenuLevelSelectBox.Items.Add(Properties.HSMenuMsgResource.MAINMENU);

            // 選択なし
            if (checkedMenuItemList.SelectedIndex == -1)
            {
                // With no row selected, only the main-menu entry is offered and selected.
                MenuLevelSelectBox.SelectedIndex = 0;
            }
            else
            {
                int nSelectColumn = checkedMenuItemList.SelectedIndex;
                // Entries for the levels up to the current one are listed: with m_csSelectNo 2 the
                // box holds main, submenu level 2 and submenu level 3; -1 is treated as 0.
                int nSubTmp = m_csSelectNo;

                // 基始値0のため
                if (nSubTmp == -1)
                {
                    nSubTmp++;
                }
                // 階層確認部
                for (int i = 0 ; i < nSubTmp ; i++ )
                {
                    // MenuLevelSelectBoxの追加
                    MenuLevelSelectBox.Items.Add(Properties.HSMenuMsgResource.SUBMENU + "(" + Properties.HSMenuMsgResource.LEVEL + (i + 2).ToString() + ")");
                }

                // 選択階層が最大数出なければ、その1つ追加のサブを追加
                if ((nSubTmp + 1) != m_csEditorCtl.GetMenuLevelCount())
                {
                    // 選択したインデックスをインデックス管理テーブルに格納
                    m_csIndexMngTbl[m_csSelectNo] = checkedMenuItemList.SelectedIndex;

                    // 新規サブメニューを追加する
                    MenuLevelSelectBox.Items.Add(Properties.HSMenuMsgResource.SUBMENU + "(" + Properties.HSMenuMsgResource.LEVEL + (nSubTmp + 2).ToString() + ")");
                }

                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // level shown stays selected without the list being rebuilt.
                if (-1 != m_csSelectNo)
                {
                    MenuLevelSelectBox.SelectedIndex = m_csSelectNo;
                }
                else
                {
                    MenuLevelSelectBox.SelectedIndex = 0;
                }             
            }
            
            return;
        }

        /// <summary>
        /// メニュー一覧リスト選択変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void checkedMenuItemList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // 選択しているメニューのインデックスを格納
            int nSelectColumn = e.Index;

            // 選択しているメニューが無い場合
            if (nSelectColumn == -1)
            {
            }
            // 選択しているメニューあり
            else
            {
                // The item is looked up the same way as in the edit handler, by row and level, so
                // the flag lands on the controller entry shown in that row.
                HySViewerMenuItem csMenuItem = null;

                // メインか？
                if (0 == m_csSelectNo)
                {
                    // メインメニューを取得
                    csMenuItem = m_csEditorCtl.GetMainMenuItem(nSelectColumn);
                }
                //サブメニューか
                else
                {
                    // 選択しているメニュー下層のメニューを取得
                    ArrayList csMenuList = m_csEditorCtl.GetMenuItemList(checkedMenuItemList.SelectedIndex, MenuLevelSelectBox.SelectedIndex, m_csIndexMngTbl);

                    //メニュー項目より配下メニューの数の方が多い場合は異常ケースのため、処理をスルー
                    if (nSelectColumn <= csMenuList.Count)
                    {
                        // In a submenu e.Index is used within the list the controller returns for
                        // the selected row and the chosen level.
                        csMenuItem = (HySViewerMenuItem)csMenuList[nSelectColumn];
                    }
                }

                // メニュー格納情報が無い場合はリターン
                if (null == csMenuItem)
                {
                    // Without an item the check changes only in the list, not in the stored menu.
                    return;
                }

                // メニューチェックイベントの変更
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    // ItemCheck is raised before the box changes, so the coming state is read from
                    // e.NewValue. The item is found by e.Index, the row being changed.
                    csMenuItem.SetMenuDisp(true);
                }
                else
                {
                    // Unchecked and indeterminate both store the item as hidden.
                    csMenuItem.SetMenuDisp(false);
                }
            }
            return;
        }

        /// <summary>
        /// 終了ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void Endbutton_Click(object sender, EventArgs e)
        {
            // 終了ボタン押下時のイベントハンドラ
            Close();
        }

        /// <summary>
        /// 読込ボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void ReadButton_Click(object sender, EventArgs e)
        {
            string strTargetFile = null;
            string strTargetBackUpFile = null;
            // bMenuRead tells the catch block whether the controller already holds the newly read
            // menu.
            bool bMenuRead = false;

            // Any exception ends the read with an error message; the file name is taken only once
            // the menu has been read.
            try
            {
                // Cancelling the file dialog leaves the current menu, file name and list
                // unchanged.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    HySString csFileName = new HySString(this.openFileDialog.FileName);

                    //バックアップファイル準備
                    m_csEditorCtl.CheckMenu(csFileName);

                    // 読み込みデータをペイン情報へ
                    m_csEditorCtl.GenerateMenu();

                    // From here on the controller holds the new menu, so a later failure, such as
                    // in the backup copy, keeps the list and editing state.
                    bMenuRead = true;
                    m_csXmlFileName = csFileName;

                    // サブメニューのセレクト番号初期化
                    m_csSelectNo = 0;

                    // ShowMenuItemList enables editing only when the file yielded main items.
                    ShowMenuItemList();

                    if (this.checkedMenuItemList.Items.Count > 0)
                    {
                        strTargetFile = m_csXmlFileName.ToString();
                        // The backup sits beside the file with ".Back" appended, e.g. menu.xml
                        // gives menu.xml.Back.
                        strTargetBackUpFile = strTargetFile + ".Back";

                        m_csBackUpXmlFileName = new HySString(strTargetBackUpFile);

                        // File.Copy without overwrite throws when the target exists, so an older
                        // backup is deleted first.
                        if (System.IO.File.Exists(strTargetBackUpFile) == true)
                        {
                            System.IO.File.Delete(strTargetBackUpFile);
                        }
                        System.IO.File.Copy(strTargetFile, strTargetBackUpFile);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown as is, with the error icon.
                MessageBox.Show(this, ex.Message, Properties.HSMenuMsgResource.MENU_CAPTION,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A menu read only in part replaces the one shown, so the list is emptied and
                // editing stays off until a read succeeds; no save can write it.
                if (!bMenuRead)
                {
                    // The list is emptied and the buttons disabled so that no save can write a
                    // menu read only in part.
                    checkedMenuItemList.Items.Clear();
                    Initialize();
                }
                // 読み込み設定にかかわるメニュー内にエラーが存在しているとき（findダイアログ以外）に
                //readButtonを押した際に、読み込み作業を中止させるために、エラーが発生した際のエラーハンドリング実装

            }    
                return;
        }

        /// <summary>
        /// 1つ前のmenuに戻るボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void PreDataLoadbutton_Click(object sender, EventArgs e)
        {
            // Reloads the backup made by the last successful read into the controller;
            // m_csXmlFileName is not changed, so a later save still writes to the file that was
            // read.
            try
            {
                // バックアップファイルの読み込み
                m_csEditorCtl.CheckMenu(m_csBackUpXmlFileName);

                // 読み込みデータをペイン情報へ
                m_csEditorCtl.GenerateMenu();

                // サブメニューのセレクト番号初期化
                m_csSelectNo = 0;

                // The level is reset to 0 before the list is refilled, so the main menu of the
                // reloaded data is shown.
                ShowMenuItemList();

            }
            catch
            {

            }
                // Any exception in the reload is swallowed without a message, leaving whatever the
                // controller and list hold at that point.
                return;
        }


        /// <summary>
        /// menuEditorヘルプボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void HelpJump_button_Click(object sender, EventArgs e)
        {
         
            // Opens the help navigator at the entry identified by NAV_MSG_TOOL_0002.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_TOOL_0002, null);
            
        }

        /// <summary>
        /// セレクトボックスのインデックス番号管理
        /// </summary>
        private int m_csSelectNo = 0;

        /// <summary>
        /// メニューエディタ格納　ht　インデックス管理
        /// menus[0][1]だったら
        /// キーは0(メニュー)
        /// 項目 1（選択番号）
        /// 値：サブメニュー（リストボックス側での項目選択の番号
        /// </summary>
        private Hashtable m_csIndexMngTbl = null;
        /// <summary>
        /// Set only after a read has generated the menu, and used as the save target by
        /// SetButton_Click.
        /// </summary>
        private HySString m_csXmlFileName = null;
        //選択したファイルをバックアップ取得元、また読計対象を保失する保持先のファイル
        private HySString m_csBackUpXmlFileName = null;

    }
}
