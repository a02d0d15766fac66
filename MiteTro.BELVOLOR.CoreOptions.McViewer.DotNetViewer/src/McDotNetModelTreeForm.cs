/*
 * Shows a list of graphics elements as a tree in a dialog, with one root node holding a child for
 * each top-level element and with the members of group elements nested below them at any depth.
 * The constructor with arguments stores the screen, the element list and the label style, then
 * TreeViewCreate builds the whole tree once. The stored screen is shared by PutEvent, which
 * forwards events to it, and by the help button, which takes its viewer's main form as the owner
 * of the help. The close button just closes the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.Interface;

using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// The tree reflects the list as it was at construction; later changes to the list or to its
    /// groups do not update an open form.
    /// </summary>
    public class McDotNetModelTreeForm : HySDotNetForm
    {
        #region デリゲート

        #endregion
        #region 列挙型

        #endregion
        #region フィールド

        //要素リスト
        private List<McGraphicsElement> m_csElmList;

        //ElementのID表示形式 true：ID、false：ObjectKind+ObjectNo
        private bool m_bIDDispKind;

        #endregion
        #region イベント

        #endregion
        #region プロパティ

        #endregion
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McDotNetModelTreeForm()
            : base()
        {
            // InitializeComponent must run first, because TreeViewCreate uses TreeView1 and clears
            // the node the designer loads from resources.
            InitializeComponent();

            //初期化
            m_csElmList = new List<McGraphicsElement>();

            // With the empty list, the tree holds only the root node.
            TreeViewCreate();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csScreen">Screen</param>
        /// <param name="csElmList">Element List</param>
        /// <param name="bIDDispKind">ID表示形式</param>
        public McDotNetModelTreeForm(HySScreen csScreen, List<McGraphicsElement> csElmList, bool bIDDispKind)
            : base()
        {
            InitializeComponent();

            //初期化
            m_csScreen = csScreen;
            // The list is kept by reference; TreeViewCreate copies it into its own work list
            // before consuming it, so the caller's list is not emptied.
            m_csElmList = csElmList;
            m_bIDDispKind = bIDDispKind;

            TreeViewCreate();
        }

        #endregion
        #region メソッド
        /// <summary>
        /// メニューを閉じる
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントパラメータ</param>
        private void Disp_Close(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the stored screen's result, or false when no screen is set; the screen must be a
        /// HySDotNetScreen, otherwise the cast throws InvalidCastException.
        /// </summary>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            if (m_csScreen != null)
            {
                return ((HySDotNetScreen)m_csScreen).PutEvent(csEvent);
            }

            return false;
        }

        /// <summary>
        /// TreeViewcreate
        /// </summary>
        private void TreeViewCreate()
        {
            //初期化
            TreeView1.Nodes.Clear();

            //ノードの作成
            TreeNode node = new TreeNode(Properties.McDotNetViewerResources.MODEL_TAB_WHOLE);
            TreeView1.Nodes.Add(node);


            // The first loop adds every top-level element under the root; the while loop then
            // treats csElmList as a queue and expands each group in place.
            List<McGraphicsElement> csList = m_csElmList;
            // csElmList and csElmName stay in step: entry k of one is the element whose label is
            // entry k of the other, and every insert and removal below touches both.
            List<McGraphicsElement> csElmList = new List<McGraphicsElement>();
            List<string> csElmName = new List<string>();

            McGraphicsGroupElement csGroup = null;
            TreeNode[] treeCheckNode;
            string strNodeName = "";

            for (int i = 0; i < csList.Count; i++)
            {
                csElmList.Add(csList[i]);

                //要素名が空の場合、Elementはviewと同じようにIDを表示する
                //Messageの不具合、要素詳細画面は"ObjectKind + ObjectNo"表示にするよう改修
                if (csList[i].GetElementName().ToString() == "")
                {
                    // Each ID must contain '-', since otherwise IndexOf gives -1 and Substring
                    // throws. For an ID "A-1" named "N" the label is "A_N" when m_bIDDispKind is
                    // false and "A-1_N" when true; with an empty name it is "A" or "A-1".
                    if (!m_bIDDispKind)
                    {
                        csElmName.Add(csList[i].GetID().GetString().ToString().Substring(0, 
                            csList[i].GetID().GetString().ToString().IndexOf('-')));
                    }
                    else
                    {
                        csElmName.Add(csList[i].GetID().GetString().ToString());
                    }
                }

                else
                {
                    if (!m_bIDDispKind)
                    {
                        //前半部分を取得して後ろにエレメント名を付加する
                        csElmName.Add(
                            csList[i].GetID().GetString().ToString().Substring(0, csList[i].GetID().GetString().ToString().IndexOf('-')) + "_"
                            + csList[i].GetElementName().ToString()
                            );
                    }
                    else
                    {
                        //IDの後ろにエレメント名を付加する
                        csElmName.Add(csList[i].GetID().GetString().ToString() + "_"
                            + csList[i].GetElementName().ToString());
                    }
                }

                //nodeの追加
                strNodeName = csElmName[i];
                // The label is both key and text, so the while loop can find this node again by
                // key.
                node.Nodes.Add(strNodeName, strNodeName);
            }

            while (true)
            {
                if (csElmList.Count <= 0)
                {
                    break;
                }

                //グループだった場合はノード追加
                if (csElmList[0].GetSymbolDrawKind() == McDefine.SymbolDrawKind.GROUP ||
                    csElmList[0].GetSymbolDrawKind() == McDefine.SymbolDrawKind.CAPSULEGR)
                {
                    csGroup = (McGraphicsGroupElement)csElmList[0];
                    strNodeName = csElmName[0];

                    // Searches every level by key and uses the first match, so when labels repeat,
                    // the members go under whichever matching node comes first.
                    treeCheckNode = node.Nodes.Find(strNodeName, true);
                    for (int i = 0; i < csGroup.GetElmCount(); i++)
                    {
                        // Inserting at i + 1 places the members right after the group in their own
                        // order, and they come to the front once the group is removed. A group
                        // inside a group is therefore expanded before later siblings, which gives
                        // depth-first order.
                        csElmList.Insert(i + 1, csGroup.GetElement(i));

                        //要素名が空の場合、Elementはviewと同じようにIDを表示する
                        //Messageの不具合、要素詳細画面は"ObjectKind + ObjectNo"表示にするよう改修
                        if (csGroup.GetElement(i).GetElementName().ToString() == "")
                        {
                            if (!this.m_bIDDispKind)
                            {
                                csElmName.Insert(i + 1, csGroup.GetElement(i).GetID().GetString().ToString().Substring(0, 
                                    csGroup.GetElement(i).GetID().GetString().ToString().IndexOf('-')));
                            }
                            else
                            {
                                csElmName.Insert(i + 1, csGroup.GetElement(i).GetID().GetString().ToString());
                            }
                        }
                        else
                        {
                            if (!this.m_bIDDispKind)
                            {
                                //前半部分を取得して後ろにエレメント名を付加する
                                csElmName.Insert(i + 1,
                                    csGroup.GetElement(i).GetID().GetString().ToString().Substring(0, csGroup.GetElement(i).GetID().GetString().ToString().IndexOf('-')) + "_"
                                    + csGroup.GetElement(i).GetElementName().ToString()
                                    );
                            }
                            else
                            {
                                //IDの後ろにエレメント名を付加する
                                csElmName.Insert(i + 1,
                                    csGroup.GetElement(i).GetID().GetString().ToString() + "_"
                                    + csGroup.GetElement(i).GetElementName().ToString()
                                    );
                            }
                        }

                        //nodeの追加
                        strNodeName = csElmName[i + 1];
                        // The group's own node was added in the first loop or while its parent
                        // group was expanded, with this same label as key, so Find returns at
                        // least one match.
                        treeCheckNode[0].Nodes.Add(strNodeName, strNodeName);
                    }
                }
                // The head is removed only after its members are inserted, which keeps the i + 1
                // positions relative to it.
                csElmList.RemoveAt(0);
                csElmName.RemoveAt(0);
            }
        }

        /// <summary>
        /// ヘルプジャンプ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントパラメータ</param>
        private void Help_Button_Click(object sender, System.EventArgs e)
        {
            // m_csScreen must be a HySDotNetScreen whose GetViewer returns a HySDotNetViewer; the
            // help for NAV_MSG_MODEL_0009 opens with the main form's Parent as owner.
            HySShowHelpNavigator.ShowHelpNavigator(
                            HySShowHelpNavigator.NAV_MSG_MODEL_0009,
                            ((HySDotNetViewer)((HySDotNetScreen)m_csScreen).GetViewer()).GetMainForm().Parent);
        }

        #endregion

        #region IDisposableの実装
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        //メモ：以下のﾌﾟﾛｼｰｼﾞｬﾌｪｲｽ宣言は、Windowsフォーム･デザイナで必要です。
        //      修正する場合、必ず、Windowsフォーム·デザイナを使用してください。
        //      他の方法で修正すると、Windowsフォーム·デザイナはできなくなります。
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで
        /// 修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetModelTreeForm));
            this.Close_Button = new System.Windows.Forms.Button();
            this.TreeView1 = new System.Windows.Forms.TreeView();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Close_Button
            // 
            this.Close_Button.AccessibleDescription = null;
            this.Close_Button.AccessibleName = null;
            resources.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.BackgroundImage = null;
            this.Close_Button.Font = null;
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.UseVisualStyleBackColor = true;
            this.Close_Button.Click += new System.EventHandler(this.Disp_Close);
            // 
            // TreeView1
            // 
            this.TreeView1.AccessibleDescription = null;
            this.TreeView1.AccessibleName = null;
            resources.ApplyResources(this.TreeView1, "TreeView1");
            this.TreeView1.BackgroundImage = null;
            this.TreeView1.Font = null;
            this.TreeView1.Name = "TreeView1";
            this.TreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TreeView1.Nodes")))});
            // 
            // HelpJump_button
            // 
            this.HelpJump_button.AccessibleDescription = null;
            this.HelpJump_button.AccessibleName = null;
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.BackgroundImage = null;
            this.HelpJump_button.Font = null;
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // McDotNetModelTreeForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.TreeView1);
            this.Controls.Add(this.Close_Button);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McDotNetModelTreeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Close_Button;
        private System.Windows.Forms.TreeView TreeView1;
        private System.Windows.Forms.Button HelpJump_button;

        #endregion
    }
}
