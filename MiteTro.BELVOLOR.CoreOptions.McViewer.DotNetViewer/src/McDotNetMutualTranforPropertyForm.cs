/*
 * A Windows Forms dialog edits the link between a cell model and the elements connected above and
 * below it, working on a clone of the given McMutualTranInfoProperty. The caller registers data
 * with SetModelPropertyInfo, SetElementName and the four upper/lower setters, then calls
 * EditParameter. EditParameter fills the name, ID, kind and dimension boxes and builds two combo
 * lists of transfer pattern names whose data kind matches the model kind. Choosing a pattern
 * stores it in the clone, refreshes the cached upstream and downstream properties and rebuilds
 * their cell-index maps in ConnectionDataInitial. The Set button, or a confirmed jump to the upper
 * or lower model, copies the clone back with CopyData and notifies the screen held in m_csScreen.
 */
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	/// <summary>
	/// マッピングプロパティ用フォーム
	/// </summary>
	public class McDotNetMutualTranforPropertyForm : HySDotNetForm, McModelPropertyFormIF
	{
		/// <summary>主対象セルの条件表示プロパティ（Upstream）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csUpstreamPrpty;										
		/// <summary>主対象セルの条件表示プロパティ（送信）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csUPSendPrpty;										
		/// <summary>主対象セルの条件表示プロパティ（受信）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csUpRecvPrpty;										
		/// <summary>主対象セルの条件表示プロパティ（Downstream）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csDownstreamPrpty;									
		/// <summary>主対象セルの条件表示プロパティ（送信）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csDOWNSendPrpty;									
		/// <summary>主対象セルの条件表示プロパティ（受信）</summary>
		protected McCellArrayTranInfoPropertyInfo	  m_csDOWNRecvPrpty;									
		
		/// <summary>
		/// The caller's object, kept so that CopyData can write the finished edits into it. The
		/// dimension boxes and the change check in ParaModify_Check compare against this object,
		/// not the clone.
		/// </summary>
		private McMutualTranInfoProperty m_csPropertyInfo;
		/// <summary>
		/// The working clone made in SetModelPropertyInfo. Combo selections, dimension edits and
		/// sub-dialog results all land here until they are copied back.
		/// </summary>
		private McMutualTranInfoProperty m_csTempPropertyInfo;
		/// <summary>自身のモデル要素</summary>
		protected HySString m_csElementName;
		/// <summary>上流の接続要素</summary>
		protected McCellModelPropertyInfo m_csUpperElmPropertyInf;
		/// <summary>上流の接続要素の転送データパターンリスト</summary>
		protected HySDataLinkedList m_csUpperElmSendTranDataPatternList;
		/// <summary>下流の接続要素</summary>
		protected McCellModelPropertyInfo m_csLowerElmPropertyInf;
		/// <summary>下流の接続要素の転送データパターンリスト</summary>
		protected HySDataLinkedList m_csLowerElmReceiveTranDataPatternList;
		
		/// <summary>設定の可否判断用フラグです接続変更時TRUE</summary>
		protected bool m_bConnectionModifyFlg;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public McDotNetMutualTranforPropertyForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// These captions replace the English texts that InitializeComponent sets, so they must
			// run after it; before it the controls do not exist yet.
			LabelModelName.Text = "名称：";
			LabelModelId.Text = "ＩＤ：";
			LabelModelKind.Text = "種別名称：";
			LabelModelKindID.Text = "種別：";
			this.UpperModel.Text = "上流モデル";
			this.LowerModel.Text = "下流モデル";
			this.ParaSet.Text = "設定";
		}
		/// <summary>
		/// プロパティ情報の登録
		/// </summary>
		/// <param name="csInfo">プロパティ情報</param>
		public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
		{
			// When csInfo is not a McMutualTranInfoProperty, the as-cast yields null, no clone is
			// made, and the six cached direction fields keep whatever values they held before.
			m_csPropertyInfo = csInfo as McMutualTranInfoProperty;
			if (null != m_csPropertyInfo)
			{
				// All edits are made on this clone. The caller's object changes only when the
				// clone is copied back with CopyData (ParaSet_Click, or a confirmed upper/lower
				// model button), so Cancel or closing the form leaves the original untouched.
				m_csTempPropertyInfo = (McMutualTranInfoProperty)m_csPropertyInfo.Clone();
				(m_csDownstreamPrpty, m_csUpstreamPrpty) = m_csTempPropertyInfo.GetTranInfoProperty();
				// The tuple from GetTranInfoProperty is deconstructed as (downstream, upstream).
				// Each direction's send and receive patterns are then cached; the as-casts leave a
				// field null when a pattern is not a McCellArrayTranInfoPropertyInfo.
				if (m_csDownstreamPrpty != null)
				{
					m_csDOWNRecvPrpty = m_csDownstreamPrpty.GetReceiveTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
					m_csDOWNSendPrpty = m_csDownstreamPrpty.GetSendTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
				}
				if (m_csUpstreamPrpty != null)
				{
					m_csUpRecvPrpty = m_csUpstreamPrpty.GetReceiveTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
					m_csUPSendPrpty = m_csUpstreamPrpty.GetSendTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
				}
			}
		}
		/// <summary>
		/// モデルの名称
		/// </summary>
		/// <param name="csElementName">モデルの要素名</param>
		public void SetElementName(HySString csElementName)
		{
			// EditParameter calls ToString on this value without a null check, so it must be set
			// before EditParameter runs.
			m_csElementName = csElementName;
		}
		/// <summary>
		/// 上流の接続要素のプロパティ情報の登録
		/// </summary>
		/// <param name="csInfo">接続要素のプロパティ情報</param>
		public void SetUpperElmPropertyInfo(McCellModelPropertyInfo csInfo)
		{
			// When this stays null, EditParameter disables the upper model button and the upper
			// kind box.
			m_csUpperElmPropertyInf = csInfo;
		}
		/// <summary>
		/// 上流の接続要素の転送データパターンリスト
		/// </summary>
		/// <param name="csPatternList">転送データパターンリスト</param>
		public void SetUpperElmSendTranDataPatternList(HySDataLinkedList csPatternList)
		{
			// EditParameter and UpperModelPattern_SelectedIndexChanged both read this list to find
			// patterns by data kind and name.
			m_csUpperElmSendTranDataPatternList = csPatternList;
		}
		/// <summary>
		/// 下流の接続要素のプロパティ情報の登録
		/// </summary>
		/// <param name="csInfo">接続要素のプロパティ情報</param>
		public void SetLowerElmPropertyInfo(McCellModelPropertyInfo csInfo)
		{
			// When this stays null, EditParameter disables the lower model button and the lower
			// kind box.
			m_csLowerElmPropertyInf = csInfo;
		}
		/// <summary>
		/// 下流の接続要素の転送データパターンリスト
		/// </summary>
		/// <param name="csPatternList">転送データパターンリスト</param>
		public void SetLowerElmReceiveTranDataPatternList(HySDataLinkedList csPatternList)
		{
			// EditParameter and LowerModelPattern_SelectedIndexChanged both read this list to find
			// patterns by data kind and name.
			m_csLowerElmReceiveTranDataPatternList = csPatternList;
		}
		/// <summary>
		/// モデルプロパティ編集処理
		/// </summary>
		public void EditParameter()
		{
			// Expects every setter to have run first, because this method reads all of the
			// registered fields.
			ModelName.Text = m_csElementName.ToString();
			if (m_csPropertyInfo != null)
			{
				// The ID shown comes from the graphics element that the owning screen displays, so
				// m_csScreen must be a McDotNetModelPropertyScreenBase.
				McGraphicsElement csElement = (McGraphicsElement)(((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement());
				ModelId.Text = csElement.GetID().ToString();
				if (m_csPropertyInfo.GetModelName() == null )
				{
					ModelKind.Text = "";
				}
				else
				{
					ModelKind.Text = m_csPropertyInfo.GetModelName().ToString();
				}
				if (m_csPropertyInfo.GetModelKind() == null)
				{
					ModelKindID.Text = "";
				}
				else
				{
					ModelKindID.Text = m_csPropertyInfo.GetModelKind().ToString();
				}
				// The dimensions are read from the original object, not the clone, so the boxes
				// always start at the stored values.
				Dimensional1.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim1().ToString();
				Dimensional2.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim2().ToString();
				Dimensional3.Text = ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim3().ToString();
			}

			// With no upper element, the combo box keeps its old items and is not touched here.
			if (m_csUpperElmPropertyInf == null)
			{
				this.UpperModel.Enabled = false;
				this.UpperModelKind.Text = "";
				UpperModelKind.Enabled = false;
			}
			else
			{
				this.UpperModel.Enabled = true;
				UpperModelKind.Enabled = true;
				if (m_csUpperElmPropertyInf.GetModelName() == null)
				{
					UpperModelKind.Text = "";
				}
				else
				{
					UpperModelKind.Text = m_csUpperElmPropertyInf.GetModelName().ToString();
				}
				UpperModelPattern.Enabled = true;
				UpperModelPattern.Items.Clear();
				// The blank entry is added before the sorted names, so it always stays at index 0.
				// Both SelectedIndexChanged handlers treat index 0 as the no-pattern choice.
				UpperModelPattern.Items.Add("");

				//転送データパターン
				if (m_csUpperElmSendTranDataPatternList != null)
				{
					List<string> st = new List<string>();
					McTranInfoPattern csPattern = null;
					
					for (int i = 0; i < m_csUpperElmSendTranDataPatternList.GetCount(); i++)
					{

						csPattern = (McTranInfoPattern)(m_csUpperElmSendTranDataPatternList.GetData(i));
						// Only patterns whose transfer data kind equals the model kind are listed.
						// For example, with kinds X, Y, X against model kind X, two names are
						// kept.
						if (csPattern.GetTranDataKind().Equals(m_csPropertyInfo.GetModelKind()))
						{
							st.Add(csPattern.GetName().ToString());
						}
					}
					// Only the pattern names are sorted, by the default string comparer. The blank
					// entry stays ahead of them.
					st.Sort();
					for (int i = 0; i < st.Count; i++)
					{
						UpperModelPattern.Items.Add(st[i]);
					}
					if (st.Count > 0)
					{
						// Preselects the clone's current send pattern when its name appears in the
						// list. Assigning SelectedItem raises
						// UpperModelPattern_SelectedIndexChanged whenever the index changes.
						csPattern = (McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern();
						if (csPattern != null)
						{
							for (int iLp = 0; iLp < UpperModelPattern.Items.Count; iLp++)
							{
								if (UpperModelPattern.Items[iLp].ToString() == csPattern.GetName().ToString())
								{
									UpperModelPattern.SelectedItem = csPattern.GetName().ToString();
									break;
								}
							}
						}
					}
				}
			}
			if (m_csLowerElmPropertyInf == null)
			{
				this.LowerModel.Enabled = false;
				this.LowerModelKind.Text = "";
				LowerModelKind.Enabled = false;
			}
			else
			{
				this.LowerModel.Enabled = true;
				LowerModelKind.Enabled = true;
				if (m_csLowerElmPropertyInf.GetModelName() == null)
				{
					LowerModelKind.Text = "";
				}
				else
				{
					LowerModelKind.Text = m_csLowerElmPropertyInf.GetModelName().ToString();
				}
				LowerModelPattern.Enabled = true;
				LowerModelPattern.Items.Clear();
				LowerModelPattern.Items.Add("");

				//転送データパターン
				if( m_csLowerElmReceiveTranDataPatternList != null)
				{
					List<string> st = new List<string>();
					McTranInfoPattern csPattern = null;
					for (int i = 0; i < m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
					{
						csPattern = (McTranInfoPattern)(m_csLowerElmReceiveTranDataPatternList.GetData(i));
						// The lower list is built the same way as the upper one, but from the
						// receive pattern list of the lower element.
						if (csPattern.GetTranDataKind().Equals(m_csPropertyInfo.GetModelKind()))
						{
							st.Add(csPattern.GetName().ToString());
						}
					}
					st.Sort();
					for (int i = 0; i < st.Count; i++)
					{
						LowerModelPattern.Items.Add(st[i]);
					}
					if (m_csPropertyInfo != null)
					{
						if (st.Count > 0)
						{
							// The clone's current receive pattern is tried first. If its name is
							// not in the list, bLowerFlg stays false and the fallback below runs.
							csPattern = (McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern();
							bool bLowerFlg = false;
							if (csPattern != null)
							{
								for (int iLp = 0; iLp < LowerModelPattern.Items.Count; iLp++)
								{
									if (LowerModelPattern.Items[iLp].ToString() == csPattern.GetName().ToString())
									{
										LowerModelPattern.SelectedItem = csPattern.GetName().ToString();
										bLowerFlg = true;
										break;
									}
								}
							}
							// Fallback: when the upper combo's selected name also appears in the
							// lower list, the same name is selected, the downstream cache is
							// refreshed and the downstream index map is rebuilt with
							// ConnectionDataInitial(2).
							if (!bLowerFlg)
							{
								for (int iLp = 0; iLp < st.Count; iLp++)
								{
									if (UpperModelPattern.SelectedItem != null
										&& UpperModelPattern.SelectedItem.ToString() == st[iLp])
									{
										LowerModelPattern.SelectedItem = st[iLp];
										SetLowerPttn();
										ConnectionDataInitial(2);
										bLowerFlg = true;
										break;
									}
								}
							}
						}
					}
				}
			}
			// Both summary boxes are refreshed whether or not a pattern was selected above.
			ShowConnectionParameter(0);
			ShowConnectionParameter(1);
		}

		/// <summary>
		/// 伝送条件選択内容表示
		/// </summary>
		/// <param name="iUpDownSW">上流、下流切り替え用フラグ( 0:上流 / 1:下流 )</param>
		public void ShowConnectionParameter(int iUpDownSW)
		{
			McTranInfoPattern pattern;
			HySDataCharacteristicInCell csCell;
			// Index 0 shows m_csDownstreamPrpty, the forward direction, in the upper box. Any
			// other value shows m_csUpstreamPrpty in the lower box. A missing property shows an
			// empty box.
			if (iUpDownSW == 0)
			{
				if (UpperModelSelectPattern.ScrollBars != ScrollBars.Both)
				{
					UpperModelSelectPattern.ScrollBars = ScrollBars.Both;
				}
				// The null-conditional leaves pattern null when the direction property is missing,
				// so the else branch clears the box. A mutual pattern is replaced by its
				// GetDwnPattern result before the cell characteristic is read.
				pattern = m_csDownstreamPrpty?.GetSendTranInfoPattern() as McTranInfoPattern;
				if (pattern is McMutualTranInfoPattern)
				{
					pattern = ((McMutualTranInfoPattern)pattern).GetDwnPattern();
				}
				if (pattern != null)
				{
					csCell = pattern.GetCellDataCharacteristic();
					// The text depends only on the switch value and csCell; the pattern argument
					// itself is not read by CreateConnectionParameterString.
					UpperModelSelectPattern.Text = CreateConnectionParameterString(iUpDownSW, pattern, csCell);
				}
				else
				{
					UpperModelSelectPattern.Text = "";
				}
			}
			else
			{
				if (LowerModelSelectPattern.ScrollBars != ScrollBars.Both)
				{
					LowerModelSelectPattern.ScrollBars = ScrollBars.Both;
				}
				// Same steps as the index 0 branch, but reading m_csUpstreamPrpty and writing the
				// lower box.
				pattern = m_csUpstreamPrpty?.GetSendTranInfoPattern() as McTranInfoPattern;
				if (pattern is McMutualTranInfoPattern)
				{
					pattern = ((McMutualTranInfoPattern)pattern).GetDwnPattern();
				}
				if (pattern != null)
				{
					csCell = pattern.GetCellDataCharacteristic();
					LowerModelSelectPattern.Text = CreateConnectionParameterString(iUpDownSW, pattern, csCell);
				}
				else
				{
					LowerModelSelectPattern.Text = "";
				}
			}
		}
		/// <summary>
		/// 伝送条件説明文作成
		/// </summary>
		/// <param name="iUpDownSW">上流、下流切り替え用フラグ( 0:上流 / 1:下流 )</param>
		/// <param name="pattern">伝送パターン</param>
		/// <param name="csCell">セルデータ特性</param>
		/// <returns>伝送条件説明文</returns>
		protected string CreateConnectionParameterString(int iUpDownSW, McTranInfoPattern pattern, HySDataCharacteristicInCell csCell)
		{
			string sReturnString = "";
			if (iUpDownSW == 0)
			{
				// The first line is the direction header: 0 gives the forward header, and any
				// other value gives the reverse one.
				sReturnString += "■ → □(順方向)";
			}
			else
			{
				sReturnString += "□ → ■(逆方向)";
			}
			sReturnString += Environment.NewLine;
			// The body is one line per labelled data item of the cell characteristic.
			sReturnString += CreateConnectionParameterString_sub2(csCell);
			return sReturnString;
		}
		/// <summary>
		/// 伝送条件説明文作成用下請け１
		/// </summary>
		/// <param name="maxRecordNum">最大レコード数</param>
		/// <returns>説明文</returns>
		protected string CreateConnectionParameterString_sub1(long maxRecordNum)
		{
			string sReturnString = "";
			// Builds three lines: the bracketed cell-info heading, the max-record caption, and the
			// number itself. For example, 100 gives a last line of "100".
			sReturnString += "【" + TEXT_CELLINFO_SETSTATE + "】" + Environment.NewLine
				+ "■" + TEXT_MAXRECORD_SETSTATE + Environment.NewLine
				+ maxRecordNum.ToString() + Environment.NewLine;
			return sReturnString;
		}
		/// <summary>
		/// 伝送条件説明文作成用下請け２
		/// </summary>
		/// <param name="csChara">伝送要素</param>
		/// <returns>説明文</returns>
		protected string CreateConnectionParameterString_sub2(HySDataCharacteristicInCell csChara)
		{
			string sReturnString = "";
			// The loop runs once for each entry of m_csLabel. GetDataKind fills stLabel by ref for
			// each index.
			string[] label = csChara.m_csLabel;
			string stLabel;
			string stKind;
			for (long lLp = 0; lLp < label.Length; lLp++)
			{
				stLabel = "";
				stKind = "";
				// The value returned by GetDataKind, converted to a string, overwrites anything
				// GetDataKind wrote into stKind by ref.
				stKind = Convert.ToString(csChara.GetDataKind(lLp, ref stLabel, ref stKind));
				// Items whose label comes back empty are skipped. The others produce lines such as
				// "◎:label [kind]".
				if (stLabel != "")
				{
					sReturnString += "◎:" + stLabel + " [" + stKind + "]" + Environment.NewLine;
				}
			}
			return sReturnString;
		}

		
		/// <summary>
		/// 設定チェック
		/// </summary>
		/// <returns>エラー時true/正常時false</returns>
		public bool ParaSet_Check()
		{
			// Always returns false, so every caller continues past its check.
			return false;
		}

		/// <summary>
		/// 設定が変更されているかどうか確認し、
		/// 必要に応じて設定を行います。
		/// </summary>
		/// <param name="bSetFlg">設定フラグ 設定の場合true</param>
		/// <param name="bChangeFlg1" >変更フラグ 要素の名称が変更されたら、trueを返します。</param>
		/// <param name="bChangeFlg2" >変更フラグ プロパティ情報のどれか１つが変更されたら、trueを返します。</param>
		/// <returns>変更されていたら、trueを返します。true / false</returns>
		public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
		{
			//返却値を設定
			bool bRetFlg = false;

			// long.Parse throws FormatException on empty or non-numeric text, so all three boxes
			// must hold integers when this runs.
			long lDimensional1 = long.Parse(Dimensional1.Text);
			long lDimensional2 = long.Parse( Dimensional2.Text);
			long lDimensional3 = long.Parse(Dimensional3.Text);
			// A dimension change updates the clone only when bSetFlg is true, and it never changes
			// the return value or either flag.
			if( lDimensional1 != ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim1() 
				|| lDimensional2 !=((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim2()
				|| lDimensional3 != ((McCellArrayTranInfoPropertyInfo)m_csPropertyInfo).GetDim3())
			{
				if( bSetFlg )
				{
					// The overload is chosen by the first zero. For example, 4,3,0 gives
					// SetDim(4,3), and 4,0,5 gives SetDim(4), because Dimensional2 is checked
					// before Dimensional3.
					if( lDimensional2 == 0 )
					{
						((McCellArrayTranInfoPropertyInfo)m_csTempPropertyInfo).SetDim(lDimensional1);
					}
					else if( lDimensional3 == 0 )
					{
						((McCellArrayTranInfoPropertyInfo)m_csTempPropertyInfo).SetDim(lDimensional1, lDimensional2);
					}
					else
					{
						((McCellArrayTranInfoPropertyInfo)m_csTempPropertyInfo).SetDim(lDimensional1, lDimensional2, lDimensional3);
					}
				}
			}//パラメータの変更判定

			// A changed name is written straight to the displayed graphics element, not to the
			// clone, so CopyData is not needed for it.
			McGraphicsElement csElement = (McGraphicsElement)(((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement());
			//モデル名称
			if (ModelName.Text != m_csElementName.ToString())
			{
				if (bSetFlg)
				{
					csElement.SetElementName(new HySString(ModelName.Text));
				}
				// Only a name change sets bChangeFlg1 and the return value. bChangeFlg2 is never
				// assigned here, so callers keep their initial value for it.
				bChangeFlg1 = true;
				bRetFlg = true;
			}//パラメータの変更判定
			// With bSetFlg false this method changes nothing, so UpperModel_Click and
			// LowerModel_Click can call it first just to learn whether to ask the user.
			return bRetFlg;
		}

		/// <summary>
		/// 結果の反映（作業用プロパティ情報を元のプロパティ情報へ複写します）
		/// </summary>
		public void PropertyInfoCopy()
		{
			// Public path for the owner to commit the clone into the original object without using
			// the Set button.
			m_csPropertyInfo.CopyData(m_csTempPropertyInfo);
		}

		/// <summary>
		/// フォームがアクティブになったら呼ばれます。
		/// NoticeActive()メソッドを呼び出します。
		/// </summary>
		private void ActiveEvent(object sender, EventArgs e)
		{
			((HySDotNetScreen)m_csScreen).NoticeActive();
		}
		/// <summary>
		/// フォームがアクティブでなくなったら呼ばれます。
		/// NoticeDeActive()メソッドを呼び出します。
		/// </summary>
		private void DeActiveEvent(object sender, EventArgs e)
		{
			((HySDotNetScreen)m_csScreen).NoticeDeActive();
		}
		/// <summary>
		/// [設定]ボタン押下
		/// </summary>
		private void ParaSet_Click(object sender, System.EventArgs e)
		{
			//保存変更フラグ
			bool bNameFlg = true;
			// Both flags start true and ParaModify_Check only ever sets flags to true, so the
			// bDataFlg branch below is the one taken and PropertyInfoSet(true) is called.
			bool bDataFlg = true;

			//フォームチェック
			if (ParaSet_Check() == true)
			{
				//エラーありの場合
				return;
			}

			//各パラメータの設定確認
			ParaModify_Check(true, ref bNameFlg, ref bDataFlg);

			// 結果の反映
			m_csPropertyInfo.CopyData(m_csTempPropertyInfo);
			// メッセージ・フォームは閉じる
			Close();
			// 変更時
			if (bDataFlg)
			{
		
				((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
			}
			else if (bNameFlg)
			{
				((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
			}
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();

		}
		/// <summary>
		/// [キャンセル]ボタン押下
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			// Closes without CopyData, so all edits made in the clone are dropped.
			Close();
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
		}
		/// <summary>
		/// [上流モデルプロパティ]ボタン押下
		/// </summary>
		private void UpperModel_Click(object sender, System.EventArgs e)
		{
			//先端ポートのイテレータ
			HySIdentifier csUPPortID = null;
			//後端ポートのイテレータ
			HySIdentifier csDOWPortID = null;
			//設定用フラグ
			bool bNameFlg = false;
			// Both flags start false, so after a confirmed save PropertyInfoSet(true) is reached
			// only if bDataFlg becomes true. ParaModify_Check sets only bChangeFlg1, so a name
			// change leads to PropertyInfoSet(false).
			bool bDataFlg = false;

			McGraphicsElement csElement = (McGraphicsElement)(((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement());
			// GetPortID fills both port IDs by ref. The upper port is used to find the neighbour,
			// and nothing happens when that port is an upper terminal port.
			csElement.GetPortID(ref csUPPortID, ref csDOWPortID);
			if (csElement.GetPort(csUPPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.UPPER_TERMINALPORT)
			{
				return;
			}
			if ( ParaSet_Check() == true) {
				//エラーありの場合
				return;
			}
			// The question is shown only when ParaModify_Check reports a change. On No, or with no
			// change, the clone is not copied back, and closing the form discards it.
			if (ParaModify_Check(false, ref bNameFlg, ref bDataFlg) == true
				&& System.Windows.Forms.MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question) ==
					System.Windows.Forms.DialogResult.Yes) {
					//各パラメータの設定確認
					ParaModify_Check(true, ref bNameFlg, ref bDataFlg);
					// The clone is copied back only inside this confirmed branch.
					m_csPropertyInfo.CopyData(m_csTempPropertyInfo);
					if (bDataFlg)
					{
						
						((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
					}
					else if (bNameFlg)
					{
						((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
					}
			}
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).JunctureModelPropertyDispReq(csElement.GetPort(csUPPortID).GetParentElm());
			// The request to show the connected element's properties is sent before this form
			// closes and before ClosedForm is called.
			Close();
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
		}
		/// <summary>
		/// [下流モデルプロパティ]ボタン押下
		/// </summary>
		private void LowerModel_Click(object sender, System.EventArgs e)
		{
			//先端ポートのイテレータ
			HySIdentifier csUPPortID = null;
			//後端ポートのイテレータ
			HySIdentifier csDOWPortID = null;
			//設定用フラグ
			bool bNameFlg = false;
			bool bDataFlg = false;

			McGraphicsElement csElement = (McGraphicsElement)(((McDotNetModelPropertyScreenBase)m_csScreen).GetPropertyDispElement());
			csElement.GetPortID(ref csUPPortID, ref csDOWPortID);
			// Mirror of UpperModel_Click: the downstream port is checked against
			// LOWER_TERMINALPORT, and its parent element is shown next.
			if (csElement.GetPort(csDOWPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.LOWER_TERMINALPORT)
			{
				return;
			}
			if ( ParaSet_Check() == true) {
				//エラーありの場合
				return;
			}
			if (ParaModify_Check(false, ref bNameFlg, ref bDataFlg) == true
				&& System.Windows.Forms.MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE,
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question) ==
					System.Windows.Forms.DialogResult.Yes) {
					//各パラメータの設定確認
					ParaModify_Check(true, ref bNameFlg, ref bDataFlg);
					m_csPropertyInfo.CopyData(m_csTempPropertyInfo);
					if (bDataFlg)
					{
						
						((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(true);
					}
					else if (bNameFlg)
					{
						((McDotNetTranInfoCellPropertyScreen)m_csScreen).PropertyInfoSet(false);
					}
			}
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).JunctureModelPropertyDispReq(csElement.GetPort(csDOWPortID).GetParentElm());
			Close();
			((McDotNetTranInfoCellPropertyScreen)m_csScreen).ClosedForm();
		}
		/// <summary>
		/// 上流接続機能情報（コンボボックスチェンジ）
		/// </summary>
		private void UpperModelPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			long lDim1 = 0;
			long lDim2 = 0;
			long lDim3 = 0;
			long lCellSum = 0;
			string stCellArrayPattern = "";
			// The clone's send pattern before the change. It is used below to skip reinitialising
			// when the same name is chosen again.
			McTranInfoPattern csPttn = (McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern();

			if (UpperModelPattern.SelectedIndex == 0)
			{
				UpperModelSelectPattern.Text = "";
				UpperModelSelectPattern.Enabled = false;
				// Index 0 is the blank entry, so choosing it disables the summary box and clears
				// the clone's upper pattern ID.
				m_csTempPropertyInfo.SetUpperConnectionPatternID(new HySID(""));
			}
			else
			{
				UpperModelSelectPattern.Enabled = true;

				if (m_csUpperElmSendTranDataPatternList != null)
				{
					McTranInfoPattern currPttn = null;
					for (int i = 0; i < m_csUpperElmSendTranDataPatternList.GetCount(); i++)
					{
						currPttn = (McTranInfoPattern)(m_csUpperElmSendTranDataPatternList.GetData(i));
						// The pattern is found by both data kind and displayed name. The first
						// match ends the loop.
						if (currPttn.GetTranDataKind().Equals(m_csPropertyInfo.GetModelKind())
							&& UpperModelPattern.SelectedItem.ToString() == currPttn.GetName().ToString())
						{
							currPttn.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lCellSum);
							stCellArrayPattern = currPttn.GetName().ToString() + "\r\n" +
								 currPttn.GetTranDataKind().ToString() + "\r\nセル配列\r\n"+ "(１次元：" + lDim1.ToString() + ")";
							if (lDim2 != 0)
							{
								stCellArrayPattern += "\r\n(" + McDotNetViewerResources.PROPERTY_PATTERN_2D + lDim2.ToString() + ")";
							}
							if (lDim3 != 0)
							{
								stCellArrayPattern += "\r\n(" + McDotNetViewerResources.PROPERTY_PATTERN_3D + lDim3.ToString() + ")";
							}
							// Only a different pattern is stored: it is written to the clone, the
							// upstream cache is refreshed, its index map is rebuilt, and the
							// auto-connect handler is called directly so the lower combo can
							// follow the new choice.
							if (csPttn == null || UpperModelPattern.SelectedItem.ToString() != csPttn.GetName().ToString())
							{
								m_csTempPropertyInfo.SetUpperConnectionPattern((McMutualTranInfoPattern)currPttn);
								SetUpperPttn();
								ConnectionDataInitial(1); //初期化
								m_csUpstreamPrpty = m_csTempPropertyInfo.GetUpstreamTranInfoProperty();
								checkBoxAutoConnect_CheckedChanged(sender, e);
							}
							break;
						}
					}
				}
			}
			// Refreshes the upstream cache on every path. Box 0 is then redrawn, and
			// ShowConnectionParameter(0) reads m_csDownstreamPrpty.
			m_csUpstreamPrpty = m_csTempPropertyInfo.GetUpstreamTranInfoProperty();
			ShowConnectionParameter(0);
		}
		/// <summary>
		/// 下流接続機能情報（コンボボックスチェンジ）
		/// </summary>
		private void LowerModelPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			long lDim1 = 0;
			long lDim2 = 0;
			long lDim3 = 0;
			long lCellSum = 0;
			string stCellArrayPattern = "";
			McTranInfoPattern csPttn = (McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern();
			
			// Index 0 is the blank entry. It disables the lower summary box and clears the clone's
			// lower pattern ID.
			if (LowerModelPattern.SelectedIndex == 0)
			{
				LowerModelSelectPattern.Text = "";
				LowerModelSelectPattern.Enabled = false;
				m_csTempPropertyInfo.SetLowerConnectionPatternID(new HySID(""));
			}
			else
			{
				LowerModelSelectPattern.Enabled = true;
				if (m_csLowerElmReceiveTranDataPatternList !=  null)
				{

					McTranInfoPattern currPttn = null;
					for (int i = 0; i < m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
					{
						currPttn = (McTranInfoPattern)(m_csLowerElmReceiveTranDataPatternList.GetData(i));
						if (currPttn.GetTranDataKind().Equals(m_csPropertyInfo.GetModelKind())
							&& LowerModelPattern.SelectedItem.ToString() == currPttn.GetName().ToString())
						{
							currPttn.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lCellSum);
							stCellArrayPattern = currPttn.GetName().ToString() + "\r\n" +
								 currPttn.GetTranDataKind().ToString() + "\r\nセル配列\r\n" +"(１次元：" + lDim1.ToString() + ")";
								
							if (lDim2 != 0)
							{
								stCellArrayPattern += "\r\n(" + McDotNetViewerResources.PROPERTY_PATTERN_2D + lDim2.ToString() + ")";
							}
							if (lDim3 != 0)
							{
								stCellArrayPattern += "\r\n(" + McDotNetViewerResources.PROPERTY_PATTERN_3D + lDim3.ToString() + ")";
							}
							// A different pattern triggers SetLowerPttn and
							// ConnectionDataInitial(2). Reselecting the current name only
							// refreshes the display.
							if (csPttn == null || LowerModelPattern.SelectedItem.ToString() != csPttn.GetName().ToString())
							{
								m_csTempPropertyInfo.SetLowerConnectionPattern((McMutualTranInfoPattern)currPttn);
								SetLowerPttn();
								ConnectionDataInitial(2); //初期化
								m_csDownstreamPrpty = m_csTempPropertyInfo.GetDownstreamTranInfoProperty();
							}
							break;
						}
					}
				}
			}
			m_csDownstreamPrpty = m_csTempPropertyInfo.GetDownstreamTranInfoProperty();
			
			ShowConnectionParameter(1);
		}
		/// <summary>
		/// 上流の設定実施
		/// </summary>
		protected void SetUpperPttn()
		{
			// Must run after the clone's upstream pattern changes, so that ConnectionDataInitial
			// works on the new objects rather than the old cached ones.
			m_csUpstreamPrpty = m_csTempPropertyInfo.GetUpstreamTranInfoProperty();
			m_csUpRecvPrpty = m_csUpstreamPrpty.GetReceiveTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
			m_csUPSendPrpty = m_csUpstreamPrpty.GetSendTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
		}
		/// <summary>
		/// 下流の設定実施
		/// </summary>
		protected void SetLowerPttn()
		{
			// Must run after the clone's downstream pattern changes. ConnectionDataInitial reads
			// m_csDownstreamPrpty without a null check.
			m_csDownstreamPrpty = m_csTempPropertyInfo.GetDownstreamTranInfoProperty();
			m_csDOWNRecvPrpty = m_csDownstreamPrpty.GetReceiveTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
			m_csDOWNSendPrpty = m_csDownstreamPrpty.GetSendTranInfoPattern() as McCellArrayTranInfoPropertyInfo;
		}

		/// <summary>
		/// 伝送先のセル配列パラメータの設定
		/// (下流接続時はセルデータを下記で初期化)
		/// 送信側のデータ：上流・下流共に同じ
		/// 受信側のデータ：上流・下流共に同じ
		/// </summary>
		/// <param name="iInitSW">1:上流初期化 / 2:下流初期化（通常使用しない）</param>
		/// <returns>なし</returns>
		private void ConnectionDataInitial(int iInitSW)
		{
			// maxCell defaults to 8 and is replaced by a pattern's data number when that pattern
			// exists.
			long maxCell = 8;
			long maxData = 0;

			if (iInitSW == 2)
			{
				//受信リスト設定
				if( m_csTempPropertyInfo.GetReceiveTranInfoPattern() != null)
				{
					// The clone and the downstream property each get a new getter sized to their
					// receive pattern's data number, or 8 if there is none.
					maxCell = ((McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				m_csTempPropertyInfo.SetCellDataGetter(new HySCellDataGetter(maxCell));
				
				//送信リスト設定（こちらは直結モデルにあわせている為、初期化なし）
				maxCell = 8;
				if (m_csDownstreamPrpty.GetReceiveTranInfoPattern() != null)
				{
					maxCell = ((McTranInfoPattern)m_csDownstreamPrpty.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				m_csDownstreamPrpty.SetCellDataGetter(new HySCellDataGetter(maxCell));

				//（直結による）初期設定
				//データ部のデータ取得先のインデックスを初期化
				maxData = 0;
				if (m_csUpstreamPrpty.GetSendTranInfoPattern() != null)
				{
					maxData = ((McTranInfoPattern)m_csUpstreamPrpty.GetSendTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				// The upstream getter maps slots 0..maxData-1 to themselves and the rest to -1, -2
				// and so on. For example, maxData 2 with maxCell 5 gives 0→0, 1→1, 2→-1, 3→-2,
				// 4→-3.
				for (long i = 0; i < maxData; i++)
				{
					m_csUpstreamPrpty.GetCellDataGetter().SetIdx(i, i);
				}
				//有効でないインデックスを初期化
				long j = -1;
				// Here maxCell is still the downstream receive size set above, so the upstream
				// map's length follows that size.
				for (long i = maxData; i < maxCell; i++)
				{
					m_csUpstreamPrpty.GetCellDataGetter().SetIdx(i, j);
					j--;
				}
			}
			if (iInitSW == 1)
			{
				// 送信リスト設定
				if (m_csTempPropertyInfo.GetSendTranInfoPattern() != null)
				{
					// The clone's existing getter is updated, not replaced. Slots from the send
					// data number up to 8 get -1, -2 and so on; for a data number of 3, slots 3..7
					// get -1..-5.
					maxData = ((McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				long j = -1;
				for (long i = maxData; i < maxCell; i++)
				{
					m_csTempPropertyInfo.GetCellDataGetter().SetIdx(i, j);
					j--;
				}
				// 受信リスト設定（直結モデルにあわせている為、初期化なし）
				maxData = 0;
				if (m_csDownstreamPrpty.GetSendTranInfoPattern() != null)
				{
					maxData = ((McTranInfoPattern)m_csDownstreamPrpty.GetSendTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				// The downstream getter maps its first maxData slots to themselves and marks the
				// rest, up to 8, as negative.
				for (long i = 0; i < maxData; i++)
				{
					m_csDownstreamPrpty.GetCellDataGetter().SetIdx(i, i);
				} 
				j = -1;
				for (long i = maxData; i < maxCell; i++)
				{
					m_csDownstreamPrpty.GetCellDataGetter().SetIdx(i, j);
					j--;
				}
				// 上流
				maxCell = 8;
				// Last, the upstream property gets a new getter sized to its receive pattern's
				// data number, or 8.
				if (m_csUpstreamPrpty.GetReceiveTranInfoPattern() != null)
				{
					maxCell = ((McTranInfoPattern)m_csUpstreamPrpty.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
				}
				m_csUpstreamPrpty.SetCellDataGetter(new HySCellDataGetter(maxCell));
			}
		}
		/// <summary>
		/// [ヘルプ]ボタン押下
		/// </summary>
		private void Help_Button_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 下流接続プロパティ設定
		/// 上流→下流方向のプロパティ設定
		/// 送信先へ流れるデータの個別設定
		/// </summary>
		private void buttonDownstreamPrpty_Click(object sender, System.EventArgs e)
		{
			McDotNetTranInfoCellPropertyConnectionForm csEventFrom;
			csEventFrom = new McDotNetTranInfoCellPropertyConnectionForm();
			csEventFrom.Owner = this;
			csEventFrom.TopMost = false;
			csEventFrom.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			
			csEventFrom.SetModelPropertyInfo(m_csDownstreamPrpty);
			csEventFrom.EditParameter();
			csEventFrom.Text = "【上流】→【下流】\u3000上流セル接続設定";
			csEventFrom.SetModelLabelName(true);
			// csDefData is built from the current getter before the dialog opens. Any result other
			// than OK puts it back.
			HySCellDataGetter csDefData = new HySCellDataGetter(m_csDownstreamPrpty.GetCellDataGetter());
			if (csEventFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_bConnectionModifyFlg = true;
			}
			else
			{
				//キャンセルを押下したら戻す
				m_csDownstreamPrpty.SetCellDataGetter(csDefData);
			}
			// The property is written back into the clone whatever the dialog result, so the clone
			// always holds the current object.
			m_csTempPropertyInfo.SetDownstreamTranInfoProperty(m_csDownstreamPrpty);
			csEventFrom.Dispose();
		}
		/// <summary>
		/// 上流接続プロパティ設定
		/// 下流→上流方向のプロパティ設定
		/// 送信先へ流れるデータの個別設定
		/// </summary>
		private void buttonUpstreamPrpty_Click(object sender, System.EventArgs e)
		{
			McDotNetTranInfoCellPropertyConnectionForm csEventFrom;
			csEventFrom = new McDotNetTranInfoCellPropertyConnectionForm();
			csEventFrom.Owner = this;
			csEventFrom.TopMost = false;
			csEventFrom.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

			csEventFrom.SetModelPropertyInfo(m_csUpstreamPrpty);
			csEventFrom.EditParameter();
			csEventFrom.Text = "【下流】→【上流】\u3000逆方向セル接続設定";
			csEventFrom.SetModelLabelName(false);
			
			// Same snapshot and restore as the downstream button, applied to the upstream
			// property.
			HySCellDataGetter csDefData = new HySCellDataGetter(m_csUpstreamPrpty.GetCellDataGetter());
			if (csEventFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_bConnectionModifyFlg = true;
			}
			else
			{
				//キャンセルを押下したら戻す
				m_csUpstreamPrpty.SetCellDataGetter(csDefData);
			}
			m_csTempPropertyInfo.SetUpstreamTranInfoProperty(m_csUpstreamPrpty);
			csEventFrom.Dispose();
		}

		/// <summary>
		/// When checked, this selects the lower item whose text equals the upper selection. That
		/// raises LowerModelPattern_SelectedIndexChanged if the index changes. Unchecking changes
		/// nothing, and UpperModelPattern_SelectedIndexChanged also calls this handler directly.
		/// </summary>
		private void checkBoxAutoConnect_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAutoConnect.Checked)
			{
				for (int iLp = 0; iLp < LowerModelPattern.Items.Count; iLp++)
				{
					if (UpperModelPattern.SelectedItem != null
						&& LowerModelPattern.Items[iLp].ToString() == UpperModelPattern.SelectedItem.ToString())
					{
						LowerModelPattern.SelectedItem = UpperModelPattern.SelectedItem.ToString();
						break;
					}
				}
			}
		}

		/// <summary>
		/// フォームに表示されているリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ オブジェクトを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, not when a
			// finalizer calls this.
			if( disposing ){
				if( components != null )
					components.Dispose();
			}
			// The base class runs last, after this form's own resources are released.
			base.Dispose( disposing );
		}

		/// <summary>メッセージボックスタイトル</summary>
		static readonly string MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT");
		/// <summary>セットアップ確認メッセージ定義</summary>
		static readonly string MSG_DATA_SET = McMessage.GetString("MC_MSG_QUESTION_CONFILM_DATA_SETUP");
		/// <summary>伝送セルの設定状態</summary>
		static readonly string TEXT_CELLINFO_SETSTATE = Properties.McDotNetViewerResources.TEXT_CELLINFO_SETSTATE;	
		/// <summary>伝送セルの最大レコード数</summary>
		static readonly string TEXT_MAXRECORD_SETSTATE = Properties.McDotNetViewerResources.TEXT_MAXRECORD_SETSTATE;	
		/// <summary>伝送データの未設定状態</summary>
		static readonly string TEXT_SENDINFO_SETSTATE = Properties.McDotNetViewerResources.TEXT_SENDINFO_SETSTATE;	
		/// <summary>パラメタ設定チェックメッセージボックス用タイトル文字</summary>
		static readonly string MGSBOX_TITLE_PARAMSET_CHECK = Properties.McDotNetViewerResources.MGSBOX_TITLE_PARAMSET_CHECK;
		/// <summary>セル配列数が上限を超えています。エラーメッセージ</summary>
		static readonly string TEXT_CELL_ARRAY_PARAM_TOO_LARGE = Properties.McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_TOO_LARGE;
		/// <summary>セル配列数が不正エラーメッセージ</summary>
		static readonly string TEXT_CELL_ARRAY_PARAM_ERR_MSG = Properties.McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG;
		/// <summary>セル配列数の入力値不正メッセージ（情報）</summary>
		static readonly string TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO = Properties.McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO;
		/// <summary>セル配列数の入力値不一致メッセージ（プロパティ情報の値と比べてチェック）</summary>
		static readonly string TEXT_CELL_ARRAY_PARAM_UNMATCH = Properties.McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_UNMATCH;
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetMutualTranforPropertyForm));
			this.HelpJump_button = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.ParaSet = new System.Windows.Forms.Button();
			this.LowerModelKind = new System.Windows.Forms.TextBox();
			this.UpperModelKind = new System.Windows.Forms.TextBox();
			this.LowerModel = new System.Windows.Forms.Button();
			this.UpperModel = new System.Windows.Forms.Button();
			this.ModelKindID = new System.Windows.Forms.TextBox();
			this.ModelKind = new System.Windows.Forms.TextBox();
			this.LabelModelKind = new System.Windows.Forms.Label();
			this.LabelModelKindID = new System.Windows.Forms.Label();
			this.ModelId = new System.Windows.Forms.TextBox();
			this.ModelName = new System.Windows.Forms.TextBox();
			this.LabelModelName = new System.Windows.Forms.Label();
			this.LabelModelId = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonDownstreamPrpty = new System.Windows.Forms.Button();
			this.buttonUpstreamPrpty = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.labelDimNum = new System.Windows.Forms.Label();
			this.LowerModelSelectPattern = new System.Windows.Forms.TextBox();
			this.UpperModelSelectPattern = new System.Windows.Forms.TextBox();
			this.LowerModelPattern = new System.Windows.Forms.ComboBox();
			this.UpperModelPattern = new System.Windows.Forms.ComboBox();
			this.checkBoxAutoConnect = new System.Windows.Forms.CheckBox();
			this.LabelDimensional3 = new System.Windows.Forms.Label();
			this.Dimensional3 = new System.Windows.Forms.TextBox();
			this.LabelDimensional2 = new System.Windows.Forms.Label();
			this.Dimensional2 = new System.Windows.Forms.TextBox();
			this.LabelDimensional1 = new System.Windows.Forms.Label();
			this.Dimensional1 = new System.Windows.Forms.TextBox();
			this.LabelCellArray = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// HelpJump_button
			// 
			this.HelpJump_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.HelpJump_button.Image = ((System.Drawing.Image)(resources.GetObject("HelpJump_button.Image")));
			this.HelpJump_button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.HelpJump_button.Location = new System.Drawing.Point(473, 386);
			this.HelpJump_button.Name = "HelpJump_button";
			this.HelpJump_button.Size = new System.Drawing.Size(26, 25);
			this.HelpJump_button.TabIndex = 44;
			this.HelpJump_button.UseVisualStyleBackColor = true;
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Enabled = false;
			this.Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Cancel.Location = new System.Drawing.Point(72, 391);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 25);
			this.Cancel.TabIndex = 43;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Visible = false;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// ParaSet
			// 
			this.ParaSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ParaSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ParaSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ParaSet.Location = new System.Drawing.Point(308, 390);
			this.ParaSet.Name = "ParaSet";
			this.ParaSet.Size = new System.Drawing.Size(80, 25);
			this.ParaSet.TabIndex = 42;
			this.ParaSet.Text = "Set";
			this.ParaSet.UseVisualStyleBackColor = true;
			this.ParaSet.Click += new System.EventHandler(this.ParaSet_Click);
			// 
			// LowerModelKind
			// 
			this.LowerModelKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LowerModelKind.Location = new System.Drawing.Point(256, 137);
			this.LowerModelKind.Name = "LowerModelKind";
			this.LowerModelKind.ReadOnly = true;
			this.LowerModelKind.Size = new System.Drawing.Size(170, 19);
			this.LowerModelKind.TabIndex = 56;
			this.LowerModelKind.TabStop = false;
			this.LowerModelKind.Text = " ";
			// 
			// UpperModelKind
			// 
			this.UpperModelKind.Location = new System.Drawing.Point(7, 137);
			this.UpperModelKind.Name = "UpperModelKind";
			this.UpperModelKind.ReadOnly = true;
			this.UpperModelKind.Size = new System.Drawing.Size(170, 19);
			this.UpperModelKind.TabIndex = 55;
			this.UpperModelKind.TabStop = false;
			this.UpperModelKind.Text = " ";
			// 
			// LowerModel
			// 
			this.LowerModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LowerModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LowerModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LowerModel.Location = new System.Drawing.Point(299, 106);
			this.LowerModel.Name = "LowerModel";
			this.LowerModel.Size = new System.Drawing.Size(80, 25);
			this.LowerModel.TabIndex = 54;
			this.LowerModel.Text = "Lower model";
			this.LowerModel.UseVisualStyleBackColor = true;
			this.LowerModel.Click += new System.EventHandler(this.LowerModel_Click);
			// 
			// UpperModel
			// 
			this.UpperModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.UpperModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.UpperModel.Location = new System.Drawing.Point(50, 106);
			this.UpperModel.Name = "UpperModel";
			this.UpperModel.Size = new System.Drawing.Size(80, 25);
			this.UpperModel.TabIndex = 53;
			this.UpperModel.Text = "Upper model";
			this.UpperModel.UseVisualStyleBackColor = true;
			this.UpperModel.Click += new System.EventHandler(this.UpperModel_Click);
			// 
			// ModelKindID
			// 
			this.ModelKindID.Location = new System.Drawing.Point(97, 79);
			this.ModelKindID.Name = "ModelKindID";
			this.ModelKindID.ReadOnly = true;
			this.ModelKindID.Size = new System.Drawing.Size(270, 19);
			this.ModelKindID.TabIndex = 52;
			this.ModelKindID.TabStop = false;
			// 
			// ModelKind
			// 
			this.ModelKind.Location = new System.Drawing.Point(97, 59);
			this.ModelKind.MaxLength = 0;
			this.ModelKind.Name = "ModelKind";
			this.ModelKind.ReadOnly = true;
			this.ModelKind.Size = new System.Drawing.Size(270, 19);
			this.ModelKind.TabIndex = 50;
			this.ModelKind.TabStop = false;
			// 
			// LabelModelKind
			// 
			this.LabelModelKind.AutoSize = true;
			this.LabelModelKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelModelKind.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelModelKind.Location = new System.Drawing.Point(12, 61);
			this.LabelModelKind.Name = "LabelModelKind";
			this.LabelModelKind.Size = new System.Drawing.Size(81, 13);
			this.LabelModelKind.TabIndex = 49;
			this.LabelModelKind.Text = "Category name:";
			// 
			// LabelModelKindID
			// 
			this.LabelModelKindID.AutoSize = true;
			this.LabelModelKindID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelModelKindID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelModelKindID.Location = new System.Drawing.Point(12, 81);
			this.LabelModelKindID.Name = "LabelModelKindID";
			this.LabelModelKindID.Size = new System.Drawing.Size(52, 13);
			this.LabelModelKindID.TabIndex = 51;
			this.LabelModelKindID.Text = "Category:";
			// 
			// ModelId
			// 
			this.ModelId.Location = new System.Drawing.Point(97, 39);
			this.ModelId.Name = "ModelId";
			this.ModelId.ReadOnly = true;
			this.ModelId.Size = new System.Drawing.Size(270, 19);
			this.ModelId.TabIndex = 48;
			this.ModelId.TabStop = false;
			// 
			// ModelName
			// 
			this.ModelName.Location = new System.Drawing.Point(97, 19);
			this.ModelName.MaxLength = 0;
			this.ModelName.Name = "ModelName";
			this.ModelName.Size = new System.Drawing.Size(270, 19);
			this.ModelName.TabIndex = 46;
			this.ModelName.TabStop = false;
			// 
			// LabelModelName
			// 
			this.LabelModelName.AutoSize = true;
			this.LabelModelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelModelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelModelName.Location = new System.Drawing.Point(12, 21);
			this.LabelModelName.Name = "LabelModelName";
			this.LabelModelName.Size = new System.Drawing.Size(38, 13);
			this.LabelModelName.TabIndex = 45;
			this.LabelModelName.Text = "Name:";
			// 
			// LabelModelId
			// 
			this.LabelModelId.AutoSize = true;
			this.LabelModelId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelModelId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelModelId.Location = new System.Drawing.Point(12, 41);
			this.LabelModelId.Name = "LabelModelId";
			this.LabelModelId.Size = new System.Drawing.Size(21, 13);
			this.LabelModelId.TabIndex = 47;
			this.LabelModelId.Text = "ID:";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button1.Location = new System.Drawing.Point(401, 391);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(26, 25);
			this.button1.TabIndex = 57;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Help_Button_Click);
			// 
			// buttonDownstreamPrpty
			// 
			this.buttonDownstreamPrpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDownstreamPrpty.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonDownstreamPrpty.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonDownstreamPrpty.Location = new System.Drawing.Point(7, 334);
			this.buttonDownstreamPrpty.Name = "buttonDownstreamPrpty";
			this.buttonDownstreamPrpty.Size = new System.Drawing.Size(170, 42);
			this.buttonDownstreamPrpty.TabIndex = 58;
			this.buttonDownstreamPrpty.Text = "順方向（【上】 → 【下】）へ流れる情報プロパティ設定";
			this.buttonDownstreamPrpty.UseVisualStyleBackColor = false;
			this.buttonDownstreamPrpty.Click += new System.EventHandler(this.buttonDownstreamPrpty_Click);
			// 
			// buttonUpstreamPrpty
			// 
			this.buttonUpstreamPrpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpstreamPrpty.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonUpstreamPrpty.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonUpstreamPrpty.Location = new System.Drawing.Point(256, 332);
			this.buttonUpstreamPrpty.Name = "buttonUpstreamPrpty";
			this.buttonUpstreamPrpty.Size = new System.Drawing.Size(166, 44);
			this.buttonUpstreamPrpty.TabIndex = 59;
			this.buttonUpstreamPrpty.Text = "逆方向（【上】 ← 【下】）へ流れる情報プロパティ設定";
			this.buttonUpstreamPrpty.UseVisualStyleBackColor = false;
			this.buttonUpstreamPrpty.Click += new System.EventHandler(this.buttonUpstreamPrpty_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 315);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(199, 12);
			this.label1.TabIndex = 60;
			this.label1.Text = "順方向／逆方向伝送データの個別設定";
			// 
			// labelDimNum
			// 
			this.labelDimNum.AutoSize = true;
			this.labelDimNum.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelDimNum.Location = new System.Drawing.Point(216, 109);
			this.labelDimNum.Name = "labelDimNum";
			this.labelDimNum.Size = new System.Drawing.Size(29, 19);
			this.labelDimNum.TabIndex = 61;
			this.labelDimNum.Text = "⇒";
			// 
			// LowerModelSelectPattern
			// 
			this.LowerModelSelectPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LowerModelSelectPattern.Location = new System.Drawing.Point(256, 189);
			this.LowerModelSelectPattern.Multiline = true;
			this.LowerModelSelectPattern.Name = "LowerModelSelectPattern";
			this.LowerModelSelectPattern.ReadOnly = true;
			this.LowerModelSelectPattern.Size = new System.Drawing.Size(170, 84);
			this.LowerModelSelectPattern.TabIndex = 65;
			this.LowerModelSelectPattern.TabStop = false;
			this.LowerModelSelectPattern.Text = " ";
			// 
			// UpperModelSelectPattern
			// 
			this.UpperModelSelectPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.UpperModelSelectPattern.Location = new System.Drawing.Point(7, 189);
			this.UpperModelSelectPattern.Multiline = true;
			this.UpperModelSelectPattern.Name = "UpperModelSelectPattern";
			this.UpperModelSelectPattern.ReadOnly = true;
			this.UpperModelSelectPattern.Size = new System.Drawing.Size(170, 84);
			this.UpperModelSelectPattern.TabIndex = 64;
			this.UpperModelSelectPattern.TabStop = false;
			this.UpperModelSelectPattern.Text = " ";
			// 
			// LowerModelPattern
			// 
			this.LowerModelPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LowerModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LowerModelPattern.FormattingEnabled = true;
			this.LowerModelPattern.Location = new System.Drawing.Point(256, 163);
			this.LowerModelPattern.Name = "LowerModelPattern";
			this.LowerModelPattern.Size = new System.Drawing.Size(170, 20);
			this.LowerModelPattern.TabIndex = 63;
			this.LowerModelPattern.SelectedIndexChanged += new System.EventHandler(this.LowerModelPattern_SelectedIndexChanged);
			// 
			// UpperModelPattern
			// 
			this.UpperModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UpperModelPattern.FormattingEnabled = true;
			this.UpperModelPattern.Location = new System.Drawing.Point(7, 163);
			this.UpperModelPattern.Name = "UpperModelPattern";
			this.UpperModelPattern.Size = new System.Drawing.Size(170, 20);
			this.UpperModelPattern.TabIndex = 62;
			this.UpperModelPattern.SelectedIndexChanged += new System.EventHandler(this.UpperModelPattern_SelectedIndexChanged);
			// 
			// checkBoxAutoConnect
			// 
			this.checkBoxAutoConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxAutoConnect.AutoSize = true;
			this.checkBoxAutoConnect.Location = new System.Drawing.Point(7, 287);
			this.checkBoxAutoConnect.Name = "checkBoxAutoConnect";
			this.checkBoxAutoConnect.Size = new System.Drawing.Size(341, 16);
			this.checkBoxAutoConnect.TabIndex = 66;
			this.checkBoxAutoConnect.Text = "上流モデルの接続パターンに合わせた下流接続バターンの自動選択";
			this.checkBoxAutoConnect.UseVisualStyleBackColor = true;
			this.checkBoxAutoConnect.CheckedChanged += new System.EventHandler(this.checkBoxAutoConnect_CheckedChanged);
			// 
			// LabelDimensional3
			// 
			this.LabelDimensional3.AutoSize = true;
			this.LabelDimensional3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelDimensional3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelDimensional3.Location = new System.Drawing.Point(199, 232);
			this.LabelDimensional3.Name = "LabelDimensional3";
			this.LabelDimensional3.Size = new System.Drawing.Size(37, 13);
			this.LabelDimensional3.TabIndex = 73;
			this.LabelDimensional3.Text = "3次元";
			// 
			// Dimensional3
			// 
			this.Dimensional3.Enabled = false;
			this.Dimensional3.Location = new System.Drawing.Point(195, 247);
			this.Dimensional3.MaxLength = 0;
			this.Dimensional3.Name = "Dimensional3";
			this.Dimensional3.Size = new System.Drawing.Size(47, 19);
			this.Dimensional3.TabIndex = 72;
			this.Dimensional3.TabStop = false;
			this.Dimensional3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelDimensional2
			// 
			this.LabelDimensional2.AutoSize = true;
			this.LabelDimensional2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelDimensional2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelDimensional2.Location = new System.Drawing.Point(199, 195);
			this.LabelDimensional2.Name = "LabelDimensional2";
			this.LabelDimensional2.Size = new System.Drawing.Size(37, 13);
			this.LabelDimensional2.TabIndex = 71;
			this.LabelDimensional2.Text = "2次元";
			// 
			// Dimensional2
			// 
			this.Dimensional2.Enabled = false;
			this.Dimensional2.Location = new System.Drawing.Point(195, 210);
			this.Dimensional2.MaxLength = 0;
			this.Dimensional2.Name = "Dimensional2";
			this.Dimensional2.Size = new System.Drawing.Size(47, 19);
			this.Dimensional2.TabIndex = 70;
			this.Dimensional2.TabStop = false;
			this.Dimensional2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelDimensional1
			// 
			this.LabelDimensional1.AutoSize = true;
			this.LabelDimensional1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelDimensional1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelDimensional1.Location = new System.Drawing.Point(199, 158);
			this.LabelDimensional1.Name = "LabelDimensional1";
			this.LabelDimensional1.Size = new System.Drawing.Size(37, 13);
			this.LabelDimensional1.TabIndex = 69;
			this.LabelDimensional1.Text = "1次元";
			// 
			// Dimensional1
			// 
			this.Dimensional1.Location = new System.Drawing.Point(195, 173);
			this.Dimensional1.MaxLength = 0;
			this.Dimensional1.Name = "Dimensional1";
			this.Dimensional1.Size = new System.Drawing.Size(47, 19);
			this.Dimensional1.TabIndex = 68;
			this.Dimensional1.TabStop = false;
			this.Dimensional1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelCellArray
			// 
			this.LabelCellArray.AutoSize = true;
			this.LabelCellArray.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.LabelCellArray.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.LabelCellArray.Location = new System.Drawing.Point(186, 144);
			this.LabelCellArray.Name = "LabelCellArray";
			this.LabelCellArray.Size = new System.Drawing.Size(63, 13);
			this.LabelCellArray.TabIndex = 67;
			this.LabelCellArray.Text = "セル配列数";
			// 
			// McDotNetMutualTranforPropertyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 422);
			this.Controls.Add(this.LabelDimensional3);
			this.Controls.Add(this.Dimensional3);
			this.Controls.Add(this.LabelDimensional2);
			this.Controls.Add(this.Dimensional2);
			this.Controls.Add(this.LabelDimensional1);
			this.Controls.Add(this.Dimensional1);
			this.Controls.Add(this.LabelCellArray);
			this.Controls.Add(this.checkBoxAutoConnect);
			this.Controls.Add(this.LowerModelSelectPattern);
			this.Controls.Add(this.UpperModelSelectPattern);
			this.Controls.Add(this.LowerModelPattern);
			this.Controls.Add(this.UpperModelPattern);
			this.Controls.Add(this.labelDimNum);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonUpstreamPrpty);
			this.Controls.Add(this.buttonDownstreamPrpty);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.LowerModelKind);
			this.Controls.Add(this.UpperModelKind);
			this.Controls.Add(this.LowerModel);
			this.Controls.Add(this.UpperModel);
			this.Controls.Add(this.ModelKindID);
			this.Controls.Add(this.ModelKind);
			this.Controls.Add(this.LabelModelKind);
			this.Controls.Add(this.LabelModelKindID);
			this.Controls.Add(this.ModelId);
			this.Controls.Add(this.ModelName);
			this.Controls.Add(this.LabelModelName);
			this.Controls.Add(this.LabelModelId);
			this.Controls.Add(this.HelpJump_button);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.ParaSet);
			this.MaximumSize = new System.Drawing.Size(450, 530);
			this.MinimumSize = new System.Drawing.Size(450, 461);
			this.Name = "McDotNetMutualTranforPropertyForm";
			this.Text = "McDotNetMutualTranforPropertyForm";
			this.Activated += new System.EventHandler(this.ActiveEvent);
			this.Deactivate += new System.EventHandler(this.DeActiveEvent);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button HelpJump_button;
		/// <summary>
		/// Created with DialogResult.Cancel but hidden and disabled by InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button ParaSet;
		private System.Windows.Forms.TextBox LowerModelKind;
		private System.Windows.Forms.TextBox UpperModelKind;
		private System.Windows.Forms.Button LowerModel;
		private System.Windows.Forms.Button UpperModel;
		private System.Windows.Forms.TextBox ModelKindID;
		private System.Windows.Forms.TextBox ModelKind;
		private System.Windows.Forms.Label LabelModelKind;
		private System.Windows.Forms.Label LabelModelKindID;
		private System.Windows.Forms.TextBox ModelId;
		private System.Windows.Forms.TextBox ModelName;
		private System.Windows.Forms.Label LabelModelName;
		private System.Windows.Forms.Label LabelModelId;
		/// <summary>
		/// Wired to Help_Button_Click, whose body is empty.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonDownstreamPrpty;
		private System.Windows.Forms.Button buttonUpstreamPrpty;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelDimNum;
		/// <summary>
		/// Both summary boxes are multiline and read-only. ShowConnectionParameter forces both
		/// scroll bars each time it writes text.
		/// </summary>
		private System.Windows.Forms.TextBox LowerModelSelectPattern;
		private System.Windows.Forms.TextBox UpperModelSelectPattern;
		/// <summary>
		/// DropDownList style limits the values to the items EditParameter adds, with the blank
		/// entry always at index 0.
		/// </summary>
		private System.Windows.Forms.ComboBox LowerModelPattern;
		private System.Windows.Forms.ComboBox UpperModelPattern;
		private System.Windows.Forms.CheckBox checkBoxAutoConnect;
		private System.Windows.Forms.Label LabelDimensional3;
		/// <summary>
		/// Dimensional2 and Dimensional3 are created disabled, but EditParameter still fills them
		/// and ParaModify_Check still parses them.
		/// </summary>
		private System.Windows.Forms.TextBox Dimensional3;
		private System.Windows.Forms.Label LabelDimensional2;
		private System.Windows.Forms.TextBox Dimensional2;
		private System.Windows.Forms.Label LabelDimensional1;
		/// <summary>
		/// The only enabled dimension box, and the first one that ParaModify_Check reads when
		/// choosing a SetDim overload.
		/// </summary>
		private System.Windows.Forms.TextBox Dimensional1;
		private System.Windows.Forms.Label LabelCellArray;
	}
}
