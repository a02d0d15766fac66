/*
 * Drives a dialog that shows a model's parameter values and initial-setting values in two grids,
 * where each row holds a label, the value as text and a guide name that serves as the key back
 * into the info object. Callers hand in the element name and the two info objects through the
 * setters and then call EditParameter, which reads those fields to fill the header boxes and both
 * grids, so the setters must run first. On the set button, ParaSet_Check parses every value
 * against the type its info object reports and paints bad cells red. Only if every cell passes
 * does ParaModify_Check compare each value with the stored one, write differences back into the
 * info objects and the element name, and let the screen object be notified. The open button
 * reloads grid values from a CSV or XML file, the save button writes the grid values to a new XML
 * file, and the activation, close and help handlers forward to the screen object held in
 * m_csScreen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.Properties;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	/// <summary>
	/// モデルパラメタ設定画面
	/// </summary>
	public partial class McDotNetModelPropertyForm : HySDotNetForm, McModelPropertyFormIF
	{
		/// <summary>
		/// コンストラクター
		/// </summary>
		public McDotNetModelPropertyForm()
		{
			// Builds the designer controls and wires every event handler below, including the
			// owner-draw tab handler and the activation events, so nothing else in the form works
			// before this call.
			InitializeComponent();  // フォームの初期化
		}

		#region メンバ変数

		/// <summary>
		/// モデルのパラメータ情報
		/// </summary>
		private McPropertyInfoRoot m_csPropertyInfo = null;

		/// <summary>
		/// モデルの初期設定情報
		/// </summary>
		private McPropertyInfoRoot m_csInitialInfo = null;

		/// <summary>
		/// 編集元のエレメント名
		/// </summary>
		protected HySString m_csElementName = null;


		#endregion

		#region メンバ関数

		/// <summary>モデルのパラメータ情報を設定</summary>
		/// <param name="csInfo">モデルのパラメータ情報</param>
		public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
		{
			// Kept by reference, so ParaModify_Check with bSetFlg true writes edited values
			// straight into the object the caller passed in. A null value leaves the parameter tab
			// empty and makes every check and the save skip that grid.
			m_csPropertyInfo = csInfo;
		}

		/// <summary>モデルの初期設定情報を設定</summary>
		/// <param name="csInfo">モデルのパラメータ情報</param>
		public void SetModelInitialInfo(McPropertyInfoRoot csInfo)
		{
			// Counterpart of SetModelPropertyInfo for the initial-settings tab; EditParameter
			// fills that grid only when the object is an McInitialInfo.
			m_csInitialInfo = csInfo;
		}


        /// <summary>編集元のエレメント名を設定</summary>
		/// <param name="csElementName">エレメント名</param>
		public void SetElementName(HySString csElementName)
		{
			// Must be set before EditParameter and ParaModify_Check, which both call ToString on
			// it; ParaModify_Check compares it with the name box to detect a rename.
			m_csElementName = csElementName;
		}


        /// <summary>パラメータ編集ダイアログの作成</summary>
		public void EditParameter()
		{
            // Typed views of the two root fields, taken with as-casts below, so a root object of a
            // different type simply leaves its grid empty instead of throwing.
            McPropertyInfo csPropertyInfo = null;
            McInitialInfo csInitialInfo = null;

			// モデル名
			ModelName.Text = m_csElementName.ToString();

            // The header boxes come from the parameter info when there is one and fall back to the
            // initial info otherwise; each null ID or name is shown as an empty box so ToString is
            // never called on null. With neither object set the header boxes keep whatever they
            // held.
            if (m_csPropertyInfo != null)
            {
			    
                // モデルID
                if( m_csPropertyInfo.GetID() == null )
				    ModelId.Text = "";
			    else
				    ModelId.Text = m_csPropertyInfo.GetID().ToString();

			    // モデルの種類
                if( m_csPropertyInfo.GetModelName() == null )
				    ModelKind.Text = "";
			    else
				    ModelKind.Text = m_csPropertyInfo.GetModelName().ToString();

			    // モデルの種類のID
                if( m_csPropertyInfo.GetFactoryID() == null )
				    ModelKindID.Text = "";
			    else
				    ModelKindID.Text = m_csPropertyInfo.GetFactoryID().ToString();
            }
            else if (m_csInitialInfo != null)
            {
                // モデルID
                if (m_csInitialInfo.GetID() == null)
                    ModelId.Text = "";
                else
                    ModelId.Text = m_csInitialInfo.GetID().ToString();

                // モデルの種類
                if (m_csInitialInfo.GetModelName() == null)
                    ModelKind.Text = "";
                else
                    ModelKind.Text = m_csInitialInfo.GetModelName().ToString();

                // モデルの種類のID
                if (m_csInitialInfo.GetFactoryID() == null)
                    ModelKindID.Text = "";
                else
                    ModelKindID.Text = m_csInitialInfo.GetFactoryID().ToString();
    		}



            // Fills the parameter grid by appending rows. AllowUserToAddRows is off in the
            // designer, so no placeholder row sits at the end and Rows[i] is the row Add just
            // created, as long as the grid held no rows before this call.
            if (m_csPropertyInfo != null)
            {
			    // Out buffers reused across all entries; GetInfoType overwrites them for each
			    // entry index it accepts.
			    HySString				csGuideName			= new HySString();
                HySString				csLabel				= new HySString();
                // Type of the current entry; it picks both the GetInfo overload and how the value
                // is turned into text for column 1.
                ValKind					enLabelType			= 0;
                Int64					unNum				= 0;
				// Next grid row index, advanced only when a row is really added so skipped entries
				// leave no gap. Example: entries 1 and 3 succeed and entry 2 fails, giving grid
				// rows 0 and 1.
				int						i					= 0;
                
				// One holder per supported value type, each matching one of the GetInfo overloads
				// used below.
				Boolean					bBooleanVal			= false;
                double					df64DoubleVal		= 0.0;
                Int64					chLongVal			= 0;
                string                  chCharVal           = "";


                // ラベルと値のリストを表示
                csPropertyInfo = (m_csPropertyInfo as McPropertyInfo);
    	        // Only an McPropertyInfo can be listed; a root object of another type leaves the
    	        // grid empty.
    	        if (csPropertyInfo != null)
                {
                    // Number of entries in the info object; zero leaves the grid empty.
                    unNum = csPropertyInfo.GetInfoTypeNum();
    
                    // Entry indices run from 1 to unNum inclusive, so GetInfoType is addressed
                    // one-based here; with unNum 3 the loop asks for entries 1, 2 and 3.
                    for (Int64 l = 1; l <= unNum; l++)
                    {
                        // Yields the guide name, the label shown in column 0 and the value type;
                        // an entry it cannot return is skipped without a row.
                        if (csPropertyInfo.GetInfoType(l, ref csGuideName, ref csLabel, ref enLabelType) == true)
                        {
                            // Entries of any type other than the four handled in this chain get no
                            // row at all.
                            if( enLabelType == ValKind.en_McValKind_Boolean )
                            {
                                // A value GetInfo cannot read adds no row, so every row in the
                                // grid corresponds to a readable entry with the same guide name.
                                if (csPropertyInfo.GetInfo(csGuideName, ref bBooleanVal) == true)
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    // Column 0 is the read-only label, column 1 the editable value
                                    // as text, and column 2 the guide name that every later method
                                    // uses as the key back into the info object.
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    // bool.ToString gives True or False, text that bool.Parse in
                                    // the checks reads back.
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = bBooleanVal.ToString();
						            ModelPropertyDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_Float64 )
                            {
                                if (csPropertyInfo.GetInfo(csGuideName, ref df64DoubleVal) == true)
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    // Written with the current culture's default number
                                    // formatting, which is also what double.Parse uses when the
                                    // checks read the cell back.
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = df64DoubleVal.ToString();
						            ModelPropertyDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_Int64 )
                            {
                                if (csPropertyInfo.GetInfo(csGuideName, ref chLongVal) == true)
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    // Plain integer text that long.Parse in the checks reads back.
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = chLongVal.ToString() ;
						            ModelPropertyDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_String )
                            {
                                if (csPropertyInfo.GetInfo(csGuideName, ref chCharVal) == true)
                                {
                                    ModelPropertyDataGridView.Rows.Add();
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    // Strings go in unchanged; ParaSet_Check accepts any non-null
                                    // text for this type.
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = chCharVal;
						            ModelPropertyDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                        }
                    }
                }
            }

            // Fills the initial-settings grid the same way, with its own row counter starting at
            // 0, so both grids are filled independently in one call.
            if (m_csInitialInfo != null)
            {
			    HySString				csGuideName			= new HySString();
                HySString				csLabel				= new HySString();
                ValKind					enLabelType			= 0;
                Int64					unNum				= 0;
				int						i					= 0;
                
				Boolean					bBooleanVal			= false;
                double					df64DoubleVal		= 0.0;
                Int64					chLongVal			= 0;
                string                  chCharVal           = "";


                // ラベルと値のリストを表示
                csInitialInfo = (m_csInitialInfo as McInitialInfo);
    	        // Only an McInitialInfo is listed; a root object of another type leaves this grid
    	        // empty.
    	        if (csInitialInfo != null)
                {
                    unNum = csInitialInfo.GetInfoTypeNum();
    
                    // Same one-based entry loop as the parameter grid above.
                    for (Int64 l = 1; l <= unNum; l++)
                    {
                        if (csInitialInfo.GetInfoType(l, ref csGuideName, ref csLabel, ref enLabelType) == true)
                        {
                            if( enLabelType == ValKind.en_McValKind_Boolean )
                            {
                                if (csInitialInfo.GetInfo(csGuideName, ref bBooleanVal) == true)
                                {
                                    // Same three-column layout as the parameter grid: label, value
                                    // text, guide name.
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = bBooleanVal.ToString();
						            ModelInitialDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_Float64 )
                            {
                                if (csInitialInfo.GetInfo(csGuideName, ref df64DoubleVal) == true)
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = df64DoubleVal.ToString();
						            ModelInitialDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_Int64 )
                            {
                                if (csInitialInfo.GetInfo(csGuideName, ref chLongVal) == true)
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = chLongVal.ToString() ;
						            ModelInitialDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                            else if( enLabelType == ValKind.en_McValKind_String )
                            {
                                if (csInitialInfo.GetInfo(csGuideName, ref chCharVal) == true)
                                {
                                    ModelInitialDataGridView.Rows.Add();
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = chCharVal;
						            ModelInitialDataGridView.Rows[i].Cells[2].Value = csGuideName.ToString();
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// クリエイトパラメタを編集をします
		/// </summary>
		protected override CreateParams CreateParams
		{
			// Read by Windows Forms when the window handle is created, so the changed style only
			// applies to handles created after that point.
			get
			{
				CreateParams	csCreateParams	= base.CreateParams;
				// ORs bit 0x200 into the class style inherited from the base form, leaving every
				// other style bit as the base set it.
				csCreateParams.ClassStyle		= csCreateParams.ClassStyle | 0x200;

				return csCreateParams;					// クリエイトパラメタを返す
			}
		}

        /// <summary>
		/// 入力値チェック処理
		/// </summary>
        /// <returns>true:入力値に誤りあり</returns>
		public Boolean ParaSet_Check()
		{
            // Rebuilt for each row from column 2 so the row's value is checked against the entry
            // with that guide name rather than by row position.
            HySString               csGuideName = null;

			HySString				csWorkLabel				= new HySString();
            ValKind					enWorkLabelType			= 0;
            // Row count and row index, held as long and cast to int for grid indexing.
            long					i						= 0;
            long					l						= 0;

			// Stays false unless some cell fails; one bad cell is enough to return true, but every
			// row is still visited so all bad cells get marked in one pass.
			Boolean					bCheckFlg				= false;		// 入力値チェック結果


            // The parameter grid is checked only when there is parameter info to check its types
            // against.
            if (m_csPropertyInfo != null)
            {
                // ラベルと値のリストの値をチェックする
                i = ModelPropertyDataGridView.Rows.Count;
                for (l = 0; l < i; l++)
                {
                    // Rows without a guide name are not checked and keep their current colour.
                    if (ModelPropertyDataGridView.Rows[(int)l].Cells[2].Value != null)
                    {
                        csGuideName = new HySString(ModelPropertyDataGridView.Rows[(int)l].Cells[2].Value.ToString());
                        // Looks the row up by guide name; a name the info object does not know,
                        // such as one loaded from a CSV file, skips the row without marking it.
                        if ((m_csPropertyInfo as McPropertyInfo).GetInfoType(csGuideName, ref csWorkLabel,
                                                                             ref enWorkLabelType) == true)
                        {
                            // Any exception inside this block, including a null value whose
                            // ToString throws, lands in the catch and marks the cell as bad.
                            try
                            {
                                if (enWorkLabelType == ValKind.en_McValKind_Boolean)
                                {
                                    // The parse result is discarded; only whether it throws
                                    // matters. Example: text yes throws and turns the cell red,
                                    // while true or False passes.
                                    bool.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_Float64)
                                {
                                    // Example: 1.5 passes, while abc or an empty string throws and
                                    // marks the cell.
                                    double.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_Int64)
                                {
                                    // Fractions and values outside the Int64 range throw here, for
                                    // example 2.5 or 9223372036854775808.
                                    long.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_String)
                                {
                                    // Any text is valid for a string entry; this line only throws
                                    // when the cell value is null.
                                    ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString();
                                }

                                // Resetting to Color.Empty clears a red mark left by an earlier
                                // failed check, so a corrected cell returns to the grid's default
                                // look.
                                ModelPropertyDataGridView.Rows[(int)l].Cells[1].Style.BackColor = Color.Empty;
                                ModelPropertyDataGridView.Rows[(int)l].Cells[1].Style.SelectionBackColor = Color.Empty;
                            }
                            catch
                            {
                                // Both colours are set so the mark stays visible while the cell is
                                // selected.
                                ModelPropertyDataGridView.Rows[(int)l].Cells[1].Style.BackColor = Color.Red;
                                ModelPropertyDataGridView.Rows[(int)l].Cells[1].Style.SelectionBackColor = Color.Red;
                                // Scrolls so the failing row is the first one shown; with several
                                // failures the last row visited ends up in view.
                                ModelPropertyDataGridView.FirstDisplayedScrollingRowIndex = (int)l;
                                bCheckFlg = true;
                                // Brings the parameter tab forward; a later failure in the initial
                                // grid switches to tab 1, so the last failing grid is the one
                                // shown.
                                TabControl1.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }

            // Same checks for the initial-settings grid, with failures reported on tab 1.
            if (m_csInitialInfo != null)
            {
                // ラベルと値のリストの値をチェックする
                i = ModelInitialDataGridView.Rows.Count;
                for (l = 0; l < i; l++)
                {
                    // Rows without a guide name are skipped, as in the parameter grid.
                    if (ModelInitialDataGridView.Rows[(int)l].Cells[2].Value != null)
                    {
                        csGuideName = new HySString(ModelInitialDataGridView.Rows[(int)l].Cells[2].Value.ToString());
                        // Unknown guide names leave the row unchecked and unmarked.
                        if ((m_csInitialInfo as McInitialInfo).GetInfoType(csGuideName, ref csWorkLabel,
                                                                             ref enWorkLabelType) == true)
                        {
                            // Same parse-and-mark logic as the parameter grid; a failure sets the
                            // shared flag and selects tab 1.
                            try
                            {
                                if (enWorkLabelType == ValKind.en_McValKind_Boolean)
                                {
                                    bool.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_Float64)
                                {
                                    double.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_Int64)
                                {
                                    long.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                }
                                else if (enWorkLabelType == ValKind.en_McValKind_String)
                                {
                                    ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString();
                                }

                                ModelInitialDataGridView.Rows[(int)l].Cells[1].Style.BackColor = Color.Empty;
                                ModelInitialDataGridView.Rows[(int)l].Cells[1].Style.SelectionBackColor = Color.Empty;
                            }
                            catch
                            {
                                ModelInitialDataGridView.Rows[(int)l].Cells[1].Style.BackColor = Color.Red;
                                ModelInitialDataGridView.Rows[(int)l].Cells[1].Style.SelectionBackColor = Color.Red;
                                ModelInitialDataGridView.FirstDisplayedScrollingRowIndex = (int)l;
                                bCheckFlg = true;
                                TabControl1.SelectedIndex = 1;
                            }
                        }
                    }
                }
            }

			// true means at least one cell failed to parse; ParaSet_Click and FileSave_Click both
			// stop on true.
			return bCheckFlg;
		}

		/// <summary>
		/// モデルパラメータ設定処理
		/// </summary>
        /// <param name="bSetFlg">true:全て設定、false:変更チェックのみ</param>
        /// <param name="bChangeFlg1">true:要素情報の変更あり</param>
        /// <param name="bChangeFlg2">true:モデル情報の変更あり</param>
        /// <returns>true:変更あり</returns>
		public Boolean ParaModify_Check(Boolean bSetFlg, ref Boolean bChangeFlg1, ref Boolean bChangeFlg2)
		{
            HySString               csGuideName = null;

			HySString				csWorkLabel				= new HySString();
            ValKind					enWorkLabelType			= 0;
            long					i						= 0;
            long					l						= 0;

			// Each pair holds the value parsed from the grid and the value currently stored in the
			// info object under the same guide name.
			Boolean					bBooleanVal				= false;		// BOOL値
			Boolean					bWorkVal				= false;		// 設定済みBOOL値
            double					df64DoubleVal			= 0.0;			// double値
            double					df64WorkVal				= 0.0;			// 設定済みdouble値
            long					chLongVal				= 0;			// long値
            long					chWorkLongVal			= 0;			// 設定済みlong値
            string                  chCharVal               = "";           // 文字列
            string                  chWorkCharVal           = "";           // 設定済み文字列

			// Raised by any difference, in the name or in any value, and returned at the end.
			Boolean					bChanged				= false;		// 変更チェック結果

            // Reset at the start so the caller never sees values left from before; only
            // bChangeFlg1 is raised below, for both name and value changes.
            bChangeFlg1 = false;
            bChangeFlg2 = false;

            // A renamed model counts as a change even when no value differs; the comparison is
            // ordinal, so a case-only edit also counts.
            if (m_csElementName.ToString() != ModelName.Text)
            {
                // Writing happens only with bSetFlg true; the new name goes to the element that
                // m_csScreen reports as the displayed one, reached through the screen and element
                // casts on the next line.
                if (bSetFlg == true)
                {
                    ((McGraphicsElement)((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement()).SetElementName(new HySString(ModelName.Text));
                }

                bChanged = true;
                bChangeFlg1 = true;
            }

            // Cell text is parsed below without guards, so this expects ParaSet_Check to have
            // passed first; ParaSet_Click calls them in that order and returns early on failure.
            if (m_csPropertyInfo != null)
            {
                // ラベルと値のリストの値をモデルパラメータ情報へ設定する
                i = ModelPropertyDataGridView.Rows.Count;
                for (l = 0; l < i; l++)
                {
                    // Rows without a guide name carry no value back into the info object.
                    if (ModelPropertyDataGridView.Rows[(int)l].Cells[2].Value != null)
                    {
                        csGuideName = new HySString(ModelPropertyDataGridView.Rows[(int)l].Cells[2].Value.ToString());
                        // The stored type decides how the cell text is parsed; rows whose guide
                        // name is unknown to the info object are left out of the comparison.
                        if ((m_csPropertyInfo as McPropertyInfo).GetInfoType(csGuideName, ref csWorkLabel,
                                                                             ref enWorkLabelType) == true)
                        {
                            if (enWorkLabelType == ValKind.en_McValKind_Boolean)
                            {
                                // Parses the cell, then reads the stored value into bWorkVal for
                                // the comparison below.
                                bBooleanVal = bool.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csPropertyInfo as McPropertyInfo).GetInfo(csGuideName, ref bWorkVal);
                                // Only a differing value is written and counted. Example: stored
                                // False and cell True gives a change; cell False gives none.
                                if (bBooleanVal != bWorkVal)
                                {
                                    // With bSetFlg false the info object is left untouched and
                                    // only the return value and flag report the difference.
                                    if (bSetFlg == true)
                                    {
                                        (m_csPropertyInfo as McPropertyInfo).SetInfo(csGuideName, bBooleanVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_Float64)
                            {
                                df64DoubleVal = double.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csPropertyInfo as McPropertyInfo).GetInfo(csGuideName, ref df64WorkVal);
                                // Exact comparison of the parsed text with the stored double.
                                // Example: stored 2.5 and cell 2.50 parse to the same value and
                                // count as unchanged.
                                if (df64DoubleVal != df64WorkVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csPropertyInfo as McPropertyInfo).SetInfo(csGuideName, df64DoubleVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_Int64)
                            {
                                chLongVal = long.Parse(ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csPropertyInfo as McPropertyInfo).GetInfo(csGuideName, ref chWorkLongVal);
                                // Example: stored 10 and cell 010 both give 10, so nothing is
                                // written.
                                if (chLongVal != chWorkLongVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csPropertyInfo as McPropertyInfo).SetInfo(csGuideName, chLongVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_String)
                            {
                                chCharVal = ModelPropertyDataGridView.Rows[(int)l].Cells[1].Value.ToString();
                                (m_csPropertyInfo as McPropertyInfo).GetInfo(csGuideName, ref chWorkCharVal);
                                // Ordinal string comparison, so a case change or an added trailing
                                // space counts as a change.
                                if (chCharVal != chWorkCharVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csPropertyInfo as McPropertyInfo).SetInfo(csGuideName, chCharVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;

                                }
                            }
                        }
                    }
                }
            }

            // Same compare-and-write pass for the initial settings; differences there also raise
            // bChangeFlg1 and the shared result.
            if (m_csInitialInfo != null)
            {
                // ラベルと値のリストの値をモデルパラメータ情報へ設定する
                i = ModelInitialDataGridView.Rows.Count;
                for (l = 0; l < i; l++)
                {
                    if (ModelInitialDataGridView.Rows[(int)l].Cells[2].Value != null)
                    {
                        csGuideName = new HySString(ModelInitialDataGridView.Rows[(int)l].Cells[2].Value.ToString());
                        if ((m_csInitialInfo as McInitialInfo).GetInfoType(csGuideName, ref csWorkLabel,
                                                                             ref enWorkLabelType) == true)
                        {
                            if (enWorkLabelType == ValKind.en_McValKind_Boolean)
                            {
                                bBooleanVal = bool.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csInitialInfo as McInitialInfo).GetInfo(csGuideName, ref bWorkVal);
                                if (bBooleanVal != bWorkVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csInitialInfo as McInitialInfo).SetInfo(csGuideName, bBooleanVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_Float64)
                            {
                                df64DoubleVal = double.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csInitialInfo as McInitialInfo).GetInfo(csGuideName, ref df64WorkVal);
                                if (df64DoubleVal != df64WorkVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csInitialInfo as McInitialInfo).SetInfo(csGuideName, df64DoubleVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_Int64)
                            {
                                chLongVal = long.Parse(ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString());
                                (m_csInitialInfo as McInitialInfo).GetInfo(csGuideName, ref chWorkLongVal);
                                if (chLongVal != chWorkLongVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csInitialInfo as McInitialInfo).SetInfo(csGuideName, chLongVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                            else if (enWorkLabelType == ValKind.en_McValKind_String)
                            {
                                chCharVal = ModelInitialDataGridView.Rows[(int)l].Cells[1].Value.ToString(); 
                                (m_csInitialInfo as McInitialInfo).GetInfo(csGuideName, ref chWorkCharVal);
                                if (chCharVal != chWorkCharVal)
                                {
                                    if (bSetFlg == true)
                                    {
                                        (m_csInitialInfo as McInitialInfo).SetInfo(csGuideName, chCharVal);
                                    }

                                    bChanged = true;
                                    bChangeFlg1 = true;
                                }
                            }
                        }
                    }
                }
            }
			// true when the name or any value differs from what is stored, whether or not it was
			// written.
			return bChanged;
		}

		/// <summary>
		/// モデルパラメータ設定処理
		/// </summary>
		private void ParaSet_Click(object sender, EventArgs e)
		{
            // Placeholders for the flag parameters ParaModify_Check requires; this handler only
            // uses its return value.
            Boolean         bDmy1   = false;
            Boolean         bDmy2   = false;

			// 入力チェック
            if (ParaSet_Check() == true)
            {
                // Leaves the form open with the bad cells marked red so they can be corrected and
                // the button pressed again.
                return;
            }

			// 値変更チェック
			if( ParaModify_Check(true, ref bDmy1, ref bDmy2) == true )
			{
                // モデルパラメータ要求通知
                ((McDotNetModelPropertyScreen)m_csScreen).ReqPropertyInfoSetEvent();
			}

            // 画面を閉じる
            Close();
            ((McDotNetModelPropertyScreen)m_csScreen).ClosedForm();
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
            // 画面を閉じる
            Close();
            ((McDotNetModelPropertyScreen)m_csScreen).ClosedForm();
		}

		/// <summary>
		/// 開くボタン押下
		/// </summary>
		private void FileOpen_Click(object sender, EventArgs e)
		{
            // Without either info object there is nothing the loaded values could be checked or
            // applied against, so the dialog is not shown.
            if (m_csPropertyInfo == null && m_csInitialInfo == null)
            {
                return;
            }

			// ダイアログオープン
			OpenFileDialog.FileName = "";
			// Offers both CSV and XML files; the chosen file's extension decides which parsing
			// branch runs below.
			OpenFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML_CSV;
            if (OpenFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                // Cancelling leaves the grids and the file name box unchanged.
                return;
            }

            // 選択したファイルの情報を表示
            FileName.Text = OpenFileDialog.FileName;
            string  strFileName = OpenFileDialog.FileName;
            // Wraps the chosen path for the existence check and the line-by-line CSV read.
            HySFile csFile = new HySFile(new HySString(strFileName));

            // A missing file leaves the grids as they were, though the name box already shows the
            // chosen path.
            if (csFile.Exist() == false)
            {
                return;
            }
            else
            {
                // Searches only the last four characters, ignoring case, so this acts as an
                // ends-with test. Example: data.CSV matches, data.csv.bak does not. A name ending
                // in neither extension loads nothing.
                if (strFileName.IndexOf(".csv", strFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    // CSVファイル
                    HySString csReadTextLine = new HySString();

                    // ファイルを開く
                    if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0L)
                    {
                        // A nonzero result from Open ends the load here, before either grid is
                        // cleared.
                        return;
                    }


                    // 一旦、表示を削除しておく
                    int count = 0;
                    // A CSV file replaces both grids entirely, so every existing row is removed
                    // first.
                    count = ModelPropertyDataGridView.Rows.Count;
                    for (long l = 0; l < count; l++)
                    {
                        // Always removes index 0; the count was taken before the loop, so it runs
                        // exactly that many times and empties the grid.
                        ModelPropertyDataGridView.Rows.RemoveAt(0);
                    }
                    // Next row index in the parameter grid, valid because the grid is now empty.
                    int j = 0;

                    count = ModelInitialDataGridView.Rows.Count;
                    for (long l = 0; l < count; l++)
                    {
                        ModelInitialDataGridView.Rows.RemoveAt(0);
                    }
                    // Next row index in the initial-settings grid, counted separately from j.
                    int k = 0;

                    // row毎に処理
                    while (csFile.ReadText(ref csReadTextLine) != 0L)
                    {
                        // Plain comma split, so a value containing a comma yields more than four
                        // fields.
                        string[] cols = csReadTextLine.ToString().Split(',');
                        // A line is used only with exactly four fields and a first field other
                        // than #. Example: [P],Gain,1.5,gain becomes a parameter row with label
                        // Gain, value 1.5 and guide name gain.
                        if (cols.Length == 4 && cols[0] != "#")
                        {
                            // [P] lines go to the parameter grid and [I] lines to the initial
                            // grid; any other tag is ignored.
                            if (cols[0] == "[P]")
                            {
                                ModelPropertyDataGridView.Rows.Add();
                                // Fields are copied as text without parsing; ParaSet_Check
                                // validates them later against the info object's types, and rows
                                // whose guide name it does not know are skipped there.
                                ModelPropertyDataGridView.Rows[j].Cells[0].Value = cols[1];
                                ModelPropertyDataGridView.Rows[j].Cells[1].Value = cols[2];
                                ModelPropertyDataGridView.Rows[j].Cells[2].Value = cols[3];
                                j++;
                            }
                            else if (cols[0] == "[I]")
                            {
                                ModelInitialDataGridView.Rows.Add();
                                // Same column order as the parameter rows: label, value, guide
                                // name.
                                ModelInitialDataGridView.Rows[k].Cells[0].Value = cols[1];
                                ModelInitialDataGridView.Rows[k].Cells[1].Value = cols[2];
                                ModelInitialDataGridView.Rows[k].Cells[2].Value = cols[3];
                                k++;
                            }
                        }
                    }

                    // ファイルを閉じる
                    csFile.Close();
                }
                else if (strFileName.IndexOf(".xml", strFileName.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)             
                {
                    // XMLファイル
                    HySXmlNode csSummaryNode = (new HySXmlReader(strFileName)).GetRootNode();
                    // Reassigned for each tag lookup below.
                    HySXmlNodeList csNodeList = null;

                    // モデルパラメータ情報を取得
                    csNodeList = csSummaryNode.GetChildNodeListByTagName(McDefine.xml_PROPERTY);
                    // Uses only the first node with the parameter tag, and only when parameter
                    // info exists to supply the factory ID and model kind.
                    if (csNodeList.GetCount() >= 1 && m_csPropertyInfo != null)
                    {
                        HySString csGuideName = new HySString();
                        HySString csLabel = new HySString();
                        ValKind enLabelType = 0;
                        Boolean bBooleanVal = false;          // BOOL値
                        Int64 chLongVal = 0;             // long値
                        double df64DoubleVal = 0.0;           // double値
                        string chCharVal = "";

                        // A scratch object of the same factory and kind receives the file
                        // contents, so loading never changes m_csPropertyInfo itself.
                        McPropertyInfo csWorkPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                        // Reads the first matching node into the scratch object.
                        csWorkPropertyInfo.XmlIN(csNodeList.GetNode(0));

                        // Unlike the CSV path, rows are neither added nor removed: each existing
                        // row is looked up by its guide name and takes the file's label and value;
                        // rows the file lacks keep their current contents.
                        for (int i = 0; i < ModelPropertyDataGridView.Rows.Count; i++)
                        {
                            csGuideName	= new HySString(ModelPropertyDataGridView.Rows[i].Cells[2].Value.ToString());
                            // A guide name not present in the file's data leaves the row
                            // unchanged.
                            if (csWorkPropertyInfo.GetInfoType(csGuideName, ref csLabel, ref enLabelType) == true)
                            {
                                if (enLabelType == ValKind.en_McValKind_Boolean)
                                {
                                    csWorkPropertyInfo.GetInfo(csGuideName, ref bBooleanVal);
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = bBooleanVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_Float64)
                                {
                                    csWorkPropertyInfo.GetInfo(csGuideName, ref df64DoubleVal);
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = df64DoubleVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_Int64)
                                {
                                    csWorkPropertyInfo.GetInfo(csGuideName, ref chLongVal);
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = chLongVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_String)
                                {
                                    csWorkPropertyInfo.GetInfo(csGuideName, ref chCharVal);
                                    ModelPropertyDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelPropertyDataGridView.Rows[i].Cells[1].Value = chCharVal;
                                }
                            }
                        }
                    }

                    // イニシャル設定情報を取得
                    csNodeList = csSummaryNode.GetChildNodeListByTagName(McDefine.xml_INITIAL_SET);
                    // Same update of existing rows for the initial-settings grid, from the first
                    // node with the initial-setting tag and only when initial info exists.
                    if (csNodeList.GetCount() >= 1 && m_csInitialInfo != null)
                    {
                        HySString csGuideName = new HySString();
                        HySString csLabel = new HySString();
                        ValKind enLabelType = 0;
                        Boolean bBooleanVal = false;          // BOOL値
                        Int64 chLongVal = 0;             // long値
                        double df64DoubleVal = 0.0;           // double値
                        string chCharVal = "";

                        // Scratch object of the same factory and kind, so m_csInitialInfo is not
                        // changed by loading.
                        McInitialInfo csWorkInitialInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());

                        csWorkInitialInfo.XmlIN(csNodeList.GetNode(0));

                        // Only existing rows are updated; the grid's row count stays as it was.
                        for (int i = 0; i < ModelInitialDataGridView.Rows.Count; i++)
                        {
                            csGuideName = new HySString(ModelInitialDataGridView.Rows[i].Cells[2].Value.ToString());
                            if (csWorkInitialInfo.GetInfoType(csGuideName, ref csLabel, ref enLabelType) == true)
                            {
                                if (enLabelType == ValKind.en_McValKind_Boolean)
                                {
                                    csWorkInitialInfo.GetInfo(csGuideName, ref bBooleanVal);
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = bBooleanVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_Float64)
                                {
                                    csWorkInitialInfo.GetInfo(csGuideName, ref df64DoubleVal);
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = df64DoubleVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_Int64)
                                {
                                    csWorkInitialInfo.GetInfo(csGuideName, ref chLongVal);
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = chLongVal.ToString();
                                }
                                else if (enLabelType == ValKind.en_McValKind_String)
                                {
                                    csWorkInitialInfo.GetInfo(csGuideName, ref chCharVal);
                                    ModelInitialDataGridView.Rows[i].Cells[0].Value = csLabel.ToString();
                                    ModelInitialDataGridView.Rows[i].Cells[1].Value = chCharVal;
                                }
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// 保存ボタン押下
		/// </summary>
		private void FileSave_Click(object sender, EventArgs e)
		{
            // 入力チェック
            if (ParaSet_Check() == true)
            {
                // Unparseable cells stop the save before any dialog opens, since the loops below
                // parse without guards.
                return;
            }

            // With neither info object there is no factory, kind or type information to write the
            // file with.
            if (m_csPropertyInfo == null && m_csInitialInfo == null)
            {
                return;
            }

            // ダイアログオープン
            SaveFileDialog.FileName = FileName.Text;
            // Only XML is offered; the dialog starts from the path last opened or saved, as kept
            // in the name box.
            SaveFileDialog.Filter = McDotNetViewerResources.FILE_DLG_FILTER_XML;

            if (SaveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                // Cancelling writes nothing and leaves the name box unchanged.
                return;
            }

            // XMLファイル
            string strFileName = SaveFileDialog.FileName;
            // Compares the last four characters with the resource's XML extension,
            // case-sensitively, and appends the extension when they differ. Example: if that
            // extension is .xml, out becomes out.xml while out.xml is kept.
            if (strFileName.Substring(strFileName.Length - 4, 4) != McDotNetViewerResources.FILE_DLG_EXTENSION_XML)
            {
                strFileName += McDotNetViewerResources.FILE_DLG_EXTENSION_XML;
            }

            // The name box records the final path, which also seeds the next save dialog.
            FileName.Text = strFileName;
            
            // Every info node built below is appended under the PropertyRoot root node, and
            // nothing is written to disk until Save at the end.
            HySXmlWriter csXmlWriter;
            HySXmlNode csSummaryNode;

            // ファイルを開く
            csXmlWriter = new HySXmlWriter(strFileName);

            // サマリー情報を作成
            csSummaryNode = csXmlWriter.CreateRoot("PropertyRoot");

            // 出力フラグを設定
            McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);

            // The output flag was set through a static call on McPropertyInfoBase just above,
            // before any XmlOUT call, so it governs both nodes written here. The parameter section
            // is written only when its grid has rows.
            if (ModelPropertyDataGridView.Rows.Count > 0)
            {
                // A fresh object of the same factory and kind collects only the rows shown, so the
                // saved file reflects the grid rather than the values held in m_csPropertyInfo.
                McPropertyInfo csPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());

                HySString csGuideName = new HySString();
                HySString csLabel = new HySString();
                ValKind enLabelType = 0;
                Boolean bBooleanVal = false;          // BOOL値
                Int64 chLongVal = 0;             // long値
                double df64DoubleVal = 0.0;           // double値
                string chCharVal = "";

                for (int i = 0; i < ModelPropertyDataGridView.Rows.Count; i++)
                {
                    // Rows without a guide name are not saved.
                    if (ModelPropertyDataGridView.Rows[i].Cells[2].Value != null)
                    {
                        csGuideName = new HySString(ModelPropertyDataGridView.Rows[i].Cells[2].Value.ToString());
                        // Label and type come from the live parameter info by guide name, not from
                        // the grid's label column; rows with unknown guide names are not saved.
                        if ((m_csPropertyInfo as McPropertyInfo).GetInfoType(csGuideName, ref csLabel, ref enLabelType) == true)
                        {
                            // Registers the entry with its label and type in the fresh object,
                            // after which its value is stored under the same guide name.
                            csPropertyInfo.AddInfoType(csGuideName, csLabel, enLabelType);

                            if (enLabelType == ValKind.en_McValKind_Boolean)
                            {
                                // Parses the same way ParaSet_Check did for this row, so text it
                                // accepted parses here too.
                                bBooleanVal = bool.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                csPropertyInfo.SetInfo(csGuideName, bBooleanVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_Float64)
                            {
                                df64DoubleVal = double.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                csPropertyInfo.SetInfo(csGuideName, df64DoubleVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_Int64)
                            {
                                chLongVal = long.Parse(ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString());
                                csPropertyInfo.SetInfo(csGuideName, chLongVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_String)
                            {
                                chCharVal = ModelPropertyDataGridView.Rows[i].Cells[1].Value.ToString();
                                csPropertyInfo.SetInfo(csGuideName, chCharVal);
                            }
                        }
                    }
                }

                // XmlOUT builds the node through the writer passed by reference, and the node is
                // attached under the root.
                csSummaryNode.AppendChild(csPropertyInfo.XmlOUT(ref csXmlWriter));
            }

            // The initial section additionally requires m_csInitialInfo, which supplies the
            // factory ID, kind and entry types.
            if (ModelInitialDataGridView.Rows.Count > 0 && m_csInitialInfo != null)
            {
                // Fresh object holding only the initial-settings rows shown in the grid.
                McInitialInfo csInitialInfo = new McInitialInfo(m_csInitialInfo.GetFactoryID(), (HySObjectKind)m_csInitialInfo.GetModelKind());

                HySString csGuideName = new HySString();
                HySString csLabel = new HySString();
                ValKind enLabelType = 0;
                Boolean bBooleanVal = false;          // BOOL値
                Int64 chLongVal = 0;             // long値
                double df64DoubleVal = 0.0;           // double値
                string chCharVal = "";

                for (int i = 0; i < ModelInitialDataGridView.Rows.Count; i++)
                {
                    if (ModelInitialDataGridView.Rows[i].Cells[2].Value != null)
                    {

                        csGuideName = new HySString(ModelInitialDataGridView.Rows[i].Cells[2].Value.ToString());
                        // Label and type are taken from m_csInitialInfo by guide name; rows with
                        // unknown names are not saved.
                        if ((m_csInitialInfo as McPropertyInfo).GetInfoType(csGuideName, ref csLabel, ref enLabelType) == true)
                        {
                            // Registers the entry, then the parsed value is stored under its guide
                            // name, as for the parameter section.
                            csInitialInfo.AddInfoType(csGuideName, csLabel, enLabelType);

                            if (enLabelType == ValKind.en_McValKind_Boolean)
                            {
                                bBooleanVal = bool.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                csInitialInfo.SetInfo(csGuideName, bBooleanVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_Float64)
                            {
                                df64DoubleVal = double.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                csInitialInfo.SetInfo(csGuideName, df64DoubleVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_Int64)
                            {
                                chLongVal = long.Parse(ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString());
                                csInitialInfo.SetInfo(csGuideName, chLongVal);
                            }
                            else if (enLabelType == ValKind.en_McValKind_String)
                            {
                                chCharVal = ModelInitialDataGridView.Rows[i].Cells[1].Value.ToString();
                                csInitialInfo.SetInfo(csGuideName, chCharVal);
                            }
                        }
                    }
                }

                // Appended after the parameter node, so the file lists parameter data first.
                csSummaryNode.AppendChild(csInitialInfo.XmlOUT(ref csXmlWriter));
            }

            // Writes the document built above to the chosen path.
            csXmlWriter.Save();
		}


        /// <summary>
        /// Paints each tab header itself, since TabControl1 uses OwnerDrawFixed in the designer;
        /// Windows Forms calls this for each tab with its index, bounds and state.
        /// </summary>
        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            // Caption of the tab being painted, chosen by e.Index.
            string tabText = tabControl.TabPages[e.Index].Text;
            // Caption text is always black, whatever the tab's state.
            Brush fontBrush = new SolidBrush(Color.Black);
            
            Font f;
            Brush backBrush;

            // タブが選択されているかどうかを確認する。
            // 選択されている場合とされていない場合で色を変えます。
            if (e.State == DrawItemState.Selected)
            {
                // Selected tab: white background and a bold copy of the page font. The test is an
                // exact equality, so this branch runs only when Selected is the sole state flag.
                backBrush = new SolidBrush(Color.White);    // 選択されたタブの色
                f = new Font(tabControl.TabPages[e.Index].Font, FontStyle.Bold);   // 選択されたタブのフォント
            }
            else
            {
                // Other tabs use the page's BackColor, set to Transparent in the designer, and a
                // regular-weight copy of the page font.
                backBrush = new SolidBrush(tabControl.TabPages[e.Index].BackColor); // 選択されていないタブの色
                f = new Font(tabControl.TabPages[e.Index].Font, FontStyle.Regular);    // 選択されていないタブのフォント
            }

            // タブの描画領域を少し小さくして、描画領域が隣のタブの描画領域と被らないようにする
            // やっておかないと、タブ名とタブを区切る線が読みにくくなることがある
            Rectangle tabBounds = e.Bounds;
            // Only the text rectangle moves down one pixel; the background fill below still uses
            // the original e.Bounds.
            tabBounds.Y += 1;

            // 描画の書式、組み合わせを指定するオブジェクト
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            // Centres the caption horizontally and vertically inside the shifted rectangle.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // タブの描画領域の色を再設定する    
            e.Graphics.FillRectangle(backBrush, e.Bounds);

            // タブ名を描画する
            e.Graphics.DrawString(tabText, f, fontBrush, tabBounds, sf);

            // 後片付け
            sf.Dispose();
            // The font and brushes are created for this one paint, so disposing them here releases
            // their GDI resources on every call.
            f.Dispose();
            backBrush.Dispose();
            fontBrush.Dispose();
            tabText = null;
        }


        /// <summary>
        /// 有効イベント処理
        /// </summary>
        private void ActiveEvent(object sender, EventArgs e)
        {
            // 有効の通知
            ((HySDotNetScreen)m_csScreen).NoticeActive();
        }


        /// <summary>
        /// 無効イベント処理
        /// </summary>
        private void DeActiveEvent(object sender, EventArgs e)
        {
            // 無効の通知
            ((HySDotNetScreen)m_csScreen).NoticeDeActive();
        }

        /// <summary>
        /// ヘルプボタン押下時の処理
        /// </summary>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            // Opens this dialog's help topic with the parent control of the viewer's main form as
            // owner, reaching the viewer through the screen object in m_csScreen.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0008,
                                                   ((HySDotNetViewer)((HySDotNetScreen)m_csScreen).GetViewer()).GetMainForm().Parent);
        }
        #endregion
    }
}
