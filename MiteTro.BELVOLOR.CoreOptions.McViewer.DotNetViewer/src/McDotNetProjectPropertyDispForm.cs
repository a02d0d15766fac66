/*
 * Shows a project's properties in a fixed-size dialog that cannot be edited. Project group name,
 * project name, administrator, model type and model target go into read-only text boxes. Each
 * model becomes an expanded root node in a tree, with child nodes for DLL name, factory ID, use
 * count, namespace, creator, summary and read files. The two-argument constructor builds the
 * controls with InitializeComponent and then fills them through Init, so InitializeComponent must
 * run first. The parameterless constructor leaves every field empty. The help button opens a fixed
 * help navigator entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Tool;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
	/// <summary>
	/// プロジェクトプロパティ画面【dotNet】
	/// </summary>
	public class McDotNetProjectPropertyDispForm : HySDotNetForm
	{
		/// <summary>
		/// コンポーネント
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 作成情報
		/// </summary>
		private System.Windows.Forms.GroupBox GroupCreateInfo;

		/// <summary>
		/// 【ラベル】オブジェクト
		/// </summary>
		private System.Windows.Forms.Label LabelObject;

		/// <summary>
		/// 【ラベル】型
		/// </summary>
		private System.Windows.Forms.Label LabelType;

		/// <summary>
		/// 【ラベル】管理者
		/// </summary>
		private System.Windows.Forms.Label LabelManeger;

		/// <summary>
		/// 【ラベル】プロジェクト名
		/// </summary>
		private System.Windows.Forms.Label LabelProName;

		/// <summary>
		/// 【ラベル】プロジェクトグループ
		/// </summary>
		private System.Windows.Forms.Label LabelProGrName;

		/// <summary>
		/// プロジェクトグループ名
		/// </summary>
		private System.Windows.Forms.TextBox TextProGrName;

		/// <summary>
		/// オブジェクト【eleObject】
		/// </summary>
		private System.Windows.Forms.TextBox TextObject;

		/// <summary>
		/// 型【eleType】
		/// </summary>
		private System.Windows.Forms.TextBox TextType;

		/// <summary>
		/// 管理者【eleManager】
		/// </summary>
		private System.Windows.Forms.TextBox TextManager;

		/// <summary>
		/// プロジェクト名【eleProName】
		/// </summary>
		private System.Windows.Forms.TextBox TextProName;

		/// <summary>
		/// 【ラベル】モデル
		/// </summary>
		private System.Windows.Forms.Label LabelModel;

		/// <summary>
		/// モデルツリー
		/// </summary>
		private System.Windows.Forms.TreeView treeViewModel;

		/// <summary>
		/// Helpジャンプボタン
		/// </summary>
		private System.Windows.Forms.Button HelpJump_button;

		/// <summary>
		/// コンストラクター
		/// </summary>
		/// <remarks>
		/// フォームインスタンス化のため必ず作る
		/// </remarks>
		public McDotNetProjectPropertyDispForm()
		{
			//コンポーネントの初期化
			InitializeComponent();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="csPrjctInfo">プロジェクト情報</param>
		/// <param name="csModelInfoList">モデル情報リスト</param>
		public McDotNetProjectPropertyDispForm(
			McProjectInfData csPrjctInfo
			, List<McProjectModelInfo> csModelInfoList )
		{
			//コンポーネントの初期化
			InitializeComponent();
			//初期化
			Init(csPrjctInfo, csModelInfoList);
		}

		#region メソッド

		/// <summary>
		/// ヘルプ画面表示
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント</param>
		private void HelpJump_button_Click(object sender, EventArgs e)
		{
			// プロジェクトメニューのヘルプジャンプライン
			HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_PROJECT_0013, null);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="csPrjctInfo">プロジェクト情報</param>
		/// <param name="csModelInfoList">モデル情報リスト</param>
		private void Init(
				McProjectInfData		csPrjctInfo
				, List<McProjectModelInfo>	csModelInfoList
		)
		{
			McProjectModelInfo	csModelInfo;
			TreeNode[]	tReadNode;			// ノードを格納する配列
			TreeNode	metalTreeNode;			// モデルツリー
			TreeNode	dllNameNode;			// DLL名称
			TreeNode	factoryNode;			// ファクトリ名称
			TreeNode	usedNumNode;			// 使用カウント
			TreeNode	nameSpaceNode;			// 名称空間
			TreeNode	creatorNode;			// 作成者
			TreeNode	summaryNode;			// 要約
			TreeNode	readFileNode;			// 読込ファイルノード
			TreeNode    readFileTreeNode;       // 読込ファイルツリー

			// --プロジェクト関連--
			TextProGrName.Text = csPrjctInfo.GetProjectGroupName().ToString();
			// Each project value is converted with ToString, so none of these getters may return
			// null or the form will fail to build.
			TextProName.Text = csPrjctInfo.GetProjectName().ToString();
			TextManager.Text = csPrjctInfo.GetAdminName().ToString();
			TextType.Text = csPrjctInfo.GetModelType().ToString();
			TextObject.Text = csPrjctInfo.GetModelTarget().ToString();

			//モデル関連
			treeViewModel.Nodes.Clear();//中身を空にする

			// The array is sized to the whole list, so skipped models leave null slots. With three
			// models where the second has a null name, the array ends as [node, null, node] and
			// only two roots reach the tree.
			tReadNode = new TreeNode[csModelInfoList.Count()];

			// モデル情報を１個づつ
			for(int i = 0; i < csModelInfoList.Count(); i++)
			{
				#region　-- モデル情報取得 -------------------------------------------
				csModelInfo = csModelInfoList[i];
				// モデル名
				if (null == csModelInfo.m_sModelName)
				{
					// A model with a null name is left out completely, and its array slot stays
					// null.
					continue;
				}
				// モデル名未登録補填
				if (0 == csModelInfo.m_sModelName.Length)
				{
					// An empty name is replaced with "?" so the root node still shows some text.
					// The assignment writes to the model entry itself, not to a local copy of the
					// name.
					csModelInfo.m_sModelName = "?";
				}
				#endregion // -------------------------------------------------------

				#region　-- モデル情報作成 -------------------------------------------

				//ルートノード作成（左側のツリー）
				metalTreeNode = new TreeNode(csModelInfo.m_sModelName);
				//ノード全て作成（右側に表示するノード）
				dllNameNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_DLL + csModelInfo.m_sDLLName);
				// Each child's text is a resource prefix followed by the model's value.
				// Concatenating a null string value leaves just the prefix.
				factoryNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_FACTORY + csModelInfo.m_sFactoryID);
				usedNumNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_COUNT + csModelInfo.m_lUsedNumber.ToString());
				nameSpaceNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_NAMESPACE + csModelInfo.m_sNameSpace);
				creatorNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_CREATOR + csModelInfo.m_csCreator);
				summaryNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_SUMMARY + csModelInfo.m_csSummary);
				// Only a header here; the file names are added beneath it as children by the loop
				// that follows.
				readFileNode = new TreeNode(McDotNetViewerResources.PROJECT_PROP_READFILE);

				// Reset for every model so it works as a flag. It stays null unless at least one
				// non-empty file name was added.
				readFileTreeNode = null;
				// The read-file list must not be null, and neither may any entry in it, because
				// Count() and Length are called on them.
				for (int j = 0; j < csModelInfo.m_csReadFileList.Count(); j++)
				{
					// Empty names are skipped, so a list of two empty strings adds no children and
					// the header is removed below.
					if (0 != csModelInfo.m_csReadFileList[j].Length)
					{
						readFileTreeNode = new TreeNode(csModelInfo.m_csReadFileList[j]);
						readFileNode.Nodes.Add(readFileTreeNode);
					}
				}

				//ルートノードに子ノードを追加
				//DLL名称
				metalTreeNode.Nodes.Add(dllNameNode);
				//ファクトリ名称
				metalTreeNode.Nodes.Add(factoryNode);
				//使用カウント
				metalTreeNode.Nodes.Add(usedNumNode);
				//名称空間
				metalTreeNode.Nodes.Add(nameSpaceNode);
				//作成者
				metalTreeNode.Nodes.Add(creatorNode);
				//要約
				metalTreeNode.Nodes.Add(summaryNode);
				//読込ファイル
				metalTreeNode.Nodes.Add(readFileNode);

				//すべてのノードを展開
				metalTreeNode.Expand();
				// Expanding comes before the possible removal; a removed header simply never
				// appears.
				readFileNode.Expand();

				// 読み込みファイルノードを作成していないなら
				if (null == readFileTreeNode)
				{
					// 読込ファイルリストを消す
					metalTreeNode.Nodes.Remove(readFileNode);
				}

				// ノード配列に登録
				tReadNode[i] = metalTreeNode;

				#endregion // -------------------------------------------------------
			}
			//ツリービューにノードを追加する
			treeViewModel.Nodes.AddRange(tReadNode.Where(node => null != node).ToArray());
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when called with disposing true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form is disposed in both cases, including when the components container is
			// null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントの初期化
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetProjectPropertyDispForm));
			this.GroupCreateInfo = new System.Windows.Forms.GroupBox();
			this.treeViewModel = new System.Windows.Forms.TreeView();
			this.TextObject = new System.Windows.Forms.TextBox();
			this.TextType = new System.Windows.Forms.TextBox();
			this.TextManager = new System.Windows.Forms.TextBox();
			this.TextProName = new System.Windows.Forms.TextBox();
			this.TextProGrName = new System.Windows.Forms.TextBox();
			this.LabelModel = new System.Windows.Forms.Label();
			this.LabelObject = new System.Windows.Forms.Label();
			this.LabelType = new System.Windows.Forms.Label();
			this.LabelManeger = new System.Windows.Forms.Label();
			this.LabelProName = new System.Windows.Forms.Label();
			this.LabelProGrName = new System.Windows.Forms.Label();
			this.HelpJump_button = new System.Windows.Forms.Button();
			this.GroupCreateInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupCreateInfo
			// 
			this.GroupCreateInfo.Controls.Add(this.HelpJump_button);
			this.GroupCreateInfo.Controls.Add(this.treeViewModel);
			this.GroupCreateInfo.Controls.Add(this.TextObject);
			this.GroupCreateInfo.Controls.Add(this.TextType);
			this.GroupCreateInfo.Controls.Add(this.TextManager);
			this.GroupCreateInfo.Controls.Add(this.TextProName);
			this.GroupCreateInfo.Controls.Add(this.TextProGrName);
			this.GroupCreateInfo.Controls.Add(this.LabelModel);
			this.GroupCreateInfo.Controls.Add(this.LabelObject);
			this.GroupCreateInfo.Controls.Add(this.LabelType);
			this.GroupCreateInfo.Controls.Add(this.LabelManeger);
			this.GroupCreateInfo.Controls.Add(this.LabelProName);
			this.GroupCreateInfo.Controls.Add(this.LabelProGrName);
			resources.ApplyResources(this.GroupCreateInfo, "GroupCreateInfo");
			this.GroupCreateInfo.Name = "GroupCreateInfo";
			this.GroupCreateInfo.TabStop = false;
			// 
			// treeViewModel
			// 
			resources.ApplyResources(this.treeViewModel, "treeViewModel");
			this.treeViewModel.Name = "treeViewModel";
			// 
			// TextObject
			// 
			resources.ApplyResources(this.TextObject, "TextObject");
			this.TextObject.Name = "TextObject";
			this.TextObject.ReadOnly = true;
			// 
			// TextType
			// 
			resources.ApplyResources(this.TextType, "TextType");
			this.TextType.Name = "TextType";
			this.TextType.ReadOnly = true;
			// 
			// TextManager
			// 
			resources.ApplyResources(this.TextManager, "TextManager");
			this.TextManager.Name = "TextManager";
			this.TextManager.ReadOnly = true;
			// 
			// TextProName
			// 
			resources.ApplyResources(this.TextProName, "TextProName");
			this.TextProName.Name = "TextProName";
			this.TextProName.ReadOnly = true;
			// 
			// TextProGrName
			// 
			resources.ApplyResources(this.TextProGrName, "TextProGrName");
			this.TextProGrName.Name = "TextProGrName";
			this.TextProGrName.ReadOnly = true;
			// 
			// LabelModel
			// 
			resources.ApplyResources(this.LabelModel, "LabelModel");
			this.LabelModel.Name = "LabelModel";
			// 
			// LabelObject
			// 
			resources.ApplyResources(this.LabelObject, "LabelObject");
			this.LabelObject.Name = "LabelObject";
			// 
			// LabelType
			// 
			resources.ApplyResources(this.LabelType, "LabelType");
			this.LabelType.Name = "LabelType";
			// 
			// LabelManeger
			// 
			resources.ApplyResources(this.LabelManeger, "LabelManeger");
			this.LabelManeger.Name = "LabelManeger";
			// 
			// LabelProName
			// 
			resources.ApplyResources(this.LabelProName, "LabelProName");
			this.LabelProName.Name = "LabelProName";
			// 
			// LabelProGrName
			// 
			resources.ApplyResources(this.LabelProGrName, "LabelProGrName");
			this.LabelProGrName.Name = "LabelProGrName";
			// 
			// HelpJump_button
			// 
			resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
			this.HelpJump_button.Name = "HelpJump_button";
			this.HelpJump_button.UseVisualStyleBackColor = true;
			this.HelpJump_button.Click += new System.EventHandler(this.HelpJump_button_Click);
			// 
			// McDotNetProjectPropertyDispForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.GroupCreateInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "McDotNetProjectPropertyDispForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.GroupCreateInfo.ResumeLayout(false);
			this.GroupCreateInfo.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion // methods
	}
}
