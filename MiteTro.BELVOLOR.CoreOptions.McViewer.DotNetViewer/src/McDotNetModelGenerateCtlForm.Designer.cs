using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    partial class McDotNetModelGenerateCtlForm
    {
        private static MiteTro.HYSSOP.CoreImpl.HSData.HySString DEF_PATH
            = new MiteTro.HYSSOP.CoreImpl.HSData.HySString("\\temp");
        /// <summary>
        /// Name about Tools
        /// </summary>
        protected static readonly string PROPERTY_TOOLNAME = McDotNetViewerResources.PROPERTY_TOOLNAME;

        /// <summary>
        /// Name Model
        /// </summary>
        protected static readonly string PROPERTY_DISPNAME = McDotNetViewerResources.PROPERTY_SCREENNAME;

        /// <summary>
        /// Creator
        /// </summary>
        protected static readonly string PROPERTY_CREATOR = McDotNetViewerResources.PROPERTY_CREATOR;

        /// <summary>
        /// Version
        /// </summary>
        protected static readonly string PROPERTY_VERSION = McDotNetViewerResources.PROPERTY_VERSION;

        /// <summary>
        /// Summary
        /// </summary>
        protected static readonly string PROPERTY_SUMMARY = McDotNetViewerResources.PROPERTY_SUMMARY;

        /// <summary>
        /// Name
        /// </summary>
        protected static readonly string PROPERTY_NAME = McDotNetViewerResources.PROPERTY_NAME;

        /// <summary>
        /// Line Height of Summary
        /// </summary>
        protected static readonly int SUMMARY_ROW_HEIGHT = 52;

        /// <summary>
        /// Line Height of Parameter
        /// </summary>
        protected static readonly int ITEMROW_HEIGHT = 18;

        #region private メンバ変数宣言部

        private MiteTro.HYSSOP.CoreImpl.HSData.HySString m_csFullPath =
            MiteTro.HYSSOP.CoreImpl.HSTools.HySEnvInf.GetHomeDirectory() + DEF_PATH;

        #endregion private メンバ変数宣言部

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// constructor
        /// </summary>
        protected McDotNetModelGenerateCtlForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="csScreen">
        /// Model Execute Screen
        /// </param>
        public McDotNetModelGenerateCtlForm(
                MiteTro.HYSSOP.Interface.HSViewer.HySScreen csScreen)
            : base()
        {
            InitializeComponent();

            m_csScreen
                = csScreen;

            //条件付きに接続コンポーネントを呼びだす
            DataCompInit();

            PropertyDataCompInit();

            ModelConstructionStart.Enabled = true;
            BreakModelConstruction.Enabled = false;
            CloseButton.Enabled = true;

            //作成スクリーンクラスのインスタンスを保持しておく
            m_csDataGenerateCtlScreen
                = csScreen as McDotNetModelGenerateCtlScreen;
        }

        /// <summary>
        /// GetMdlGenList List Set
        /// </summary>
        /// <param name="csMdlDataGenScreenList">
        /// mcModelInfo List
        /// </param>
        internal void SetModelGeneratorScreenList(MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csMdlDataGenScreenList)
        {
            m_csMdlDataGenScreenList = csMdlDataGenScreenList;
        }

        internal void SetModelSettingScreenList()
        {
            listBox1.Items.Clear();

            for (int i = 0; i < m_csMdlDataGenScreenList.GetCount(); i++)
            {
                PropertyDataCompInit();

                m_csModelInfo = m_csMdlDataGenScreenList.GetData(i)
                    as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                //ライブラリがマニュアル用のみ表示
                //条件により表示するライブラリを追加する場合、下記条件の変更を行う
                if (m_csModelInfo.GetLibraryID().GetString().ToString() == "BELVOLOR.MdlGenScreenCommonLIB")
                {
                    SetPropertyDataComp();

                    listBox1.Items.Add(m_sModelName);
                }
            }
        }

        /// <summary>
        /// Get the information of NetworkGenerator and display it on the screen
        /// </summary>
        internal void SetModelNetworkGeneratorInfoList()
        {
            comboBox1.Items.Clear();
            //初期処理としてテキストボックスをクリア
            comboBox1.Text = "";

            for (int i = 0; i < m_csMdlGenList.GetCount(); i++)
            {
                PropertyDataCompInit();

                /// データ取得
                m_csModelInfo = m_csMdlGenList.GetData(i)
                    as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                SetPropertyDataComp();

                /// インスタンスをコンポーネントに格納
                comboBox1.Items.Add(m_sModelName);
            }

            comboBox1.Refresh();

            // 正常に終了後、情報をグリッドに表示する
            PropertyDataCompInit();

            DataGridView2.Rows[0].Cells[1].Value = m_sModelName;
            DataGridView2.Rows[1].Cells[1].Value = m_sCreatorInf;
            DataGridView2.Rows[2].Cells[1].Value = m_sVersionInf;
            DataGridView2.Rows[3].Cells[1].Value = m_sSummaryInf;

            DataGridView2.ClearSelection();
        }

        /// <summary>
        /// Get ComboBox Number
        /// </summary>
        /// <returns>
        /// ComboBox Number
        /// </returns>
        internal int SelectComboBoxIndex()
        {
            return comboBox1.SelectedIndex;
        }

        /// <summary>
        /// Get the GIS file name
        /// </summary>
        /// <returns>
        /// GIS file name
        /// </returns>
        internal string GetTextBoxName()
        {
            return textBox1.Text;
        }

        // マニュアル作成ボタンのディスプレイ押した時のみ使用
        internal void SetStateDispMDGSetScreen()
        {
            PropertyDataCompInit();

            // 正常に終了後、情報をグリッドに表示する
            DataGridView1.Rows[0].Cells[1].Value = m_sModelName;
            DataGridView1.Rows[1].Cells[1].Value = m_sCreatorInf;
            DataGridView1.Rows[2].Cells[1].Value = m_sVersionInf;
            DataGridView1.Rows[3].Cells[1].Value = m_sSummaryInf;

            DataGridView1.ClearSelection();
        }

        /// <summary>
        /// GetMdlGenList List Set
        /// </summary>
        /// <param name="csMdlGenList">
        /// mcModelInfo List
        /// </param>
        internal void SetModelNetworkGeneratorList(MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csMdlGenList)
        {
            m_csMdlGenList = csMdlGenList;
        }

        #endregion コンストラクタ・デストラクタ


        // Formのイベント

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void McDotNetGISDataGenerateCtlForm_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void Close_Click(object sender, System.EventArgs e)
        {
            HideDataClear();

            m_csDataGenerateCtlScreen.HideScreen();
        }

        //ウィンドウを閉じるときに呼ばれる処理
        private void HideDataClear()
        {
            //入出力クラスをクリア
            // 作成クラスのインスタンス初期化
            m_csDataGenerateCtlScreen
                .GetMdlGenerationInfo().Clear();

            // 画面表示クラスの初期化
            m_csDataGenerateCtlScreen
                .GetMdlDataDispLabel().ClearAllObject();

            //保持クラスの初期化
            textBox1.Clear();
            toolTipMsg.RemoveAll();
        }

        /// <summary>
        /// GISWaterLevelDataGenerationStart
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void ModelConstructionStart_Click(object sender, System.EventArgs e)
        {
            //作成スクリーンクラスのモデル化処理生成一部処理を呼び出す
            if (m_csDataGenerateCtlScreen.ModelConstructionStart())
            {
                //正常終了した場合のみボタンの状態を入れ替える
                ModelConstructionStart.Enabled = false;
                BreakModelConstruction.Enabled = true;
                //モデル化処理中はクローズボタンを無効にする
                CloseButton.Enabled = false;
                //待機状態セット
                if (this.MdiParent != null)
                {
                    this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }
            }
        }

        /// <summary>
        /// GISWaterLevelDataGenerationStart
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void GISDataGenerationStart_Click(object sender, System.EventArgs e)
        {
            //作成スクリーンクラスのモデル化処理生成一部処理を呼び出す
            m_csDataGenerateCtlScreen.GISDataGenerationStart();
        }

        /// <summary>
        /// Creation
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void DispMDGSetScreen_Click(object sender, System.EventArgs e)
        {
            if (comboBox1.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_ERROR_MG_SELECT_DATATOOL"),
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            if (listBox1.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_ERROR_MG_SELECT_DATASCRREN"),
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            m_csMdlGenClickString
                    = listBox1.SelectedItem.ToString();

            MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo csMdlInfo
                = m_csMdlDataGenScreenList.GetData(0)
                        as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

            //プロパティ情報の表示
            for (int i = 0; i < m_csMdlDataGenScreenList.GetCount(); i++)
            {

                m_csModelInfo = m_csMdlDataGenScreenList.GetData(i)
                    as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                SetPropertyDataComp();

                //テキストボックスと情報が一致したら入出力クラスを上書きして
                //ループを抜け出す
                if (m_csMdlGenClickString == m_sModelName)
                {
                    csMdlInfo
                        = m_csModelInfo;

                    break;
                }
            }

            m_csDataGenerateCtlScreen
                .DispMdlDataGenScreen(csMdlInfo);
        }

        internal string GetListString()
        {
            return m_csMdlGenClickString;
        }

        /// <summary>
        /// Abort Model Creation
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void BreakModelConstruction_Click(object sender, System.EventArgs e)
        {
            // モデル化の中断処理呼び出し
            m_csDataGenerateCtlScreen.BreakModelConstruction();
        }

        /// <summary>
        /// Model Selection
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">event param</param>
        private void listBox1_Click(object sender, System.EventArgs e)
        {
            PropertyDataCompInit();

            //モデルをなどを選んでいないときは何もしない
            if (listBox1.SelectedIndex == -1)
            {
                return;
            }

            m_csMdlGenClickString
                = listBox1.SelectedItem.ToString();

            for (int i = 0; i < m_csMdlDataGenScreenList.GetCount(); i++)
            {
                m_csModelInfo = m_csMdlDataGenScreenList.GetData(i)
                        as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;
                SetPropertyDataComp();

                if (listBox1.SelectedItem.ToString() == m_sModelName)
                {
                    break;
                }
            }

            DataGridView1.Rows[0].Cells[1].Value
            = m_sModelName;
            DataGridView1.Rows[1].Cells[1].Value
            = m_sCreatorInf;
            DataGridView1.Rows[2].Cells[1].Value
            = m_sVersionInf;
            DataGridView1.Rows[3].Cells[1].Value
            = m_sSummaryInf;
        }

        #region protectedメソッド宣言部

        /// <summary>
        /// 項目名の設定とリストボックスの項目リストのクリア
        /// </summary>
        private void DataCompInit()
        {
            /// テーブルデータ・グリッドにプロパティ用の行を追加
            long j = 0;
            for (; j < 4; j++)
            {
                DataGridView1.Rows.Add();
            }

            /// プロパティ用の項目名を設定
            DataGridView1.Rows[0].Cells[0].Value = PROPERTY_DISPNAME;
            DataGridView1.Rows[1].Cells[0].Value = PROPERTY_CREATOR;
            DataGridView1.Rows[2].Cells[0].Value = PROPERTY_VERSION;
            DataGridView1.Rows[3].Cells[0].Value = PROPERTY_SUMMARY;
            DataGridView1.Rows[3].Height = SUMMARY_ROW_HEIGHT;
            DataGridView1.Rows[3].DefaultCellStyle.WrapMode
                            = System.Windows.Forms.DataGridViewTriState.True;

            /// テーブルデータ・グリッドにプロパティ用の行を追加
            j = 0;
            for (; j < 4; j++)
            {
                DataGridView2.Rows.Add();
            }

            /// プロパティ用の項目名を設定
            DataGridView2.Rows[0].Cells[0].Value = PROPERTY_TOOLNAME;
            DataGridView2.Rows[1].Cells[0].Value = PROPERTY_CREATOR;
            DataGridView2.Rows[2].Cells[0].Value = PROPERTY_VERSION;
            DataGridView2.Rows[3].Cells[0].Value = PROPERTY_SUMMARY;
            DataGridView2.Rows[3].Height = SUMMARY_ROW_HEIGHT;
            DataGridView2.Rows[3].DefaultCellStyle.WrapMode
                            = System.Windows.Forms.DataGridViewTriState.True;

            DataGridView1.ClearSelection();
            DataGridView2.ClearSelection();
        }

        private void PropertyDataCompInit()
        {
            m_sModelName = null;
            m_sCreatorInf = null;
            m_sVersionInf = null;
            m_sSummaryInf = null;
        }

        private void SetPropertyDataComp()
        {
            if (m_csModelInfo.GetModelName() != "")
            {
                m_sModelName
                    = m_csModelInfo.GetModelName().ToString();
            }
            if (m_csModelInfo.GetCreatorInf() != "")
            {
                m_sCreatorInf
                    = m_csModelInfo.GetCreatorInf().ToString();
            }
            if (m_csModelInfo.GetVersionInf() != "")
            {
                m_sVersionInf
                    = m_csModelInfo.GetVersionInf().ToString();
            }
            if (m_csModelInfo.GetSummaryInf() != "")
            {
                m_sSummaryInf
                    = m_csModelInfo.GetSummaryInf().ToString();
            }
        }

        #endregion protectedメソッド宣言部

        #region イベント処理

        /// <summary>
        /// フォームが閉じられるときのイベント処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源（フォーム自身）
        /// </param>
        /// <param name="e">
        /// 終了イベント情報
        /// </param>
        private void McDotNetModelGenerateCtlForm_FormClosing(
                            object sender,
                            System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason.Equals(
                System.Windows.Forms.CloseReason.UserClosing))
            {
                e.Cancel = true;

                //このウィンドウが動作終了可能なら
                if (CloseButton.Enabled)
                {
                    HideDataClear();

                    m_csDataGenerateCtlScreen.HideScreen();
                }

            }
        }

        #endregion イベント処理

        /// <summary>
        /// HelpNavigatorキー押下のイベント処理
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源（フォーム自身）
        /// </param>
        /// <param name="e">
        /// 空
        /// </param>
        private void HelpJump_button_Click(object sender, System.EventArgs e)
        {
            // ヘルプ制御情報クラスに画面に割り当てたHelpID(ハードコーディング値)を渡して指定する。
            MiteTro.HYSSOP.CoreImpl.HSTools.HySShowHelpNavigator.ShowHelpNavigator(
                MiteTro.HYSSOP.CoreImpl.HSTools.HySShowHelpNavigator.NAV_MSG_MODELGEN_0001,
               ((MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetViewer)(
                        ((McDotNetModelGenerateCtlScreen)m_csScreen).GetViewer())).GetMainForm().Parent);
        }

        private void comboBox1_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            PropertyDataCompInit();

            int nIndex = comboBox1.SelectedIndex;
            if (nIndex != -1)
            {
                m_csComboModelInfo
                    = m_csMdlGenList.GetData(nIndex) as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                m_csModelInfo
                    = m_csMdlGenList.GetData(nIndex) as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                // データのテキスト化
                SetPropertyDataComp();

                // 正常に終了後、情報をグリッドに表示する
                DataGridView2.Rows[0].Cells[1].Value = m_sModelName;
                DataGridView2.Rows[1].Cells[1].Value = m_sCreatorInf;
                DataGridView2.Rows[2].Cells[1].Value = m_sVersionInf;
                DataGridView2.Rows[3].Cells[1].Value = m_sSummaryInf;

                listBox1.Items.Clear();

                //プロパティ情報の表示
                for (int i = 0; i < m_csMdlDataGenScreenList.GetCount(); i++)
                {
                    PropertyDataCompInit();

                    m_csModelInfo = m_csMdlDataGenScreenList.GetData(i)
                        as MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo;

                    //ライブラリがマニュアル用または一致しているライブラリID
                    //条件により表示するライブラリを追加する場合、下記条件の変更を行う
                    if (m_csModelInfo.GetLibraryID().Equals(
                        McDotNetCommonDef.COMMON_MODEL_GEN_MANULAL_SCREEN_FACTORY_LIB_ID)
                        || m_csModelInfo.GetLibraryID().Equals(
                            m_csComboModelInfo.GetLibraryID()))
                    {
                        SetPropertyDataComp();

                        listBox1.Items.Add(m_sModelName);
                    }
                }

                //モデルごとの詳細表示をクリアする
                SetStateDispMDGSetScreen();

                //作成スクリーンクラスの選択されているライブラリ情報を保持
                m_csDataGenerateCtlScreen
                .SetModelGenerationInfo(m_csComboModelInfo);

                //初期設定値を入れる
                m_csDataGenerateCtlScreen
                    .MakeInitialModelGenerationDataSetList();

                //ファイル一覧表示
                if (FileListGridView.Rows.Count > 0)
                {
                    UpdataFielNameHashList();
                }
                UpdataFileList();
            }
        }

        /// <summary>
        /// モデル化完了時・停止時にボタンを初期化する
        /// </summary>
        internal void ButtonStatusSet()
        {
            ModelConstructionStart.Enabled = true;
            BreakModelConstruction.Enabled = false;
            //クローズボタンを有効にする
            CloseButton.Enabled = true;
            if (this.MdiParent != null)
            {
                this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// ファイル指定の情報を保存する
        /// </summary>
        internal void UpdataFielNameHashList()
        {
            //入出力データクラス
            MiteTro.BELVOLOR.CoreImpl.Data.McModelDataGenerationInfo csInfo
                = m_csDataGenerateCtlScreen.GetMdlGenerationInfo();
            //ラベルなどのGUIのパーツを保持させているクラス
            MiteTro.HYSSOP.CoreImpl.HSData.HySDataHashTable csHashTable
                = m_csDataGenerateCtlScreen.GetMdlDataDispLabel();

            int count = FileListGridView.Rows.Count;

            //キーのリストを取得する
            MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csKeyList
                = csHashTable.GetKeyList();

            if (null != csKeyList)
            {
                long lw_Line = csKeyList.GetCount();
                if (lw_Line > 0)
                {
                    //要素数分のハッシュキー配列格納用
                    MiteTro.HYSSOP.CoreImpl.HSData.HySID[] lwaKeyTab
                        = new MiteTro.HYSSOP.CoreImpl.HSData.HySID[lw_Line];

                    for (int i = 0; i < lw_Line; i++)
                    {
                        MiteTro.HYSSOP.CoreImpl.HSData.HySString csKey =
                            csKeyList.GetData(i) as MiteTro.HYSSOP.CoreImpl.HSData.HySString;

                        //キーから表示文字列を取得
                        string sWorkString = ((MiteTro.HYSSOP.CoreImpl.HSData.HySString)csHashTable.GetObject(csKey)).ToString();

                        for (int j = 0; j < count; j++)
                        {
                            if (FileListGridView.Rows[j].Cells[0].Value.ToString() == sWorkString)
                            {
                                if (FileListGridView.Rows[j].Cells[1].Value == null)
                                {
                                    //空データの場合は格納しない
                                    break;
                                }

                                if (FileListGridView.Rows[j].Cells[1].Value.ToString() != "")
                                {
                                    //指定されたファイルの場所情報を保存しておく
                                    string csCell = FileListGridView.Rows[j].Cells[1].Value.ToString();
                                    csInfo.SetInfo(csKey.ToString(), csCell);
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// フォルダ操作エリアの表示情報を更新する。
        /// </summary>
        internal void UpdataFileList()
        {
            FileListGridView.Rows.Clear();

            System.Collections.Generic.List<string> aHashList = new System.Collections.Generic.List<string>();

            //入出力クラス
            MiteTro.BELVOLOR.CoreImpl.Data.McModelDataGenerationInfo csInfo
                = m_csDataGenerateCtlScreen.GetMdlGenerationInfo();
            //表示GUIクラス
            MiteTro.HYSSOP.CoreImpl.HSData.HySDataHashTable csHashTable
                = m_csDataGenerateCtlScreen.GetMdlDataDispLabel();

            //キーのリストを取得する
            MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList csKeyList
                = csHashTable.GetKeyList();

            if (null != csKeyList)
            {
                long lw_Line = csKeyList.GetCount();
                if (lw_Line > 0)
                {
                    //要素数分のハッシュキー配列格納用
                    MiteTro.HYSSOP.CoreImpl.HSData.HySID[] lwaKeyTab
                        = new MiteTro.HYSSOP.CoreImpl.HSData.HySID[lw_Line];

                    for (int i = 0; i < lw_Line; i++)
                    {
                        MiteTro.HYSSOP.CoreImpl.HSData.HySString csKey =
                            csKeyList.GetData(i) as MiteTro.HYSSOP.CoreImpl.HSData.HySString;
                        string sKey = csKey.ToString();
                        aHashList.Add(sKey);
                    }
                }
            }

            aHashList.Sort();
            int count = aHashList.Count;
            //ハッシュリストのキー値分ループ
            for (int j = 0; j < count; j++)
            {
                //ハッシュキーを取得して
                MiteTro.HYSSOP.CoreImpl.HSData.HySString csHashKey
                    = new MiteTro.HYSSOP.CoreImpl.HSData.HySString(aHashList[j]);

                if (null != csHashKey)
                {
                    //キーから表示文字列を取得
                    MiteTro.HYSSOP.CoreImpl.HSData.HySString sWorkString
                        = (MiteTro.HYSSOP.CoreImpl.HSData.HySString)csHashTable.GetObject(csHashKey);

                    //入出力クラスからkeyに対応するデータを取得する。
                    MiteTro.HYSSOP.CoreImpl.HSData.HySString sCell
                        = new MiteTro.HYSSOP.CoreImpl.HSData.HySString("");
                    csInfo.GetInfo(csHashKey, ref sCell);

                    //データ行追加
                    FileListGridView.Rows.Add();

                    //文字列を取得する
                    FileListGridView.Rows[j].Cells[0].Value = sWorkString.ToString();

                    //ファイル名と場所を追加する
                    FileListGridView.Rows[j].Cells[1].Value = sCell.ToString();

                }
            }

        }

        /// <summary>
        /// 画面上で作成されているGridViewをすべてクリアする。
        /// </summary>
        internal void ClearGridView()
        {
            FileListGridView.Rows.Clear();
        }

        /// <summary>
        /// 空間処理属性指定画面へ遷移する
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源（フォーム自身）
        /// </param>
        /// <param name="e">
        /// 空
        /// </param>
        private void Settingbutton_Click(object sender, System.EventArgs e)
        {
            if (comboBox1.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_ERROR_MG_SELECT_DATATOOL"),
                MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            //作成スクリーンクラスで属性指定画面を呼ぶ
            m_csDataGenerateCtlScreen.DispMdlDataGenSelectScreen(m_csComboModelInfo);

        }

        /// <summary>
        /// ファイル指定ダイアログを開く
        /// </summary>
        /// <param name="sender">
        /// イベントの発生源（フォーム自身）
        /// </param>
        /// <param name="e">
        /// 空
        /// </param>
        private void Openbutton_Click(object sender, System.EventArgs e)
        {
            //GUIパーツのインスタンスを生成する
            System.Windows.Forms.SaveFileDialog saveFileDialog1
                = new System.Windows.Forms.SaveFileDialog();

            //ダイアログの初期値を設定
            saveFileDialog1.InitialDirectory
                = m_csFullPath.ToString();
            saveFileDialog1.Filter
                = McDotNetViewerResources.FILE_DLG_FILTER_XML;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            //ダイアログで問題が起こらないときファイルパスをコピーしておく
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //パス情報の取得したパス情報をテキストボックスに保存する
                string csFullFilePath = saveFileDialog1.FileName;
                textBox1.Text = csFullFilePath;

                //ファイル除いた部分のパスを切り出す
                int workCount = csFullFilePath.LastIndexOfAny(new char[] { '\\', '/' });
                string csPath = csFullFilePath.Remove(workCount);

                //次回のダイアログの初期フォルダとして保持する
                m_csFullPath.SetChar(csPath);

                //ToolTipの設定
                if (csFullFilePath != "")
                {
                    //表示までの遅延なし
                    toolTipMsg.InitialDelay = 0;
                    //ポインタが制御の上にあるときに表示するテキストのヘルプを追加
                    toolTipMsg.SetToolTip(textBox1, csFullFilePath);
                }
            }

            //ダイアログを破棄する
            saveFileDialog1.Dispose();
        }

        private void textBox1_MouseLeave(object sender, System.EventArgs e)
        {
            //ツールチップを表示しない
            toolTipMsg.Active = false;
            //もう一度有効にしておく
            toolTipMsg.Active = true;
        }

        private void McDotNetModelGenerateCtlForm_Activated(object sender, System.EventArgs e)
        {
            base.HySDotNetForm_Activated(sender, e);
        }

        private void McDotNetModelGenerateCtlForm_Deactivate(object sender, System.EventArgs e)
        {
            base.HySDotNetForm_Deactivate(sender, e);
        }

        //切り取りの内容を実行する
        public override void NoticeCutEvent()
        {
            if (this.ActiveControl.Name == "comboBox1")
            {
                if (this.comboBox1.SelectedText != string.Empty)
                {
                    System.Windows.Forms.Clipboard.SetText(this.comboBox1.SelectedText);
                    this.comboBox1.SelectedText = string.Empty;
                }
            }
            else if (this.ActiveControl.Name == "comboBox2")
            {
                if (this.comboBox2.SelectedText != string.Empty)
                {
                    System.Windows.Forms.Clipboard.SetText(this.comboBox2.SelectedText);
                    this.comboBox2.SelectedText = string.Empty;
                }
            }
        }

        //コピーの内容を実行する
        public override void NoticeCopyEvent()
        {
            if (this.ActiveControl.Name == "comboBox1")
            {
                if (this.comboBox1.SelectedText != string.Empty)
                {
                    System.Windows.Forms.Clipboard.SetText(this.comboBox1.SelectedText);
                }
            }
            else if (this.ActiveControl.Name == "comboBox2")
            {
                if (this.comboBox2.SelectedText != string.Empty)
                {
                    System.Windows.Forms.Clipboard.SetText(this.comboBox2.SelectedText);
                }

            }
        }

        //貼り付けの内容を実行する
        public override void NoticePasteEvent()
        {
            if (this.ActiveControl.Name == "comboBox1")
            {
                //アクティブコントロールに貼り付けを実行する
                this.comboBox1.SelectedText
                    = System.Windows.Forms.Clipboard.GetText();
            }
            else if (this.ActiveControl.Name == "comboBox2")
            {
                //アクティブコントロールに貼り付けを実行する
                this.comboBox2.SelectedText
                    = System.Windows.Forms.Clipboard.GetText();
            }

        }

        //削除の内容を実行する
        public override void NoticeDeleteEvent()
        {
            if (this.ActiveControl.Name == "comboBox1")
            {
                //選択状態の文字列がないときは次の1文字を選択状態にする
                if (this.comboBox1.SelectionLength == 0)
                {
                    this.comboBox1.SelectionLength = 1;
                }
                //アクティブコントロールを削除する
                this.comboBox1.SelectedText
                    = string.Empty;

            }
            else if (this.ActiveControl.Name == "comboBox2")
            {
                //選択状態の文字列がないときは次の1文字を選択状態にする
                if (this.comboBox2.SelectionLength == 0)
                {
                    this.comboBox2.SelectionLength = 1;
                }
                //アクティブコントロールを削除する
                this.comboBox2.SelectedText
                    = string.Empty;
            }
        }

        //全て選択の内容を実行する
        public override void NoticeAllSelectEvent()
        {
            if (this.ActiveControl.Name == "comboBox1")
            {
                //ボックス内の文字列を全選択
                this.comboBox1.SelectAll();

            }
            else if (this.ActiveControl.Name
                                == "comboBox2")
            {
                //ボックス内の文字列を全選択
                this.comboBox2.SelectAll();
            }

        }

        #region Component Designer generated code

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTipMsg = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager o_resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetModelGenerateCtlForm));
            System.Windows.Forms.DataGridViewCellStyle DataGridView1_ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridView1_RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridView2_ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridView2_RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FileListGridView_ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FileListGridView_RowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.GISWaterLevelDataGenerationStart = new System.Windows.Forms.Button();
            this.ModelConstructionStart = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.DispMDGSetScreen = new System.Windows.Forms.Button();
            this.BreakModelConstruction = new System.Windows.Forms.Button();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FileListGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Settingbutton = new System.Windows.Forms.Button();
            this.Openbutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileListGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            o_resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            o_resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // label4
            // 
            o_resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // GISWaterLevelDataGenerationStart
            // 
            o_resources.ApplyResources(this.GISWaterLevelDataGenerationStart, "GISWaterLevelDataGenerationStart");
            this.GISWaterLevelDataGenerationStart.Name = "GISWaterLevelDataGenerationStart";
            this.GISWaterLevelDataGenerationStart.UseVisualStyleBackColor = true;
            this.GISWaterLevelDataGenerationStart.Click += new System.EventHandler(this.GISDataGenerationStart_Click);
            // 
            // ModelConstructionStart
            // 
            o_resources.ApplyResources(this.ModelConstructionStart, "ModelConstructionStart");
            this.ModelConstructionStart.Name = "ModelConstructionStart";
            this.ModelConstructionStart.UseVisualStyleBackColor = true;
            this.ModelConstructionStart.Click += new System.EventHandler(this.ModelConstructionStart_Click);
            // 
            // CloseButton
            // 
            o_resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.Close_Click);
            // 
            // statusStrip1
            // 
            o_resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            o_resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.Click += new System.EventHandler(this.listBox1_Click);
            // 
            // DispMDGSetScreen
            // 
            o_resources.ApplyResources(this.DispMDGSetScreen, "DispMDGSetScreen");
            this.DispMDGSetScreen.Name = "DispMDGSetScreen";
            this.DispMDGSetScreen.UseVisualStyleBackColor = true;
            this.DispMDGSetScreen.Click += new System.EventHandler(this.DispMDGSetScreen_Click);
            // 
            // BreakModelConstruction
            // 
            o_resources.ApplyResources(this.BreakModelConstruction, "BreakModelConstruction");
            this.BreakModelConstruction.Name = "BreakModelConstruction";
            this.BreakModelConstruction.UseVisualStyleBackColor = true;
            this.BreakModelConstruction.Click += new System.EventHandler(this.BreakModelConstruction_Click);
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            o_resources.ApplyResources(this.DataGridView1, "DataGridView1");
            DataGridView1_ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridView1_ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            DataGridView1_ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            DataGridView1_ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridView1_ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridView1_ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridView1_ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView1.ColumnHeadersDefaultCellStyle = DataGridView1_ColumnHeadersDefaultCellStyle;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column11,
            this.Column12});
            this.DataGridView1.MultiSelect = false;
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.ReadOnly = true;
            this.DataGridView1.RowHeadersVisible = false;
            DataGridView1_RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DataGridView1.RowsDefaultCellStyle = DataGridView1_RowsDefaultCellStyle;
            this.DataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DataGridView1.RowTemplate.Height = 18;
            this.DataGridView1.RowTemplate.ReadOnly = true;
            this.DataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView1.TabStop = false;
            // 
            // Column11
            // 
            o_resources.ApplyResources(this.Column11, "Column11");
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column12
            // 
            o_resources.ApplyResources(this.Column12, "Column12");
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataGridView2
            // 
            this.DataGridView2.AllowUserToAddRows = false;
            this.DataGridView2.AllowUserToDeleteRows = false;
            o_resources.ApplyResources(this.DataGridView2, "DataGridView2");
            DataGridView2_ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridView2_ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            DataGridView2_ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            DataGridView2_ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridView2_ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridView2_ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridView2_ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView2.ColumnHeadersDefaultCellStyle = DataGridView2_ColumnHeadersDefaultCellStyle;
            this.DataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.DataGridView2.MultiSelect = false;
            this.DataGridView2.Name = "DataGridView2";
            this.DataGridView2.ReadOnly = true;
            this.DataGridView2.RowHeadersVisible = false;
            DataGridView2_RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DataGridView2.RowsDefaultCellStyle = DataGridView2_RowsDefaultCellStyle;
            this.DataGridView2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DataGridView2.RowTemplate.Height = 18;
            this.DataGridView2.RowTemplate.ReadOnly = true;
            this.DataGridView2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView2.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            o_resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            o_resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            o_resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            // 
            // HelpJump_button
            // 
            o_resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.DataGridView2);
            o_resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.GISWaterLevelDataGenerationStart);
            o_resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DispMDGSetScreen);
            this.groupBox3.Controls.Add(this.listBox1);
            this.groupBox3.Controls.Add(this.DataGridView1);
            o_resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.FileListGridView);
            this.groupBox4.Controls.Add(this.Settingbutton);
            o_resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // FileListGridView
            // 
            this.FileListGridView.AllowUserToAddRows = false;
            this.FileListGridView.AllowUserToDeleteRows = false;
            o_resources.ApplyResources(this.FileListGridView, "FileListGridView");
            FileListGridView_ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            FileListGridView_ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            FileListGridView_ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FileListGridView_ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            FileListGridView_ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            FileListGridView_ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            FileListGridView_ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FileListGridView.ColumnHeadersDefaultCellStyle = FileListGridView_ColumnHeadersDefaultCellStyle;
            this.FileListGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FileListGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.FileListGridView.MultiSelect = false;
            this.FileListGridView.Name = "FileListGridView";
            this.FileListGridView.ReadOnly = true;
            this.FileListGridView.RowHeadersVisible = false;
            FileListGridView_RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.FileListGridView.RowsDefaultCellStyle = FileListGridView_RowsDefaultCellStyle;
            this.FileListGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.FileListGridView.RowTemplate.Height = 18;
            this.FileListGridView.RowTemplate.ReadOnly = true;
            this.FileListGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FileListGridView.TabStop = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            o_resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            o_resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Settingbutton
            // 
            o_resources.ApplyResources(this.Settingbutton, "Settingbutton");
            this.Settingbutton.Name = "Settingbutton";
            this.Settingbutton.UseVisualStyleBackColor = true;
            this.Settingbutton.Click += new System.EventHandler(this.Settingbutton_Click);
            // 
            // Openbutton
            // 
            o_resources.ApplyResources(this.Openbutton, "Openbutton");
            this.Openbutton.Name = "Openbutton";
            this.Openbutton.UseVisualStyleBackColor = true;
            this.Openbutton.Click += new System.EventHandler(this.Openbutton_Click);
            // 
            // McDotNetModelGenerateCtlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            o_resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Openbutton);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.BreakModelConstruction);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ModelConstructionStart);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.MaximizeBox = false;
            this.Name = "McDotNetModelGenerateCtlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.McDotNetModelGenerateCtlForm_Activated);
            this.Deactivate += new System.EventHandler(this.McDotNetModelGenerateCtlForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.McDotNetModelGenerateCtlForm_FormClosing);
            this.Load += new System.EventHandler(this.McDotNetGISDataGenerateCtlForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileListGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button ModelConstructionStart;
        private System.Windows.Forms.Button GISWaterLevelDataGenerationStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button DispMDGSetScreen;
        private System.Windows.Forms.Button BreakModelConstruction;
        private System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.DataGridView DataGridView2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button HelpJump_button;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button Settingbutton;
        private System.Windows.Forms.Button Openbutton;
        private System.Windows.Forms.DataGridView FileListGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    }
}
