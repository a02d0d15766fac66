/*
 * Edits the settings of a model cell that reads its input from a CSV file. The settings are the
 * input file path, the number of data dimensions (1 to 3) and a size for each dimension, kept
 * under the keys m_csInFileNameWithPath, m_lDataDim, m_lDim1, m_lDim2 and m_lDim3. EditParameter
 * copies these keys from m_csPropertyInfo into the controls; FileOpen_Click can instead load them
 * from a saved CSV or XML settings file, and FileSave_Click writes the current controls to an XML
 * file. ParaSet_Click runs ParaSet_Check, which marks bad fields red and blocks the action, then
 * ParaRegist writes only the values that differ from m_csOriginalPropertyInfo into
 * m_csPropertyInfo. The dialog closes with OK if anything changed and with Cancel otherwise, while
 * the dimension radio buttons enable as many size boxes as the chosen count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;

using MiteTro.BELVOLOR.CoreImpl;
using MiteTro.BELVOLOR.CoreImpl.Data;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
	/// <summary>
	/// CSVファイルINプロパティ詳細フォームクラス.
	/// </summary>
	public class McDotNetCSVFileINPropertyDetailForm : McDotNetModelCellPropertyDetailBaseForm, McModelCellPropertyDetailFormIF
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public McDotNetCSVFileINPropertyDetailForm()
		{
			// Builds the controls and wires every event handler; the fields stay empty until
			// EditParameter copies the property values in.
			InitializeComponent();
		}

		/// <summary>
		/// プロパティ編集ダイアログ表示
		/// </summary>
		public virtual void EditParameter()
		{
			// Both locals are refilled by each GetInfo call below; l_Dim holds the dimension count
			// first and then each of the three sizes in turn.
			string cs_In_FileNameWithPath = null;
			long l_Dim = 0;

			// If m_csPropertyInfo is not a McModelPropertyInfo, the cast yields null and no
			// control is filled.
			McModelPropertyInfo cs_CellPropertyInfo = m_csPropertyInfo as McModelPropertyInfo;
			if (cs_CellPropertyInfo != null)
			{// 型情報取得(プロパティ)
				if (cs_CellPropertyInfo.GetInfo("m_csInFileNameWithPath", ref cs_In_FileNameWithPath))
				{
					FileName_TextBox.Text = cs_In_FileNameWithPath;
				}

				if (cs_CellPropertyInfo.GetInfo("m_lDataDim", ref l_Dim))
				{
					// Any stored count outside 1 to 3 falls back to one dimension. Checking a
					// radio button raises its CheckedChanged handler, which enables the matching
					// size text boxes.
					if (l_Dim == 1)
					{
						Dim1_RadioButton.Checked = true;
					}
					else if (l_Dim == 2)
					{
						Dim2_RadioButton.Checked = true;
					}
					else if (l_Dim == 3)
					{
						Dim3_RadioButton.Checked = true;
					}
					else
					{
						Dim1_RadioButton.Checked = true;
					}
				}
				else
				{ // 省略時
					Dim1_RadioButton.Checked = true;	// デフォルト値
				}

				// A missing size key shows "1", which ParaSet_Check accepts for every size box.
				if (cs_CellPropertyInfo.GetInfo("m_lDim1", ref l_Dim))
				{
					Dim1_TextBox.Text = l_Dim.ToString();
				}
				else
				{ // 省略時
					Dim1_TextBox.Text = "1";	// デフォルト値
				}

				if (cs_CellPropertyInfo.GetInfo("m_lDim2", ref l_Dim))
				{
					Dim2_TextBox.Text = l_Dim.ToString();
				}
				else
				{ // 省略時
					Dim2_TextBox.Text = "1";	// デフォルト値
				}

				if (cs_CellPropertyInfo.GetInfo("m_lDim3", ref l_Dim))
				{
					Dim3_TextBox.Text = l_Dim.ToString();
				}
				else
				{ // 省略時
					Dim3_TextBox.Text = "1";	// デフォルト値
				}
			}
		}

		/// <summary>
		/// Finalizeで破棄直前の最終確認.
		/// </summary>
		public override void FinalOK()
		{
		}

		/// <summary>
		/// Finalizeで破棄直前の最終キャンセル.
		/// </summary>
		public override void FinalCancel()
		{
		}

		/// <summary>
		/// ファイルオープンボタンクリック
		/// </summary>
		private void FileOpen_Click(object sender, EventArgs e)
		{
			// csv、xml、開くダイアログ
			if ((m_csPropertyInfo != null) || (m_csInitialInfo != null))
			{
				// Clearing the name keeps a path left over from SelectFileName_Click from being
				// offered in this dialog.
				OpenFileDialog.FileName = "";
				OpenFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML_CSV;
				if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					// The read-only FileName box records the chosen settings file even when it
					// turns out to be missing or of another type; FileSave_Click later offers it
					// as the default save name.
					FileName.Text = OpenFileDialog.FileName;

					// csv、xml
					var str_FileNameWithPath = OpenFileDialog.FileName;
					var cs_file = new HySFile(new HySString(str_FileNameWithPath));
					if (cs_file.Exist())
					{
						// These defaults apply when the file lacks a key: the count stays 1 and
						// each size becomes empty text, which ParaSet_Check then marks red. A file
						// with neither extension leaves all of these defaults in place.
						string str_In_FileNameWithPath = "";
						long l_Dim = 1;
						string str_Dim1 = "";
						string str_Dim2 = "";
						string str_Dim3 = "";

						// Starting the search four characters before the end tests only the
						// extension, ignoring case, so "DATA.CSV" takes this branch.
						if (str_FileNameWithPath.IndexOf(".csv", str_FileNameWithPath.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
						{
							var cs_Read_line = new HySString();
							if (cs_file.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
							{
								// ReadText returns zero at the end of the file; each pass handles
								// one line.
								while ((cs_file.ReadText(ref cs_Read_line)) != 0)
								{  // 1行読込み
									String[] cs_data;
									long l_data = 0;

									cs_data = cs_Read_line.ToString().Split(',');
									// Only lines with exactly four comma-separated fields are
									// used, and a first field of "#" or anything other than "[P]"
									// is skipped. The fourth field names the key and the third
									// holds its value, so "[P],x,12,m_lDim1" sets str_Dim1 to
									// "12". Fields are not trimmed, so spaces around a key stop it
									// from matching.
									if (cs_data.Length == 4)
									{
										if (cs_data[0] != "#")
										{
											if (cs_data[0] == "[P]")    // プロパティ
											{
												if (cs_data[3].CompareTo("m_csInFileNameWithPath") == 0)
												{
													str_In_FileNameWithPath = cs_data[2].ToString();
												}
												else if (cs_data[3].CompareTo("m_lDataDim") == 0)
												{
													// With repeated keys the last line wins; a count
													// that does not parse is ignored and the earlier
													// value stays.
													if (long.TryParse(cs_data[2].ToString(), out l_data))
													{
														l_Dim = l_data;
													}
												}
												else if (cs_data[3].CompareTo("m_lDim1") == 0)
												{
													str_Dim1 = cs_data[2].ToString();
												}
												else if (cs_data[3].CompareTo("m_lDim2") == 0)
												{
													str_Dim2 = cs_data[2].ToString();
												}
												else if (cs_data[3].CompareTo("m_lDim3") == 0)
												{
													str_Dim3 = cs_data[2].ToString();
												}
											}
										}
									}
								}
								cs_file.Close();
							}
						}
						else if (str_FileNameWithPath.IndexOf(".xml", str_FileNameWithPath.Length - 4, StringComparison.CurrentCultureIgnoreCase) >= 0)
						{
							// Xmlリード.
							HySXmlReader cs_Xml_Reader = new HySXmlReader(str_FileNameWithPath);
							// The property element is searched for directly under the root, and
							// only the first match is read.
							HySXmlNode cs_Root_Node = cs_Xml_Reader.GetRootNode();

							// プロパティタグ取得
							HySXmlNodeList cs_node_list_Property = null;
							cs_node_list_Property = cs_Root_Node.GetChildNodeListByTagName(McDefine.xml_PROPERTY);
							if (cs_node_list_Property.GetCount() > 0)
							{
								// プロパティLoad.
								long l_data = 0;
								string str_data = "";
								// A scratch property object with the same factory ID and model
								// kind receives the XML, so the edited property is untouched until
								// ParaSet is pressed.
								McPropertyInfo cs_CellPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());
								cs_CellPropertyInfo.XmlIN(cs_node_list_Property.GetNode(0));

								if (cs_CellPropertyInfo.GetInfo("m_csInFileNameWithPath", ref str_data))
								{
									str_In_FileNameWithPath = str_data;
								}

								if (cs_CellPropertyInfo.GetInfo("m_lDataDim", ref l_data))
								{
									l_Dim = l_data;
								}

								if (cs_CellPropertyInfo.GetInfo("m_lDim1", ref l_data))
								{
									str_Dim1 = l_data.ToString();
								}

								if (cs_CellPropertyInfo.GetInfo("m_lDim2", ref l_data))
								{
									str_Dim2 = l_data.ToString();
								}

								if (cs_CellPropertyInfo.GetInfo("m_lDim3", ref l_data))
								{
									str_Dim3 = l_data.ToString();
								}
							}
						}

						// All controls are overwritten even when a key was absent; the selected
						// count then decides which size boxes are enabled.
						FileName_TextBox.Text = str_In_FileNameWithPath;
						if (l_Dim == 1)
						{
							Dim1_RadioButton.Checked = true;
						}
						else if (l_Dim == 2)
						{
							Dim2_RadioButton.Checked = true;
						}
						else if (l_Dim == 3)
						{
							Dim3_RadioButton.Checked = true;
						}
						else
						{
							Dim1_RadioButton.Checked = true;
						}
						Dim1_TextBox.Text = str_Dim1;
						Dim2_TextBox.Text = str_Dim2;
						Dim3_TextBox.Text = str_Dim3;
					}
				}
			}
		}

		/// <summary>
		/// ファイルセーブボタンクリック
		/// </summary>
		private void FileSave_Click(object sender, EventArgs e)
		{
			// ParaSet_Check returns true when a field is invalid, so saving stops and the red
			// fields show what to correct.
			if (ParaSet_Check())
			{
				return;
			}

			if (m_csPropertyInfo != null)
			{
				// csv、xml、保存ダイアログ
				SaveFileDialog.FileName = FileName.Text;
				// Only XML can be saved here, although FileOpen_Click also reads CSV.
				SaveFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_XML;
				if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					var str_FileNameWithPath = SaveFileDialog.FileName;
					// The last four characters are compared case-sensitively with the XML
					// extension; when they differ, the extension is appended, not substituted.
					if (str_FileNameWithPath.Substring(str_FileNameWithPath.Length - 4, 4) != McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML)
					{
						str_FileNameWithPath = str_FileNameWithPath + McStandardModelPropertyResources.FILE_DLG_EXTENSION_XML;
					}
					FileName.Text = str_FileNameWithPath;

					// Xmlライター.
					HySXmlWriter cs_Xml_Writer = new HySXmlWriter(str_FileNameWithPath);
					// ルートの生成.
					HySXmlNode cs_Root_Node = cs_Xml_Writer.CreateRoot("PropertyRoot");

					// モデルプロパティXML出力フラグセット.
					McPropertyInfoBase.SetXmlOutFlg(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
					// モデルのプロパティをXMLに出力.
					McPropertyInfo cs_CellPropertyInfo = new McPropertyInfo(m_csPropertyInfo.GetFactoryID(), (HySObjectKind)m_csPropertyInfo.GetModelKind());
					// cs_HyString2 and kind receive each key's header and value kind from the
					// edited property, so the written file declares the same types; a key the
					// edited property lacks is left out of the file.
					HySString cs_HyString1 = new HySString();
					HySString cs_HyString2 = new HySString();
					McDefine.ValKind kind = new McDefine.ValKind();
					long l_data = 0;
					string str_data = "";

					cs_HyString1 = new HySString("m_csInFileNameWithPath");
					if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(cs_HyString1, ref cs_HyString2, ref kind))
					{
						cs_CellPropertyInfo.AddInfoType(cs_HyString1, cs_HyString2, kind);

						str_data = FileName_TextBox.Text;
						cs_CellPropertyInfo.SetInfo(cs_HyString1, str_data);
					}

					cs_HyString1 = new HySString("m_lDataDim");
					if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(cs_HyString1, ref cs_HyString2, ref kind))
					{
						cs_CellPropertyInfo.AddInfoType(cs_HyString1, cs_HyString2, kind);

						// The radio buttons map to 1, 2 or 3, giving 1 when neither of the other
						// two is checked.
						l_data = 1;
						if (Dim2_RadioButton.Checked)
						{
							l_data = 2;
						}
						else if (Dim3_RadioButton.Checked)
						{
							l_data = 3;
						}
						cs_CellPropertyInfo.SetInfo(cs_HyString1, l_data);
					}

					cs_HyString1 = new HySString("m_lDim1");
					if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(cs_HyString1, ref cs_HyString2, ref kind))
					{
						cs_CellPropertyInfo.AddInfoType(cs_HyString1, cs_HyString2, kind);

						// long.Parse does not fail here because ParaSet_Check has already accepted
						// all three size boxes.
						l_data = long.Parse(Dim1_TextBox.Text);
						cs_CellPropertyInfo.SetInfo(cs_HyString1, l_data);
					}

					cs_HyString1 = new HySString("m_lDim2");
					if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(cs_HyString1, ref cs_HyString2, ref kind))
					{
						cs_CellPropertyInfo.AddInfoType(cs_HyString1, cs_HyString2, kind);

						l_data = long.Parse(Dim2_TextBox.Text);
						cs_CellPropertyInfo.SetInfo(cs_HyString1, l_data);
					}

					cs_HyString1 = new HySString("m_lDim3");
					if (((McPropertyInfo)m_csPropertyInfo).GetInfoType(cs_HyString1, ref cs_HyString2, ref kind))
					{
						cs_CellPropertyInfo.AddInfoType(cs_HyString1, cs_HyString2, kind);

						l_data = long.Parse(Dim3_TextBox.Text);
						cs_CellPropertyInfo.SetInfo(cs_HyString1, l_data);
					}

					// The property node goes under the "PropertyRoot" element before Save writes
					// the file.
					cs_Root_Node.AppendChild(cs_CellPropertyInfo.XmlOUT(ref cs_Xml_Writer));    // プロパティ出力

					// 保存する
					cs_Xml_Writer.Save();
				}
			}
		}

		/// <summary>
		/// パラメータ設定ボタンクリック
		/// </summary>
		private void ParaSet_Click(object sender, EventArgs e)
		{
			// Invalid input leaves the dialog open with the bad fields marked red.
			if (ParaSet_Check())
			{
				return;
			}

			// ParaRegist returns true only when at least one value was written, so an unchanged
			// form closes with Cancel.
			if (ParaRegist())
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}

			Close();
		}

		/// <summary>
		/// キャンセルボタンクリック
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			// Values typed or loaded so far are discarded, since only ParaRegist writes to
			// m_csPropertyInfo.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// ラジオボタンCheckedChangedイベント
		/// </summary>
		private void Dim1_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on the button being unchecked; acting only when checked
			// keeps that event from undoing the new button's settings. One dimension enables only
			// the first size box.
			if (((RadioButton)sender).Checked)
			{
				Dim1_TextBox.Enabled = true;
				Dim2_TextBox.Enabled = false;
				Dim3_TextBox.Enabled = false;
			}
		}

		/// <summary>
		/// ラジオボタンCheckedChangedイベント
		/// </summary>
		private void Dim2_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				Dim1_TextBox.Enabled = true;
				Dim2_TextBox.Enabled = true;
				Dim3_TextBox.Enabled = false;
			}
		}

		/// <summary>
		/// ラジオボタンCheckedChangedイベント
		/// </summary>
		private void Dim3_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
			{
				Dim1_TextBox.Enabled = true;
				Dim2_TextBox.Enabled = true;
				Dim3_TextBox.Enabled = true;
			}
		}

		/// <summary>
		/// 設定チェック
		/// </summary>
		private bool ParaSet_Check()
		{
			// b_ret works inverted: true means at least one field failed. Every field is checked
			// without stopping early, so all bad fields turn red at once and fixed ones lose their
			// earlier red.
			bool b_ret = false;

			long l_value = 0;

			// Dim1_TextBox
			if (long.TryParse(Dim1_TextBox.Text, out l_value))
			{
				// The first size must be at least 1, while the other two may be 0. Disabled boxes
				// are still checked, so an invalid size in a disabled box also blocks the action.
				if (l_value > 0)
				{
					// Color.Empty returns the box to its default background.
					Dim1_TextBox.BackColor = Color.Empty;
				}
				else
				{
					Dim1_TextBox.BackColor = Color.Red;
					b_ret = true;
				}
			}
			else
			{
				Dim1_TextBox.BackColor = Color.Red;
				b_ret = true;
			}

			// Dim2_TextBox
			if (long.TryParse(Dim2_TextBox.Text, out l_value))
			{
				if (l_value >= 0)
				{
					Dim2_TextBox.BackColor = Color.Empty;
				}
				else
				{
					Dim2_TextBox.BackColor = Color.Red;
					b_ret = true;
				}
			}
			else
			{
				Dim2_TextBox.BackColor = Color.Red;
				b_ret = true;
			}

			// Dim3_TextBox
			if (long.TryParse(Dim3_TextBox.Text, out l_value))
			{
				if (l_value >= 0)
				{
					Dim3_TextBox.BackColor = Color.Empty;
				}
				else
				{
					Dim3_TextBox.BackColor = Color.Red;
					b_ret = true;
				}
			}
			else
			{
				Dim3_TextBox.BackColor = Color.Red;
				b_ret = true;
			}

			// FileName_TextBox
			string ng_word = @"/:,;*?""<>|";
			// An empty path, or one containing any of these characters, is refused; backslash is
			// not in the list, so relative paths such as "InputData\a.csv" pass.
			if ((FileName_TextBox.Text == "") || (FileName_TextBox.Text.IndexOfAny(ng_word.ToCharArray()) != -1))
			{
				FileName_TextBox.BackColor = Color.Red;
				b_ret = true;
			}
			else
			{
				FileName_TextBox.BackColor = Color.Empty;
			}

			return b_ret;
		}

		/// <summary>
		/// パラメータ登録.
		/// </summary>
		private bool ParaRegist()
		{
			// cs_head and cs_kind only receive GetInfoType output; the call serves as a check that
			// the key exists on the original property.
			HySString cs_ValueKey = null;
			HySString cs_head = new HySString();
			McDefine.ValKind cs_kind = new McDefine.ValKind();
			long l_data = 0;
			long l_data2 = 0;
			string str_data;
			string str_data2 = "";

			bool b_update = false;      // モデルセル更新判別

			// 登録したデータを元に戻す回避
			if (m_csOriginalPropertyInfo != null)
			{
				// m_csInFileNameWithPath、FileName
				cs_ValueKey = new HySString("m_csInFileNameWithPath");
				// Each key is compared with m_csOriginalPropertyInfo and, if it differs, set on
				// m_csPropertyInfo. Keys the original does not declare are skipped, and with no
				// original at all nothing is written and false is returned.
				if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(cs_ValueKey, ref cs_head, ref cs_kind))    // 整合性チェック
				{
					str_data = FileName_TextBox.Text;
					((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(cs_ValueKey, ref str_data2);
					if (str_data != str_data2)
					{
						((McModelPropertyInfo)m_csPropertyInfo).SetInfo(cs_ValueKey, str_data);
						b_update = true;
					}
				}

				// m_lDataDim、Dim
				cs_ValueKey = new HySString("m_lDataDim");
				if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(cs_ValueKey, ref cs_head, ref cs_kind))    // 整合性チェック
				{
					// Same mapping as in FileSave_Click: 1 unless the second or third button is
					// checked.
					l_data = 1;
					if (Dim2_RadioButton.Checked)
					{
						l_data = 2;
					}
					else if (Dim3_RadioButton.Checked)
					{
						l_data = 3;
					}
					((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(cs_ValueKey, ref l_data2);
					if (l_data != l_data2)
					{
						((McModelPropertyInfo)m_csPropertyInfo).SetInfo(cs_ValueKey, l_data);
						b_update = true;
					}
				}

				// m_lDim1、Dim1_TextBox
				cs_ValueKey = new HySString("m_lDim1");
				if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(cs_ValueKey, ref cs_head, ref cs_kind))    // 整合性チェック
				{
					// Parsing succeeds after ParaSet_Check. If the original size is 10 and the box
					// holds 10, this key is left untouched.
					l_data = long.Parse(Dim1_TextBox.Text);
					((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(cs_ValueKey, ref l_data2);
					if (l_data != l_data2)
					{
						((McModelPropertyInfo)m_csPropertyInfo).SetInfo(cs_ValueKey, l_data);
						b_update = true;
					}
				}

				// m_lDim2、Dim2_TextBox
				cs_ValueKey = new HySString("m_lDim2");
				if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(cs_ValueKey, ref cs_head, ref cs_kind))    // 整合性チェック
				{
					l_data = long.Parse(Dim2_TextBox.Text);
					((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(cs_ValueKey, ref l_data2);
					if (l_data != l_data2)
					{
						((McModelPropertyInfo)m_csPropertyInfo).SetInfo(cs_ValueKey, l_data);
						b_update = true;
					}
				}

				// m_lDim3、Dim3_TextBox
				cs_ValueKey = new HySString("m_lDim3");
				if (((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfoType(cs_ValueKey, ref cs_head, ref cs_kind))    // 整合性チェック
				{
					l_data = long.Parse(Dim3_TextBox.Text);
					((McModelPropertyInfo)m_csOriginalPropertyInfo).GetInfo(cs_ValueKey, ref l_data2);
					if (l_data != l_data2)
					{
						((McModelPropertyInfo)m_csPropertyInfo).SetInfo(cs_ValueKey, l_data);
						b_update = true;
					}
				}
			}

			// True only if at least one of the five keys changed.
			return b_update;
		}

		/// <summary>
		/// TabSelectedIndexChangedイベント.
		/// 注意：TabPage非表示でSelectedTab=TabPage1で、呼出しになるので、無限ループ注意！.
		/// </summary>
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 初期値情報入力タブは使用しないが、.NetFramework 3.5のTabControlの不具合対応で使用.
			if (TabControl1.SelectedTab == TabPage2)
			{
				// Assigning the tab raises this handler again, and that second call ends because
				// the selected tab is then TabPage1.
				TabControl1.SelectedTab = TabPage1;
			}
		}

		/// <summary>
		/// Tabデザイン変更処理
		/// </summary>
		private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			// 選択しているTabは白色＆BOLD
			TabControl TabActive = (TabControl)sender;
			// Text is always drawn in black; only the background and the font weight show which
			// tab is selected.
			Brush cs_brush_Active = new SolidBrush(Color.Black);

			var CurrentTab_tabName = TabActive.TabPages[e.Index].Text;
			Font CurrentTab_Font;
			Brush CurrentTab_brush;
			// A selected tab gets a white fill and bold text, others get their page's own back
			// color and regular text.
			if (e.State == DrawItemState.Selected)
			{// 選択しているTab
				CurrentTab_brush = new SolidBrush(Color.White);
				CurrentTab_Font = new Font(TabActive.TabPages[e.Index].Font, FontStyle.Bold);
			}
			else
			{// 非選択Tab
				CurrentTab_brush = new SolidBrush(TabActive.TabPages[e.Index].BackColor);
				CurrentTab_Font = new Font(TabActive.TabPages[e.Index].Font, FontStyle.Regular);
			}

			// Rectangle取得
			Rectangle _tabRectangle = e.Bounds;
			// The fill below uses the unshifted bounds so the whole tab is painted, while the text
			// uses this rectangle moved one pixel down.
			_tabRectangle.Y += 1; //文字の位置が上すぎるので調整

			// 文字の位置調整
			StringFormat _stringFormat = new StringFormat();
			_stringFormat.Alignment = StringAlignment.Center;
			_stringFormat.LineAlignment = StringAlignment.Center;

			e.Graphics.FillRectangle(CurrentTab_brush, e.Bounds);
			e.Graphics.DrawString(CurrentTab_tabName, CurrentTab_Font, cs_brush_Active, _tabRectangle, _stringFormat);

			// The brushes, font and format are created on every paint, so all are disposed here to
			// avoid holding GDI handles across redraws.
			_stringFormat.Dispose();
			CurrentTab_Font.Dispose();
			CurrentTab_brush.Dispose();
			cs_brush_Active.Dispose();
			CurrentTab_tabName = null;
		}

		/// <summary>
		///	ファイル名選択ボタンClick.
		/// </summary>
		private void SelectFileName_Click(object sender, EventArgs e)
		{
			string csStr_FilePath;
			// 初期フォルダは以下の順に判断して決定する。
			// 1) プロジェクトグループの下の"InputData"フォルダ
			// 2) プロジェクトグループ
			// 3) ブラウザによる
			csStr_FilePath = ((McDotNetCSVFileINScreen)m_csScreen).GetDataHomeDirectory().ToString() + "\\" + ((McDotNetCSVFileINScreen)m_csScreen).GetProjectGroupName().ToString() + "\\InputData";
			if (!Directory.Exists(csStr_FilePath))
			{
				csStr_FilePath = ((McDotNetCSVFileINScreen)m_csScreen).GetDataHomeDirectory().ToString();
			}
			OpenFileDialog.InitialDirectory = csStr_FilePath;
			if (FileName_TextBox.Text != "")
			{
				// The text box holds a path relative to the project group folder, so it is joined
				// to that folder and GetFullPath resolves ".." parts: "..\x.csv" with H and G
				// becomes H\x.csv. The file is preselected only if its parent folder exists.
				String Filename = ((McDotNetCSVFileINScreen)m_csScreen).GetDataHomeDirectory().ToString() + "\\" + ((McDotNetCSVFileINScreen)m_csScreen).GetProjectGroupName().ToString() + "\\" + FileName_TextBox.Text;
				Filename = Path.GetFullPath(Filename);
				if (Directory.Exists(Directory.GetParent(Filename).ToString()))
				{
					OpenFileDialog.FileName = Path.GetFullPath(Filename);
				}
			}

			// Only CSV files are offered here; this replaces the filter set by FileOpen_Click on
			// the shared dialog.
			OpenFileDialog.Filter = McStandardModelPropertyResources.FILE_DLG_FILTER_CSV;
			if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// プロジェクトグループから見た相対パスにしてテキストボックスに設定.
				HySString cs_input_filename = new HySString(OpenFileDialog.FileName);
				HySString cs_FileNameWithRelativePath = new HySString();
				((McDotNetCSVFileINScreen)m_csScreen).GetRelativePathBasedOnProjectGroup(cs_input_filename, ref cs_FileNameWithRelativePath);

				// The text box receives the path relative to the project group, the form the join
				// above expects when the dialog is opened again.
				FileName_TextBox.Text = cs_FileNameWithRelativePath.ToString();
			}
		}

		/// <summary>
		/// ブックマーク遷移ボタンClick.
		/// </summary>
		private void Help_Button_Click(object sender, EventArgs e)
		{
			// メッセージIDから該当ページに移動
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0022, Parent);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null; the child controls
			// are disposed by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetCSVFileINPropertyDetailForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.FileName_TextBox = new System.Windows.Forms.TextBox();
			this.SelectFileName = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.Dim3_TextBox = new System.Windows.Forms.TextBox();
			this.Dim2_TextBox = new System.Windows.Forms.TextBox();
			this.Dim1_TextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Dim3_RadioButton = new System.Windows.Forms.RadioButton();
			this.Dim2_RadioButton = new System.Windows.Forms.RadioButton();
			this.Dim1_RadioButton = new System.Windows.Forms.RadioButton();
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
			this.groupBox1.SuspendLayout();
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
			this.TabPage1.Controls.Add(this.FileName_TextBox);
			this.TabPage1.Controls.Add(this.SelectFileName);
			this.TabPage1.Controls.Add(this.label5);
			this.TabPage1.Controls.Add(this.Dim3_TextBox);
			this.TabPage1.Controls.Add(this.Dim2_TextBox);
			this.TabPage1.Controls.Add(this.Dim1_TextBox);
			this.TabPage1.Controls.Add(this.label4);
			this.TabPage1.Controls.Add(this.label3);
			this.TabPage1.Controls.Add(this.label2);
			this.TabPage1.Controls.Add(this.groupBox1);
			this.TabPage1.Controls.Add(this.label1);
			this.TabPage1.Controls.Add(this.LabelModelProperty);
			resources.ApplyResources(this.TabPage1, "TabPage1");
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.UseVisualStyleBackColor = true;
			// 
			// FileName_TextBox
			// 
			resources.ApplyResources(this.FileName_TextBox, "FileName_TextBox");
			this.FileName_TextBox.Name = "FileName_TextBox";
			// 
			// SelectFileName
			// 
			resources.ApplyResources(this.SelectFileName, "SelectFileName");
			this.SelectFileName.Name = "SelectFileName";
			this.SelectFileName.UseVisualStyleBackColor = true;
			this.SelectFileName.Click += new System.EventHandler(this.SelectFileName_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// Dim3_TextBox
			// 
			resources.ApplyResources(this.Dim3_TextBox, "Dim3_TextBox");
			this.Dim3_TextBox.Name = "Dim3_TextBox";
			// 
			// Dim2_TextBox
			// 
			resources.ApplyResources(this.Dim2_TextBox, "Dim2_TextBox");
			this.Dim2_TextBox.Name = "Dim2_TextBox";
			// 
			// Dim1_TextBox
			// 
			resources.ApplyResources(this.Dim1_TextBox, "Dim1_TextBox");
			this.Dim1_TextBox.Name = "Dim1_TextBox";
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Dim3_RadioButton);
			this.groupBox1.Controls.Add(this.Dim2_RadioButton);
			this.groupBox1.Controls.Add(this.Dim1_RadioButton);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// Dim3_RadioButton
			// 
			resources.ApplyResources(this.Dim3_RadioButton, "Dim3_RadioButton");
			this.Dim3_RadioButton.Name = "Dim3_RadioButton";
			this.Dim3_RadioButton.UseVisualStyleBackColor = true;
			this.Dim3_RadioButton.CheckedChanged += new System.EventHandler(this.Dim3_RadioButton_CheckedChanged);
			// 
			// Dim2_RadioButton
			// 
			resources.ApplyResources(this.Dim2_RadioButton, "Dim2_RadioButton");
			this.Dim2_RadioButton.Name = "Dim2_RadioButton";
			this.Dim2_RadioButton.UseVisualStyleBackColor = true;
			this.Dim2_RadioButton.CheckedChanged += new System.EventHandler(this.Dim2_RadioButton_CheckedChanged);
			// 
			// Dim1_RadioButton
			// 
			resources.ApplyResources(this.Dim1_RadioButton, "Dim1_RadioButton");
			this.Dim1_RadioButton.Name = "Dim1_RadioButton";
			this.Dim1_RadioButton.UseVisualStyleBackColor = true;
			this.Dim1_RadioButton.CheckedChanged += new System.EventHandler(this.Dim1_RadioButton_CheckedChanged);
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
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			// McDotNetCSVFileINPropertyDetailForm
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
			this.Name = "McDotNetCSVFileINPropertyDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.TopMost = true;
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			this.TabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModelInitialDataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Not assigned anywhere in this class, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button FileOpen;
		private System.Windows.Forms.Button FileSave;
		private System.Windows.Forms.Button ParaSet;
		private System.Windows.Forms.Button Cancel;
		/// <summary>
		/// Read-only box showing the settings file last opened or saved, separate from
		/// FileName_TextBox, which holds the input CSV path stored in the property.
		/// </summary>
		private System.Windows.Forms.TextBox FileName;
		private System.Windows.Forms.Label LabelFileName;
		private System.Windows.Forms.Button HelpJump_button;
		private System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage TabPage1;
		private System.Windows.Forms.Label LabelModelProperty;
		/// <summary>
		/// Holds the grid of initial values; TabControl_SelectedIndexChanged never lets this tab
		/// stay selected.
		/// </summary>
		private System.Windows.Forms.TabPage TabPage2;
		private System.Windows.Forms.DataGridView ModelInitialDataGridView;
		private System.Windows.Forms.Label LabelModelInitial;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton Dim3_RadioButton;
		private System.Windows.Forms.RadioButton Dim1_RadioButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox Dim3_TextBox;
		private System.Windows.Forms.TextBox Dim2_TextBox;
		private System.Windows.Forms.TextBox Dim1_TextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox FileName_TextBox;
		private System.Windows.Forms.Button SelectFileName;
		private System.Windows.Forms.RadioButton Dim2_RadioButton;
		/// <summary>
		/// Shared by FileOpen_Click and SelectFileName_Click; each sets its own filter before
		/// showing it, and RestoreDirectory is on.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog OpenFileDialog;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
	}
}
