/*
 * Shows and edits two optional parameter sets for one model element: property values and initial
 * values. Each set is a McPropertyInfoRoot, and each is mirrored in a three-column grid of display
 * name, value text and key name. The caller registers the sets and the element name through the
 * Set methods and then calls EditParameter, which fills the header text boxes and both grids; most
 * handlers also go through m_csScreen. OK runs ParaSet_Check, then ParaModify_Check with writing
 * enabled, which parses each grid value by its registered kind, writes changed values back into
 * the registered objects and asks the screen to apply them before closing. The Open and Save
 * buttons load grid contents from CSV or XML files and write them to XML, while activation and
 * help are passed to the hosting screen.
 */
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
// Namespace

    using System;
    using System.Windows.Forms;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.CoreImpl.HSTools;
    using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
    using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
    using MiteTro.BELVOLOR.Interface;
    using MiteTro.BELVOLOR.CoreImpl.Data;
    using MiteTro.BELVOLOR.Interface.Data;
    using MiteTro.BELVOLOR.Interface.Viewer;

// Class decralation

    /// <summary>
    /// Classname   : McDotNetTranInfoPropertyForm
    /// Filename    : McDotNetTranInfoPropertyForm.cs
    /// Outline     : 移送情報種別物性設定画面フォーム
    /// </summary>
    public partial class McDotNetTranInfoPropertyForm : HySDotNetForm, McModelPropertyFormIF
    {
        #region Private Fields
        /// <summary>物性ｲﾝﾌｫﾒｰｼｮﾝ</summary>
        private McPropertyInfoRoot m_csPropertyInfo;

        /// <summary>初期値設定用物性ｲﾝﾌｫﾒｰｼｮﾝ</summary>
        private McPropertyInfoRoot m_csInitialInfo;
        #endregion

        #region Protected Fields
        /// <summary>要素名</summary>
        protected HySString m_csElementName;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McDotNetTranInfoPropertyForm()
        {
            // Builds every control and wires the button, tab-drawing and activation handlers. Both
            // grids start with no rows and, because AllowUserToAddRows is off, with no placeholder
            // row either, so row indexes in EditParameter start at zero.
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// materials/model物性ｲﾝﾌｫﾒｰｼｮﾝｸﾗｽの登録
        /// </summary>
        /// <param name="csInfo">
        /// materials/model物性ｲﾝﾌｫﾒｰｼｮﾝ
        /// </param>
        public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // Only the reference is stored. ParaModify_Check later calls SetInfo on this same
            // object when OK is pressed, so accepted edits land directly in the caller's property
            // set. Null means the property tab stays empty and every property step is skipped.
            m_csPropertyInfo = csInfo;
        }

        /// <summary>
        /// materials/model初期値設定用物性ｲﾝﾌｫﾒｰｼｮﾝｸﾗｽの登録
        /// </summary>
        /// <param name="csInfo">
        /// materials/model初期値設定用物性ｲﾝﾌｫﾒｰｼｮﾝ
        /// </param>
        public void SetModelInitialInfo(McPropertyInfoRoot csInfo)
        {
            // Stored by reference like the property set. Null leaves the initial-value grid empty
            // and makes validation, change detection, file loading and saving skip it.
            m_csInitialInfo = csInfo;
        }

        /// <summary>
        /// 要素名の登録
        /// </summary>
        /// <param name="csElementName">
        /// 要素名
        /// </param>
        public void SetElementName(HySString csElementName)
        {
            // EditParameter calls ToString on this value without a null test, so it must be set
            // first. ParaModify_Check compares it with the ModelName text box to detect a rename.
            m_csElementName = csElementName;
        }

        /// <summary>
        /// 画面へ設定値を表示
        /// </summary>
        public void EditParameter()
        {
            // Header boxes take their values from the property set when there is one, and from the
            // initial set only otherwise. Each grid is then filled from its own set. Rows are
            // appended without clearing the grids, so each call adds another copy of the rows.
            McPropertyInfo csInfo;
            McPropertyInfo csInitialInfo;

            // 要素名を表示
            ModelName.Text = m_csElementName.ToString();

            // 物性情報がある場合
            if (m_csPropertyInfo != null)
            {
                // The element ID is read from the graphics element the screen is displaying, not
                // from m_csPropertyInfo. This requires m_csScreen to be a
                // McDotNetModelPropertyScreenBase whose displayed element is a McGraphicsElement.
                McGraphicsElement csElement;
                csElement = (McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement();

                // IDを表示
                ModelId.Text = csElement.GetID().ToString();

                // モデル種別を表示
                if (m_csPropertyInfo.GetModelName() == null)
                {
                    // A missing model name shows as an empty box, so ToString is never called on
                    // null. The factory ID below follows the same rule.
                    ModelKind.Text = "";
                }
                else
                {
                    ModelKind.Text = (m_csPropertyInfo.GetModelName()).ToString();
                }

                // モデル種別登録IDを表示
                if (m_csPropertyInfo.GetFactoryID() == null)
                {
                    ModelKindID.Text = "";
                }
                else
                {
                    ModelKindID.Text = (m_csPropertyInfo.GetFactoryID()).ToString();
                }
            }
            // 初期値情報がある場合
            else if (m_csInitialInfo != null)
            {
                // IDを表示
                if (m_csInitialInfo.GetID() == null)
                {
                    // This branch runs only when no property set was registered. The ID then comes
                    // from the initial set itself, with null shown as an empty box.
                    ModelId.Text = "";
                }
                else
                {
                    ModelId.Text = (m_csInitialInfo.GetID()).ToString();
                }

                // モデル種別を表示
                if (m_csInitialInfo.GetModelName() == null)
                {
                    ModelKind.Text = "";
                }
                else
                {
                    ModelKind.Text = (m_csInitialInfo.GetModelName()).ToString();
                }

                // モデル種別登録IDを表示
                if (m_csInitialInfo.GetFactoryID() == null)
                {
                    ModelKindID.Text = "";
                }
                else
                {
                    ModelKindID.Text = (m_csInitialInfo.GetFactoryID()).ToString();
                }
            }

            // 物性値を表示
            if (m_csPropertyInfo != null)
            {
                // These locals receive the key, display name and value kind by reference from
                // GetInfoType on every pass. valType starts at 0 before the first call fills it.
                HySString csWord = new HySString();
                HySString csWordP = new HySString();
                McDefine.ValKind valType = 0;
                long lTypeNum;
                int i;
                long ii;

                // ｷｬｽﾄ
                csInfo = m_csPropertyInfo as McPropertyInfo;

                // The as cast yields null when the registered object is some other
                // McPropertyInfoRoot subtype, and the property grid then stays empty.
                if (csInfo != null)
                {
                    // 登録移送情報種別数を取得
                    lTypeNum = csInfo.GetInfoTypeNum();
                    // i counts rows actually added and is kept apart from the 1-based type index
                    // ii, because a type whose GetInfoType or GetInfo returns false adds no row.
                    // For example, with three types where the second lookup fails, rows 0 and 1
                    // hold types 1 and 3.
                    i = 0;

                    // 登録移送情報種別数分繰返し
                    for (ii = 1; ii <= lTypeNum; ii++)
                    {
                        // 移送情報種別由来の名称と値を取得
                        if (csInfo.GetInfoType(ii, ref csWord, ref csWordP, ref valType))
                        {
                            // 移送情報種別の値がbool型の場合
                            if (valType == McDefine.ValKind.BOOL_VAL)
                            {
                                // The value is read into a local of the registered kind, and a row
                                // is added only if GetInfo succeeds. A kind outside the four
                                // handled here adds no row.
                                bool sValue = false;
                                if (csInfo.GetInfo(csWord, ref sValue))
                                {
                                    // Column 0 gets the display name and column 1 the value as
                                    // text. Column 2 gets the key, which every later method uses
                                    // to find the type again. Rows[i] addresses the new row only
                                    // because the grid began empty.
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
                            // 移送情報種別の値がdouble型の場合
                            else if (valType == McDefine.ValKind.DOUBLE_VAL)
                            {
                                // The double is written with ToString in the current culture. The
                                // double.Parse calls in the check and save paths read it back in
                                // that same culture.
                                double sValue = 0.0;
                                if (csInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
                            // 移送情報種別の値がlong型の場合
                            else if (valType == McDefine.ValKind.LONG_VAL)
                            {
                                long sValue = 0L;
                                if (csInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }							}
							// 移送情報種別の値がstring型の場合
                            else if (valType == McDefine.ValKind.STRING_VAL)
                            {
                                // A string value goes in unchanged. In the checks that follow, a
                                // string cell fails only when its cell value is null.
                                string sValue = "";
                                if (csInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
                        }
                    }
                }
            }

            // 初期値を表示
            if (m_csInitialInfo != null)
            {
                // This repeats the property-grid fill for the initial set, with its own row
                // counter i starting at 0 in ModelInitialDataGridView.
                HySString csWord = new HySString();
                HySString csWordP = new HySString();
                McDefine.ValKind valType = 0;
                long lTypeNum;
                int i;
                long ii;

                // ｷｬｽﾄ
                csInitialInfo = m_csInitialInfo as McPropertyInfo;

                // As above, an initial set that is not a McPropertyInfo leaves the initial grid
                // empty.
                if (csInitialInfo != null)
                {
                    // 登録移送情報種別数を取得
                    lTypeNum = csInitialInfo.GetInfoTypeNum();
                    i = 0;

                    // 登録移送情報種別数分繰返し
                    for (ii = 1; ii <= lTypeNum; ii++)
                    {
                        // 移送情報種別由来の名称と値を取得
                        if (csInitialInfo.GetInfoType(ii, ref csWord, ref csWordP, ref valType))
                        {
                            // 移送情報種別の値がbool型の場合
                            if (valType == McDefine.ValKind.BOOL_VAL)
                            {
                                // Column 0 gets the display name, column 1 the value text and
                                // column 2 the key, so the check, change and save methods can read
                                // both grids by the same cell indexes.
                                bool sValue = false;
                                if (csInitialInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
                            // 移送情報種別の値がdouble型の場合
                            else if (valType == McDefine.ValKind.DOUBLE_VAL)
                            {
                                double sValue = 0.0;
                                if (csInitialInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }

                            }
                            // 移送情報種別の値がlong型の場合
                            else if (valType == McDefine.ValKind.LONG_VAL)
                            {
                                long sValue = 0L;
                                if (csInitialInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
							// 移送情報種別の値がstring型の場合
                            else if (valType == McDefine.ValKind.STRING_VAL)
                            {
                                string sValue = "";
                                if (csInitialInfo.GetInfo(csWord, ref sValue))
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csWordP.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = sValue.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[2].Value = csWord.ToString();
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// ウィンドウを作成します。(ウィンドウのクラスのスタイル)
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The base window parameters are kept, and the extra class-style bit is ORed in so
                // that all other style bits stay as the base class set them.
                CreateParams cp = base.CreateParams;

            	// クラス スタイルを指定します。
                cp.ClassStyle |= 0x0200;
                return cp;
            }
        }

        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <returns>
        /// 入力値に誤りがある場合true
        /// </returns>
        public bool ParaSet_Check()
        {
            // Returns true when any value cell fails to parse as its registered kind. It does not
            // stop at the first error: it goes through every row of both grids, colours each bad
            // cell red and clears the colour of each good one. Rows with an empty key cell, or a
            // key the registered set does not know, are skipped and keep their colour.
            HySString csWord, csWordP = new HySString();
            HySString csWordI = new HySString();
            McDefine.ValKind valType = 0;
            long lRow;
            long i;
            long ii;
            bool  bSignal = false;

            // 物性値のﾁｪｯｸ
            if (m_csPropertyInfo != null)
            {
                // 行数の取得
                ii = ModelPropertyDataGridView.Rows.Count ;

                // グリッドの行数分繰り返し行ごとに処理を行う
                for (i = 0; i < ii; i++)
                {
                    // 名称が設定されている行のみ判定を行う
                    if (ModelPropertyDataGridView.Rows[(int)i].Cells[2].Value != null)
                    {
                        // 移送情報種別由来の名称を取得
                        csWord = new HySString(ModelPropertyDataGridView.Rows[(int)i].Cells[2].Value.ToString());

                        // 指定した文字列を持つ移送情報種別があるかどうか
                        if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(csWord, ref csWordP, ref valType))
                        {
                            // Each Parse result is thrown away, because the call is used only to
                            // raise an exception. A null value cell throws from ToString, and the
                            // bare catch treats that as an error as well, so an empty cell of any
                            // kind is marked red.
                            try
                            {
                                // 移送情報種別の値がbool型の場合
                                if (valType == McDefine.ValKind.BOOL_VAL)
                                {
                                    // bool.Parse accepts "True" or "False" in any letter case,
                                    // which matches what EditParameter writes with bool.ToString.
                                    bool.Parse(ModelPropertyDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がdouble型の場合
                                else if (valType == McDefine.ValKind.DOUBLE_VAL)
                                {
                                    double.Parse(ModelPropertyDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がlong型の場合
                                else if (valType == McDefine.ValKind.LONG_VAL)
                                {
                                    long.Parse(ModelPropertyDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がstring型の場合
                                else if (valType == McDefine.ValKind.STRING_VAL)
                                {
                                    ModelPropertyDataGridView.Rows[(int)i].Cells[1].Value.ToString();
                                }
                                // Color.Empty removes the cell's own colour, so a cell marked red
                                // on an earlier OK or Save goes back to the grid default once it
                                // parses.
                                ModelPropertyDataGridView.Rows[(int)i].Cells[1].Style.BackColor = System.Drawing.Color.Empty;
                                ModelPropertyDataGridView.Rows[(int)i].Cells[1].Style.SelectionBackColor = System.Drawing.Color.Empty;
                            }
                            catch
                            {
                                // The selection colour is set too, so the error stays visible
                                // while the bad cell is selected.
                                ModelPropertyDataGridView.Rows[(int)i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                                ModelPropertyDataGridView.Rows[(int)i].Cells[1].Style.SelectionBackColor = System.Drawing.Color.Red;
                                // This runs for every failing row in order, so the grid ends up
                                // scrolled to the last bad row it found.
                                ModelPropertyDataGridView.FirstDisplayedScrollingRowIndex = (int)i;
                                bSignal = true;
                                // Property errors select tab 0. The initial grid is checked
                                // afterwards, so if both grids have errors, tab 1 ends up
                                // selected.
                                TabControl1.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }

            // 初期値のﾁｪｯｸ
            if (m_csInitialInfo != null)
            {
                // 行数の取得
                lRow = ModelInitialDataGridView.Rows.Count ;

                // グリッドの行数分繰り返し行ごとに処理を行う
                for (i = 0; i < lRow; i++)
                {
                    // 名称が設定されている行のみ判定を行う
                    if (ModelInitialDataGridView.Rows[(int)i].Cells[2].Value != null)
                    {
                        // 移送情報種別由来の名称を取得
                        csWord = new HySString(ModelInitialDataGridView.Rows[(int)i].Cells[2].Value.ToString());

                        // 指定した文字列を持つ移送情報種別があるかどうか
                        if (((McPropertyInfo)m_csInitialInfo).GetInfoType(csWord, ref csWordI, ref valType))
                        {
                            // The same rules apply to the initial grid. Its display name goes into
                            // csWordI, which is otherwise unused here.
                            try
                            {
                                // 移送情報種別の値がbool型の場合
                                if (valType == McDefine.ValKind.BOOL_VAL)
                                {
                                    bool.Parse(ModelInitialDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がdouble型の場合
                                else if (valType == McDefine.ValKind.DOUBLE_VAL)
                                {
                                    double.Parse(ModelInitialDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がlong型の場合
                                else if (valType == McDefine.ValKind.LONG_VAL)
                                {
                                    long.Parse(ModelInitialDataGridView.Rows[(int)i].Cells[1].Value.ToString());
                                }
                                // 移送情報種別の値がstring型の場合
                                else if (valType == McDefine.ValKind.STRING_VAL)
                                {
                                    ModelInitialDataGridView.Rows[(int)i].Cells[1].Value.ToString();
                                }
                                ModelInitialDataGridView.Rows[(int)i].Cells[1].Style.BackColor = System.Drawing.Color.Empty;
                                ModelInitialDataGridView.Rows[(int)i].Cells[1].Style.SelectionBackColor = System.Drawing.Color.Empty;
                            }
                            catch
                            {
                                ModelInitialDataGridView.Rows[(int)i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                                ModelInitialDataGridView.Rows[(int)i].Cells[1].Style.SelectionBackColor = System.Drawing.Color.Red;
                                ModelInitialDataGridView.FirstDisplayedScrollingRowIndex = (int)i;
                                bSignal = true;
                                // Because this runs after the property loop, an error in the
                                // initial grid wins the tab selection. For example, a bad double
                                // in property row 2 and a bad long in initial row 0 leave tab 1
                                // showing, with both cells red.
                                TabControl1.SelectedIndex = 1;
                            }
                        }
                    }
                }
            }

            // True means at least one cell was marked red and the caller must not go on. False
            // means every recognised row parsed.
            return bSignal;
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
        /// </param>
        private void ParaSet_Click(object sender, EventArgs e)
        {
            bool bChangeFlg1 = false;
            bool bChangeFlg2 = false;

            // 未入力項目のﾁｪｯｸ
            if (ParaSet_Check())
            {
                // Validation must come first: ParaModify_Check calls Parse with no try block, and
                // it relies on this pass having proven that every recognised row parses.
                return;
            }

            // 変更があれば再設定を行う
            if (ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2))
            {
                ((McDotNetTranInfoPropertyScreen)m_csScreen).ReqPropertyInfoSetEvent();
            }
            // The screen is asked to apply values only when ParaModify_Check, run with writing
            // enabled, reported a change. In every other case the form closes and tells the screen
            // through ClosedForm, which is the same ending as Cancel.
            Close();
            ((McDotNetTranInfoPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// 変更チェック関数
        /// </summary>
        /// <param name="bSetFlg">
        /// 物性値入力欄から読込む場合：true、変更チェックのみ行う場合：false
        /// </param>
        /// <param name="bChangeFlg1">
        /// 変更された場合trueを返す
        /// </param>
        /// <param name="bChangeFlg2">
        /// 未使用
        /// </param>
        /// <returns>
        /// falseなら変更なし、trueなら変更あり(bChangeFlg1をtrue)
        /// </returns>
        public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
        {
            // Compares the name box and each recognised grid row with what is stored now, and
            // reports whether anything differs. With bSetFlg true it also writes each differing
            // value through SetInfo and renames the displayed element. bChangeFlg1 is only ever
            // set to true and never reset, so callers start it at false.
            HySString csWord = null;
            HySString csWordP = new HySString();
            HySString csWordI = new HySString();
            McDefine.ValKind valType = 0;
            long lTypeNum1;
            long ii1;
            bool bValue1 = false;
            bool bValue2 = false;
            long iValue1 = 0;
            long iValue2 = 0;
            double dValue1 = 0.0;
            double dValue2 = 0.0;
            string csValue1 = "";
            string csValue2 = "";
            long lTypeNum2;
            long ii2;
            bool bChgFlg = false;

            // 名前が変更された場合のチェックを行う
            if (m_csElementName.ToString() != ModelName.Text)
            {
                // ModelName is the only header box that is not read-only. The new name goes to the
                // displayed graphics element, while m_csElementName keeps the old text, so a later
                // call still sees the rename as a change.
                if (bSetFlg)
                {
                    ((McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement()).SetElementName(new HySString(ModelName.Text));
                }
                // A rename counts as a change even when bSetFlg is false, so a change check alone
                // reports it.
                bChgFlg = true;
                bChangeFlg1 = true;
            }

            // Rows are read in grid order, and each key is looked up again in the registered set
            // to get its kind. Rows with an empty key or an unknown key are ignored.
            if (m_csPropertyInfo != null)
            {
                // 行数を取得
                lTypeNum1 = ModelPropertyDataGridView.Rows.Count;

                // グリッドの行数分繰り返し行ごとに処理を行う
                for (ii1 = 0; ii1 < lTypeNum1; ii1++)
                {
                    // 現在グリッドに保持されている移送情報の名称と値を取得する
                    if (ModelPropertyDataGridView.Rows[(int)ii1].Cells[2].Value != null)
                    {
                        csWord = new HySString(ModelPropertyDataGridView.Rows[(int)ii1].Cells[2].Value.ToString());
                        if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(csWord, ref csWordP, ref valType))
                        {
                            // 移送情報種別の値がbool型の場合
                            if (valType == McDefine.ValKind.BOOL_VAL)
                            {
                                // The grid text is parsed and compared with the stored value of
                                // the same key. Parse can throw here, which is why ParaSet_Click
                                // validates before calling this.
                                bValue1 = bool.Parse(ModelPropertyDataGridView.Rows[(int)ii1].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csPropertyInfo).GetInfo(csWord, ref bValue2);
                                // Only a real difference is written back. Because the stored value
                                // then equals the grid value, running the method again with no new
                                // edits returns false.
                                if (bValue1 != bValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csPropertyInfo).SetInfo(csWord, bValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;

                                }
                            }
                            // 移送情報種別の値がdouble型の場合
                            else if (valType == McDefine.ValKind.DOUBLE_VAL)
                            {
                                dValue1 = double.Parse(ModelPropertyDataGridView.Rows[(int)ii1].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csPropertyInfo).GetInfo(csWord, ref dValue2);

                                // The comparison is exact on the parsed double. For example, a
                                // stored 1.5 against grid text "1.50" parses to 1.5 and is no
                                // change, while grid text "2" differs and, with bSetFlg true,
                                // stores 2.0.
                                if (dValue1 != dValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csPropertyInfo).SetInfo(csWord, dValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            // 移送情報種別の値がlong型の場合
                            else if (valType == McDefine.ValKind.LONG_VAL)
                            {
                                iValue1 = long.Parse(ModelPropertyDataGridView.Rows[(int)ii1].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csPropertyInfo).GetInfo(csWord, ref iValue2);

                                if (iValue1 != iValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csPropertyInfo).SetInfo(csWord, iValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
							}
                            // 移送情報種別の値がstring型の場合
                            else if (valType == McDefine.ValKind.STRING_VAL)
                            {
								csValue1 = ModelPropertyDataGridView.Rows[(int)ii1].Cells[1].Value.ToString();
                                ((McPropertyInfo)m_csPropertyInfo).GetInfo(csWord, ref csValue2);

                                // Strings are compared ordinally, case included, so "abc" against
                                // "ABC" counts as a change.
                                if (csValue1 != csValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csPropertyInfo).SetInfo(csWord, csValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
                        }
                    }
                }
            }

            // The initial grid goes through the same steps against m_csInitialInfo. Any difference
            // here also sets the single shared result and bChangeFlg1.
            if (m_csInitialInfo != null)
            {
                // 行数を取得
                lTypeNum2 = ModelInitialDataGridView.Rows.Count;

                // グリッドの行数分繰り返し行ごとに処理を行う
                for (ii2 = 0; ii2 < lTypeNum2; ii2++)
                {
                    // 現在グリッドに保持されている移送情報の名称と値を取得する
                    if (ModelInitialDataGridView.Rows[(int)ii2].Cells[2].Value != null)
                    {
                        csWord = new HySString(ModelInitialDataGridView.Rows[(int)ii2].Cells[2].Value.ToString());
                        if (((McPropertyInfo)m_csInitialInfo).GetInfoType(csWord, ref csWordI, ref valType))
                        {
                            // 移送情報種別の値がbool型の場合
                            if (valType == McDefine.ValKind.BOOL_VAL)
                            {
                                bValue1 = bool.Parse(ModelInitialDataGridView.Rows[(int)ii2].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csInitialInfo).GetInfo(csWord, ref bValue2);

                                if (bValue1 != bValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csInitialInfo).SetInfo(csWord, bValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            // 移送情報種別の値がdouble型の場合
                            else if (valType == McDefine.ValKind.DOUBLE_VAL)
                            {
                                dValue1 = double.Parse(ModelInitialDataGridView.Rows[(int)ii2].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csInitialInfo).GetInfo(csWord, ref dValue2);

                                if (dValue1 != dValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csInitialInfo).SetInfo(csWord, dValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            // 移送情報種別の値がlong型の場合
                            else if (valType == McDefine.ValKind.LONG_VAL)
                            {
                                iValue1 = long.Parse(ModelInitialDataGridView.Rows[(int)ii2].Cells[1].Value.ToString());
                                ((McPropertyInfo)m_csInitialInfo).GetInfo(csWord, ref iValue2);

                                if (iValue1 != iValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csInitialInfo).SetInfo(csWord, iValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
							// 移送情報種別の値がstring型の場合
                            else if (valType == McDefine.ValKind.STRING_VAL)
                            {
								csValue1 = ModelInitialDataGridView.Rows[(int)ii2].Cells[1].Value.ToString();
                                ((McPropertyInfo)m_csInitialInfo).GetInfo(csWord, ref csValue2);

                                if (csValue1 != csValue2)
                                {
                                    if (bSetFlg)
                                    {
                                        ((McPropertyInfo)m_csInitialInfo).SetInfo(csWord, csValue1);
                                    }
                                    bChgFlg = true;
                                    bChangeFlg1 = true;
                                }
                            }
                        }
                    }
                }
            }

            // One flag covers the rename and both grids, so the caller cannot tell which of them
            // changed.
            return bChgFlg;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
        /// </param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, so grid and name edits are dropped. The registered objects
            // keep the values they had when the form opened.
            Close();
            ((McDotNetTranInfoPropertyScreen)m_csScreen).ClosedForm();
        }

        /// <summary>
        /// 「読込」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
        /// </param>
        private void FileOpen_Click(object sender, EventArgs e)
        {
            // Loads grid contents from a CSV or XML file. The two formats act differently: CSV
            // replaces the rows of both grids, while XML only updates rows that are already shown.
            string fileName;

            // With neither set registered there are no grids to fill, so the button does nothing.
            if ((m_csPropertyInfo != null) || (m_csInitialInfo != null))
            {
                // ダイアログを開く
                OpenFileDialog.FileName = "";
                // The dialog allows both XML and CSV. The file name box is cleared first so the
                // dialog does not preselect an earlier name.
                OpenFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML_CSV;
                if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // テキストボックスにパス・ファイル名を表示する
                    FileName.Text = OpenFileDialog.FileName;

                    // パス・ファイル名を取得
                    fileName = OpenFileDialog.FileName;

                    // ファイルの存在チェック
                    HySFile csFile = new HySFile(new HySString(fileName));
                    // A name the dialog returns for a file that does not exist is ignored after
                    // the path has been shown. The format is then chosen from the last four
                    // characters only, in any letter case, so "Data.CSV" is read as CSV and
                    // "data.csv.bak" matches neither format.
                    if (csFile.Exist())
                    {
                        // 拡張子がcsvの場合ファイルを開く
                        if (fileName.IndexOf(".csv", fileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            HySString data = new HySString();

                            // ファイル読込用
                            string[] value;

                            // 行のIndex
                            int r = 0;
                            // r and i are the next free row indexes of the property grid and the
                            // initial grid while lines are appended. Both grids are emptied first
                            // so that these indexes match Rows.Add.
                            int i = 0;

                            // ファイルオープン
                            if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                            {
                                // 現在のグリッドの行数を取得
                                r = ModelPropertyDataGridView.Rows.Count;

                                // 現在グリッドに表示している値を変更するために
                                // テキストファイルから物性値を読込む前に一旦物性値グリッドの内容を削除しておく
                                for (long j = 0; j < r; j++)
                                {
                                    // Removing row 0 r times empties the grid. Both grids are
                                    // cleared even if the file holds rows for only one of them,
                                    // and even when that grid's set is null.
                                    ModelPropertyDataGridView.Rows.RemoveAt(0);
                                }
                                r = 0;

                                // 現在のグリッドの行数を取得
                                i = ModelInitialDataGridView.Rows.Count;

                                // 現在グリッドに表示している値を変更するために
                                // テキストファイルから物性値を読込む前に一旦初期値グリッドの内容を削除しておく
                                for (long j = 0; j < i; j++)
                                {
                                    ModelInitialDataGridView.Rows.RemoveAt(0);
                                }
                                i = 0;

                                // ReadText returns nonzero while it reads a line. Each line must
                                // split into exactly four comma-separated fields: marker, display
                                // name, value and key. A line with a comma inside a value
                                // therefore has too many fields and is skipped, as are lines whose
                                // first field is "#" and lines with any other marker.
                                while (csFile.ReadText(ref data) != 0)
                                {
                                    // 文字列を","で分解
                                    value = data.ToString().Split(',');

                                    // 4項目 かつ ヘッダー(先頭が"#")でない場合
                                    if ((value.Length == 4) && (value[0] != "#"))
                                    {
                                        // 先頭が「[P]」の場合 物性値をセット
                                        if (value[0] == "[P]")
                                        {
                                            // For example, "[P],Width,2.5,W" adds a property row
                                            // showing Width, 2.5 and W. Values go in as raw text
                                            // without parsing, and bad text is caught later when
                                            // ParaSet_Check runs.
                                            ModelPropertyDataGridView.Rows.Add();
                                            ModelPropertyDataGridView.Rows[r].Cells[0].Value = value[1];
                                            ModelPropertyDataGridView.Rows[r].Cells[1].Value = value[2];
                                            ModelPropertyDataGridView.Rows[r].Cells[2].Value = value[3];
                                            r++;
                                        }
                                        // 先頭が「[I]」の場合 初期値をセット
                                        else if (value[0] == "[I]")
                                        {
                                            // An "[I]" line fills the initial grid in the same
                                            // way. Keys do not have to match the registered set,
                                            // and rows with unknown keys are skipped by the check,
                                            // change and save methods.
                                            ModelInitialDataGridView.Rows.Add();
                                            ModelInitialDataGridView.Rows[i].Cells[0].Value = value[1];
                                            ModelInitialDataGridView.Rows[i].Cells[1].Value = value[2];
                                            ModelInitialDataGridView.Rows[i].Cells[2].Value = value[3];
                                            i++;
                                        }
                                    }
                                }

                                // ﾌｧｲﾙｸﾛｰｽﾞ
                                csFile.Close();
                            }
                        }

                        // 拡張子がxmlの場合ファイルを開く
                        else if (fileName.IndexOf(".xml", fileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            // Xmlﾘｰﾀﾞｰのインスタンス化
                            HySXmlNode rootNode = new HySXmlReader(fileName).GetRootNode();
                            // Unlike CSV, nothing is removed here. The first node of each section
                            // is loaded into a temporary object built with the registered factory
                            // ID and model kind, and only rows already in the grid whose key that
                            // object knows get a new display name and value. Rows the file does
                            // not mention keep their current values.
                            HySXmlNodeList rootNodeList = null;

                            // 物性値
                            rootNodeList = rootNode.GetChildNodeListByTagName(McDefine.xml_PROPERTY);

                            // 物性値ﾉｰﾄﾞの取得
                            if ((rootNodeList.GetCount() > 0) && (m_csPropertyInfo != null))
                            {
                                // These locals are reused for every row, and each GetInfo
                                // overwrites the one that matches the row's kind.
                                HySString wordName = new HySString();
                                HySString wordTypeP = new HySString();
                                McDefine.ValKind setValueType = 0;
                                bool setBoolValue = false;
                                long setLongValue = 0;
                                double setDoubleValue = 0;
                                string setStringValue = "";

                                // 物性値ｸﾗｽ
                                McPropertyInfo csPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                                // XMLから物性値ｸﾗｽの特性値ﾃﾞｰﾀ領域のﾛｰﾄﾞ
                                ((McPropertyInfoBase)csPropertyInfo).XmlIN(rootNodeList.GetNode(0));

                                // 解析対象ﾉｰﾄﾞの特性値でLOOP
                                for (int i1 = 0; i1 < ModelPropertyDataGridView.Rows.Count; i1++)
                                {
                                    // The grid row's key is looked up in the loaded object, not in
                                    // m_csPropertyInfo. A key the file does not define leaves that
                                    // row unchanged.
                                    wordName = new HySString(ModelPropertyDataGridView.Rows[i1].Cells[2].Value.ToString());
                                    if (csPropertyInfo.GetInfoType(wordName, ref wordTypeP, ref setValueType))
                                    {
                                        // 移送情報種別の値がbool型の場合
                                        if (setValueType == McDefine.ValKind.BOOL_VAL)
                                        {
                                            csPropertyInfo.GetInfo(wordName, ref setBoolValue);
                                            ModelPropertyDataGridView.Rows[i1].Cells[0].Value = wordTypeP.ToString();
                                            ModelPropertyDataGridView.Rows[i1].Cells[1].Value = setBoolValue.ToString();
                                        }
                                        // 移送情報種別の値がdouble型の場合
                                        else if (setValueType == McDefine.ValKind.DOUBLE_VAL)
                                        {
                                            csPropertyInfo.GetInfo(wordName, ref setDoubleValue);
                                            ModelPropertyDataGridView.Rows[i1].Cells[0].Value = wordTypeP.ToString();
                                            ModelPropertyDataGridView.Rows[i1].Cells[1].Value = setDoubleValue.ToString();
                                        }
                                        // 移送情報種別の値がlong型の場合
                                        else if (setValueType == McDefine.ValKind.LONG_VAL)
                                        {
                                            csPropertyInfo.GetInfo(wordName, ref setLongValue);
                                            ModelPropertyDataGridView.Rows[i1].Cells[0].Value = wordTypeP.ToString();
                                            ModelPropertyDataGridView.Rows[i1].Cells[1].Value = setLongValue.ToString();
                                        }
										else if (setValueType == McDefine.ValKind.STRING_VAL)
                                        {
                                            csPropertyInfo.GetInfo(wordName, ref setStringValue);
                                            ModelPropertyDataGridView.Rows[i1].Cells[0].Value = wordTypeP.ToString();
                                            // A string value goes into the cell unchanged, while
                                            // the other kinds are turned into text with ToString
                                            // so they match what EditParameter shows.
                                            ModelPropertyDataGridView.Rows[i1].Cells[1].Value = setStringValue;
                                        }
                                    }
                                }
                            }

                            // 初期値
                            rootNodeList = rootNode.GetChildNodeListByTagName(McDefine.xml_INITIAL_SET);

                            // 初期値ﾉｰﾄﾞの取得
                            if ((rootNodeList.GetCount() > 0) && (m_csInitialInfo != null))
                            {
                                // The initial section is read into a McInitialInfo built from the
                                // initial set's factory ID and model kind, and only existing
                                // initial-grid rows are updated, in the same way.
                                HySString wordName = new HySString();
                                HySString wordTypeI = new HySString();
                                McDefine.ValKind setValueType = 0;
                                bool setBoolValue = false;
                                long setLongValue = 0;
                                double setDoubleValue = 0;
                                string setStringValue = "";

                                // 初期値ｸﾗｽ
                                McInitialInfo csInitialInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());

                                // XMLから初期値ｸﾗｽの特性値ﾃﾞｰﾀ領域のﾛｰﾄﾞ
                                ((McPropertyInfoBase)csInitialInfo).XmlIN(rootNodeList.GetNode(0));

                                // 解析対象ﾉｰﾄﾞの特性値でLOOP
                                for (int i1 = 0; i1 < ModelInitialDataGridView.Rows.Count; i1++)
                                {
                                    // Rows are matched by the key in column 2, as in the property
                                    // section.
                                    wordName = new HySString(ModelInitialDataGridView.Rows[i1].Cells[2].Value.ToString());
                                    if (csInitialInfo.GetInfoType(wordName, ref wordTypeI, ref setValueType))
                                    {
                                        // 移送情報種別の値がbool型の場合
                                        if (setValueType == McDefine.ValKind.BOOL_VAL)
                                        {
                                            csInitialInfo.GetInfo(wordName, ref setBoolValue);
                                            ModelInitialDataGridView.Rows[i1].Cells[0].Value = wordTypeI.ToString();
                                            ModelInitialDataGridView.Rows[i1].Cells[1].Value = setBoolValue.ToString();
                                        }
                                        // 移送情報種別の値がdouble型の場合
                                        else if (setValueType == McDefine.ValKind.DOUBLE_VAL)
                                        {
                                            csInitialInfo.GetInfo(wordName, ref setDoubleValue);
                                            ModelInitialDataGridView.Rows[i1].Cells[0].Value = wordTypeI.ToString();
                                            ModelInitialDataGridView.Rows[i1].Cells[1].Value = setDoubleValue.ToString();
                                        }
                                        // 移送情報種別の値がlong型の場合
                                        else if (setValueType == McDefine.ValKind.LONG_VAL)
                                        {
                                            csInitialInfo.GetInfo(wordName, ref setLongValue);
                                            ModelInitialDataGridView.Rows[i1].Cells[0].Value = wordTypeI.ToString();
                                            ModelInitialDataGridView.Rows[i1].Cells[1].Value = setLongValue.ToString();
                                        }
										else if (setValueType == McDefine.ValKind.STRING_VAL)
                                        {
                                            csInitialInfo.GetInfo(wordName, ref setStringValue);
                                            ModelInitialDataGridView.Rows[i1].Cells[0].Value = wordTypeI.ToString();
                                            ModelInitialDataGridView.Rows[i1].Cells[1].Value = setStringValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 「保存」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
        /// </param>
        private void FileSave_Click(object sender, EventArgs e)
        {
            // 未入力項目のﾁｪｯｸ
            if (ParaSet_Check())
            {
                // Save is refused while any cell is marked invalid, because the Parse calls below
                // have no try block and depend on this check.
                return;
            }

            // 物性値が無い場合は保存機能は使用できない
            if ((m_csPropertyInfo != null) || (m_csInitialInfo != null))
            {
                // ダイアログを開く
                SaveFileDialog.FileName = FileName.Text;
                // Only XML can be written, although Open also reads CSV. The dialog starts from
                // the path last shown in the file name box.
                SaveFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML;
                if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // ファイルの保存名取得
                    string fileName = SaveFileDialog.FileName;

                    // .xmlファイル以外を保存しようとした場合は拡張子をつける
                    if (fileName.Substring(fileName.Length - 4, 4) != McDotNetViewerResources.FILE_DLG_EXTENSION_XML)
                    {
                        // The test is an exact, case-sensitive comparison of the last four
                        // characters with the resource extension. A name whose ending differs only
                        // in letter case from the resource text therefore gets the extension added
                        // again.
                        fileName = fileName + McDotNetViewerResources.FILE_DLG_EXTENSION_XML;
                    }

                    // テキストボックスにファイル名を表示
                    FileName.Text = fileName;

                    // XmlWriter用のパスとファイル名を設定しXmlのNodeを作成
                    HySXmlWriter csXmlWriter = new HySXmlWriter(fileName);
                    // Every saved section becomes a child of this one root. A section is written
                    // only when its grid has rows and its set is registered.
                    HySXmlNode rootNode = csXmlWriter.CreateRoot("PropertyRoot");
                    // The output flag is set on McPropertyInfoBase itself, so it is in place
                    // before either XmlOUT call below.
                    McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);

                    // 物性値
                    if ((ModelPropertyDataGridView.Rows.Count > 0) && (m_csPropertyInfo != null))
                    {
                        // 保存する物性値ｸﾗｽを作成
                        McPropertyInfo csSaveInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                        // The saved set is built fresh from the grid, using the registered set
                        // only to look up each key's display name and kind. Rows with unknown keys
                        // are not written, and m_csPropertyInfo itself is not changed, so saving
                        // does not apply edits.
                        HySString csWord = new HySString();
                        HySString csWordP = new HySString();
                        McDefine.ValKind valType = 0;
                        bool bValue = false;
                        long lValue = 0;
                        double dValue = 0.0;
                        string sValue = "";

                        // グリッドの行数分繰り返し行ごとに処理を行う
                        for (int i = 0; i < ModelPropertyDataGridView.Rows.Count; i++)
                        {
                            // 現在グリッドに保持されている移送情報の名称と値を取得し取得保存用ｸﾗｽを作成
                            if (ModelPropertyDataGridView.Rows[i].Cells[2].Value != null)
                            {
                                csWord = new HySString(ModelPropertyDataGridView.Rows[i].Cells[2].Value.ToString());
                                if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(csWord, ref csWordP, ref valType))
                                {
                                    // The type is registered on the new object before its value is
                                    // set, because csSaveInfo starts with no types of its own.
                                    csSaveInfo.AddInfoType(csWord, csWordP, valType);

                                    // 移送情報種別の値がbool型の場合
                                    if (valType == McDefine.ValKind.BOOL_VAL)
                                    {
                                        // Parsing here cannot fail for a recognised row, because
                                        // ParaSet_Check has just passed.
                                        bValue = bool.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                        csSaveInfo.SetInfo(csWord, bValue);
                                    }
                                    // 移送情報種別の値がdouble型の場合
                                    else if (valType == McDefine.ValKind.DOUBLE_VAL)
                                    {
                                        dValue = double.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                        csSaveInfo.SetInfo(csWord, dValue);
                                    }
                                    // 移送情報種別の値がlong型の場合
                                    else if (valType == McDefine.ValKind.LONG_VAL)
                                    {
                                        lValue = long.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                        csSaveInfo.SetInfo(csWord, lValue);
                                    }
                                    // 移送情報種別の値がstring型の場合
                                    else if (valType == McDefine.ValKind.STRING_VAL)
                                    {
                                        sValue = ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString();
                                        csSaveInfo.SetInfo(csWord, sValue);
                                    }
                                }
                            }
                        }
                        // XmlNodeに格納
                        rootNode.AppendChild(((McPropertyInfoBase)csSaveInfo).XmlOUT(ref csXmlWriter));
                    }

                    // 初期値
                    if ((ModelInitialDataGridView.Rows.Count > 0) && (m_csInitialInfo != null))
                    {
                        // 保存する初期値ｸﾗｽを作成
                        McInitialInfo csSaveInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());

                        // The initial grid is saved in the same way into a McInitialInfo. It is
                        // accessed through McPropertyInfo casts so the same AddInfoType and
                        // SetInfo calls can be used.
                        HySString csWord = new HySString();
                        HySString csWordI = new HySString();
                        McDefine.ValKind valType = 0;
                        bool bValue = false;
                        long lValue = 0;
                        double dValue = 0.0;
                        string sValue = "";

                        // グリッドの行数分繰り返し行ごとに処理を行う
                        for (int i = 0; i < ModelInitialDataGridView.Rows.Count; i++)
                        {
                            // 現在グリッドに保持されている移送情報の名称と値を取得し取得保存用ｸﾗｽを作成
                            if (ModelInitialDataGridView.Rows[i].Cells[2].Value != null)
                            {
                                // Keys are checked against m_csInitialInfo, so an initial row
                                // whose key that set does not know is left out of the file.
                                csWord = new HySString(ModelInitialDataGridView.Rows[i].Cells[2].Value.ToString());
                                if (((McPropertyInfo)m_csInitialInfo).GetInfoType(csWord, ref csWordI, ref valType))
                                {
                                    ((McPropertyInfo)csSaveInfo).AddInfoType(csWord, csWordI, valType);

                                    // 移送情報種別の値がbool型の場合
                                    if (valType == McDefine.ValKind.BOOL_VAL)
                                    {
                                        bValue = bool.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                        ((McPropertyInfo)csSaveInfo).SetInfo(csWord, bValue);
                                    }
                                    // 移送情報種別の値がdouble型の場合
                                    else if (valType == McDefine.ValKind.DOUBLE_VAL)
                                    {
                                        dValue = double.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                        ((McPropertyInfo)csSaveInfo).SetInfo(csWord, dValue);
                                    }
                                    // 移送情報種別の値がlong型の場合
                                    else if (valType == McDefine.ValKind.LONG_VAL)
                                    {
                                        lValue = long.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                        ((McPropertyInfo)csSaveInfo).SetInfo(csWord, lValue);
                                    }
                                    // 移送情報種別の値がstring型の場合
                                    else if (valType == McDefine.ValKind.STRING_VAL)
                                    {
                                        sValue = ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString();
                                        ((McPropertyInfo)csSaveInfo).SetInfo(csWord, sValue);
                                    }
                                }
                            }
                        }
                        // XmlNodeに格納
                        rootNode.AppendChild(((McPropertyInfoBase)csSaveInfo).XmlOUT(ref csXmlWriter));
                    }
                    // 書き込みを保存
                    csXmlWriter.Save();
                }
            }
        }

        /// <summary>
        /// ﾀﾌﾞｺﾝﾄﾛｰﾙのﾀﾌﾞの表示設定 
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
        /// </param>
        private void TabControl_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // The tab control is owner-drawn, so this handler draws each tab's background and
            // caption. It creates a new brush and font every time and disposes of them before
            // returning.
            System.Windows.Forms.TabControl tabcontrol = (System.Windows.Forms.TabControl)sender;
            string tabname = tabcontrol.TabPages[e.Index].Text;
            System.Drawing.Brush forecolor = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Font tabfont;
            System.Drawing.Brush backcolor;

            // The test uses exact equality, so it matches only when Selected is the only flag in
            // e.State.
            if (e.State == System.Windows.Forms.DrawItemState.Selected)
            {
                // The selected tab gets a white background and a bold copy of the page font.
                backcolor = new System.Drawing.SolidBrush(System.Drawing.Color.White);    //選択中のタブの色を白にする 
                tabfont = new System.Drawing.Font(tabcontrol.TabPages[e.Index].Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                // Other tabs are filled with their page's BackColor, which the page layout sets to
                // Transparent, and use the regular page font.
                backcolor = new System.Drawing.SolidBrush(tabcontrol.TabPages[e.Index].BackColor);
                tabfont = new System.Drawing.Font(tabcontrol.TabPages[e.Index].Font, System.Drawing.FontStyle.Regular);   //タブのデフォルトの色
            }

            System.Drawing.Rectangle tabrect = e.Bounds;
            // Only the text rectangle moves down one pixel. The fill below still uses the original
            // bounds, so the background covers the whole tab.
            tabrect.Y = tabrect.Y + 1;
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            // The background is filled before the text is drawn, so the caption appears on top of
            // it.
            e.Graphics.FillRectangle(backcolor, e.Bounds);
            e.Graphics.DrawString(tabname, tabfont, forecolor, tabrect, sf);

            // The StringFormat, font and both brushes were all created in this call, so they are
            // disposed of here.
            sf.Dispose();
            tabfont.Dispose();
            backcolor.Dispose();
            forecolor.Dispose();

            tabname = null;
        }

        /// <summary>
        /// フォーム画面がアクティブになる
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// 送信イベントの参考データを格納します。
        /// </param>
        private void ActiveEvent(object sender, EventArgs e)
        {
            // アクティブの場合
            ((HySDotNetScreen)m_csScreen).NoticeActive();
        }

        /// <summary>
        /// フォーム画面が非アクティブになる
        /// </summary>
        /// <param name="sender">
        /// base ｸﾗｽへのポインター
        /// </param>
        /// <param name="e">
        /// 送信イベントの参考データを格納します。
        /// </param>
        private void DeActiveEvent(object sender, EventArgs e)
        {
            // 非アクティブの場合
            ((HySDotNetScreen)m_csScreen).NoticeDeActive();
        }

		/// <summary>
		/// ヘルプボタン押下時の処理
		/// </summary>
		/// <param name="sender">
		/// base ｸﾗｽへのポインター
		/// </param>
		/// <param name="e">
		/// ｲﾍﾞﾝﾄのﾊﾟﾗﾒｰﾀ
		/// </param>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            // Opens help with a fixed key. The owner passed in is the Parent of the viewer's main
            // form, which is reached through m_csScreen and its viewer.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0013, ((HySDotNetViewer)((HySDotNetScreen)m_csScreen).GetViewer()).GetMainForm().Parent);
        }
        #endregion
    }
}
