/*
 * Lets the user choose a project file under a root data directory, where each subdirectory is a
 * project group and choosing one lists the entries that match the pattern picked in the file-type
 * combo box. Open, or a double-click on a .cmprj entry, builds FileName as
 * root\group\project.cmprj, stores the group and project names for GetProjectGroupName and
 * GetProjectName, and closes with DialogResult.OK. m_iMode is set to 1 only by the constructor
 * that takes names, and it decides whether Open requires an existing file and whether a
 * double-click confirms. A context menu deletes a .cmprj file after reading it, and refuses when
 * the file's simulator-kind-plus-project-ID key is in the table the caller passed.
 * McFileComboBoxItem pairs a display name with the search pattern that the lists use.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Tool;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	//============================================================================
	//		 INTERFACE　AREA
	//============================================================================

	//============================================================================
	//		 IMPLIMENTATION　AREA
	//============================================================================


	/// <summary>
	///		McDotNetProjectFileDialog　クラス
	/// </summary>
	public class McDotNetProjectFileDialog : HySDotNetForm
	{
		//============================================================================
		// 	FUNCTION DECLARE AREA
		//============================================================================

		//============================================================================
		// 	FIELD AREA
		//============================================================================
		private static readonly string CLASS_NAME =
									"McDotNetProjectFileDialog";

		//============================================================================
		// 	CONST DEFINITION AREA
		//============================================================================
		private static readonly string		MSGBOX_TITLE =
			McMessage.GetString("MC_MSG_TITLE_PROJECT_MANAGEMENT");
		private static readonly string		MSG_IMPUT_DATA_PGROUP =
			McMessage.GetString("MC_MSG_CHECK_IMPUT_DATA_PGROUP");
		private static readonly string		MSG_IMPUT_DATA_PROJECT =
			McMessage.GetString("MC_MSG_CHECK_IMPUT_DATA_PROJECT");
		private static readonly string		MSG_NOT_FILE =
			McMessage.GetString("MC_MSG_CHECK_NOT_FILE");
		private static readonly string		MSG_FILE_DELETE =
			McMessage.GetString("MC_MSG_SELECTED_FILE_DELETE");
		private static readonly string		MSG_NOT_FIND_FILE =
										McMessage.GetString("MC_MSG_NOT_FIND_FILE");
		private static readonly string		MSG_NOT_DELETE_FILE =
										McMessage.GetString("MC_MSG_NOT_DELETE_FILE");
		private static readonly string		MSG_FILENAME =
										McMessage.GetString("MC_MSG_FILENAME");
		private static readonly string		MSG_MESSAGE =
										McMessage.GetString("MC_MSG_MESSAGE");
		private static readonly string		MSG_PROJECTEFILE_DELET =
			McMessage.GetString("MC_MSG_SELECTED_PROJECTFILE_DELETE");

		private static readonly string LOG_CLASS_NAME = "McDotNetProjectFileDialog";

		//============================================================================
		// 	PRIVATE AREA
		//============================================================================
		private Hashtable m_csDataContainerTbl;	// プロジェクトファイル名の重複チェック
		/// <summary>
		/// Root directory that every path here starts from; its immediate subdirectories are the
		/// project groups, and FileName is always built as this path, a backslash, the group and
		/// the file name.
		/// </summary>
		private HySString m_csFilePath;		// データの格納パス
		private HySString m_csProjectGroupName;
		private HySString m_csProjectName;
		/// <summary>
		/// Set only on the two paths that close with DialogResult.OK, so callers should read it
		/// only after an OK result; it always ends in .cmprj.
		/// </summary>
		public string FileName;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox ProjectFile_ListBox;		// プロジェクトファイル一覧
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button Cancel_Button;
		private System.Windows.Forms.Button Open_button;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox File_ComboBox;
		private System.Windows.Forms.TextBox ProjectName_TextBox;
		private System.Windows.Forms.TextBox ProjectGroup_TextBox;		// プロジェクトグループ名
		private System.Windows.Forms.ListBox ProjectGroup_ListBox;		// プロジェクトグループ一覧
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox DataPath_TextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button HelpJump_button;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

		/// <summary>
		/// Stays 0 unless the name-taking constructor sets it to 1. In mode 0 Open requires the
		/// file to exist and a double-click confirms; in mode 1 Open accepts a name with no file
		/// behind it and a double-click does nothing.
		/// </summary>
		private int m_iMode;

		//----------------------------------------------------------------------------
		// 	PROTECTED AREA
		//----------------------------------------------------------------------------

		#region コンストラクタ
		protected McDotNetProjectFileDialog()
		{
			InitializeComponent();
		}

		public McDotNetProjectFileDialog(HySString	csFilePath)
		{
			InitializeComponent();
			// Init fills the group list from csFilePath; with a null path the group list stays
			// empty, so no group can be selected and the handlers that build paths from
			// m_csFilePath are never reached through the lists.
			Init(csFilePath);
			// Left null here, so deletion skips the loaded-project lookup; only the Hashtable
			// constructor supplies a table.
			m_csDataContainerTbl = null;
		}

		public McDotNetProjectFileDialog(HySString csFilePath,
												Hashtable csDataContainerTbl)
		{
			InitializeComponent();
			Init(csFilePath);
			// Kept by reference and only looked up, by deleteToolStripMenuItem_Click, to refuse
			// deleting a project whose key is present in it.
			m_csDataContainerTbl = csDataContainerTbl;
		}

		public McDotNetProjectFileDialog(HySString csFilePath, HySString	csProjectGroupName	,
									HySString	csProjectName)
		{
			InitializeComponent();
			// 引数入力モードのデフォルトは0「追加時」
			//ファイル入力モードで起動
			m_iMode = 1;

			// Init must run first so that the group list and the filter combo box are filled
			// before the group is preselected below; otherwise there would be no item to match and
			// the file list would fall back to the "*" pattern.
			Init(csFilePath);
			m_csProjectGroupName	= csProjectGroupName;
			m_csProjectName			= csProjectName;
			// Preselecting a group raises SelectedIndexChanged, so Select_ProjectGroup fills the
			// file list and the group text box before the text box is set again below.
			if (m_csProjectGroupName != null)
			{
				for(int i = 0; i < ProjectGroup_ListBox.Items.Count; i++)
				{
					if(m_csProjectGroupName.CompareTo(
						new HySString(ProjectGroup_ListBox.Items[i].ToString())) == 0)
					{
						// The match uses HySString.CompareTo, so it is decided by that comparison
						// and not by string equality on the list text.
						ProjectGroup_ListBox.SelectedIndex = i;
						break;
					}
				}
				// プロジェクトグループ名セル設定
				ProjectGroup_TextBox.Text = csProjectGroupName.ToString();
			}

			if (m_csProjectName != null)
			{
				// プロジェクト名セル設定
				ProjectName_TextBox.Text	= csProjectName.ToString();
			}

		}

		#endregion

		//============================================================================
		// 	PRIVATE METHOD AREA
		//============================================================================

		/// <summary>
		/// 設定ファイルパスを参照する
		/// </summary>
		/// <param name="csFilePath">設定ファイルパス</param>
		//============================================================================
		private void Init(HySString csFilePath)
		{
			// ファイルパスを処理に渡せるように保存する
			m_csFilePath	= csFilePath;

			// With a null path, neither the text box nor the group list is filled, but the two
			// filter entries are still added.
			if (m_csFilePath != null)
			{
				// GUIの設定ファイルパスにセットする
				DataPath_TextBox.Text = m_csFilePath.ToString();

				// プロジェクトディレクトリを読み込む
				Load_ProjectGroupName(m_csFilePath);
			}

			// ファイルタイプリストセット
			// "すべてのファイル"
			McFileComboBoxItem wItem =
					new McFileComboBoxItem(McDotNetViewerResources.FILE_DLG_FILTER_ALLFILES_NAME,
										   "*");
			// The first entry lists everything with the "*" pattern.
			File_ComboBox.Items.Add(wItem);
			// プロジェクトファイル (*.cmprj)
			wItem = new McFileComboBoxItem(McDotNetViewerResources.FILE_DLG_FILTER_CMPPRJCT_NAME,
										   "*.cmprj");
			File_ComboBox.Items.Add(wItem);

			// The combo box is a DropDownList, so setting Text to the second item's name selects
			// that item, and the file list starts filtered to *.cmprj.
			File_ComboBox.Text = wItem.Name;
		}

		//============================================================================
		// プロジェクトグループ名一覧を読み込む
		//============================================================================
		private void Load_ProjectGroupName(HySString	csFilePath)
		{
			// A missing root directory leaves the group list empty and raises no message.
			DirectoryInfo wDirInfo = new DirectoryInfo(csFilePath.ToString());
			if (wDirInfo.Exists)
			{
				DirectoryInfo[] wDirs = wDirInfo.GetDirectories(); //get All Directoties

				foreach (DirectoryInfo wDir in wDirs)
				{
					// Each name is added in its own try, so a failure is logged and the remaining
					// groups are still listed.
					try
					{
						ProjectGroup_ListBox.Items.Add(wDir.Name);
					}
					catch (Exception ce)
					{
						HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "Load_ProjectGroupName",
								  McDotNetViewerResources.STATEMENT_PROJ_GROUPSET_NG +
							  Environment.NewLine + ce.ToString());
					}
				}
			}
		}

		//============================================================================
		// 	プロジェクトグループクリック時
		//============================================================================
		private void Select_ProjectGroup(object sender, EventArgs e)
		{
			// SelectedIndexChanged can report no selected item; without this guard, the text box
			// assignment at the end would throw on a null item.
			if (((ListBox)sender).SelectedItem == null)
			{
				return;
			}

			string wFileStr = "*";

			DirectoryInfo wDirInfo =
				new DirectoryInfo(m_csFilePath.ToString() + @"\" + ((ListBox)sender).SelectedItem.ToString());
			if (File_ComboBox.SelectedItem != null)
			{
				// The pattern comes from the combo box's selected item, so the same pattern
				// filters both subdirectories and files below.
				wFileStr = ((McFileComboBoxItem)File_ComboBox.SelectedItem).Value;
			}

			// クリアする
			ProjectFile_ListBox.Items.Clear();

			// A group that no longer exists on disk leaves the file list cleared but still copies
			// the group name into the text box.
			if (wDirInfo != null && wDirInfo.Exists)
			{
				try
				{
					// プロジェクトファイル追加
					DirectoryInfo[] ArrayDir =  wDirInfo.GetDirectories(wFileStr);
					foreach (DirectoryInfo Dir in ArrayDir)
					{
						ProjectFile_ListBox.Items.Add(Dir.Name);
					}

					FileInfo[] ArrayFile = wDirInfo.GetFiles(wFileStr);
					foreach (FileInfo File in ArrayFile)
					{
						ProjectFile_ListBox.Items.Add(File.Name);
					}
				}
				catch (Exception ce)
				{
					HySLog.LogOut(HySLog.ONLINE, CLASS_NAME, "Select_ProjectGroup",
						McDotNetViewerResources.STATEMENT_PROJ_GROUPSEL_NG
							 + Environment.NewLine + ce.ToString());
				}
			}

			//プロジェクトグループセル設定
			ProjectGroup_TextBox.Text = ((ListBox)sender).SelectedItem.ToString();
		}

		//============================================================================
		// プロジェクトファイルクリック時
		//============================================================================
		private void Select_ProjectFile(object sender, EventArgs e)
		{
			if (((ListBox)sender).SelectedItem == null)
			{
				return;
			}

			string wProjectFile = null;

			// プロジェクトファイル
			wProjectFile	= ((ListBox)sender).SelectedItem.ToString();

			// Requires ".cmprj" after at least one character: "model.cmprj" gives 5 and fills the
			// project name, while ".cmprj" gives 0 and "notes.txt" gives -1, which leave the text
			// box unchanged.
			if(wProjectFile.LastIndexOf(".cmprj") > 0 )
			{
				// プロジェクト設定ボックスにプロジェクトファイル名の入力
				ProjectName_TextBox.Text = wProjectFile;
			}
		}

		//============================================================================
		// 	ファイルオープンボタンクリック時
		//============================================================================
		private void OpenFile(object sender, EventArgs e)
		{
			int wIdx = 0;

			// プロジェクトグループ名
			string wPjGroupName	= ProjectGroup_TextBox.Text;
			// プロジェクト名
			string wPjName = ProjectName_TextBox.Text;

			// Strips a trailing extension only when it ends the name: for "model.cmprj" the index
			// is 5 and 5 + 6 equals the length 11, giving "model"; for "model.cmprj.bak" the name
			// is kept and ".cmprj" is appended again.
			wIdx = wPjName.LastIndexOf(".cmprj");
			if (wIdx > 0 && wPjName.Length == wIdx + 6)
			{
				wPjName = wPjName.Substring(0, wIdx);
			}

			// 存在するファイル名か確認する
			if (wPjGroupName.CompareTo("") != 0 &&
				wPjName.CompareTo("") != 0)
			{
				// プロジェクトグループ名
				m_csProjectGroupName = new HySString(wPjGroupName);
				// プロジェクト名
				m_csProjectName = new HySString(wPjName);
				// The extension is added back here, so FileName always ends in exactly one
				// trailing .cmprj, while m_csProjectName holds the name without it.
				FileName = m_csFilePath.ToString() + @"\" +
					wPjGroupName + @"\" + wPjName + ".cmprj";
				// 引数入力画面の場合
				if (this.m_iMode == 0)
				{
					// Only mode 0 checks the disk; a missing file leaves the dialog open and keeps
					// the names already stored in the fields above.
					if (!File.Exists(FileName))
					{
						MessageBox.Show(MSG_NOT_FILE,
										MSGBOX_TITLE);
						return;
					}
				}

				// The caller reads FileName and the two getters after the dialog returns OK.
				DialogResult	= DialogResult.OK;
				Close();
			}
			// 入力データが空白の場合はダイアログ表示し入力画面へ移動
			else if (wPjGroupName.CompareTo("") == 0)
			{
				// When both fields are empty, only the group message is shown, because the group
				// is checked first.
				MessageBox.Show(MSG_IMPUT_DATA_PGROUP,
								MSGBOX_TITLE);
			}
			else
			{
				MessageBox.Show(MSG_IMPUT_DATA_PROJECT,
								MSGBOX_TITLE);
			}
		}

		//============================================================================
		// キャンセルボタンクリック時
		//============================================================================
		private void Cancel(object sender, EventArgs e)
		{
			// The stored names are left untouched, so after Cancel the getters still return the
			// constructor's values or null.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		//============================================================================
		// 	選択したプロジェクトグループ名取得
		//============================================================================
		public HySString GetProjectGroupName()
		{
			// Returns the constructor value in mode 1, or the value stored by the last successful
			// Open or double-click; otherwise it returns null.
			return m_csProjectGroupName;
		}

		//============================================================================
		// 	選択したプロジェクト名取得
		//============================================================================
		public HySString GetProjectName()
		{
			// Open stores the name without .cmprj, but a double-click stores the full list entry,
			// for example "model.cmprj".
			return m_csProjectName;
		}

		//============================================================================
		// コンボボックス選択時
		//============================================================================
		private void File_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		    int iIndex = 0;

			// プロジェクトグループの取得
			iIndex = ProjectGroup_ListBox.SelectedIndex;
			// Reselecting the current group with SetSelected raises SelectedIndexChanged, so
			// Select_ProjectGroup rebuilds the file list with the newly chosen pattern; with no
			// group selected there is nothing to refresh.
			if (iIndex != -1)
			{
				// プロジェクトファイル一覧の更新
				ProjectGroup_ListBox.SetSelected(iIndex, true);
			}
		}

		//============================================================================
		// プロジェクトファイル一覧ダブルクリック
		//============================================================================
		private void ProjectFile_DoubleClick(object sender, EventArgs e)
		{
			// ファイル入力モードではダブルクリックで確定しない
			if (this.m_iMode == 1)
			{
				// Checked before the selection so that in mode 1 a double-click never closes the
				// dialog, whatever is selected.
				return;
			}

			string wProjectFile = null;
			string wProjectGroup = null;

			if (((ListBox)sender).SelectedItem == null)
			{
				return;
			}

			wProjectFile = ((ListBox)sender).SelectedItem.ToString();

			// プロジェクトファイルが選択され、且つ、
			// プロジェクトグループが選ばれていた場合は、
			// ProjectFileダイアログを閉じる。
			if (wProjectFile.LastIndexOf(".cmprj") > 0 &&
				ProjectGroup_ListBox.SelectedItem != null)
			{
				wProjectGroup = ProjectGroup_ListBox.SelectedItem.ToString();

				// The list entry already carries its extension, so it is appended as is, unlike
				// OpenFile, which adds ".cmprj" itself.
				FileName = m_csFilePath.ToString() + @"\" +
					wProjectGroup + @"\" + wProjectFile;

				// プロジェクトグループ名
				m_csProjectGroupName = new HySString(wProjectGroup);
				// プロジェクト名
				m_csProjectName = new HySString(wProjectFile);

				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void HelpJump_button_Click(object sender, EventArgs e)
		{
			// ヘルプブラウザの起動
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_PROJECT_0012, null);
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The item is disabled first so that every early return below leaves it disabled; it
			// is enabled only for an entry such as "model.cmprj", and not for "notes.txt" (-1) or
			// ".cmprj" (0).
			deleteToolStripMenuItem.Enabled = false;

			if (ProjectFile_ListBox.SelectedItem == null)
			{
				return;
			}

			string wSelectFile = ProjectFile_ListBox.SelectedItem.ToString();

			if (0 >= wSelectFile.LastIndexOf(".cmprj"))
			{
				return;
			}

			deleteToolStripMenuItem.Enabled = true;

		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// 値の取得とチェック
			string wSelectFile = ProjectFile_ListBox.SelectedItem.ToString();
			// Takes the group from the text box, which the user can edit, so the path is built
			// from the typed group and not necessarily from the group selected in the list.
			string wSelectGroup = ProjectGroup_TextBox.Text.ToString();

			// An empty file or group name ends the handler silently, and so does a name without
			// ".cmprj" after its first character.
			if (0 >= wSelectFile.Length ||
				0 >= wSelectGroup.Length)
			{
				return;
			}
			if (0 >= wSelectFile.LastIndexOf(".cmprj"))
			{
				return;
			}

			// 選択ファイル作成
			string wFileName = m_csFilePath.ToString() + @"\" + wSelectGroup + @"\" + wSelectFile;

			// 選択ファイルが存在するか
			HySFile wPrjFile;
			try
			{
				if (!File.Exists(wFileName))
				{
					// Thrown inside the try so that a missing file takes the same warning path as
					// a failing existence check, with MSG_NOT_FIND_FILE arriving as exc.Message.
					throw new FileNotFoundException(MSG_NOT_FIND_FILE, wFileName);
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(MSG_NOT_DELETE_FILE + "\r\n"
								+ MSG_FILENAME + wFileName + "\r\n" + MSG_MESSAGE + exc.Message
								, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// A file that is already gone is dropped from the list and the project name is
				// cleared, so the stale entry cannot be picked again.
				ProjectFile_ListBox.Items.RemoveAt(ProjectFile_ListBox.SelectedIndex);
				ProjectName_TextBox.Text = String.Empty;
				return;
			}

			// 削除できるか確認
			wPrjFile = new HySFile(wFileName);
			// The file is opened for reading only, to load its project data before anything is
			// deleted.
			wPrjFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			try
			{
				HySSimulationDataContainer wDataContainer = wPrjFile.DataRead() as HySSimulationDataContainer;
				// Closed before the key lookup and before File.Delete further down.
				wPrjFile.Close();
				if (wDataContainer != null)
				{
					McProjectInfData wProInfData = (McProjectInfData)
						wDataContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO);

					// The lookup key is the simulator kind string followed by the project ID, and
					// it must match how the caller keys m_csDataContainerTbl for the refusal to
					// work.
					HySString wKey   = (HySString)wProInfData.GetProjectID().GetString();
					HySString wPjKey = (HySString)wProInfData.GetSimulatorKind().GetString() + wKey;

					// A project whose key is in the caller's table is not deleted; without a table
					// (the one-argument constructor) this check never refuses.
					if (m_csDataContainerTbl != null && m_csDataContainerTbl[wPjKey.ToString()] != null)
					{
						MessageBox.Show(MSG_NOT_DELETE_FILE,
										MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
				else
				{
					// A file that does not read back as a simulation data container is logged and
					// not deleted.
					HySLog.LogOut(HySLog.ONLINE, LOG_CLASS_NAME, "deleteToolStripMenuItem_Click",
						"HySSimulationDataContainer" + McDotNetViewerResources.STATEMENT_IS_NULL);
					MessageBox.Show(MSG_NOT_DELETE_FILE,
									MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			catch (Exception ce)
			{
				// Any failure while reading or casting the project data is logged with its stack
				// trace and blocks the deletion.
				HySLog.LogOut(HySLog.ONLINE, LOG_CLASS_NAME, "deleteToolStripMenuItem_Click",
					McDotNetViewerResources.STATEMENT_EXCEPTION_CATCH + " HySSimulationDataContainer = csPrjFile.DataRead(). :" + ce.Message + ce.StackTrace);
				MessageBox.Show(MSG_NOT_DELETE_FILE,
								MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// ファイルが削除できれば、確認ダイアログ表示
			DialogResult wDialogResult;
			// The user is asked to confirm only after every check has passed; any answer but OK
			// leaves the file in place.
			wDialogResult = MessageBox.Show(MSG_FILE_DELETE, MSGBOX_TITLE, MessageBoxButtons.OKCancel,
											MessageBoxIcon.Question);
			// 削除しなければここで終了
			if (DialogResult.OK != wDialogResult)
			{
				return;
			}

			File.Delete(wFileName);

			// 削除完了ダイアログ表示
			wDialogResult = MessageBox.Show(MSG_PROJECTEFILE_DELET,
											MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// After deletion, the entry is removed from the list and the project name cleared, so
			// Open cannot name the deleted file.
			ProjectFile_ListBox.Items.RemoveAt(ProjectFile_ListBox.SelectedIndex);
			// プロジェクト名セル設定
			ProjectName_TextBox.Text = String.Empty;
		}

		//============================================================================
		// 	IMPLIMENTATION AREA
		//============================================================================

		//============================================================================
		// Release unmanaged resources. If disposing is true, release managed resources too.
		//============================================================================
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//============================================================================
		// Required method for Designer support
		//============================================================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetProjectFileDialog));
			this.ProjectFile_ListBox = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.Open_button = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.File_ComboBox = new System.Windows.Forms.ComboBox();
			this.ProjectName_TextBox = new System.Windows.Forms.TextBox();
			this.ProjectGroup_TextBox = new System.Windows.Forms.TextBox();
			this.ProjectGroup_ListBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.DataPath_TextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.HelpJump_button = new System.Windows.Forms.Button();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// ProjectFile_ListBox
			//
			resources.ApplyResources(this.ProjectFile_ListBox, "ProjectFile_ListBox");
			this.ProjectFile_ListBox.ContextMenuStrip = this.contextMenuStrip1;
			this.ProjectFile_ListBox.FormattingEnabled = true;
			this.ProjectFile_ListBox.Name = "ProjectFile_ListBox";
			this.ProjectFile_ListBox.TabStop = false;
			this.ProjectFile_ListBox.SelectedIndexChanged += new System.EventHandler(this.Select_ProjectFile);
			this.ProjectFile_ListBox.DoubleClick += new System.EventHandler(this.ProjectFile_DoubleClick);
			// 
			// contextMenuStrip1
			// 
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// deleteToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
			// Cancel_Button
			//
			resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel);
			//
			// Open_button
			//
			resources.ApplyResources(this.Open_button, "Open_button");
			this.Open_button.Name = "Open_button";
			this.Open_button.UseVisualStyleBackColor = true;
			this.Open_button.Click += new System.EventHandler(this.OpenFile);
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// File_ComboBox
			//
			resources.ApplyResources(this.File_ComboBox, "File_ComboBox");
			this.File_ComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("File_ComboBox.AutoCompleteCustomSource")});
			this.File_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.File_ComboBox.FormattingEnabled = true;
			this.File_ComboBox.Name = "File_ComboBox";
			this.File_ComboBox.TabStop = false;
			this.File_ComboBox.SelectedIndexChanged += new System.EventHandler(this.File_ComboBox_SelectedIndexChanged);
			//
			// ProjectName_TextBox
			//
			resources.ApplyResources(this.ProjectName_TextBox, "ProjectName_TextBox");
			this.ProjectName_TextBox.Name = "ProjectName_TextBox";
			//
			// ProjectGroup_TextBox
			//
			resources.ApplyResources(this.ProjectGroup_TextBox, "ProjectGroup_TextBox");
			this.ProjectGroup_TextBox.Name = "ProjectGroup_TextBox";
			//
			// ProjectGroup_ListBox
			//
			resources.ApplyResources(this.ProjectGroup_ListBox, "ProjectGroup_ListBox");
			this.ProjectGroup_ListBox.FormattingEnabled = true;
			this.ProjectGroup_ListBox.Name = "ProjectGroup_ListBox";
			this.ProjectGroup_ListBox.TabStop = false;
			this.ProjectGroup_ListBox.SelectedIndexChanged += new System.EventHandler(this.Select_ProjectGroup);
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// DataPath_TextBox
			//
			resources.ApplyResources(this.DataPath_TextBox, "DataPath_TextBox");
			this.DataPath_TextBox.Name = "DataPath_TextBox";
			this.DataPath_TextBox.ReadOnly = true;
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// HelpJump_button
			//
			resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
			this.HelpJump_button.Name = "HelpJump_button";
			this.HelpJump_button.UseVisualStyleBackColor = true;
			this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
			//
			// McDotNetProjectFileDialog
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.HelpJump_button);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.DataPath_TextBox);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ProjectFile_ListBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.Open_button);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.File_ComboBox);
			this.Controls.Add(this.ProjectName_TextBox);
			this.Controls.Add(this.ProjectGroup_TextBox);
			this.Controls.Add(this.ProjectGroup_ListBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "McDotNetProjectFileDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

	/// <summary>
	///		McFileComboBoxItem　クラス
	/// </summary>
	public class McFileComboBoxItem
	{
		//============================================================================
		// 	FUNCTION DECLARE AREA
		//============================================================================

		//============================================================================
		// 	CONST DEFINITION AREA
		//============================================================================

		//============================================================================
		// 	PRIVATE AREA
		//============================================================================
		string	m_sName = "";
		/// <summary>
		/// Search pattern handed to GetDirectories and GetFiles, such as "*" or "*.cmprj".
		/// </summary>
		string	m_sValue = "";

		//----------------------------------------------------------------------------
		// 	PROTECTED AREA
		//----------------------------------------------------------------------------

		//============================================================================
		// Contstructor
		//============================================================================
		public McFileComboBoxItem(string sName, string sValue)
		{
			this.m_sName = sName;
			this.m_sValue = sValue;
		}

		//============================================================================
		// 	PUBLIC AREA
		//============================================================================

		//============================================================================
		//Propaty
		//============================================================================
		public string Name
		{
			get { return this.m_sName; }
		}
		/// <summary>
		/// Read by Select_ProjectGroup after casting the combo box's selected item.
		/// </summary>
		public string Value
		{
			get { return this.m_sValue; }
		}

		//============================================================================
		//オブジェクトを表す文字列の作成
		//============================================================================
		public override string ToString()
		{
			// The combo box shows each item through ToString, so the display name is what appears
			// in the list and what Init matches when it sets the combo box text.
			return this.m_sName;
		}

		//============================================================================
		// 	IMPLIMENTATION AREA
		//============================================================================
	}
}
