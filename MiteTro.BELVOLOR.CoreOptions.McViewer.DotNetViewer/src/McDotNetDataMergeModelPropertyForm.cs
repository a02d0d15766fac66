/*
 * Windows Forms dialog that edits a data-merge model's settings: a time step, the list of output
 * items, and which row of which upstream input feeds each output item. SetModelPropertyInfo keeps
 * the caller's info and works on a duplicate. ConnectInfoSet turns the duplicate's merge
 * connection into m_lConnect, one (input list position, row index) pair per output, and
 * EditParameter builds the grids and draws the line and dot images from that table. Clicks on the
 * dot area, the Clear menu, file loading and the output-item editor change m_lConnect or the
 * duplicate, then redraw. The graphics element only receives the edited info when ParaModify_Check
 * runs with bSetFlg true, as the Set button does.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
  /// <summary>
  /// データ合成モデル設定フォーム
  /// ※デザイナ上で画面サイズを変更すること
  /// </summary>
  public class McDotNetDataMergeModelPropertyForm : HySDotNetForm, McModelPropertyFormIF
  {
    //========================================
    // データメンバ
    //========================================
    /// <summary>
    /// 設定情報
    /// </summary>
    private McDataMergePropertyInfo m_csPropertyInfo = null;

    /// <summary>
    /// 途中保存情報
    /// （途中における内部情報を保持するメンバ）
    /// </summary>
    private McDataMergePropertyInfo m_csTempPropertyInfo = null;

    /// <summary>
    /// 素子名
    /// </summary>
    protected HySString m_csElementName = null;

    /// <summary>
    /// コネクト
    /// long[][0]（入力モデル・セルパターンデータ群のmergePatternInfoリスト No.）
    /// long[][1]（入力モデル・セルパターンデータ群のmergePatternInfoのデータインデックス）
    /// </summary>
    protected long[][] m_lConnect = null;

    //========================================
    // メンバ
    //========================================
    #region x` - メンバ - x`
    /// <summary>
    /// 入力データ候補及び入力モデルDataGridView配列
    /// </summary>
    private DataGridView[] m_csInputItemDataGrid;

    #endregion // x[ - メンバ - x[

    #region Componentデザイナによって作成されたコード

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// ボタン配置用パネル
    /// </summary>
    private System.Windows.Forms.Panel ButtonPanel;
    /// <summary>
    /// ヘルプジャンプボタン
    /// </summary>
    private System.Windows.Forms.Button HelpJump_button;
    /// <summary>
    /// キャンセルボタン
    /// </summary>
    private System.Windows.Forms.Button Cancel;
    /// <summary>
    /// 設定ボタン
    /// </summary>
    private System.Windows.Forms.Button ParaSet;
    /// <summary>
    /// ファイル保存ボタン
    /// </summary>
    private System.Windows.Forms.Button FileSave;
    /// <summary>
    /// ファイル名テキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox FileName;
    /// <summary>
    /// ファイル読み込みボタン
    /// </summary>
    private System.Windows.Forms.Button FileOpen;
    /// <summary>
    /// ファイル名ラベル
    /// </summary>
    private System.Windows.Forms.Label LabelFileName;
    /// <summary>
    /// モデルIDテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox ModelId;
    /// <summary>
    /// 任意モデル名テキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox ModelName;
    /// <summary>
    /// 任意モデル名ラベル
    /// </summary>
    private System.Windows.Forms.Label LabelModelName;
    /// <summary>
    /// モデルIDラベル
    /// </summary>
    private System.Windows.Forms.Label LabelModelId;
    /// <summary>
    /// 出力項目群のスクロールバー
    /// </summary>
    private System.Windows.Forms.VScrollBar OutputItemScrollBar;
    /// <summary>
    /// 出力項目DataGridView
    /// </summary>
    private System.Windows.Forms.DataGridView OutputItemDataGridView;
    /// <summary>
    /// 出力線PictureBox
    /// </summary>
    private System.Windows.Forms.PictureBox OutputLinePictureBox;
    /// <summary>
    /// 出力項目の編集ボタン
    /// </summary>
    private System.Windows.Forms.Button OutputItemEditButton;
    /// <summary>
    /// ファイル読み込みダイアログオブジェクト
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    /// <summary>
    /// ファイル保存ダイアログオブジェクト
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    /// <summary>
    /// 入力項目群配置用パネル
    /// </summary>
    private System.Windows.Forms.Panel InputItemPanel;
    /// <summary>
    /// 入力項目群配置用スクロールパネル
    /// </summary>
    private System.Windows.Forms.Panel InputItemScrollPanel;
    /// <summary>
    /// 入力項目群のスクロールバー
    /// </summary>
    private System.Windows.Forms.VScrollBar InputItemScrollBar;
    /// <summary>
    /// デフォルト入力項目DataGridView
    /// </summary>
    private System.Windows.Forms.DataGridView DefaultInputItemDataGridView;
    /// <summary>
    /// デフォルト入力結節点PictureBox
    /// </summary>
    private System.Windows.Forms.PictureBox DefaultInputConnectorPictureBox;
    /// <summary>
    /// 入力線配置用パネル
    /// </summary>
    private System.Windows.Forms.Panel InputLinePanel;
    /// <summary>
    /// 入力線配置用スクロールパネル
    /// </summary>
    private System.Windows.Forms.Panel InputLineScrollPanel;
    /// <summary>
    /// 入力線PictureBox
    /// </summary>
    private System.Windows.Forms.PictureBox InputLinePictureBox;
    /// <summary>
    /// 入出力結節点配置用PictureBox
    /// </summary>
    private System.Windows.Forms.PictureBox ConnectionPictureBox;
    /// <summary>
    /// 出力結節点PictureBox配列
    /// </summary>
    private System.Windows.Forms.PictureBox OutputConnectorPictureBox5;
    /// <summary>
    /// The five output connector boxes are fixed in number. EditParameter and
    /// OutputItemScrollBar_ValueChanged gather them into an array in the order 1 to 5, so box 1
    /// marks the first visible output row and box 5 the fifth.
    /// </summary>
    private System.Windows.Forms.PictureBox OutputConnectorPictureBox4;
    private System.Windows.Forms.PictureBox OutputConnectorPictureBox3;
    private System.Windows.Forms.PictureBox OutputConnectorPictureBox2;
    private System.Windows.Forms.PictureBox OutputConnectorPictureBox1;
    private System.Windows.Forms.Label LabelMergeSpan;
    /// <summary>
    /// Holds the merge time step as text, in the unit picked in MergeSpanUnitComboBox.
    /// ParaSet_Check requires it to parse as a positive double before MergeSpanSeconds reads it.
    /// </summary>
    private System.Windows.Forms.TextBox MergeSpan;
    /// <summary>
    /// EditParameter always selects index 0 and fills MergeSpan with the stored step time. Index 0
    /// is the one MergeSpanSeconds leaves unscaled, so the shown number equals the stored value.
    /// </summary>
    private System.Windows.Forms.ComboBox MergeSpanUnitComboBox;
    /// <summary>
    /// The designer attaches this menu to both ConnectionPictureBox and OutputItemDataGridView, so
    /// a right click on either offers the Clear item.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    /// <summary>
    /// Its click handler resets every entry of m_lConnect to unconnected and rebuilds the form.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem;
    /// <summary>
    /// These three columns of DefaultInputItemDataGridView are the template cloned into every
    /// generated input grid. Cells 0, 1 and 2 receive the row number and the two strings returned
    /// by GetDataKind.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    /// <summary>
    /// Columns of the output grid, filled in the same order as the input grids: row number, then
    /// the two kind strings.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column7;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public McDotNetDataMergeModelPropertyForm()
      : base()
    {
      //------------------------------
      // フォーム初期化
      //------------------------------
      InitializeComponent();

      //------------------------------
      // 出力線PictureBoxの初期化
      //------------------------------
      OutputLinePictureBox.Image = new Bitmap(OutputLinePictureBox.Width, OutputLinePictureBox.Height);
    }

    /// <summary>
    /// フォームパラメータ
    /// </summary>
    protected override CreateParams CreateParams
    {
      // ORing in 0x200, the Win32 CS_NOCLOSE class style, keeps every style the base class sets
      // and only disables the close box. That leaves the Set and Cancel buttons, both of which
      // also notify the screen, as the ways to close the form.
      get
      {
        // ベースとなるパラメータを作成
        CreateParams csCP = base.CreateParams;

        // フォームの閉じるボタンを無効
        csCP.ClassStyle |= 0x200;

        return (csCP);
      }
    }

    /// <summary>
    /// 設定情報内のデータをフォームにセットする。
    /// </summary>
    /// <param name="csInfo">設定情報</param>
    public void SetModelPropertyInfo(McDataMergePropertyInfo csInfo)
    {
      // 渡されたModule構造の設定情報を保存
      this.m_csPropertyInfo = csInfo;

      // 途中保存情報にModule構造の設定情報をコピー
      this.m_csTempPropertyInfo = (McDataMergePropertyInfo)HySDataDuplicate.
                                        DupliCateData(this.m_csPropertyInfo);

      // m_csPropertyInfoがnull以外の場合は、途中保存情報にm_csPropertyInfoの一部情報をコピー
      if (null != this.m_csPropertyInfo)
      {
        // Each list is duplicated on its own and set onto the working copy, replacing what the
        // copy held for it. ParaModify_Check and FileOpen_Click still read the lists of
        // m_csPropertyInfo, not these.
        if (null != this.m_csPropertyInfo.GetInputConnectionInfoList())
        {
          this.m_csTempPropertyInfo.SetInputConnectionInfoList(
                      (HySDataLinkedList)HySDataDuplicate.DupliCateData(this.m_csPropertyInfo.GetInputConnectionInfoList()));
        }

        // The output list is handled the same way. ConnectInfoSet, called below, reads only the
        // working copy, so it has to come after both assignments.
        if (null != this.m_csPropertyInfo.GetOutputConnectionInfoList())
        {
          this.m_csTempPropertyInfo.SetOutputConnectionInfoList(
                      (HySDataLinkedList)HySDataDuplicate.DupliCateData(this.m_csPropertyInfo.GetOutputConnectionInfoList()));
        }
      }

      // コネクト
      ConnectInfoSet();
    }

    /// <summary>
    /// 素子名を渡す
    /// </summary>
    /// <param name="csElementName">素子名</param>
    public void SetElementName(HySString csElementName)
    {
      // 渡されたModule構造の素子名を保存
      this.m_csElementName = csElementName;
    }

    /// <summary>
    /// Rebuilds m_lConnect from the working copy: one two-element row per output item, holding the
    /// position in the input connection list and the row inside that input, or -1 and -1 when
    /// unconnected. The list position is not taken from the stored connect index. It is found again
    /// by matching the stored element ID against each input's upper model element ID, so it follows
    /// the list's current order. Example: if output 2 stores element ID E and data index 4, and E
    /// belongs to the input at list position 1, row 2 becomes {1, 4}. Unsaved click edits in
    /// m_lConnect are replaced.
    /// </summary>
    private void ConnectInfoSet()
    {
      // 確認
      if (null == this.m_csTempPropertyInfo)
      {
        // With no working copy, m_lConnect keeps whatever it held before, which may be null.
        return;
      }

      // 出力パターンの取得
      HySDataCharacteristicInCell csOutPattern = m_csTempPropertyInfo.GetOutputCellCharacteristic();
      // With no output characteristic, m_lConnect is not reallocated either. When one exists, the
      // table length equals its data number, the same count EditParameter uses for output rows.
      if (null != csOutPattern)
      {
        // 確保
        m_lConnect = new long[m_csTempPropertyInfo.GetOutputCellCharacteristic().GetDataNumber()][];

        // 集合式プロパティ情報
        McDataMergePropertyInfo.McMergeConnection csMergeConnection = m_csTempPropertyInfo.GetMergeConnection();

        // 1つ前の素子の結節点候補一覧
        HySDataLinkedList csInputCpbList = m_csTempPropertyInfo.GetInputConnectionInfoList();

        //----------
        // コネクション設定
        //----------
        // 任意配分伝達情報プロパティ情報とのポインタ
        McCellArrayTranInfoPropertyInfo csIO = null;

        // 接続情報を設定する
        for (int i = 0; i < csOutPattern.GetDataNumber(); i++)
        {
          // Every row starts unconnected. It changes only when the merge connection and input list
          // exist, the list is not empty, both stored indexes are at least 0, and an input with
          // the same element ID is found.
          m_lConnect[i] = new long[2];
          m_lConnect[i][0] = -1;
          m_lConnect[i][1] = -1;

          // 接続情報が有効な場合
          if ((null != csMergeConnection)
              && (null != csInputCpbList)
              && (0 <= csMergeConnection.GetConnectIdx()[i])
              && (0 <= csMergeConnection.GetIdx(i))
              && (0 != csInputCpbList.GetCount()))
          {
            // 1個前の素子の入力データを全部読み込む
            for (int j = 0; j < csInputCpbList.GetCount(); j++)
            {
              // 任意配分伝達情報プロパティ情報とのポインタ
              csIO = ((McModelInfo)csInputCpbList.GetData(j)).GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;

              // 要素IDが一致する場合は接続を設定
              if ((null != csIO) &&
                  csMergeConnection.GetConnectElementID()[i].Equals(csIO.GetUpperModelInfo().GetElementID()))
              {
                // The first matching input wins. The data index is copied as stored and is not
                // checked against that input's row count.
                m_lConnect[i][0] = j;
                m_lConnect[i][1] = csMergeConnection.GetIdx(i);
                break;
              }
            }
          }

        }
      }
    }

    /// <summary>
    /// フォームの情報を編集
    /// </summary>
    public virtual void EditParameter()
    {
      // 25 is the part of a grid's height above its first row, and 21 is each row's height
      // (matching the designer's RowTemplate height). Every Y position for labels, connector
      // boxes, lines, dots and click hit-testing is built from these two numbers. The same
      // literals are repeated in ConnectionPictureBox_MouseClick, InputLinePictureBox_Redraw and
      // ConnectionPictureBox_Redraw, so they have to change together.
      int GRID_ROW_HEIGHT = 25;
      int GRID_ROW_HEIGHT_BETWEEN = 21;
      // prex_Y is the running Y cursor inside InputItemScrollPanel. Afterwards it holds the total
      // content height, which sets the scroll range and the height of the line image.
      int prex_Y = 10;
      // s and k receive the two strings from each GetDataKind call and are reused for input and
      // output rows alike.
      String s = "";
      // m_csElementName is dereferenced and m_csTempPropertyInfo is read from here on, so
      // SetElementName and SetModelPropertyInfo have to be called before EditParameter.
      String k = "";

      // 素子名をセット
      ModelName.Text = m_csElementName.ToString();


      //=====================
      // コントロールのセット
      //=====================
      // 確認
      if (null != this.m_csTempPropertyInfo)
      {
        // モデルIDのセット
        if (null == this.m_csTempPropertyInfo.GetID())
        {
          // A null ID shows as an empty box. The designer makes this text box read-only, so it is
          // never read back.
          ModelId.Text = "";
        }
        else
        {
          ModelId.Text = this.m_csTempPropertyInfo.GetID().ToString();
        }

        // 出力集合式タイムステップ
        MergeSpan.Text = this.m_csTempPropertyInfo.GetStepTime().ToString();

        // 出力タイムステップの単位
        MergeSpanUnitComboBox.SelectedIndex = 0;

        //=== Input
        // 全部内容を除去する
        this.InputItemScrollPanel.Controls.Clear();

        //入力項目確認
        int iInputNum = (int)m_csTempPropertyInfo.GetInputConnectionNumber();

        // The count comes from GetInputConnectionNumber, while labels and grids index the input
        // connection list and the input characteristic array by the same i, so both must hold at
        // least that many entries. Each pass stacks a name label, an element ID label 15 pixels
        // lower, then the grid 15 pixels lower again.
        if (iInputNum > 0) // 入力項目数が存在する場合
        {
          // ラベル
          System.Windows.Forms.Label labelTemp = null;
          // 入力項目群DataGridView配列
          m_csInputItemDataGrid = new DataGridView[iInputNum];

          // 入力項目群
          HySDataCharacteristicInCell[] pList = this.m_csTempPropertyInfo.GetInputCellCharacteristic();
          // １個前の素子の結節点情報
          HySDataLinkedList ioList = m_csTempPropertyInfo.GetInputConnectionInfoList();

          // 入力線配置用パネル内位置Y座標（初期値）
          prex_Y = 10;

          // デフォルトのDataGridViewから情報取得
          int gridWidth = this.DefaultInputItemDataGridView.Size.Width;

          // 入力DataGridView配置用変数
          int dataPlaceY = 0;
          // 入力DataGridViewの行数の高さ
          int iRowHeight = 0;

          // データタイプ
          McCellArrayTranInfoPropertyInfo info = null;
          // Example for a first input with 3 rows: name label at Y 10, element ID label at 25,
          // grid at 40 with height 3 × 21 + 25 = 88. The next input then starts at 40 + 88 + 15 =
          // 143.
          for (int i = 0; i < iInputNum; i++)
          {
            // GetData(i) is cast directly to McModelInfo, but its property info is cast with as.
            // An input whose info is not a McCellArrayTranInfoPropertyInfo therefore yields null
            // and gets PROPERTY_UNSET_NAME_MODELINFO on both labels.
            info = ((McModelInfo)ioList.GetData(i)).GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;

            // 見出し
            labelTemp = new Label();
            // Name label cases: the upper model's user name when the upper model info exists with
            // a non-empty library ID; PROPERTY_UNSET_NAME when that user name is empty;
            // PROPERTY_UNSET_MODEL when the upper model info is missing or its library ID is
            // empty.
            if (info != null)
            {
              //== モデル名
              if ((null != info.GetUpperModelInfo()) &&
                  (info.GetUpperModelInfo().GetLibraryID()).ToString() != "")
              {
                if (info.GetUpperModelInfo().GetUserName().ToString() == "")
                {
                  labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_NAME;
                }
                else
                {
                  labelTemp.Text = info.GetUpperModelInfo().GetUserName().ToString();
                }
              }
              else
              {
                labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_MODEL;
              }
            }
            else
            {
              labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_NAME_MODELINFO;
            }

            // Only the height is fixed at 12; the width stays the Label default. The 3-pixel gap
            // added below produces the 15-pixel step between stacked items.
            labelTemp.Size = new System.Drawing.Size(labelTemp.Size.Width, 12);
            labelTemp.Location = new System.Drawing.Point(3, prex_Y);

            this.InputItemScrollPanel.Controls.Add(labelTemp);

            prex_Y += labelTemp.Size.Height + 3;


            //== 要素ID
            labelTemp = new Label();
            // The element ID label follows the same three cases as the name label, showing the
            // upper model's element ID in place of the user name.
            if (info != null)
            {
              if ((null != info.GetUpperModelInfo()) &&
                  (info.GetUpperModelInfo().GetLibraryID()).ToString() != "")
              {
                labelTemp.Text = info.GetUpperModelInfo().GetElementID().ToString();
              }
              else
              {
                labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_MODEL;
              }
            }
            else
            {
              labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_NAME_MODELINFO;
            }
            labelTemp.Size = new System.Drawing.Size(labelTemp.Size.Width, 12);
            labelTemp.Location = new System.Drawing.Point(3, prex_Y);

            this.InputItemScrollPanel.Controls.Add(labelTemp);

            prex_Y += labelTemp.Size.Height + 3;

            // DataGridView
            m_csInputItemDataGrid[i] = new DataGridView();
            // dataPlaceY is the grid's top edge. The connector boxes here, and later the input
            // lines, dots and click hit boxes, are all measured from this grid's Location.Y.
            dataPlaceY = (int)prex_Y;

            m_csInputItemDataGrid[i].Location = new System.Drawing.Point(3, dataPlaceY);

            // 出力パターンの数と入力バターンの数で入力DataGridView行数の高さを定める
            if (pList[i] != null) // 入力パターンが存在する場合
            {
              // One 21-pixel slot per data item plus the 25-pixel upper part. With no
              // characteristic, the grid gets only the upper part and no rows. ScrollBars.None is
              // set below, so this height has to fit every row.
              iRowHeight = (int)pList[i].GetDataNumber() * GRID_ROW_HEIGHT_BETWEEN + GRID_ROW_HEIGHT;
            }
            else
            {
              iRowHeight = GRID_ROW_HEIGHT;
            }

            // 設定
            m_csInputItemDataGrid[i].Size = new System.Drawing.Size(gridWidth, iRowHeight);

            //============
            // DataGridViewの参照
            //============
            m_csInputItemDataGrid[i].AllowUserToAddRows = false;
            m_csInputItemDataGrid[i].AllowUserToDeleteRows = false;
            m_csInputItemDataGrid[i].AllowUserToResizeColumns = false;
            m_csInputItemDataGrid[i].AllowUserToResizeRows = false;
            // DefaultInputItemDataGridView acts as the template: its header style, row template
            // and columns are reused for every generated grid.
            m_csInputItemDataGrid[i].ColumnHeadersDefaultCellStyle = this.DefaultInputItemDataGridView.ColumnHeadersDefaultCellStyle;
            m_csInputItemDataGrid[i].ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_csInputItemDataGrid[i].MultiSelect = false;
            m_csInputItemDataGrid[i].ReadOnly = true;
            m_csInputItemDataGrid[i].RowHeadersVisible = false;
            m_csInputItemDataGrid[i].RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_csInputItemDataGrid[i].RowTemplate = this.DefaultInputItemDataGridView.RowTemplate;
            m_csInputItemDataGrid[i].ScrollBars = System.Windows.Forms.ScrollBars.None;
            m_csInputItemDataGrid[i].SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_csInputItemDataGrid[i].StandardTab = true;
            m_csInputItemDataGrid[i].TabStop = false;
            // Columns are cloned because a DataGridViewColumn can belong to only one grid at a
            // time.
            for (int j = 0; j < this.DefaultInputItemDataGridView.ColumnCount; j++)
            {
              this.m_csInputItemDataGrid[i].Columns.Add((DataGridViewColumn)this.DefaultInputItemDataGridView.Columns[j].Clone());
            }

            if (pList[i] != null) // 入力パターンが存在する場合
            {
              // 行追加設定
              for (int j = 0; j < pList[i].GetDataNumber(); j++)
              {
                // Each row shows its index j and the two strings from GetDataKind(j). This j is
                // the row index that the second slot of an m_lConnect entry refers to.
                m_csInputItemDataGrid[i].Rows.Add();
                m_csInputItemDataGrid[i].Rows[m_csInputItemDataGrid[i].Rows.Count - 1].Cells[0].Value =
                  j.ToString();
                pList[i].GetDataKind(j, ref s, ref k);
                m_csInputItemDataGrid[i].Rows[m_csInputItemDataGrid[i].Rows.Count - 1].Cells[1].Value = s;
                m_csInputItemDataGrid[i].Rows[m_csInputItemDataGrid[i].Rows.Count - 1].Cells[2].Value = k;
              }
            }

            this.InputItemScrollPanel.Controls.Add(m_csInputItemDataGrid[i]);

            //============
            // デフォルト結節点の参照
            //============
            if (pList[i] != null)
            {
              PictureBox defaultConnector = null;

              for (int j = 0; j < pList[i].GetDataNumber(); j++)
              {
                defaultConnector = new PictureBox();

                defaultConnector.BackColor = this.DefaultInputConnectorPictureBox.BackColor;
                defaultConnector.Image = this.DefaultInputConnectorPictureBox.Image;
                defaultConnector.Size = this.DefaultInputConnectorPictureBox.Size;
                defaultConnector.SizeMode = this.DefaultInputConnectorPictureBox.SizeMode;

                // Connector boxes sit 4 pixels right of the grid, 3 pixels below each row's top.
                // Example: grid at Y 40, row 0 gives Y 40 + 25 + 0 + 3 = 68.
                defaultConnector.Location = new System.Drawing.Point(
                      m_csInputItemDataGrid[i].Size.Width + 4,
                      dataPlaceY + GRID_ROW_HEIGHT + j * GRID_ROW_HEIGHT_BETWEEN + 3);

                this.InputItemScrollPanel.Controls.Add(defaultConnector);
              }
            }
            // A 15-pixel gap separates one input's grid from the next input's name label.
            dataPlaceY += iRowHeight + 15;

            // ２個目の素子のy座標（次の開始位置）
            prex_Y = (int)dataPlaceY;
          }

          // An empty label below the last grid adds its default height to prex_Y, leaving space
          // under the last grid in the scroll range.
          labelTemp = new Label();
          labelTemp.Location = new System.Drawing.Point(3, (int)prex_Y);
          this.InputItemScrollPanel.Controls.Add(labelTemp);

          prex_Y += labelTemp.Size.Height;

          // スクロールバーの調整
          InputItemScrollBar.Minimum = 0;
          // A scroll bar only reaches Maximum - LargeChange + 1. With Maximum prex_Y - 1 and
          // LargeChange equal to the panel height, the largest value is prex_Y - panel height,
          // which brings the bottom of the content to the bottom of the panel.
          InputItemScrollBar.Maximum = prex_Y - 1;
          InputItemScrollBar.Value = 0;
          InputItemScrollBar.LargeChange = this.InputItemScrollPanel.Size.Height;
        }
        else
        {
          // No inputs: one placeholder label and an empty scroll range. m_csInputItemDataGrid is
          // not reassigned, and later loops over iInputNum never touch it.
          System.Windows.Forms.Label labelTemp = new Label();
          labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_INPUT_INFORMATION;
          labelTemp.Location = new System.Drawing.Point(3, 10);
          this.InputItemScrollPanel.Controls.Add(labelTemp);

          InputItemScrollBar.Minimum = 0;
          InputItemScrollBar.Maximum = 0;
        }

        //----------
        // 出力結節点配置用PictureBox配列を参照
        //----------
        PictureBox[] outputLineConnectorArray = new PictureBox[5];
        // Index 0 holds box 1 and index 4 holds box 5. All five are hidden first, and only the
        // first min(count, 5) are shown again below.
        outputLineConnectorArray[0] = this.OutputConnectorPictureBox1;
        outputLineConnectorArray[1] = this.OutputConnectorPictureBox2;
        outputLineConnectorArray[2] = this.OutputConnectorPictureBox3;
        outputLineConnectorArray[3] = this.OutputConnectorPictureBox4;
        outputLineConnectorArray[4] = this.OutputConnectorPictureBox5;

        //----------
        // 結節点の可視状態をリセット
        //----------
        for (int j = 0; j < 5; j++)
        {
          outputLineConnectorArray[j].Visible = false;
        }

        //=== Output
        // 全部内容を除去する
        this.OutputItemDataGridView.Rows.Clear();

        //出力項目確認
        HySDataCharacteristicInCell outputpList = m_csTempPropertyInfo.GetOutputCellCharacteristic();

        // Rows from index 5 on are hidden, so at most five rows are visible at a time, one per
        // connector box.
        if (outputpList != null) //出力項目数が存在する場合
        {
          for (int i = 0; i < outputpList.GetDataNumber(); i++)
          {
            this.OutputItemDataGridView.Rows.Add();
            this.OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[0].Value =
            i.ToString();

            outputpList.GetDataKind(i, ref s, ref k);

            this.OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[1].Value =
            s;
            this.OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Cells[2].Value =
            k;

            if (i >= 5)
            {
              this.OutputItemDataGridView.Rows[OutputItemDataGridView.Rows.Count - 1].Visible =
              false;
            }
          }

          for (int i = 0; i < outputpList.GetDataNumber(); i++)
          {
            if (i < 5)
            {
              outputLineConnectorArray[i].Visible = true;
            }
          }

          // スクロールバーの調整
          OutputItemScrollBar.Minimum = 0;
          // Maximum is the last row index (0 when there are no rows), and the designer sets
          // LargeChange to 5. Reachable values are therefore 0 to count - 5, and each value names
          // the first of five visible rows. Example: 8 outputs give Maximum 7 and values 0 to 3.
          int iOutputItemMaxNumber = (int)outputpList.GetDataNumber() - 1;
          if ((int)(iOutputItemMaxNumber) < 0)
          {
            iOutputItemMaxNumber = 0;
          }
          OutputItemScrollBar.Maximum = iOutputItemMaxNumber;
          OutputItemScrollBar.Value = 0;
        }
        else
        {
          OutputItemScrollBar.Minimum = 0;
          OutputItemScrollBar.Maximum = 0;
          OutputItemScrollBar.Value = 0;
        }

        //----------
        // 入力線の編集
        //----------
        // スクローラーの値を初期化する
        InputLineScrollPanel.HorizontalScroll.Value = 0;
        // The horizontal scroll goes back to 0 before the images are rebuilt. Form_Shown later
        // moves it to the right end, the position that matches output scroll value 0.
        InputLineScrollPanel.PerformLayout();

        // 設定情報
        McDataMergePropertyInfo.McMergeConnection csMergeConnect = m_csTempPropertyInfo.GetMergeConnection();

        // 案内線PictureBoxで予定したグラフィクスオブジェクト
        Graphics graphics = null;

        // 入力線の始点と終点
        Point nStart = new Point();
        Point nEnd = new Point();

        Pen pen = null;

        // Width、Heightを計算する
        int wmax = this.InputLinePanel.Width;
        int hmax = 0;

        // 画像参照
        InputLinePictureBox.Location = new System.Drawing.Point(0, 0);

        // 元の画像を除去する
        if (InputLinePictureBox.Image != null)
        {
          // The previous bitmap is disposed before a new one replaces it, because EditParameter
          // runs again after every reload, edit and clear.
          InputLinePictureBox.Image.Dispose();
        }

        // 出力項目が5個を超える場合はWidthを広げる
        if (outputpList != null && outputpList.GetDataNumber() > 5)
        {
          // Each output beyond five adds one 24-pixel column. Example: 7 outputs make the image
          // InputLinePanel.Width + 2 × 24 + 1 wide.
          wmax = InputLinePanel.Width +
              ((int)(outputpList.GetDataNumber()) - 5) * 24 + 1;
        }

        // Heightを大体計算する
        if (prex_Y < InputLinePanel.Height)
        {
          // The image is at least as tall as the panel; otherwise it is as tall as the stacked
          // input content measured by prex_Y.
          prex_Y = InputLinePanel.Height;
        }
        hmax = (int)prex_Y;

        // 画像を設定
        InputLinePictureBox.Image = new Bitmap(wmax, hmax);

        if (iInputNum > 0)
        {
          // グラフィクスオブジェクトを生成
          graphics = Graphics.FromImage(InputLinePictureBox.Image);

          // 案内線PictureBoxの背景色を設定
          graphics.Clear(Color.Transparent);

          // 他のブロックの線のonかとoffか判定用のFlag
          bool onOff = false;

          //----------
          // 横軸線
          //----------
          for (int i = 0; i < iInputNum; i++)
          {
            for (int j = 0; j < m_csInputItemDataGrid[i].Rows.Count; j++)
            {
              // 始点
              nStart.X = 0;
              // The line runs one pixel above the row's middle: grid top + 25 + j × 21 + 10 - 1.
              // Example: grid at 40, row 0 gives Y 74. No scroll offset is added, because
              // InputItemScrollBar.Value was reset to 0 above whenever inputs exist.
              nStart.Y = this.m_csInputItemDataGrid[i].Location.Y
                + GRID_ROW_HEIGHT + j * GRID_ROW_HEIGHT_BETWEEN + GRID_ROW_HEIGHT_BETWEEN / 2 - 1;

              // 終点
              nEnd.X = InputLinePictureBox.Width - 10;
              nEnd.Y = nStart.Y;

              if (null != csMergeConnect)
              {
                // コネクションが合うかどうか判断する
                onOff = false;

                // A row's line is blue when any output's m_lConnect entry points at list position
                // i and row j, and gray otherwise. The loop runs to the merge connection's
                // GetIdxNum and indexes m_lConnect with it, so both are expected to have the same
                // length.
                for (int n = 0; n < csMergeConnect.GetIdxNum(); n++)
                {
                  // m_lConnectとcsMergeConnectを比べる
                  if (m_lConnect[n][0] == i && m_lConnect[n][1] == j)
                  {
                    onOff = true;
                    break;
                  }
                }

                if (onOff)
                {
                  pen = new Pen(Color.Blue, 1);
                }
                else
                {
                  pen = new Pen(Color.Gray, 1);
                }
              }
              else
              {
                pen = new Pen(Color.Gray, 1);
              }


              // 線を引く
              graphics.DrawLine(pen, nStart, nEnd);

              // ペンを破棄
              pen.Dispose();
            }
          }

          // グラフィクスオブジェクトを破棄
          graphics.Dispose();
        }

        // 元の画像を除去する
        if (ConnectionPictureBox.Image != null)
        {
          // The old dot bitmap is disposed here for the same reason as the line bitmap above.
          ConnectionPictureBox.Image.Dispose();
        }

        // グラフィクスオブジェクトを生成
        ConnectionPictureBox.Image = new Bitmap(InputLinePictureBox.Width,
          InputLinePictureBox.Height);
        // ConnectionPictureBox is a child of InputLinePictureBox (set in the designer) and gets a
        // transparent bitmap of the same size, so its dots are laid over the lines.
        graphics = Graphics.FromImage(ConnectionPictureBox.Image);

        // 案内線PictureBoxの背景色を設定
        graphics.Clear(Color.Transparent);

        //----------
        // 縦軸線をドット
        //----------
        if (null != csMergeConnect)
        {
          // 素子の数が5個未満の場合も5個分の位置で表示する
          int iColumnNum = (int)csMergeConnect.GetIdxNum();
          // Fewer than five outputs still use five column positions, keeping output 0 at the
          // right: X = 22 + (columns - i - 1) × 24. Example: 3 outputs give X 118, 94 and 70 for
          // outputs 0, 1 and 2; with 7 outputs, output 0 moves to 166.
          if (iColumnNum < 5)
          {
            iColumnNum = 5;
          }

          // 円を描く
          for (int i = 0; i < csMergeConnect.GetIdxNum(); i++)
          {
            if (m_lConnect[i][0] >= 0 && m_lConnect[i][1] >= 0)
            {
              // 始点
              nStart.X = 22 + (iColumnNum - i - 1) * 24 - 5;
              // The 10 × 10 circle starts 5 pixels left of the column line and 6 pixels above the
              // row middle, so it is centred on the crossing. Example: grid at 40, row 0 gives a
              // top of 40 + 25 + 10 - 6 = 69.
              nStart.Y = this.m_csInputItemDataGrid[m_lConnect[i][0]].Location.Y
                + GRID_ROW_HEIGHT + (int)m_lConnect[i][1] * GRID_ROW_HEIGHT_BETWEEN + GRID_ROW_HEIGHT_BETWEEN / 2 - 6;

              // 円を描く（色が塗り込まれている）
              graphics.FillEllipse(Brushes.Blue, nStart.X, nStart.Y, 10, 10);
              graphics.DrawEllipse(Pens.Black, nStart.X, nStart.Y, 10, 10);

            }
          }
        }

        // グラフィクスオブジェクトを破棄
        graphics.Dispose();

        // The scroll panel grows by 17 pixels in width when the image is taller than the panel,
        // and in height when it is wider. This keeps the visible area the panel's size once a
        // scroll bar takes space.
        int nWidth = (InputLinePanel.Width);
        int nHeight = (InputLinePanel.Height);

        if (InputLinePictureBox.Height > InputLinePanel.Height)
        {
          nWidth += 17;
        }
        if (InputLinePictureBox.Width > InputLinePanel.Width)
        {
          nHeight += 17;
        }

        // 入力線スクロールパネルのサイズを再設定
        this.InputLineScrollPanel.Size = new System.Drawing.Size(nWidth, nHeight);

        //=======================
        // 出力線
        //=======================
        if (outputpList != null) //出力項目数が存在する場合
        {
          // グラフィクスオブジェクトを生成
          graphics = Graphics.FromImage(InputLinePictureBox.Image);

          // 素子の数が5個未満の場合も5個分の位置で表示する
          int iColumnNum = (int)outputpList.GetDataNumber();
          // Vertical output lines use the same column formula as the dots and run from Y 10 to the
          // image bottom. A line is blue when that output's m_lConnect entry is set.
          if (iColumnNum < 5)
          {
            iColumnNum = 5;
          }

          // 線を引く
          for (int i = 0; i < outputpList.GetDataNumber(); i++)
          {
            // 始点
            nStart.X = 22 + (iColumnNum - i - 1) * 24;
            nStart.Y = 10;

            // 終点
            nEnd.X = nStart.X;
            nEnd.Y = InputLinePictureBox.Height;

            if (null != csMergeConnect)
            {
              // m_lConnectを比べる
              if (m_lConnect[i][0] >= 0 && m_lConnect[i][1] >= 0)
              {
                pen = new Pen(Color.Blue, 1);
              }
              else
              {
                pen = new Pen(Color.Gray, 1);
              }
            }
            else
            {
              pen = new Pen(Color.Gray, 1);
            }

            // 線を引く
            graphics.DrawLine(pen, nStart, nEnd);

            // ペンを破棄
            pen.Dispose();
          }

          // グラフィクスオブジェクトを破棄
          graphics.Dispose();

          // EditOutputLine then draws the part of the visible outputs' lines that lies in
          // OutputLinePictureBox.
          EditOutputLine();
        }
      }
      else
      {
        // No working copy: a placeholder label and zero scroll ranges. No images are rebuilt.
        System.Windows.Forms.Label labelTemp = new Label();
        labelTemp.Text = McDotNetViewerResources.PROPERTY_UNSET_NAME_MODELINFO;
        labelTemp.Location = new System.Drawing.Point(3, 10);
        this.InputItemScrollPanel.Controls.Add(labelTemp);

        InputItemScrollBar.Minimum = 0;
        InputItemScrollBar.Maximum = 0;

        OutputItemScrollBar.Minimum = 0;
        OutputItemScrollBar.Maximum = 0;
      }
    }

    /// <summary>
    /// 出力線PictureBoxを再編集する。
    /// </summary>
    private void EditOutputLine()
    {
      // グラフィクスオブジェクトを生成
      Graphics graphics = Graphics.FromImage(OutputLinePictureBox.Image);

      // 案内線PictureBoxの背景色を設定
      graphics.Clear(Color.Transparent);

      // Width、Height
      int wmax = this.OutputLinePictureBox.Width;
      // hmax fixes where the five lines turn toward the right edge.
      int hmax = this.OutputLinePictureBox.Height;

      // 線の始点と終点
      Point[] startPoints = new Point[]{
        new Point(118, 0),
        new Point(94, 0),
        new Point(70, 0),
        new Point(46, 0),
        new Point(22, 0)};

      // The turning points step by 21 pixels, the output grid's row height. Slot 0 (X 118) turns
      // at hmax - 96 and slot 4 (X 22) at hmax - 12. The X values are the five padded column
      // positions used in EditParameter.
      Point[] BottomPoints = new Point[]{
        new Point(118, hmax - 96),
        new Point(94, hmax - 75),
        new Point(70, hmax - 54),
        new Point(46, hmax - 33),
        new Point(22, hmax - 12)};

      // Each line is drawn as two straight segments: down from the top to its turning point, then
      // right to the image edge.
      Point[] endPoints1 = new Point[]{
        new Point(118, BottomPoints[0].Y),
        new Point(94, BottomPoints[1].Y),
        new Point(70, BottomPoints[2].Y),
        new Point(46, BottomPoints[3].Y),
        new Point(22, BottomPoints[4].Y)};

      Point[] endPoints2 = new Point[]{
        new Point(wmax, endPoints1[0].Y),
        new Point(wmax, endPoints1[1].Y),
        new Point(wmax, endPoints1[2].Y),
        new Point(wmax, endPoints1[3].Y),
        new Point(wmax, endPoints1[4].Y)};

      // ペン
      Pen pen = null;

      //  処理する数を確認する
      int iInputNum = 0;
      // Rows are walked from the first visible one. Slot n is the n-th visible row, while the
      // colour comes from m_lConnect at the row's own index. Example: scroll value 3 with 8
      // outputs maps rows 3 to 7 onto slots 0 to 4.
      for (int i = OutputItemScrollBar.Value; i < OutputItemDataGridView.Rows.Count; i++)
      {
        if (OutputItemDataGridView.Rows[i].Visible)
        {
          // m_lConnectを比べる
          if (m_lConnect[i][0] >= 0 && m_lConnect[i][1] >= 0)
          {
            pen = new Pen(Color.Blue, 1);
          }
          else
          {
            pen = new Pen(Color.Gray, 1);
          }

          // 線を引く
          graphics.DrawLine(pen, startPoints[iInputNum], BottomPoints[iInputNum]);
          graphics.DrawLine(pen, endPoints1[iInputNum], endPoints2[iInputNum]);

          // ペンを破棄
          pen.Dispose();

          // 処理の数を加算
          iInputNum++;

          // Only five slots exist, so drawing stops after the fifth visible row.
          if (iInputNum >= 5)
          {
            break;
          }
        }
      }

      // グラフィクスオブジェクトを破棄
      graphics.Dispose();

      // 画像をリフレッシュ
      this.OutputLinePictureBox.Refresh();
    }

    /// <summary>
    /// 表示時にイベント発生、データグリッドの選択状態をクリアする
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Form_Shown(object sender, EventArgs e)
    {
      //------------------------------------
      // 入力DataGridViewの選択を解除
      //------------------------------------
      for (int i = 0; i < this.InputItemScrollPanel.Controls.Count; i++)
      {
        // Also called directly with null arguments after each rebuild, since Shown fires only
        // once; the arguments are never read. Generated grids select a cell by default, and this
        // loop clears that on every grid in the item panel.
        if (this.InputItemScrollPanel.Controls[i] is DataGridView)
        {
          ((DataGridView)this.InputItemScrollPanel.Controls[i]).ClearSelection();
        }
      }

      //------------------------------------
      // 出力DataGridViewの選択を解除
      //------------------------------------
      this.OutputItemDataGridView.ClearSelection();

      // 入力線の水平スクロール位置を右端に合わせる
      if (this.InputLineScrollPanel.HorizontalScroll.Visible)
      {
        // Maximum minus the panel width is the rightmost position. It is also the position
        // OutputItemScrollBar_ValueChanged computes for a value of 0.
        this.InputLineScrollPanel.HorizontalScroll.Value = this.InputLineScrollPanel.HorizontalScroll.Maximum - this.InputLinePanel.Width;
        this.InputLineScrollPanel.PerformLayout();
      }
    }

    /// <summary>
    /// スクロールバー変更(縦軸)
    /// 今の違うコンポネントも一スクロールの位置を合わす
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void InputItemScrollBar_ValueChanged(object sender, EventArgs e)
    {
      //入力項目Panel
      this.InputItemScrollPanel.VerticalScroll.Value =
          this.InputItemScrollBar.Value;
      // Both panels receive the same value so the item grids and the line and dot images scroll
      // together. The redraw methods and the click hit test add this value to each grid's
      // Location.Y.
      this.InputItemScrollPanel.PerformLayout();

      //入力線Panel
      this.InputLineScrollPanel.VerticalScroll.Value =
          this.InputItemScrollBar.Value;
      this.InputLineScrollPanel.PerformLayout();
    }

    /// <summary>
    /// スクロールバー変更(横軸)
    /// 今の違うコンポネントも一スクロールの位置を合わす
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void OutputItemScrollBar_ValueChanged(object sender, EventArgs e)
    {
      // 垂直スクロールバーの移動に合わせて水平方向のスクロールバーも移動
      // 垂直右（最大値）は水平左（最初値）に対応、垂直左（最初値）は水平右（最大値）に対応する。
      // 同様に垂直が１つ右ならば水平は24ピクセル左にとなる。
      int n = this.InputLineScrollPanel.HorizontalScroll.Maximum - this.InputLinePanel.Width - this.OutputItemScrollBar.Value * 24;
      // Example: 8 outputs and Value 3 move the view 72 pixels left of its rightmost position.
      // Output 3's column, drawn at X 22 + 4 × 24 = 118 in the image, then appears where output
      // 0's column (X 190) appears at Value 0.
      if (n < 0)
      {
        n = 0; // 値が負の値にならないようにする（値が小さすぎる場合に例外動作になる対策）
      }
      this.InputLineScrollPanel.HorizontalScroll.Value = n;

      this.InputLineScrollPanel.PerformLayout();

      //出力項目用DataGrid
      for (int i = 0; i < this.OutputItemDataGridView.Rows.Count; i++)
      {
        // Visible rows form the window from Value to Value + LargeChange - 1. Example: Value 3 and
        // LargeChange 5 show rows 3 to 7.
        if ((i < this.OutputItemScrollBar.Value) ||
             (i >= (this.OutputItemScrollBar.Value +
              this.OutputItemScrollBar.LargeChange)))
        {
          this.OutputItemDataGridView.Rows[i].Visible = false;
        }
        else
        {
          this.OutputItemDataGridView.Rows[i].Visible = true;
        }
      }

      //----------
      // 出力結節点配置用PictureBox配列を再参照
      //----------
      PictureBox[] outputLineConnectorArray = new PictureBox[5];
      outputLineConnectorArray[0] = this.OutputConnectorPictureBox1;
      outputLineConnectorArray[1] = this.OutputConnectorPictureBox2;
      outputLineConnectorArray[2] = this.OutputConnectorPictureBox3;
      outputLineConnectorArray[3] = this.OutputConnectorPictureBox4;
      outputLineConnectorArray[4] = this.OutputConnectorPictureBox5;

      //------------------------
      // 結節点の可視状態を再調整
      //------------------------
      int iVisibleNum = 0;

      // 可視の行数をカウント
      for (int i = 0; i < this.OutputItemDataGridView.Rows.Count; i++)
      {
        // For every reachable value the visible count is min(count, 5), the same count
        // EditParameter showed, so this loop only needs to switch boxes on.
        if (this.OutputItemDataGridView.Rows[i].Visible)
        {
          outputLineConnectorArray[iVisibleNum].Visible = true;
          iVisibleNum++;
        }
        if (iVisibleNum >= 5)
        {
          break;
        }
      }

      // 出力線の項目を再設定
      EditOutputLine();
    }

    /// <summary>
    /// 入力項目群を参照するスクロールパネルのマウスホイールイベント
    /// </summary>
    private void InputItemScrollPanel_MouseWheel(object sender, MouseEventArgs e)
    {
      // The panel scrolls itself on the wheel. Copying its position into the bar fires
      // InputItemScrollBar_ValueChanged, which moves the line panel to the same position.
      InputItemScrollBar.Value = InputItemScrollPanel.VerticalScroll.Value;
    }

    /// <summary>
    /// 接続情報PictureBoxのマウスクリック発生イベント
    /// </summary>
    private void ConnectionPictureBox_MouseClick(object sender, MouseEventArgs e)
    {
      int GRID_ROW_HEIGHT = 25;
      int GRID_ROW_HEIGHT_BETWEEN = 21;

      // 確認
      if (null == m_csTempPropertyInfo)
      {
        return;
      }
      // 集合式プロパティ情報
      McDataMergePropertyInfo.McMergeConnection csMergeConnect = m_csTempPropertyInfo.GetMergeConnection();
      // Without a merge connection there are no output columns to hit, so nothing changes.
      if (null == csMergeConnect)
      {
        return;
      }

      // 入力項目数確認
      int iInputNum = (int)m_csTempPropertyInfo.GetInputConnectionNumber();

      // 出力項目の数確認
      int iOutputNum = (int)csMergeConnect.GetIdxNum();
      // The column count is padded to five exactly as in drawing, so the X hit bands line up with
      // the dots.
      if (iOutputNum < 5)
      {
        iOutputNum = 5;
      }

      // マウスをクリックした場合の線の変更有無
      bool isChangeConnect = false;

      // 出力項目ごとに確認する
      for (int i = 0; i < csMergeConnect.GetIdxNum(); i++)
      {
        // 出力項目が近いかどうかを確認
        if (e.X >= (22 + (iOutputNum - i - 1) * 24 - 5)
          && e.X <= (22 + (iOutputNum - i - 1) * 24 + 5))
        {
          // 入力結節点
          for (int j = 0; j < iInputNum; j++)
          {
            // 制御点を着目する
            for (int k = 0; k < this.m_csInputItemDataGrid[j].Rows.Count; k++)
            {
              // 制御点確認
              // Y座標が近いかどうか
              if (e.Y >= (this.m_csInputItemDataGrid[j].Location.Y + InputItemScrollBar.Value
                + GRID_ROW_HEIGHT + k * GRID_ROW_HEIGHT_BETWEEN
                + GRID_ROW_HEIGHT_BETWEEN / 2 - 6))
              {
                // The hit box matches the drawn dot: from grid top + scroll value + 25 + k × 21 +
                // 4 down 10 pixels, within 5 pixels of the column's X. Example: grid at 40, scroll
                // 0, row 1 gives Y 90 to 100.
                if (e.Y <= (this.m_csInputItemDataGrid[j].Location.Y + InputItemScrollBar.Value
                  + GRID_ROW_HEIGHT + k * GRID_ROW_HEIGHT_BETWEEN
                  + GRID_ROW_HEIGHT_BETWEEN / 2 + 4))
                {
                  // コネクションは重なるかどうかを確認する
                  // 同じコネクションを確認する
                  if (m_lConnect[i][0] == j && m_lConnect[i][1] == k)
                  {
                    // Clicking a dot that is already there removes that connection.
                    m_lConnect[i][0] = -1;
                    m_lConnect[i][1] = -1;
                  }
                  else
                  {
                    // 代入あるデータに上書きする
                    m_lConnect[i][0] = j;
                    // Otherwise this output takes the clicked input row.
                    m_lConnect[i][1] = k;

                    // Any other output holding the same input row is disconnected. Each input row
                    // therefore feeds at most one output, and each output holds at most one input
                    // row.
                    for (int l = 0; l < (int)csMergeConnect.GetIdxNum(); l++)
                    {
                      if (i != l && m_lConnect[l][0] == j && m_lConnect[l][1] == k)
                      {
                        m_lConnect[l][0] = -1;
                        m_lConnect[l][1] = -1;
                      }
                    }
                  }

                  // 変更フラグ
                  isChangeConnect = true;
                }
              }
            }
          }
          // Columns are 24 pixels apart and the hit band is 11 wide, so at most one column
          // matches. The search stops after it even when no row matched.
          break;
        }
      }

      // 変更があったらリフレッシュする
      if (isChangeConnect == true)
      {
        // 入出力結節点を再描画
        InputLinePictureBox_Redraw();
        // All three images are redrawn from m_lConnect. Nothing is written to the property info
        // until Set.
        ConnectionPictureBox_Redraw();

        // 出力項目の線を再描画
        EditOutputLine();
      }
    }

    /// <summary>
    /// 入力線PictureBoxを再描画する。
    /// </summary>
    private void InputLinePictureBox_Redraw()
    {
      // Draws the same lines as EditParameter, but onto the existing bitmap and with
      // InputItemScrollBar.Value added to each grid's Location.Y. EditParameter must already have
      // created the bitmap and m_csInputItemDataGrid.
      int GRID_ROW_HEIGHT = 25;
      int GRID_ROW_HEIGHT_BETWEEN = 21;

      // 始点(start)と終点(end)
      Point nStart = new Point();
      Point nEnd = new Point();

      // 集合式プロパティ情報
      McDataMergePropertyInfo.McMergeConnection csMergeConnect = m_csTempPropertyInfo.GetMergeConnection();

      // 入力項目数確認
      int iInputNum = (int)m_csTempPropertyInfo.GetInputConnectionNumber();

      // 案内線PictureBoxで予定したグラフィクスオブジェクト
      Graphics graphics = null;

      // ペン
      Pen pen = null;

      if (iInputNum > 0)
      {
        // 案内線PictureBoxのグラフィクスオブジェクトを生成
        graphics = Graphics.FromImage(InputLinePictureBox.Image);

        // 案内線PictureBoxの背景色を設定
        graphics.Clear(Color.Transparent);

        // 他のブロックの線のonかとoffか判定用のFlag
        bool onOff = false;

        //----------
        // 横軸線
        //----------
        for (int i = 0; i < iInputNum; i++)
        {
          for (int j = 0; j < m_csInputItemDataGrid[i].Rows.Count; j++)
          {
            // 始点
            nStart.X = 0;
            // The scroll value is added here because EditParameter measured positions while that
            // value was 0.
            nStart.Y = this.m_csInputItemDataGrid[i].Location.Y + this.InputItemScrollBar.Value
              + GRID_ROW_HEIGHT + j * GRID_ROW_HEIGHT_BETWEEN + GRID_ROW_HEIGHT_BETWEEN / 2 - 1;

            // 終点
            nEnd.X = InputLinePictureBox.Width - 10;
            nEnd.Y = nStart.Y;

            if (null != csMergeConnect)
            {
              // コネクションが合うかどうか判断する
              onOff = false;

              for (int k = 0; k < csMergeConnect.GetIdxNum(); k++)
              {
                // m_lConnectとcsMergeConnectを比べる
                if (m_lConnect[k][0] == i && m_lConnect[k][1] == j)
                {
                  onOff = true;
                  break;
                }
              }

              if (onOff)
              {
                pen = new Pen(Color.Blue, 1);
              }
              else
              {
                pen = new Pen(Color.Gray, 1);
              }
            }
            else
            {
              pen = new Pen(Color.Gray, 1);
            }

            // 線を引く
            graphics.DrawLine(pen, nStart, nEnd);

            // ペンを破棄
            pen.Dispose();
          }
        }

        // グラフィクスオブジェクトを破棄
        graphics.Dispose();
      }

      //---------
      // 出力線
      //---------
      HySDataCharacteristicInCell outputpList = m_csTempPropertyInfo.GetOutputCellCharacteristic();
      if (outputpList != null) //出力項目数が存在する場合
      {
        // 案内線PictureBoxのグラフィクスオブジェクトを生成する
        graphics = Graphics.FromImage(InputLinePictureBox.Image);

        // 素子の数が5個未満の場合も5個分の位置で表示する
        int iColumnNum = (int)outputpList.GetDataNumber();
        if (iColumnNum < 5)
        {
          iColumnNum = 5;
        }

        // 線を引く
        for (int i = 0; i < outputpList.GetDataNumber(); i++)
        {
          // 始点
          nStart.X = 22 + (iColumnNum - i - 1) * 24;
          nStart.Y = 10;

          // 終点
          nEnd.X = nStart.X;
          nEnd.Y = InputLinePictureBox.Height;

          if (null != csMergeConnect)
          {
            // m_lConnectを比べる
            if (m_lConnect[i][0] >= 0 && m_lConnect[i][1] >= 0)
            {
              pen = new Pen(Color.Blue, 1);
            }
            else
            {
              pen = new Pen(Color.Gray, 1);
            }
          }
          else
          {
            pen = new Pen(Color.Gray, 1);
          }

          // 線を引いてペンを破棄
          graphics.DrawLine(pen, nStart, nEnd);
          pen.Dispose();
        }
        graphics.Dispose();
      }
      this.InputLinePictureBox.Refresh();
    }

    /// <summary>
    /// 入出力結節点を再描画する。
    /// </summary>
    private void ConnectionPictureBox_Redraw()
    {
      // Redraws the dots onto the existing ConnectionPictureBox bitmap, using the same position
      // rules and scroll offset as InputLinePictureBox_Redraw.
      int GRID_ROW_HEIGHT = 25;
      int GRID_ROW_HEIGHT_BETWEEN = 21;

      // 集合式プロパティ情報
      McDataMergePropertyInfo.McMergeConnection csMergeConnect = m_csTempPropertyInfo.GetMergeConnection();

      // 始点(start)
      Point nStart = new Point();

      Graphics graphics = Graphics.FromImage(ConnectionPictureBox.Image);

      // 案内線PictureBoxの背景色を設定
      graphics.Clear(Color.Transparent);

      //----------
      // 縦軸線をドット
      //----------
      if (null != csMergeConnect)
      {
        // 素子の数が5個未満の場合も5個分の位置で表示する
        int iColumnNum = (int)csMergeConnect.GetIdxNum();
        if (iColumnNum < 5)
        {
          iColumnNum = 5;
        }

        // 円を描く
        for (int i = 0; i < csMergeConnect.GetIdxNum(); i++)
        {
          if (m_lConnect[i][0] >= 0 && m_lConnect[i][1] >= 0)
          {
            // 始点
            nStart.X = 22 + (iColumnNum - i - 1) * 24 - 5;
            nStart.Y = this.m_csInputItemDataGrid[m_lConnect[i][0]].Location.Y + InputItemScrollBar.Value
              + GRID_ROW_HEIGHT + (int)m_lConnect[i][1] * GRID_ROW_HEIGHT_BETWEEN + GRID_ROW_HEIGHT_BETWEEN / 2 - 6;

            // 円を描く
            graphics.FillEllipse(Brushes.Blue, nStart.X, nStart.Y, 10, 10);
            graphics.DrawEllipse(Pens.Black, nStart.X, nStart.Y, 10, 10);
          }
        }
      }

      // グラフィクスオブジェクトを破棄
      graphics.Dispose();

      // 画像を再描画
      ConnectionPictureBox.Refresh();
    }

    /// <summary>
    /// 出力項目編集ボタンのクリック発生イベント
    /// </summary>
    private void OutputItemEditButton_Click(object sender, EventArgs e)
    {
      // 確認
      if (null == m_csTempPropertyInfo)
      {
        return;
      }

      // 出力項目編集フォーム
      McDotNetDataMergeModelPropertyOutputItemEditForm fm
        = new McDotNetDataMergeModelPropertyOutputItemEditForm();

      // フォームのタイトル
      fm.Text = TEXT_OUTPUT_ITEM_EDIT_OF_MERGE_MODEL;

      // フォームのオーナーはこのフォーム
      fm.Owner = this;
      fm.TopMost = false;
      fm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

      // パラメータの設定
      fm.SetModelPropertyInfo(this.m_csTempPropertyInfo);

      // フォームの情報を編集
      fm.EditParameter();

      // On OK, ConnectInfoSet rebuilds m_lConnect from the working copy's merge connection,
      // replacing clicks not yet saved with Set, and the whole form is rebuilt. Form_Shown is
      // called by hand because the Shown event does not fire again.
      if (fm.ShowDialog() == DialogResult.OK)
      {
        // コネクト
        this.ConnectInfoSet();

        this.EditParameter();
        this.Refresh();

        // イベント再フックする
        this.Form_Shown(null, null);
      }

      // 破棄
      fm.Dispose();
    }

    /// <summary>
    ///データ構造のクリアメニュー
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // 確認
      if (null == m_csTempPropertyInfo)
      {
        return;
      }

      // コネクトを初期化する
      for (int i = 0; null != m_lConnect && i < m_lConnect.GetLength(0); i++)
      {
        // Only m_lConnect is reset. The working copy's merge connection keeps its entries until
        // ParaModify_Check compares and rewrites it on Set.
        m_lConnect[i][0] = -1;
        m_lConnect[i][1] = -1;
      }

      // EditParameter draws from m_lConnect without calling ConnectInfoSet, so the cleared state
      // is what appears.
      this.EditParameter();
      this.Refresh();

      // イベント再フックする
      this.Form_Shown(null, null);
    }

    /// <summary>
    /// 閉じるボタンのクリックイベント
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void Cancel_Click(object sender, EventArgs e)
    {
      //=========================
      // パラメータ設定画面を閉じる
      //=========================
      this.Close();
      ((McDotNetModelPropertyScreenBase)this.m_csScreen).ClosedForm();
    }

    /// <summary>
    /// 設定ボタンクリックイベント
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void ParaSet_Click(object sender, EventArgs e)
    {
      //確認
      bool isChange1 = false;
      // isChange1 reports a name-only change; isChange2 reports a change of step time, output
      // items or connections.
      bool isChange2 = false;

      if ((null != m_csTempPropertyInfo))
      {
        // パラメータ入力チェック
        if (ParaSet_Check())
        {
          // ParaSet_Check returns true on invalid input, so the form stays open with MergeSpan
          // marked red.
          return;
        }

        // 設定
        ParaModify_Check(true, ref isChange1, ref isChange2);
      }

      //=========================
      // パラメータ設定画面を閉じる
      //=========================
      this.Close();
      // The screen is notified after Close: a data change calls PropertyInfoSet(true), a name-only
      // change calls ReqPropertyInfoSetEvent, and ClosedForm runs either way. Without a working
      // copy the form simply closes.
      if (isChange2)
      {
        ((McDotNetModelPropertyScreenBase)this.m_csScreen).PropertyInfoSet(true);
      }
      else if (isChange1)
      {
        ((McDotNetModelPropertyScreenBase)this.m_csScreen).ReqPropertyInfoSetEvent();
      }
      ((McDotNetModelPropertyScreenBase)this.m_csScreen).ClosedForm();
    }

    /// <summary>
    /// パラメータ入力チェック
    /// </summary>
    public bool ParaSet_Check()
    {
      // フラグ初期化
      bool ret = false;

      // 入力値のチェック
      try
      {
        // double.Parse uses the current culture, and any exception from it is treated like a value
        // of zero or less. Example: "0" and "abc" turn the box red and return true; "1.5" restores
        // the default colour and returns false.
        if (double.Parse(this.MergeSpan.Text) <= 0)
        {
          this.MergeSpan.BackColor = Color.Red;
          ret = true;
        }
        else
        {
          this.MergeSpan.BackColor = Color.Empty;
        }
      }
      catch
      {
        this.MergeSpan.BackColor = Color.Red;
        ret = true;
      }

      return ret;
    }

    /// <summary>
    /// 出力タイムステップ（単位を秒に換算する）
    /// Index 1 passes only the second check (×60), while index 2 passes both (×3600). For
    /// example, 1.5 at index 2 becomes 5400, and 2 at index 1 becomes 120.
    /// </summary>
    private double MergeSpanSeconds()
    {
      // Throws if MergeSpan does not parse, so callers run ParaSet_Check first, as ParaSet_Click
      // and FileSave_Click do.
      double dSpan = double.Parse(MergeSpan.Text);
      if ((int)MergeSpanUnitComboBox.SelectedIndex >= 2)
      {
        dSpan = dSpan * 60;
      }
      if ((int)MergeSpanUnitComboBox.SelectedIndex >= 1)
      {
        dSpan = dSpan * 60;
      }
      return dSpan;
    }

    /// <summary>
    /// パラメータ変更チェック
    /// </summary>
    public bool ParaModify_Check(
      bool bSetFlg,
      ref bool bChangeFlg1,
      ref bool bChangeFlg2)
    {
      // フラグ初期化
      bool ret = false;

      //変更フラグ初期化
      bChangeFlg1 = false;
      // Both flags are cleared on entry regardless of what the caller passed in.
      bChangeFlg2 = false;
      // タイムステップの設定（単位を秒に換算する）
      // 設定情報書き込み値
      double writeMergeSpan = MergeSpanSeconds();

      // Compared with the original info, not the working copy. A step time that FileSave_Click
      // already stored into the working copy still counts as a change here.
      if (writeMergeSpan != m_csPropertyInfo.GetStepTime())
      {
        if (bSetFlg)
        {
          m_csTempPropertyInfo.SetStepTime(writeMergeSpan);
        }
        bChangeFlg2 = true;
        ret = true;
      }

      //=== 出力項目チェック
      bool isInputPatternChange = false;

      // 設定中の出力項目
      HySDataCharacteristicInCell parentOutInfo = this.m_csTempPropertyInfo.GetOutputCellCharacteristic();
      // 元の出力項目
      HySDataCharacteristicInCell csOutputCellCharacteristic = this.m_csPropertyInfo.GetOutputCellCharacteristic();
      // Output items differ when the counts differ, or when any index has different kind strings
      // or a different GetDataKind(i) text. An original without output items also counts as
      // different when the working copy has some.
      if (csOutputCellCharacteristic != null) //出力項目数が存在する場合
      {
        // 型数が一緒かどうかをチェックして
        if (parentOutInfo.GetDataNumber() != csOutputCellCharacteristic.GetDataNumber())
        {
          isInputPatternChange = true;
        }
        else  // 型数が一緒かどうかをチェックしたOK
        {
          String s = "";
          String p = "";
          String k = "";
          String t = "";

          for (int i = 0; i < csOutputCellCharacteristic.GetDataNumber(); i++)
          {
            // データ種別を取得
            parentOutInfo.GetDataKind(i, ref s, ref k);
            csOutputCellCharacteristic.GetDataKind(i, ref p, ref t);

            // ひとつでもに合わない場合はダメ
            if ((s != p) || (k != t) || (parentOutInfo.GetDataKind(i).ToString() !=
              csOutputCellCharacteristic.GetDataKind(i).ToString()))
            {
              isInputPatternChange = true;
              break;
            }
          }
        }
      }
      else if (parentOutInfo != null)
      {
        isInputPatternChange = true;
      }

      // 違う場合は素子内出力パターンと素子間出力パターンの情報をリセット
      if (isInputPatternChange)
      {
        // 任意素子入出力情報プロパティ情報とのポインタ
        McCellArrayTranInfoPropertyInfo csModelIO = null;
        // 素子間入出力情報オブジェクト
        McModelInfo csIO = null;

        // コネクション
        for (long i = 0; i < m_csPropertyInfo.GetOutputConnectionNumber(); i++)
        {
          // Every downstream model in the original's output connection list gets its upper
          // connection pattern ID replaced by a HySID built from an empty string. This happens
          // whatever bSetFlg is.
          csIO = m_csPropertyInfo.GetOutputConnectionInfoList().GetData(i) as McModelInfo;

          if (null != csIO)
          {
            csModelIO = csIO.GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
            if (null != csModelIO)
            {
              // 結合パターンIDをリセット（空のHySID）
              csModelIO.SetUpperConnectionPatternID(new HySID(""));
            }
          }
        }

        bChangeFlg2 = true;
        ret = true;
      }

      //========================================
      // 接続情報チェック
      //========================================
      bool isPattenchangeAll = false;

      // 合わる前のコネクトポインタ
      McDataMergePropertyInfo.McMergeConnection csPrevDestConnectInfo = m_csPropertyInfo.GetMergeConnection();

      // 直近の素子の集積するコネクションの集合オブジェクト
      HySDataLinkedList pCpbPatternList = this.m_csPropertyInfo.GetInputConnectionInfoList();

      // 任意素子入出力情報プロパティ情報とのポインタ
      McCellArrayTranInfoPropertyInfo pConnectionInfo = null;

      if (null != csPrevDestConnectInfo)
      {
        // Connections differ when the stored table length differs from m_lConnect, when any list
        // position or row index differs, when the original has no input list, or when the element
        // ID stored for a connected output no longer matches the input at that position.
        long[] nConnectIdx = csPrevDestConnectInfo.GetConnectIdx();
        HySID[] nConnectPatternID = csPrevDestConnectInfo.GetConnectElementID();

        // 数に合わない場合
        if (nConnectIdx.GetLength(0) != this.m_lConnect.GetLength(0))
        {
          isPattenchangeAll = true;
        }
        else
        {
          // 一つずつチェック
          for (int i = 0; i < csPrevDestConnectInfo.GetIdxNum(); i++)
          {
            // イデックスチェック
            if ((nConnectIdx[i] != m_lConnect[i][0]) ||
                (csPrevDestConnectInfo.GetIdx(i) != m_lConnect[i][1]))
            {
              isPattenchangeAll = true;
              break;
            }
            else // パターンIDのチェック
            {
              // ポインタの確認
              if (null == pCpbPatternList)
              {
                isPattenchangeAll = true;
                break;
              }

              // m_lConnect情報値は0番未満ではない場合
              if (0 <= this.m_lConnect[i][0])
              {
                // 任意素子入出力情報プロパティ情報とのポインタを渡し
                pConnectionInfo = (pCpbPatternList.GetData(m_lConnect[i][0]) as McModelInfo).
                      GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;

                // パターンIDをチェック
                if ((null != pConnectionInfo) &&
                    (!nConnectPatternID[i].Equals(pConnectionInfo.GetUpperModelInfo().GetElementID())))
                {
                  isPattenchangeAll = true;
                  break;
                }
              }
            }
          }
        }
      }
      else
      {
        // An original without a merge connection counts as changed whenever m_lConnect exists.
        if (null != this.m_lConnect)
        {
          isPattenchangeAll = true;
        }
      }

      // 違う場合は素子内出力パターンと素子間出力パターンの情報をリセット
      if (isPattenchangeAll)
      {
        // 基本パターンID
        HySID outputsInfoId = null;
        // 合わる後のコネクトポインタ
        csPrevDestConnectInfo = m_csTempPropertyInfo.GetMergeConnection();

        // 渡す
        for (int i = 0; i < m_lConnect.GetLength(0); i++)
        {
          // Each output's entry in the working copy's merge connection is rewritten from
          // m_lConnect: list position, the element ID of that input's upper model, and row index.
          // Unconnected entries, or inputs whose info is not a McCellArrayTranInfoPropertyInfo,
          // get a HySID built from an empty string. The positions index the original's list, from
          // which the working copy's list was duplicated.
          if (m_lConnect[i][0] >= 0)
          {
            // 任意素子入出力情報プロパティ情報とのポインタを渡し
            pConnectionInfo = (pCpbPatternList.GetData(m_lConnect[i][0]) as McModelInfo).
            GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;

            if (null != pConnectionInfo)
            {
              outputsInfoId = pConnectionInfo.GetUpperModelInfo().GetElementID();
            }
            else
            {
              outputsInfoId = new HySID("");
            }
          }
          else
          {
            outputsInfoId = new HySID("");
          }

          // 接続情報を設定
          csPrevDestConnectInfo.SetIdx(i, m_lConnect[i][0], outputsInfoId, m_lConnect[i][1]);
        }

        bChangeFlg2 = true;
        ret = true;
      }

      // データ構造画面フォーム
      McGraphicsElement csModelGraphicsElement =
        (McGraphicsElement)((McDotNetModelPropertyScreenBase)this.m_csScreen).GetPropertyDispElement();

      //保存処理
      if (ret)
      {
        //保存値を上書き
        if (bSetFlg)
        {
          // The graphics element receives the m_csTempPropertyInfo reference itself, and only when
          // something changed and bSetFlg is true.
          csModelGraphicsElement.GetModelInfo().
                   SetPropertyInfo(this.m_csTempPropertyInfo);
        }
      }

      // 素子名が異なる場合は、素子名保存変数を更新
      if (ModelName.Text != m_csElementName.ToString())
      {
        // The name is compared after the save block. A name-only change sets bChangeFlg1 but never
        // reaches SetPropertyInfo.
        if (bSetFlg)
        {
          csModelGraphicsElement.SetElementName(new HySString(ModelName.Text));
        }

        bChangeFlg1 = true;
        ret = true;
      }

      // true means at least one of step time, output items, connections or name differs from the
      // original.
      return ret;
    }

    /// <summary>
    /// ファイル読み込みボタン押下時処理
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void FileOpen_Click(object sender, EventArgs e)
    {
      // ポインタ確認
      if (null == m_csPropertyInfo)
      {
        // The original info must exist. The dialog's file name is cleared so no earlier name is
        // proposed.
        return;
      }

      // ファイル選択ダイアログ
      openFileDialog1.FileName = "";
      openFileDialog1.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML_CSV;
      if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
      {
        // 処理終了
        return;
      }

      // 選択したファイル名をﾃｷｽﾄﾎﾞｯｸｽへｾｯﾄ
      FileName.Text = openFileDialog1.FileName;

      // パス名保存
      string szPathName = openFileDialog1.FileName;

      // ﾌｧｲﾙｵｰﾌﾟﾝ処理
      HySFile file = new HySFile(new HySString(szPathName));

      //===========================================================
      // Start ファイルを開く
      //===========================================================
      // ファイルの存在を確認
      if (file.Exist())
      {
        //=============================
        // CSV形式かXML形式かを判断
        //=============================
        // csvの場合
        if (szPathName.IndexOf(".csv", szPathName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
        {
          // テンポラリ
          HySString csTemp = new HySString();
          // 行分割配列
          string[] SplitArray;
          // パラメータ名クラス
          HySString pName = null;
          // テンポラリ
          HySString parameterName = new HySString();
          // 設定値
          McDefine.ValKind valueKind = default(McDefine.ValKind);
          bool blValue = false;
          long slValue = 0;
          double dblValue = 0;
          string strValue = "";

          // ﾌｧｲﾙﾓｰﾄﾞ情報
          HySFile.DIRECTORY_MODE DirectoryMode = HySFile.DIRECTORY_MODE.NOT_MK_DIR;
          // ﾌｧｲﾙオープン
          if (file.Open(
            HySFile.OPEN_MODE.OPEN,
            HySFile.READ_WRITE_MODE.READ,
            DirectoryMode) == 0)
          {
            // 終わるまで無限ループ
            while (file.ReadText(ref csTemp) != 0)
            {
              // カンマで分割
              SplitArray = csTemp.ToString().Split(',');

              // 形式合わせる
              if (SplitArray.Length == 4 && SplitArray[0] != "#" && SplitArray[0] == "[P]")
              {
                // Only lines that split into exactly four fields with "[P]" first are used: field
                // 3 is the parameter name and field 2 its value; field 1 is not read. Example:
                // "[P],x,2.5,Name" sets Name to 2.5 when GetInfoType reports DOUBLE for it; names
                // it does not know are skipped.
                pName = new HySString(SplitArray[3]);

                // 設定
                if (m_csTempPropertyInfo.GetInfoType(pName, ref parameterName, ref valueKind))
                {
                  if (valueKind == McDefine.ValKind.BOOLEAN)
                  {
                    // These Parse calls throw on text that does not match the reported kind, and
                    // nothing in this handler catches the exception.
                    blValue = bool.Parse(SplitArray[2]);
                    m_csTempPropertyInfo.SetInfo(pName, blValue);
                  }
                  else if (valueKind == McDefine.ValKind.DOUBLE)
                  {
                    dblValue = double.Parse(SplitArray[2]);
                    m_csTempPropertyInfo.SetInfo(pName, dblValue);
                  }
                  else if (valueKind == McDefine.ValKind.LONG)
                  {
                    slValue = long.Parse(SplitArray[2]);
                    m_csTempPropertyInfo.SetInfo(pName, slValue);
                  }
                  else if (valueKind == McDefine.ValKind.STRING)
                  {
                    strValue = SplitArray[2];
                    m_csTempPropertyInfo.SetInfo(pName, strValue);
                  }
                }
              }
            }

            // ファイルクローズ
            file.Close();
          }
        }
        // xmlの場合
        else if (szPathName.IndexOf(".xml", szPathName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
        {
          // The extension test looks only at the last four characters, ignoring case; a path
          // matching neither .csv nor .xml is not read, but the form is still rebuilt below. A
          // fresh info object with the same factory ID and model kind reads the root's first
          // child. Only its step time and output characteristic are copied into the working copy.
          McDataMergePropertyInfo csPropertyInfoTemp = new McDataMergePropertyInfo(
            this.m_csTempPropertyInfo.GetFactoryID(),
            this.m_csTempPropertyInfo.GetModelKind());

          // XML形式のDataファイルを開く（Read）
          HySXmlNodeList csRootNodes = new HySXmlReader(szPathName).GetRootNode().GetChildNodeList();

          // ﾌｧｲﾙから情報を取得
          csPropertyInfoTemp.XmlIN(csRootNodes.GetNode(0));

          // 結果値が一時設定値である
          m_csTempPropertyInfo.SetStepTime(csPropertyInfoTemp.GetStepTime());
          m_csTempPropertyInfo.SetOutputCellCharacteristic(csPropertyInfoTemp.GetOutputCellCharacteristic());

          // 入力項目候補は直近の素子コネクト値を渡す
          if (null != this.m_csPropertyInfo.GetInputConnectionInfoList())
          {
            // The working copy's input list is replaced by a new duplicate of the original's list,
            // so the list positions used by ConnectInfoSet match the original again.
            this.m_csTempPropertyInfo.SetInputConnectionInfoList(
            (HySDataLinkedList)HySDataDuplicate.DupliCateData(this.m_csPropertyInfo.GetInputConnectionInfoList()));
          }
        }

        // コネクト
        this.ConnectInfoSet();

        // フォームのパラメータ初期化
        EditParameter();
        // ConnectInfoSet ran before this rebuild, so m_lConnect comes from the working copy's
        // merge connection and clicks not yet saved with Set are dropped by any load. Form_Shown
        // is then called by hand to clear selections and reset the horizontal scroll.
        this.Refresh();

        // イベント再フックする
        this.Form_Shown(null, null);
      }
    }

    /// <summary>
    /// ファイル保存押下時処理
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">値情報</param>
    private void FileSave_Click(object sender, EventArgs e)
    {
      // ポインタ確認
      if (null == m_csPropertyInfo)
      {
        return;
      }

      // パラメータ入力チェック
      if (ParaSet_Check())
      {
        // Validation runs before MergeSpanSeconds parses the text.
        return;
      }

      // 出力タイムステップを設定する
      double setTime = MergeSpanSeconds();
      // The step time is stored into the working copy before the dialog opens, so it stays there
      // even if the dialog is cancelled.
      this.m_csTempPropertyInfo.SetStepTime(setTime);

      // ファイル選択ダイアログ
      saveFileDialog1.FileName = FileName.Text;
      saveFileDialog1.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML;
      if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
      {
        // 処理終了
        return;
      }

      // 拡張子.xmlがない場合は付加する
      string szPathName = saveFileDialog1.FileName;
      // Compares the last four characters exactly, case included, with the FILE_DLG_EXTENSION_XML
      // resource string, and appends that string when they differ.
      if (szPathName.Substring(szPathName.Length - 4, 4) != McDotNetViewerResources.FILE_DLG_EXTENSION_XML)
      {
        szPathName += McDotNetViewerResources.FILE_DLG_EXTENSION_XML;
      }

      // 選択したファイルをテキストボックスにセット
      FileName.Text = szPathName;

      // XML形式のDataファイルを開く(write)
      HySXmlWriter xmloutf = new HySXmlWriter(szPathName);

      // ルートノードを作成
      HySXmlNode node = xmloutf.CreateRoot("PropertyRoot");

      // マスク書き込みを全部
      McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);

      // 結果値
      McDataMergePropertyInfo csPropertyInfoTemp = new McDataMergePropertyInfo(
        this.m_csTempPropertyInfo.GetFactoryID(),
        this.m_csTempPropertyInfo.GetModelKind());

      // Only step time and output characteristic go into the file, the same two values the XML
      // branch of FileOpen_Click copies back. The static SetXmlOutFlg call above is made before
      // XmlOUT runs.
      csPropertyInfoTemp.SetStepTime(this.m_csTempPropertyInfo.GetStepTime());
      csPropertyInfoTemp.SetOutputCellCharacteristic(this.m_csTempPropertyInfo.GetOutputCellCharacteristic());

      // ファイルに情報を書き出す
      node.AppendChild(csPropertyInfoTemp.XmlOUT(ref xmloutf));

      // ファイルを保存
      xmloutf.Save();
    }

    /// <summary>
    /// Activeになっている際の処理イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ActiveEvent(object sender, EventArgs e)
    {
      ((HySDotNetScreen)this.m_csScreen).NoticeActive();
    }

    /// <summary>
    /// DisActiveになっている際の処理イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeActiveEvent(object sender, EventArgs e)
    {
      ((HySDotNetScreen)this.m_csScreen).NoticeDeActive();
    }

    /// <summary>
    /// フォームへのヘルプボタン（？）を押したときの対応
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Help_Button_Click(object sender, EventArgs e)
    {
      // オンラインヘルプを表示する
      HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0020,
        ((HySDotNetViewer)((HySDotNetScreen)this.m_csScreen).GetViewer()).GetMainForm().Parent);
    }
    #endregion // x[ - Windows フォーム デザイナで生成されたメソッド - x[

    /// <summary>
    /// 使用されている全てのリソースをクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds the context menu, which was created with it in InitializeComponent; the
      // base Dispose handles the form's controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// Designer-generated layout; sizes and positions come from the resource file through
    /// ApplyResources. Values the code above depends on are set here: LargeChange 5 on
    /// OutputItemScrollBar (five visible output rows), RowTemplate height 21 on both grids, and the
    /// handlers for both scroll bars, the panel wheel, ConnectionPictureBox clicks, Shown,
    /// Activated and Deactivate. EditParameter replaces InputItemScrollBar's LargeChange of 5
    /// whenever inputs exist.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetDataMergeModelPropertyForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.DefaultInputConnectorPictureBox = new System.Windows.Forms.PictureBox();
      this.InputItemScrollBar = new System.Windows.Forms.VScrollBar();
      this.DefaultInputItemDataGridView = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.InputItemPanel = new System.Windows.Forms.Panel();
      this.InputItemScrollPanel = new System.Windows.Forms.Panel();
      this.OutputItemEditButton = new System.Windows.Forms.Button();
      this.OutputLinePictureBox = new System.Windows.Forms.PictureBox();
      this.OutputConnectorPictureBox5 = new System.Windows.Forms.PictureBox();
      this.OutputConnectorPictureBox4 = new System.Windows.Forms.PictureBox();
      this.OutputConnectorPictureBox3 = new System.Windows.Forms.PictureBox();
      this.OutputConnectorPictureBox2 = new System.Windows.Forms.PictureBox();
      this.OutputConnectorPictureBox1 = new System.Windows.Forms.PictureBox();
      this.InputLinePanel = new System.Windows.Forms.Panel();
      this.InputLineScrollPanel = new System.Windows.Forms.Panel();
      this.InputLinePictureBox = new System.Windows.Forms.PictureBox();
      this.ConnectionPictureBox = new System.Windows.Forms.PictureBox();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.OutputItemScrollBar = new System.Windows.Forms.VScrollBar();
      this.OutputItemDataGridView = new System.Windows.Forms.DataGridView();
      this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ModelId = new System.Windows.Forms.TextBox();
      this.ModelName = new System.Windows.Forms.TextBox();
      this.LabelModelName = new System.Windows.Forms.Label();
      this.LabelModelId = new System.Windows.Forms.Label();
      this.ButtonPanel = new System.Windows.Forms.Panel();
      this.HelpJump_button = new System.Windows.Forms.Button();
      this.Cancel = new System.Windows.Forms.Button();
      this.ParaSet = new System.Windows.Forms.Button();
      this.FileSave = new System.Windows.Forms.Button();
      this.FileName = new System.Windows.Forms.TextBox();
      this.FileOpen = new System.Windows.Forms.Button();
      this.LabelFileName = new System.Windows.Forms.Label();
      this.LabelMergeSpan = new System.Windows.Forms.Label();
      this.MergeSpan = new System.Windows.Forms.TextBox();
      this.MergeSpanUnitComboBox = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.DefaultInputConnectorPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DefaultInputItemDataGridView)).BeginInit();
      this.InputItemPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OutputLinePictureBox)).BeginInit();
      this.OutputLinePictureBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox1)).BeginInit();
      this.InputLinePanel.SuspendLayout();
      this.InputLineScrollPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.InputLinePictureBox)).BeginInit();
      this.InputLinePictureBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ConnectionPictureBox)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OutputItemDataGridView)).BeginInit();
      this.ButtonPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      this.openFileDialog1.RestoreDirectory = true;
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.RestoreDirectory = true;
      // 
      // DefaultInputConnectorPictureBox
      // 
      this.DefaultInputConnectorPictureBox.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.DefaultInputConnectorPictureBox, "DefaultInputConnectorPictureBox");
      this.DefaultInputConnectorPictureBox.Name = "DefaultInputConnectorPictureBox";
      this.DefaultInputConnectorPictureBox.TabStop = false;
      // 
      // InputItemScrollBar
      // 
      resources.ApplyResources(this.InputItemScrollBar, "InputItemScrollBar");
      this.InputItemScrollBar.LargeChange = 5;
      this.InputItemScrollBar.Name = "InputItemScrollBar";
      this.InputItemScrollBar.ValueChanged += new System.EventHandler(this.InputItemScrollBar_ValueChanged);
      // 
      // DefaultInputItemDataGridView
      // 
      this.DefaultInputItemDataGridView.AllowUserToAddRows = false;
      this.DefaultInputItemDataGridView.AllowUserToDeleteRows = false;
      this.DefaultInputItemDataGridView.AllowUserToResizeColumns = false;
      this.DefaultInputItemDataGridView.AllowUserToResizeRows = false;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.DefaultInputItemDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.DefaultInputItemDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.DefaultInputItemDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
      resources.ApplyResources(this.DefaultInputItemDataGridView, "DefaultInputItemDataGridView");
      this.DefaultInputItemDataGridView.MultiSelect = false;
      this.DefaultInputItemDataGridView.Name = "DefaultInputItemDataGridView";
      this.DefaultInputItemDataGridView.ReadOnly = true;
      this.DefaultInputItemDataGridView.RowHeadersVisible = false;
      this.DefaultInputItemDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.DefaultInputItemDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
      this.DefaultInputItemDataGridView.RowTemplate.Height = 21;
      this.DefaultInputItemDataGridView.RowTemplate.ReadOnly = true;
      this.DefaultInputItemDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.DefaultInputItemDataGridView.StandardTab = true;
      this.DefaultInputItemDataGridView.TabStop = false;
      // 
      // dataGridViewTextBoxColumn1
      // 
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridViewTextBoxColumn2
      // 
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridViewTextBoxColumn3
      // 
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle1;
      resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // InputItemPanel
      // 
      this.InputItemPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.InputItemPanel.Controls.Add(this.InputItemScrollPanel);
      resources.ApplyResources(this.InputItemPanel, "InputItemPanel");
      this.InputItemPanel.Name = "InputItemPanel";
      // 
      // InputItemScrollPanel
      // 
      resources.ApplyResources(this.InputItemScrollPanel, "InputItemScrollPanel");
      this.InputItemScrollPanel.Name = "InputItemScrollPanel";
      this.InputItemScrollPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.InputItemScrollPanel_MouseWheel);
      // 
      // OutputItemEditButton
      // 
      resources.ApplyResources(this.OutputItemEditButton, "OutputItemEditButton");
      this.OutputItemEditButton.Name = "OutputItemEditButton";
      this.OutputItemEditButton.UseVisualStyleBackColor = true;
      this.OutputItemEditButton.Click += new System.EventHandler(this.OutputItemEditButton_Click);
      // 
      // OutputLinePictureBox
      // 
      this.OutputLinePictureBox.Controls.Add(this.OutputConnectorPictureBox5);
      this.OutputLinePictureBox.Controls.Add(this.OutputConnectorPictureBox4);
      this.OutputLinePictureBox.Controls.Add(this.OutputConnectorPictureBox3);
      this.OutputLinePictureBox.Controls.Add(this.OutputConnectorPictureBox2);
      this.OutputLinePictureBox.Controls.Add(this.OutputConnectorPictureBox1);
      resources.ApplyResources(this.OutputLinePictureBox, "OutputLinePictureBox");
      this.OutputLinePictureBox.Name = "OutputLinePictureBox";
      this.OutputLinePictureBox.TabStop = false;
      // 
      // OutputConnectorPictureBox5
      // 
      this.OutputConnectorPictureBox5.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.OutputConnectorPictureBox5, "OutputConnectorPictureBox5");
      this.OutputConnectorPictureBox5.Name = "OutputConnectorPictureBox5";
      this.OutputConnectorPictureBox5.TabStop = false;
      // 
      // OutputConnectorPictureBox4
      // 
      this.OutputConnectorPictureBox4.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.OutputConnectorPictureBox4, "OutputConnectorPictureBox4");
      this.OutputConnectorPictureBox4.Name = "OutputConnectorPictureBox4";
      this.OutputConnectorPictureBox4.TabStop = false;
      // 
      // OutputConnectorPictureBox3
      // 
      this.OutputConnectorPictureBox3.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.OutputConnectorPictureBox3, "OutputConnectorPictureBox3");
      this.OutputConnectorPictureBox3.Name = "OutputConnectorPictureBox3";
      this.OutputConnectorPictureBox3.TabStop = false;
      // 
      // OutputConnectorPictureBox2
      // 
      this.OutputConnectorPictureBox2.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.OutputConnectorPictureBox2, "OutputConnectorPictureBox2");
      this.OutputConnectorPictureBox2.Name = "OutputConnectorPictureBox2";
      this.OutputConnectorPictureBox2.TabStop = false;
      // 
      // OutputConnectorPictureBox1
      // 
      this.OutputConnectorPictureBox1.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.OutputConnectorPictureBox1, "OutputConnectorPictureBox1");
      this.OutputConnectorPictureBox1.Name = "OutputConnectorPictureBox1";
      this.OutputConnectorPictureBox1.TabStop = false;
      // 
      // InputLinePanel
      // 
      this.InputLinePanel.BackColor = System.Drawing.Color.Transparent;
      this.InputLinePanel.Controls.Add(this.InputLineScrollPanel);
      resources.ApplyResources(this.InputLinePanel, "InputLinePanel");
      this.InputLinePanel.Name = "InputLinePanel";
      // 
      // InputLineScrollPanel
      // 
      resources.ApplyResources(this.InputLineScrollPanel, "InputLineScrollPanel");
      this.InputLineScrollPanel.BackColor = System.Drawing.Color.Transparent;
      this.InputLineScrollPanel.Controls.Add(this.InputLinePictureBox);
      this.InputLineScrollPanel.Name = "InputLineScrollPanel";
      // 
      // InputLinePictureBox
      // 
      this.InputLinePictureBox.BackColor = System.Drawing.Color.Transparent;
      this.InputLinePictureBox.Controls.Add(this.ConnectionPictureBox);
      resources.ApplyResources(this.InputLinePictureBox, "InputLinePictureBox");
      this.InputLinePictureBox.Name = "InputLinePictureBox";
      this.InputLinePictureBox.TabStop = false;
      // 
      // ConnectionPictureBox
      // 
      this.ConnectionPictureBox.BackColor = System.Drawing.Color.Transparent;
      this.ConnectionPictureBox.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.ConnectionPictureBox, "ConnectionPictureBox");
      this.ConnectionPictureBox.Name = "ConnectionPictureBox";
      this.ConnectionPictureBox.TabStop = false;
      this.ConnectionPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConnectionPictureBox_MouseClick);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      // 
      // ClearToolStripMenuItem
      // 
      resources.ApplyResources(this.ClearToolStripMenuItem, "ClearToolStripMenuItem");
      this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
      this.ClearToolStripMenuItem.Click += new System.EventHandler(this.ClearToolStripMenuItem_Click);
      // 
      // OutputItemScrollBar
      // 
      resources.ApplyResources(this.OutputItemScrollBar, "OutputItemScrollBar");
      this.OutputItemScrollBar.LargeChange = 5;
      this.OutputItemScrollBar.Name = "OutputItemScrollBar";
      this.OutputItemScrollBar.ValueChanged += new System.EventHandler(this.OutputItemScrollBar_ValueChanged);
      // 
      // OutputItemDataGridView
      // 
      this.OutputItemDataGridView.AllowUserToAddRows = false;
      this.OutputItemDataGridView.AllowUserToDeleteRows = false;
      this.OutputItemDataGridView.AllowUserToResizeColumns = false;
      this.OutputItemDataGridView.AllowUserToResizeRows = false;
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.OutputItemDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
      this.OutputItemDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.OutputItemDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7});
      this.OutputItemDataGridView.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.OutputItemDataGridView, "OutputItemDataGridView");
      this.OutputItemDataGridView.MultiSelect = false;
      this.OutputItemDataGridView.Name = "OutputItemDataGridView";
      this.OutputItemDataGridView.ReadOnly = true;
      this.OutputItemDataGridView.RowHeadersVisible = false;
      this.OutputItemDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.OutputItemDataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
      this.OutputItemDataGridView.RowTemplate.Height = 21;
      this.OutputItemDataGridView.RowTemplate.ReadOnly = true;
      this.OutputItemDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.OutputItemDataGridView.StandardTab = true;
      this.OutputItemDataGridView.TabStop = false;
      // 
      // Column5
      // 
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Column5.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(this.Column5, "Column5");
      this.Column5.Name = "Column5";
      this.Column5.ReadOnly = true;
      this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Column6
      // 
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.Column6, "Column6");
      this.Column6.Name = "Column6";
      this.Column6.ReadOnly = true;
      this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Column7
      // 
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Column7.DefaultCellStyle = dataGridViewCellStyle3;
      resources.ApplyResources(this.Column7, "Column7");
      this.Column7.Name = "Column7";
      this.Column7.ReadOnly = true;
      this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ModelId
      // 
      resources.ApplyResources(this.ModelId, "ModelId");
      this.ModelId.Name = "ModelId";
      this.ModelId.ReadOnly = true;
      this.ModelId.TabStop = false;
      // 
      // ModelName
      // 
      resources.ApplyResources(this.ModelName, "ModelName");
      this.ModelName.Name = "ModelName";
      this.ModelName.TabStop = false;
      // 
      // LabelModelName
      // 
      resources.ApplyResources(this.LabelModelName, "LabelModelName");
      this.LabelModelName.Name = "LabelModelName";
      // 
      // LabelModelId
      // 
      resources.ApplyResources(this.LabelModelId, "LabelModelId");
      this.LabelModelId.Name = "LabelModelId";
      // 
      // ButtonPanel
      // 
      resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
      this.ButtonPanel.BackColor = System.Drawing.Color.Transparent;
      this.ButtonPanel.Controls.Add(this.HelpJump_button);
      this.ButtonPanel.Controls.Add(this.Cancel);
      this.ButtonPanel.Controls.Add(this.ParaSet);
      this.ButtonPanel.Controls.Add(this.FileSave);
      this.ButtonPanel.Controls.Add(this.FileName);
      this.ButtonPanel.Controls.Add(this.FileOpen);
      this.ButtonPanel.Controls.Add(this.LabelFileName);
      this.ButtonPanel.Name = "ButtonPanel";
      // 
      // HelpJump_button
      // 
      resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
      this.HelpJump_button.Name = "HelpJump_button";
      this.HelpJump_button.UseVisualStyleBackColor = true;
      this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
      // 
      // Cancel
      // 
      this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
      // FileName
      // 
      resources.ApplyResources(this.FileName, "FileName");
      this.FileName.Name = "FileName";
      this.FileName.ReadOnly = true;
      this.FileName.TabStop = false;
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
      // LabelMergeSpan
      //
      resources.ApplyResources(this.LabelMergeSpan, "LabelMergeSpan");
      this.LabelMergeSpan.Name = "LabelMergeSpan";
      // 
      // MergeSpan
      //
      resources.ApplyResources(this.MergeSpan, "MergeSpan");
      this.MergeSpan.Name = "MergeSpan";
      // 
      // MergeSpanUnitComboBox
      // 
      this.MergeSpanUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.MergeSpanUnitComboBox.FormattingEnabled = true;
      this.MergeSpanUnitComboBox.Items.AddRange(new object[] {
            resources.GetString("MergeSpanUnitComboBox.Items"),
            resources.GetString("MergeSpanUnitComboBox.Items1"),
            resources.GetString("MergeSpanUnitComboBox.Items2")});
      resources.ApplyResources(this.MergeSpanUnitComboBox, "MergeSpanUnitComboBox");
      this.MergeSpanUnitComboBox.Name = "MergeSpanUnitComboBox";
      // 
      // McDotNetDataMergeModelPropertyForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.MergeSpanUnitComboBox);
      this.Controls.Add(this.MergeSpan);
      this.Controls.Add(this.LabelMergeSpan);
      this.Controls.Add(this.InputLinePanel);
      this.Controls.Add(this.DefaultInputConnectorPictureBox);
      this.Controls.Add(this.InputItemScrollBar);
      this.Controls.Add(this.DefaultInputItemDataGridView);
      this.Controls.Add(this.InputItemPanel);
      this.Controls.Add(this.OutputItemEditButton);
      this.Controls.Add(this.OutputLinePictureBox);
      this.Controls.Add(this.OutputItemScrollBar);
      this.Controls.Add(this.OutputItemDataGridView);
      this.Controls.Add(this.ModelId);
      this.Controls.Add(this.ModelName);
      this.Controls.Add(this.LabelModelName);
      this.Controls.Add(this.LabelModelId);
      this.Controls.Add(this.ButtonPanel);
      this.MaximizeBox = false;
      this.Name = "McDotNetDataMergeModelPropertyForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Activated += new System.EventHandler(this.ActiveEvent);
      this.Deactivate += new System.EventHandler(this.DeActiveEvent);
      this.Shown += new System.EventHandler(this.Form_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.DefaultInputConnectorPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DefaultInputItemDataGridView)).EndInit();
      this.InputItemPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.OutputLinePictureBox)).EndInit();
      this.OutputLinePictureBox.ResumeLayout(false);
      this.OutputLinePictureBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OutputConnectorPictureBox1)).EndInit();
      this.InputLinePanel.ResumeLayout(false);
      this.InputLineScrollPanel.ResumeLayout(false);
      this.InputLineScrollPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.InputLinePictureBox)).EndInit();
      this.InputLinePictureBox.ResumeLayout(false);
      this.InputLinePictureBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ConnectionPictureBox)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.OutputItemDataGridView)).EndInit();
      this.ButtonPanel.ResumeLayout(false);
      this.ButtonPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion // Windows フォーム デザイナで生成されたコード

    #region 定数
    /// <summary>
    /// フォーム上でのデフォルトのラベル
    /// </summary>
    protected static readonly string PROPERTY_UNSET_NAME = McDotNetViewerResources.PROPERTY_UNSET_NAME;
    /// <summary>
    /// フォーム上でのデフォルトの設定項目情報ターゲットインプットラベル
    /// </summary>
    protected static readonly string PROPERTY_UNSET_INPUT_INFORMATION = McDotNetViewerResources.PROPERTY_UNSET_INPUT_INFORMATION;
    /// <summary>
    /// フォーム上でのデフォルトのラベル
    /// </summary>
    protected static readonly string PROPERTY_UNSET_NAME_MODELINFO = McDotNetViewerResources.PROPERTY_UNSET_NAME_MODELINFO;
    /// <summary>
    /// フォーム上でのデフォルトのラベル
    /// </summary>
    protected static readonly string PROPERTY_UNSET_MODEL = McDotNetViewerResources.PROPERTY_UNSET_MODEL;
    /// <summary>
    /// ウィンドウタイトル
    /// </summary>
    protected static readonly string TEXT_OUTPUT_ITEM_EDIT_OF_MERGE_MODEL = McDotNetViewerResources.TEXT_OUTPUT_ITEM_EDIT_OF_MERGE_MODEL;
    #endregion
  }
}
