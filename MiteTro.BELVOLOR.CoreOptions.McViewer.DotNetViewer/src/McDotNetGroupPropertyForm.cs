/*
 * Shows and edits the properties of one group drawing element. The read-only boxes show the ID,
 * model name and factory ID; the editable controls are the element name, the disband attribute,
 * the data fusion timing and the loop permission. The caller stores the property info with
 * SetModelPropertyInfo and the name with SetElementName, then calls EditParameter to fill the
 * controls. On the set button, ParaModify_Check compares each control with the stored values and
 * writes any differences. The form then closes and tells m_csScreen which refresh to run. Cancel
 * only closes the form and notifies the screen. Activation changes are passed on to the screen.
 */
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer {
    using System.Windows.Forms;

    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.CoreImpl.HSTools;
    using MiteTro.HYSSOP.Interface.HSData;
    using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
    using MiteTro.BELVOLOR.CoreImpl.Data;
    using MiteTro.BELVOLOR.Interface;
    using MiteTro.BELVOLOR.Interface.Data;
    using MiteTro.BELVOLOR.Interface.Viewer;

    public partial class McDotNetGroupPropertyForm : HySDotNetForm, McModelPropertyFormIF
    {
        /// <summary>情報モデル</summary>
        private McPropertyInfoRoot m_csPropertyInfo = null;

        #region シンプル Panel Form 親クラス制御メソッド

        /// <summary>
        /// プロパティ表示フォームコンストラクタ
        /// </summary>
        public McDotNetGroupPropertyForm()
        {
            // Builds the controls and their resource-driven layout and wires the click, selection
            // and activation handlers; no property data is shown until EditParameter runs.
            InitializeComponent();
        }
        //--
        
        /// <summary>
        /// ウィンドウ生成パラメータの取得
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base class parameters so every style they carry is kept, then
                // ORs in the CS_SAVEBITS class-style bit, with which Windows saves the screen area
                // under the window and restores it when the window is hidden.
                CreateParams csCreateParams = base.CreateParams;

                // クリックした座標近傍を表示位置とするため
                // マルチスクリーン時の両端でのオブジェクト位置により、
                // オブジェクト座標とずれるため、クラス設定情報を補正
                csCreateParams.ClassStyle =
                    csCreateParams.ClassStyle | 0x00000200; // CS_SAVEBITS

                return csCreateParams;
            }
        }
        //--

        #endregion シンプル Panel Form 親クラス制御メソッド

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender">Panelの情報</param>
        /// <param name="e">Event情報</param>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // フォームを閉じる
            this.Close();

            // マネージャへ通知
            (m_csScreen as McDotNetModelPropertyScreenBase).ClosedForm();
        }
        //--

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="sender">Panelの情報</param>
        /// <param name="e">Event情報</param>
        private void ParaSet_Click(object sender, System.EventArgs e)
        {
            // 変更判定フラグ
            bool bChangeFlg1 = false;               // 1個目の項目の変更判定
            bool bChangeFlg2 = false;               // 2個目の項目の変更判定
            // Called with true so detected changes are written straight into the group element and
            // property info; both flags are reset inside before any comparison, so their initial
            // values here do not matter.
            ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2); // パラメータ変更確認処理～変更実行処理
            
            // フォーム情報を閉じる
            this.Close();
            
            // The second flag wins: PropertyInfoSet(true) refreshes name and property information
            // together, so the name-only refresh runs only when just the name or disband attribute
            // changed. Example: name and timing both changed gives PropertyInfoSet(true) once.
            if(bChangeFlg2)
            {
                // 画面情報の出力を行う 名称とプロパティ情報
                (m_csScreen as McDotNetGroupPropertyScreen).PropertyInfoSet(true);
            }
            else if(bChangeFlg1)
            {
                // 画面情報の出力を行う 名称のみ
                (m_csScreen as McDotNetGroupPropertyScreen).PropertyInfoSet(false);
            }

            // マネージャへ通知
            (m_csScreen as McDotNetGroupPropertyScreen).ClosedForm();
        }
        //--
        
        /// <summary>
        /// 設定時のチェック
        /// </summary>
        /// <returns>true:OK/false:NG(閉じない)</returns>
        public bool ParaSet_Check()
        {
            // Returns false unconditionally; no control or stored value is examined.
            return false;
        }

        /// <summary>
        /// 変更確認
        /// </summary>
        /// <param name="bSetFlg">true:更新を行う [最新のみ変更]</param>
        /// <param name="bChangeFlg1">true:変更がある1個目の項目(名称・グループ解散属性)</param>
        /// <param name="bChangeFlg2">true:変更がある2個目の項目(データ融合タイミング以下の変更)</param>
        /// <returns>false:変更なし/true:変更有り</returns>
        public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
        {
            // Starts as no change; every branch below that finds a difference sets it together
            // with one of the two flags, so the result is true exactly when either flag is true.
            bool result = false;
            bChangeFlg1 = false;
            bChangeFlg2 = false;

            // 上位で表示している 部品描画要素 の設定値を保持
            McGraphicsGroupElement group = (m_csScreen as McDotNetModelPropertyScreenBase).GetPropertyDispElement() as McGraphicsGroupElement;

            // 1個目の項目・・・部品描画要素名(物理名)
            if (ModelName.Text != m_csElementName.ToString())
            {
                // The group element is used only when the typed name differs from m_csElementName,
                // compared as plain strings.
                if (bSetFlg)
                {
                    group.SetElementName(new HySString(ModelName.Text));
                }
                bChangeFlg1 = true;
                result = true;
            }
            

            // グループ解散属性
            if ((m_csPropertyInfo as McGroupPropertyInfo).CanDisband())
            {
                // From True
                if (GroupDisbandComboBox.SelectedIndex == 1)
                {
                    // Index 1 means the group may not be disbanded; with the stored value
                    // currently true, picking it writes false, while index 0 matches the stored
                    // state and changes nothing.
                    if (bSetFlg)
                    {
                        (m_csPropertyInfo as McGroupPropertyInfo).SetDisband(false);
                    }
                    bChangeFlg1 = true;
                    result = true;
                }
            }
            else
            {
                // From False
                if (GroupDisbandComboBox.SelectedIndex == 0)
                {
                    // Mirror case: stored value false and index 0 selected, so true is written.
                    if (bSetFlg)
                    {
                        (m_csPropertyInfo as McGroupPropertyInfo).SetDisband(true);
                    }
                    bChangeFlg1 = true;
                    result = true;
                }
            }
            
            
            // 2個目の項目群・・・データ融合タイミング以下全部
            if ((m_csPropertyInfo as McGroupPropertyInfo).GetDataFusionTiming() == McDefine.DataFusionTiming.EVERY_DATA)
            {
                // From True
                if (DataFusionTimingComboBox.SelectedIndex == 1)
                {
                    // Index 0 stands for EVERY_DATA and any other stored timing is shown as index
                    // 1, so choosing 1 from EVERY_DATA writes DATA_REACH_ALL.
                    if (bSetFlg)
                    {
                        (m_csPropertyInfo as McGroupPropertyInfo).SetDataFusionTiming(McDefine.DataFusionTiming.DATA_REACH_ALL);
                    }
                    bChangeFlg2 = true;
                    result = true;
                }
            }
            else
            {
                // From False
                if(DataFusionTimingComboBox.SelectedIndex == 0)
                {
                    // Stored timing is not EVERY_DATA and index 0 is chosen, so EVERY_DATA is
                    // written.
                    if(bSetFlg)
                    {
                       (m_csPropertyInfo as McGroupPropertyInfo).SetDataFusionTiming(McDefine.DataFusionTiming.EVERY_DATA); 
                    }
                    bChangeFlg2 = true;
                    result = true;
                }
            }

            // Uses the newly chosen index, not the stored timing, so the loop flag is compared in
            // the same pass that moves timing away from EVERY_DATA; with index 0 the loop
            // permission is left untouched, matching the disabled check box. Example: stored
            // EVERY_DATA without loop permission, user picks index 1 and ticks the box, so both
            // timing and loop permission are written and only the second flag is set.
            if (DataFusionTimingComboBox.SelectedIndex == 1)
            {
                if (LoopCheckBox.Checked)
                {
                    // Only a mismatch counts; a ticked box over stored permission is no change.
                    if (! (m_csPropertyInfo as McGroupPropertyInfo).GetLoopPermission())
                    {
                        if (bSetFlg)
                        {
                            (m_csPropertyInfo as McGroupPropertyInfo).SetLoopPermission(true);
                        }
                        bChangeFlg2 = true;
                        result = true;
                    }               
                }
                else
                {
                    if ((m_csPropertyInfo as McGroupPropertyInfo).GetLoopPermission())
                    {
                        if (bSetFlg)
                        {
                            (m_csPropertyInfo as McGroupPropertyInfo).SetLoopPermission(false);
                        }
                        bChangeFlg2 = true;
                        result = true;
                    }               
                }
            }
            
            
            // With bSetFlg false the same comparisons run without writing anything, so a caller
            // can ask whether the form holds unsaved edits.
            return result;
        }
        //--

        /// <summary>
        /// アクティブ化通知処理
        /// </summary>
        /// <param name="sender">Panelの情報</param>
        /// <param name="e">Event情報</param>
        private void ActiveEvent(object sender, System.EventArgs e)
        {
            (m_csScreen as HySDotNetScreen).NoticeActive();
        }
        //--

        /// <summary>
        /// 非アクティブ化通知処理
        /// </summary>
        /// <param name="sender">Panelの情報</param>
        /// <param name="e">Event情報</param>
        private void DeActiveEvent(object sender, System.EventArgs e)
        {
            (m_csScreen as HySDotNetScreen).NoticeDeActive();
        }
        //--

        /// <summary>
        /// プロパティ情報のセット
        /// </summary>
        /// <param name="csInfo">情報モデルIF</param>
        public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // Stored as the root type; every group-specific call in this class casts it to
            // McGroupPropertyInfo, so the value passed in is expected to be that type.
            m_csPropertyInfo = csInfo;
        }
        //--- SetModelPropertyInfo

        protected HySString m_csElementName = null;

        /// <summary>
        /// 要素名のセット
        /// </summary>
        /// <param name="csElementName">部品描画要素名</param>
        public void SetElementName(HySString csElementName)
        {
            // Serves both as the text for the name box and as the baseline that ParaModify_Check
            // compares the typed name against.
            m_csElementName = csElementName;
        }
        //--- SetElementName

        /// <summary>
        /// 表示情報のセット
        /// </summary>
        public void EditParameter()
        {
            // Read before the property-info null test and without a null test of its own, so
            // SetElementName must have been called even when no property info is set.
            ModelName.Text = m_csElementName.ToString();
            
            // プロパティ情報　の表示情報編集
            if (m_csPropertyInfo != null)
            {
                // Each of the three read-only boxes shows an empty string when its getter returns
                // null.
                if (m_csPropertyInfo.GetID() == null)
                {
                    this.ModelId.Text = "";
                }
                else
                {
                    this.ModelId.Text = m_csPropertyInfo.GetID().ToString();
                }
                if (m_csPropertyInfo.GetModelName() == null)
                {
                    this.ModelKind.Text = "";
                }
                else
                {
                    this.ModelKind.Text = m_csPropertyInfo.GetModelName().ToString();
                }
                if (m_csPropertyInfo.GetFactoryID() == null)
                {
                    this.ModelKindID.Text = "";
                }
                else
                {
                    this.ModelKindID.Text = m_csPropertyInfo.
                        GetFactoryID().ToString();
                }
                
                // コンボボックスの中身をセットする
                if ((m_csPropertyInfo as McGroupPropertyInfo).CanDisband())
                {
                    // Index 0 is the disband-allowed entry and index 1 the other; ParaModify_Check
                    // relies on the same mapping.
                    GroupDisbandComboBox.SelectedIndex = 0;
                }
                else
                {
                    GroupDisbandComboBox.SelectedIndex = 1;
                }
                
                // Setting SelectedIndex raises SelectedIndexChanged, so
                // DataFusionTimingComboBox_SelectChange enables or disables the loop check box to
                // match the loaded timing.
                if ((m_csPropertyInfo as McGroupPropertyInfo).GetDataFusionTiming() == McDefine.DataFusionTiming.EVERY_DATA)
                {
                    DataFusionTimingComboBox.SelectedIndex = 0;
                }
                else
                {
                    DataFusionTimingComboBox.SelectedIndex = 1;
                }

                // The check box is only ever set to true here; when permission is absent it keeps
                // its current state, which on a new form is unchecked.
                if ((m_csPropertyInfo as McGroupPropertyInfo).GetLoopPermission())
                {
                    LoopCheckBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// 選択の変更
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">引数</param>
        private void DataFusionTimingComboBox_SelectChange(object sender, System.EventArgs e)
        {
            // Index 0 (EVERY_DATA) disables the loop check box and any other index enables it;
            // ParaModify_Check likewise ignores the box unless index 1 is chosen.
            if (DataFusionTimingComboBox.SelectedIndex == 0)
            {
                // データ提供毎を選択した場合、ループチェックボックスを効かなくする
                LoopCheckBox.Enabled = false;
            }
            else
            {
                LoopCheckBox.Enabled = true;
            }
        }


        private void Help_Button_Click(object sender, System.EventArgs e)
        {
            // Opens the help navigator for a fixed message key, owned by the Parent of the
            // viewer's main form; m_csScreen must be an HySDotNetScreen whose viewer is an
            // HySDotNetViewer.
            HySShowHelpNavigator
                .ShowHelpNavigator(
                HySShowHelpNavigator.NAV_MSG_MODEL_0002,
                ((m_csScreen as HySDotNetScreen).GetViewer() as HySDotNetViewer).GetMainForm().Parent);
        }

    }
}
