/*
 * Shows and edits the grid properties of a geographic-mesh transfer element: latitude, longitude
 * and altitude counts, mesh kind, and the upstream and downstream connection patterns. The caller
 * hands in the property info, which is duplicated into a working copy, then the element name, both
 * neighbours' info and their pattern lists, and then calls EditParameter to fill the controls.
 * Pattern combo selections and the connection dialog change only the working copy. ParaSet_Check
 * validates the grid counts, and ParaModify_Check compares the controls and the working copy
 * against the original before pushing the copy to the graphics element. The set and neighbour-jump
 * buttons then notify the owning screen through PropertyInfoSet and ClosedForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;


namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// モデルのプロパティ情報を表示するモデル用プロパティ情報フォームです。
    /// </summary>
    /// BELVOLOR_ID <<State>>
    public class McDotNetTranInfoGeoPropertyForm : HySDotNetForm, McModelPropertyFormIF
    {
        #region メンバ定数

        /// <summary>モデル管理のメッセージ定義</summary>
        ///BELVOLOR_ID 4009_0101_0001_0034
        private static readonly string MSGBOX_TITLE
                                        = McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT");
        ///BELVOLOR_ID 4009_0101_0001_0002
        private static readonly string MSG_DATA_SET
                                        = McMessage.GetString("MC_MSG_QUESTION_CONFILM_DATA_SETUP");

        /// <summary>セルアレイパラメータ変更警告処理で使用するパラメータ一覧表示文字列の格納要素。列挙順に文字列格納配列のインデックスに使用されます。</summary>
        private enum CELL_ARREY_NUM_CHECK_KIND { CHECK_LAT = 0, CHECK_LON = 1, CHECK_ALTITUDE = 2, CHECK_LON_CONCENTENCY = 3, TOTAL_NUM = 4 }

        /// <summary>コネクション設定メーセージ</summary>
        ///BELVOLOR_ID <<comment>>0001_0001_0017
        private static readonly string TEXT_CELLINFO_SETSTATE = McDotNetViewerResources.TEXT_CELLINFO_SETSTATE;

        ///BELVOLOR_ID <<comment>>0001_0001_0012
        private static readonly string TEXT_MAXRECORD_SETSTATE = McDotNetViewerResources.TEXT_MAXRECORD_SETSTATE;

        /// <summary>
        /// Heading written above the list of send data kinds in
        /// CreateConnectionParameterString_sub2.
        /// </summary>
        private static readonly string TEXT_SENDINFO_SETSTATE = McDotNetViewerResources.TEXT_SENDINFO_SETSTATE;

        ///BELVOLOR_ID <<comment>>0001_0001_0014
        private static readonly string MGSBOX_TITLE_PARAMSET_CHECK = McDotNetViewerResources.MGSBOX_TITLE_PARAMSET_CHECK;
        ///BELVOLOR_ID <<comment>>0001_0001_0056
        private static readonly string TEXT_CELL_ARRAY_PARAM_TOO_LARGE = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_TOO_LARGE;
        ///BELVOLOR_ID <<comment>>0001_0001_0057
        private static readonly string TEXT_CELL_ARRAY_PARAM_ERR_MSG = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG;
        ///BELVOLOR_ID <<comment>>0001_0001_0058
        private static readonly string TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO;
        ///BELVOLOR_ID <<comment>>0001_0001_0059
        private static readonly string TEXT_CELL_ARRAY_PARAM_UNMATCH_GEO = McDotNetViewerResources.TEXT_CELL_ARRAY_PARAM_UNMATCH_GEO;

        #endregion
        #region Private メンバ変数
        /// <summary>対象モデルのプロパティ情報</summary>
        private McPropertyInfoRoot m_csPropertyInfo;
        /// <summary>Temporary領域保存用</summary>
        private McGeoMeshTranInfoPropertyInfo m_csTempPropertyInfo;

        /// <summary>素子名</summary>
        protected HySString m_csElementName;
        /// <summary>上流素材モデルプロパティ情報インスタンス</summary>
        protected McCellModelPropertyInfo m_csUpperElmPropertyInf;
        /// <summary>上流素材モデル送信対応情報パターンリスト</summary>
        protected HySDataLinkedList m_csUpperElmSendTranDataPatternList;
        /// <summary>下流素材モデルプロパティ情報インスタンス</summary>
        protected McCellModelPropertyInfo m_csLowerElmPropertyInf;
        /// <summary>下流素材モデル受信対応情報パターンリスト</summary>
        protected HySDataLinkedList m_csLowerElmReceiveTranDataPatternList;

        /// <summary>コネクション変更有無</summary>
        protected bool m_bConnectionModifyFlg = false;
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go straight to the base form when no designer container
            // was created; InitializeComponent here never assigns components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ///BELVOLOR_ID 4009_0101_0001_0049 begin
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetTranInfoGeoPropertyForm));
            this.LabelAltitude = new System.Windows.Forms.Label();
            this.Altitude = new System.Windows.Forms.TextBox();
            this.LabelLongitude = new System.Windows.Forms.Label();
            this.Longitude = new System.Windows.Forms.TextBox();
            this.LabelLatitude = new System.Windows.Forms.Label();
            this.Latitude = new System.Windows.Forms.TextBox();
            this.LabelCellArray = new System.Windows.Forms.Label();
            this.Connection = new System.Windows.Forms.Button();
            this.LowerModelSelectPattern = new System.Windows.Forms.TextBox();
            this.UpperModelSelectPattern = new System.Windows.Forms.TextBox();
            this.LowerModelKind = new System.Windows.Forms.TextBox();
            this.LowerModelPattern = new System.Windows.Forms.ComboBox();
            this.UpperModelKind = new System.Windows.Forms.TextBox();
            this.UpperModelPattern = new System.Windows.Forms.ComboBox();
            this.LowerModel = new System.Windows.Forms.Button();
            this.UpperModel = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.ParaSet = new System.Windows.Forms.Button();
            this.ModelKindID = new System.Windows.Forms.TextBox();
            this.ModelKind = new System.Windows.Forms.TextBox();
            this.LabelModelKind = new System.Windows.Forms.Label();
            this.LabelModelKindID = new System.Windows.Forms.Label();
            this.ModelId = new System.Windows.Forms.TextBox();
            this.ModelName = new System.Windows.Forms.TextBox();
            this.LabelModelName = new System.Windows.Forms.Label();
            this.LabelModelId = new System.Windows.Forms.Label();
            this.MeshKind = new System.Windows.Forms.ComboBox();
            this.LabelMeshKind = new System.Windows.Forms.Label();
            this.HelpJump_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelAltitude
            // 
            resources.ApplyResources(this.LabelAltitude, "LabelAltitude");
            this.LabelAltitude.Name = "LabelAltitude";
            // 
            // Altitude
            // 
            resources.ApplyResources(this.Altitude, "Altitude");
            this.Altitude.Name = "Altitude";
            this.Altitude.TabStop = false;
            // 
            // LabelLongitude
            // 
            resources.ApplyResources(this.LabelLongitude, "LabelLongitude");
            this.LabelLongitude.Name = "LabelLongitude";
            // 
            // Longitude
            // 
            resources.ApplyResources(this.Longitude, "Longitude");
            this.Longitude.Name = "Longitude";
            this.Longitude.TabStop = false;
            // 
            // LabelLatitude
            // 
            resources.ApplyResources(this.LabelLatitude, "LabelLatitude");
            this.LabelLatitude.Name = "LabelLatitude";
            // 
            // Latitude
            // 
            resources.ApplyResources(this.Latitude, "Latitude");
            this.Latitude.Name = "Latitude";
            this.Latitude.TabStop = false;
            // 
            // LabelCellArray
            // 
            resources.ApplyResources(this.LabelCellArray, "LabelCellArray");
            this.LabelCellArray.Name = "LabelCellArray";

            // 
            // Connection
            // 
            resources.ApplyResources(this.Connection, "Connection");
            this.Connection.Name = "Connection";
            this.Connection.UseVisualStyleBackColor = true;
            this.Connection.Click += new System.EventHandler(this.Connection_Click);
            // 
            // LowerModelSelectPattern
            // 
            resources.ApplyResources(this.LowerModelSelectPattern, "LowerModelSelectPattern");
            this.LowerModelSelectPattern.Name = "LowerModelSelectPattern";
            this.LowerModelSelectPattern.ReadOnly = true;
            this.LowerModelSelectPattern.TabStop = false;
            // 
            // UpperModelSelectPattern
            // 
            resources.ApplyResources(this.UpperModelSelectPattern, "UpperModelSelectPattern");
            this.UpperModelSelectPattern.Name = "UpperModelSelectPattern";
            this.UpperModelSelectPattern.ReadOnly = true;
            this.UpperModelSelectPattern.TabStop = false;
            // 
            // LowerModelKind
            // 
            resources.ApplyResources(this.LowerModelKind, "LowerModelKind");
            this.LowerModelKind.Name = "LowerModelKind";
            this.LowerModelKind.ReadOnly = true;
            this.LowerModelKind.TabStop = false;
            // 
            // LowerModelPattern
            // 
            this.LowerModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LowerModelPattern.FormattingEnabled = true;
            resources.ApplyResources(this.LowerModelPattern, "LowerModelPattern");
            this.LowerModelPattern.Name = "LowerModelPattern";
            this.LowerModelPattern.SelectedIndexChanged += new System.EventHandler(this.LowerModelPattern_SelectedIndexChanged);
            // 
            // UpperModelKind
            // 
            resources.ApplyResources(this.UpperModelKind, "UpperModelKind");
            this.UpperModelKind.Name = "UpperModelKind";
            this.UpperModelKind.ReadOnly = true;
            this.UpperModelKind.TabStop = false;
            // 
            // UpperModelPattern
            // 
            this.UpperModelPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UpperModelPattern.FormattingEnabled = true;
            resources.ApplyResources(this.UpperModelPattern, "UpperModelPattern");
            this.UpperModelPattern.Name = "UpperModelPattern";
            this.UpperModelPattern.SelectedIndexChanged += new System.EventHandler(this.UpperModelPattern_SelectedIndexChanged);
            // 
            // LowerModel
            // 
            resources.ApplyResources(this.LowerModel, "LowerModel");
            this.LowerModel.Name = "LowerModel";
            this.LowerModel.UseVisualStyleBackColor = true;
            this.LowerModel.Click += new System.EventHandler(this.LowerModel_Click);
            // 
            // UpperModel
            // 
            resources.ApplyResources(this.UpperModel, "UpperModel");
            this.UpperModel.Name = "UpperModel";
            this.UpperModel.UseVisualStyleBackColor = true;
            this.UpperModel.Click += new System.EventHandler(this.UpperModel_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // ModelKindID
            // 
            resources.ApplyResources(this.ModelKindID, "ModelKindID");
            this.ModelKindID.Name = "ModelKindID";
            this.ModelKindID.ReadOnly = true;
            this.ModelKindID.TabStop = false;
            // 
            // ModelKind
            // 
            resources.ApplyResources(this.ModelKind, "ModelKind");
            this.ModelKind.Name = "ModelKind";
            this.ModelKind.ReadOnly = true;
            this.ModelKind.TabStop = false;
            // 
            // LabelModelKind
            // 
            resources.ApplyResources(this.LabelModelKind, "LabelModelKind");
            this.LabelModelKind.Name = "LabelModelKind";
            // 
            // LabelModelKindID
            // 
            resources.ApplyResources(this.LabelModelKindID, "LabelModelKindID");
            this.LabelModelKindID.Name = "LabelModelKindID";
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
            // MeshKind
            // 
            this.MeshKind.FormattingEnabled = true;
            this.MeshKind.Items.AddRange(new object[] {
            resources.GetString("MeshKind.Items")});
            resources.ApplyResources(this.MeshKind, "MeshKind");
            this.MeshKind.Name = "MeshKind";
            // 
            // LabelMeshKind
            // 
            resources.ApplyResources(this.LabelMeshKind, "LabelMeshKind");
            this.LabelMeshKind.Name = "LabelMeshKind";
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // McDotNetTranInfoGeoPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.LabelMeshKind);
            this.Controls.Add(this.MeshKind);
            this.Controls.Add(this.LabelAltitude);
            this.Controls.Add(this.Altitude);
            this.Controls.Add(this.LabelLongitude);
            this.Controls.Add(this.Longitude);
            this.Controls.Add(this.LabelLatitude);
            this.Controls.Add(this.Latitude);
            this.Controls.Add(this.LabelCellArray);
            this.Controls.Add(this.Connection);
            this.Controls.Add(this.LowerModelSelectPattern);
            this.Controls.Add(this.UpperModelSelectPattern);
            this.Controls.Add(this.LowerModelKind);
            this.Controls.Add(this.LowerModelPattern);
            this.Controls.Add(this.UpperModelKind);
            this.Controls.Add(this.UpperModelPattern);
            this.Controls.Add(this.LowerModel);
            this.Controls.Add(this.UpperModel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ParaSet);
            this.Controls.Add(this.ModelKindID);
            this.Controls.Add(this.ModelKind);
            this.Controls.Add(this.LabelModelKind);
            this.Controls.Add(this.LabelModelKindID);
            this.Controls.Add(this.ModelId);
            this.Controls.Add(this.ModelName);
            this.Controls.Add(this.LabelModelName);
            this.Controls.Add(this.LabelModelId);
            this.MaximizeBox = false;
            this.Name = "McDotNetTranInfoGeoPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new EventHandler(this.ActiveEvent);
            this.Deactivate += new EventHandler(this.DeActiveEvent);
            this.ResumeLayout(false);
            this.PerformLayout();
            ///BELVOLOR_ID 4009_0101_0001_0049 end
        }

        /// <summary>
        /// 閉じるボタン無効化用のウィンドウ作成パラメータ
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Adjusts the native window class style before the handle is created, so it applies
            // for the form's whole lifetime.
            get
            {
                //ClassStyleにCS_NOCLOSEを設定する
                CreateParams ret = base.CreateParams;
                // The OR keeps every base class style and adds only the no-close bit, which
                // disables the title-bar close box; the Cancel, ParaSet and model-jump buttons
                // call Close and then ClosedForm on the screen.
                ret.ClassStyle |= 0x0200; //CS_NOCLOSE
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// ウィンドウアクティブイベント処理
        /// </summary>
        /// <param name="sender">イベントの発行元モデル</param>
        /// <param name="e">イベント引数</param>
        private void ActiveEvent(object sender, EventArgs e)
        {
            // m_csScreen is inherited from the base form and must be a HySDotNetScreen here, or
            // the cast throws InvalidCastException.
            HySDotNetScreen csScreen = (HySDotNetScreen)m_csScreen;
            csScreen.NoticeActive();
        }

        /// <summary>
        /// ウィンドウデアクティブイベント処理
        /// </summary>
        /// <param name="sender">イベントの発行元モデル</param>
        /// <param name="e">イベント引数</param>
        private void DeActiveEvent(object sender, EventArgs e)
        {
            // Counterpart of ActiveEvent; both are wired to Activated and Deactivate at the end of
            // InitializeComponent.
            HySDotNetScreen csScreen = (HySDotNetScreen)m_csScreen;
            csScreen.NoticeDeActive();
        }

        /// <summary>
        /// 【HYMCOWB1FTS0525】フォーム表示時ヘルプボタン押下
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント変数</param>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            // The help window's owner is found by walking from the screen to its viewer and main
            // form, then taking that form's Parent.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0012,
                ((HySDotNetViewer)((HySDotNetScreen)this.m_csScreen).GetViewer()).GetMainForm().Parent);
        }
        #endregion
        #region インスタンス変数宣言

        ///BELVOLOR_ID <<comment>>0001_0001_0003
        private Label LabelAltitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0004
        private TextBox Altitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0005
        private Label LabelLongitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0006
        private TextBox Longitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0007
        private Label LabelLatitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0008
        private TextBox Latitude;
        ///BELVOLOR_ID <<comment>>0001_0001_0009
        private System.Windows.Forms.Label LabelCellArray;
        ///BELVOLOR_ID <<comment>>0001_0001_0010
        private Button Connection;
        ///BELVOLOR_ID <<comment>>0001_0001_0011
        private TextBox LowerModelSelectPattern;
        ///BELVOLOR_ID <<comment>>0001_0001_0012
        private TextBox UpperModelSelectPattern;
        ///BELVOLOR_ID <<comment>>0001_0001_0013
        private TextBox LowerModelKind;
        ///BELVOLOR_ID <<comment>>0001_0001_0014
        private ComboBox LowerModelPattern;
        ///BELVOLOR_ID <<comment>>0001_0001_0015
        private TextBox UpperModelKind;
        ///BELVOLOR_ID <<comment>>0001_0001_0016
        private ComboBox UpperModelPattern;
        ///BELVOLOR_ID <<comment>>0001_0001_0017
        private Button LowerModel;
        ///BELVOLOR_ID <<comment>>0001_0001_0018
        private Button UpperModel;
        ///BELVOLOR_ID <<comment>>0001_0001_0019
        private Button Cancel;
        ///BELVOLOR_ID <<comment>>0001_0001_0020
        private Button ParaSet;
        ///BELVOLOR_ID <<comment>>0001_0001_0022
        private TextBox ModelKindID;
        ///BELVOLOR_ID <<comment>>0001_0001_0023
        private TextBox ModelKind;
        ///BELVOLOR_ID <<comment>>0001_0001_0024
        private Label LabelModelKind;
        ///BELVOLOR_ID <<comment>>0001_0001_0025
        private Label LabelModelKindID;
        ///BELVOLOR_ID <<comment>>0001_0001_0026
        private TextBox ModelId;
        ///BELVOLOR_ID <<comment>>0001_0001_0027
        private TextBox ModelName;
        ///BELVOLOR_ID <<comment>>0001_0001_0028
        private Label LabelModelName;
        ///BELVOLOR_ID <<comment>>0001_0001_0029
        private Label LabelModelId;
        ///BELVOLOR_ID <<comment>>0001_0001_0030
        private ComboBox MeshKind;
        ///BELVOLOR_ID <<comment>>0001_0001_0031
        private Label LabelMeshKind;
        /// <summary>
        /// Wired to Help_Button_Click in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button HelpJump_button;
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// BELVOLOR_ID <<Constructor>>
        public McDotNetTranInfoGeoPropertyForm()
        {
            // Builds the controls only. EditParameter reads the element name unconditionally and
            // reads the property info and neighbour data, so SetElementName and the other setters
            // must run before it.
            this.InitializeComponent();
        }

        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_001
        public void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // The original object is kept untouched so ParaModify_Check can compare the edited
            // values against it.
            this.m_csPropertyInfo = csInfo;
            // Combo selections, ConnectionDataInitial and the connection dialog all write to this
            // duplicate, so Cancel can discard edits without touching the original; the cast
            // requires the incoming info to be a McGeoMeshTranInfoPropertyInfo.
            this.m_csTempPropertyInfo =
                (McGeoMeshTranInfoPropertyInfo)HySDataDuplicate.DupliCateData(this.m_csPropertyInfo);
        }

        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_002
        public void SetElementName(HySString csElementName)
        {
            // Shown in ModelName by EditParameter, and compared with ModelName.Text in
            // ParaModify_Check to detect a rename.
            this.m_csElementName = csElementName;
        }

        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_003
        public void SetUpperElmPropertyInfo(McCellModelPropertyInfo csInfo)
        {
            // A null value makes EditParameter disable and clear every upstream control.
            this.m_csUpperElmPropertyInf = csInfo;
        }

        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_013
        public void SetUpperElmSendTranDataPatternList(HySDataLinkedList csPatternList)
        {
            // EditParameter filters this list by this model's kind to fill UpperModelPattern, and
            // the upper selection handler searches it by display name to find the pattern ID.
            this.m_csUpperElmSendTranDataPatternList = csPatternList;
        }

        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_014
        public void SetLowerElmPropertyInfo(McCellModelPropertyInfo csInfo)
        {
            // A null value makes EditParameter disable and clear every downstream control.
            this.m_csLowerElmPropertyInf = csInfo;
        }
        /// <summary>
        /// ModelPropertyFormIFの解説を参照。
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_015
        public void SetLowerElmReceiveTranDataPatternList(HySDataLinkedList csPatternList)
        {
            // Filtered by model kind into LowerModelPattern and searched by name in
            // LowerModelPattern_SelectedIndexChanged.
            this.m_csLowerElmReceiveTranDataPatternList = csPatternList;
        }

        /// <summary>
        /// モデルコネクションパラメタ表示処理。
        /// </summary>
        /// <param name="csInfo">
        ///	モデルコネクション情報
        /// </param>
        public void ShowConnectionParameter(McCellArrayTranInfoPropertyInfo csInfo)
        {
            // The text built below contains line breaks, so scroll bars are turned on for the box
            // that displays it.
            this.UpperModelSelectPattern.ScrollBars = ScrollBars.Both;

            McCellArrayTranInfoPropertyInfo csTranInfo;

            // A null argument means the committed property info is shown; EditParameter passes
            // null and the upper selection handler passes the working copy.
            if (csInfo == null)
            {
                // Cloning keeps the formatting step away from the live object; the cast requires
                // the stored info to be usable as McCellArrayTranInfoPropertyInfo.
                csTranInfo = (McCellArrayTranInfoPropertyInfo)(this.m_csPropertyInfo.Clone());
            }
            else
            {
                csTranInfo = (McCellArrayTranInfoPropertyInfo)(csInfo.Clone());
            }

            // Without a send pattern there is nothing to list, and sub2 would dereference the
            // pattern, so the box is blanked and the method stops.
            if (csTranInfo.GetSendTranInfoPattern() == null)
            {
                this.UpperModelSelectPattern.Text = "";
                return;
            }
            // Replaces the whole box text, including any text set earlier by a selection handler.
            this.UpperModelSelectPattern.Text = this.CreateConnectionParameterString(csTranInfo);
        }

        /// <summary>
        /// コネクションパラメーター表示項目生成
        /// </summary>
        /// <param name="transInfoProperty">コネクション(セルアレイ)情報プロパティ</param>
        /// <returns>表示文字列</returns>
        ///BELVOLOR_ID 00004009_051178_016
        protected string CreateConnectionParameterString(McCellArrayTranInfoPropertyInfo transInfoProperty)
        {
            // Concatenates the max-record section and the send-data-kind section into one
            // multi-line string; the send pattern is cast to McTranInfoPattern.
            return CreateConnectionParameterString_sub1(transInfoProperty.GetMaxRecordDataNum()) +
                   CreateConnectionParameterString_sub2(transInfoProperty.GetCellDataGetter(), (McTranInfoPattern)transInfoProperty.GetSendTranInfoPattern());
        }

        /// <summary>
        /// 表示情報作成処理　最大記録数
        /// </summary>
        /// <param name="maxRecordNum">最大記録数</param>
        /// <returns>表示文字列</returns>
        ///BELVOLOR_ID 00004009_051178_017
        protected string CreateConnectionParameterString_sub1(long maxRecordNum)
        {
            // Builds three lines: the cell info heading in corner brackets, the max record label
            // after a square marker, then the number. For example, 100 yields "【heading】",
            // "■label" and "100", each followed by Environment.NewLine.
            string str = "";
            str = str + "【" + TEXT_CELLINFO_SETSTATE + "】" + Environment.NewLine +
                        '■' + TEXT_MAXRECORD_SETSTATE + Environment.NewLine +
                        maxRecordNum.ToString() + Environment.NewLine;
            return str;
        }

        /// <summary>
        /// 表示情報作成処理　送信伝達データ取得パターン
        /// </summary>
        /// <param name="cellDataGetter">情報取得情報格納リスト</param>
        /// <param name="pattern">送信対応情報パターン</param>
        /// <returns>表示文字列</returns>
        ///BELVOLOR_ID 00004009_051178_018
        protected string CreateConnectionParameterString_sub2(HySCellDataGetter cellDataGetter, McTranInfoPattern pattern)
        {
            // The data kind and explanation for each index come from the send pattern's
            // characteristic, looked up by the indexes held in the cell data getter.
            string str = "";
            HySDataCharacteristicInCell csCharacteristic = pattern.GetCellDataCharacteristic();
            str = str + "■" + TEXT_SENDINFO_SETSTATE + Environment.NewLine;
            // Walks the getter's index slots in order, from 0 to GetIdxNum() - 1.
            for (long i = 0; i < cellDataGetter.GetIdxNum(); i++)
            {
                long lIdx = cellDataGetter.GetIdx(i);
                string dataKind = "";
                string dataExplan = "";
                // Both outputs are passed by ref, starting as empty strings, so a lookup that sets
                // nothing leaves dataKind empty.
                csCharacteristic.GetDataKind(lIdx, ref dataKind, ref dataExplan);
                // Slots whose lookup returns an empty kind are left out of the listing. For
                // example, kinds "A" and "B" with explanations "x" and "y" give the lines "A[x]"
                // and "B[y]".
                if (dataKind != "")
                {
                    str = str + dataKind + "[" + dataExplan + "]" + Environment.NewLine;
                }
            }
            // The result starts with the send info heading line even when no slot produced a kind.
            return str;
        }
        /// <summary>
        /// モデルのパラメタ情報を編集し、表示する処理
        /// </summary>
        /// BELVOLOR_ID 00004009_051178_004
        public void EditParameter()
        {
            //素子名を表示する
            ModelName.Text = m_csElementName.ToString();

            //モデル情報がNullでない場合のみ表示する(モデルなしはNullとなる)
            if (this.m_csPropertyInfo != null)
            {
                //モデル要素情報受け取り
                McGraphicsElement csGraphicsElem =
                    (McGraphicsElement)((McDotNetModelPropertyScreenBase)this.m_csScreen).GetPropertyDispElement();

                // The ID comes from the graphics element the screen is displaying, not from the
                // property info.
                ModelId.Text = csGraphicsElem.GetID().ToString();

                //モデル名の表示
                if (this.m_csPropertyInfo.GetModelName() == null)
                {
                    // A null model name shows as an empty field rather than throwing.
                    this.ModelKind.Text = "";
                }
                else
                {
                    // Read-only display of the model name from the committed info.
                    this.ModelKind.Text = this.m_csPropertyInfo.GetModelName().ToString();
                }

                //モデル識別IDの表示
                if (this.m_csPropertyInfo.GetModelKind() == null)
                {
                    // A null model kind also shows as empty. The kind is compared with each
                    // pattern's transfer data kind further down.
                    this.ModelKindID.Text = "";
                }
                else
                {
                    // Read-only display of the model kind ID.
                    this.ModelKindID.Text = this.m_csPropertyInfo.GetModelKind().ToString();
                }

                //モデル情報の表示
                //緯度
                this.Latitude.Text = ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).
                                                              GetLatDim().ToString();
                //経度
                this.Longitude.Text = ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).
                                                              GetLonDim().ToString();
                //高度
                this.Altitude.Text = ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).
                                                              GetAltDim().ToString();

                //メッシュ種別
                if (((McGeoMeshTranInfoPropertyInfo)(this.m_csPropertyInfo)).GetKind() == HySGeoMesh.MESH_DATA_KIND.MESH_SQUARE)
                {
                    // Combo positions follow the mesh enum shifted down by one, and
                    // ParaModify_Check maps them back the same way. A kind that matches none of
                    // the three branches leaves the selection as it is.
                    this.MeshKind.SelectedIndex = (int)(HySGeoMesh.MESH_DATA_KIND.MESH_SQUARE - 1);
                }
                else if (((McGeoMeshTranInfoPropertyInfo)(this.m_csPropertyInfo)).GetKind() == HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_YAW)
                {
                    // Same offset mapping for the yaw hexagon kind.
                    this.MeshKind.SelectedIndex = (int)(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_YAW - 1);
                }
                else if (((McGeoMeshTranInfoPropertyInfo)(this.m_csPropertyInfo)).GetKind() == HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_PITCH)
                {
                    // Same offset mapping for the pitch hexagon kind.
                    this.MeshKind.SelectedIndex = (int)(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_PITCH - 1);
                }
            }

            //モデルコネクション設定ボタンを無効にする
            this.Connection.Enabled = false;


            //上流素子なしの場合
            if (m_csUpperElmPropertyInf == null)
            {
                // No upstream element: the jump button, kind box, pattern combo and parameter box
                // are cleared and disabled.
                this.UpperModel.Enabled = false;
                // Clears any name left in the kind box.
                this.UpperModelKind.Text = "";
                this.UpperModelKind.Enabled = false;
                // Clearing the items leaves the combo with no selection.
                this.UpperModelPattern.Items.Clear();
                this.UpperModelPattern.Enabled = false;
                // The parameter box is emptied so no connection details remain.
                this.UpperModelSelectPattern.Text = "";
                // Both parameter boxes stay disabled until a non-blank pattern is chosen.
                this.UpperModelSelectPattern.Enabled = false;
            }
            else
            {
                // An upstream element exists, so the jump button and kind box are enabled.
                this.UpperModel.Enabled = true;
                this.UpperModelKind.Enabled = true;
                if (m_csUpperElmPropertyInf.GetModelName() == null)
                {
                    this.UpperModelKind.Text = "";
                }
                else
                {
                    // Name of the upstream element's model, shown read-only.
                    this.UpperModelKind.Text = m_csUpperElmPropertyInf.GetModelName().ToString();
                }
                // Starts empty; the preselection and ShowConnectionParameter below may fill it.
                this.UpperModelSelectPattern.Text = "";
                this.UpperModelSelectPattern.Enabled = false;
                // The combo is enabled even if no pattern list was supplied, in which case it
                // holds only the blank entry.
                this.UpperModelPattern.Enabled = true;
                // Rebuilds the item list from scratch each time EditParameter runs.
                this.UpperModelPattern.Items.Clear();
                // Index 0 is the blank choice. The selection handler treats index 0 as "no
                // connection" and clears the upper pattern ID.
                this.UpperModelPattern.Items.Add("");

                //送信対応情報パターンリストが存在する場合
                if (this.m_csUpperElmSendTranDataPatternList != null)
                {
                    // Collects only the names of send patterns whose transfer data kind equals
                    // this model's kind.
                    List<string> cstrBuf = new List<string>();
                    McTranInfoPattern csSendTranInfoPattern = null;
                    //伝送データ種別がモデル識別IDと同じパターンを表示する
                    for (int i = 0; i < this.m_csUpperElmSendTranDataPatternList.GetCount(); i++)
                    {
                        // Each list element is cast to McTranInfoPattern.
                        csSendTranInfoPattern = (McTranInfoPattern)this.m_csUpperElmSendTranDataPatternList.GetData(i);
                        if (csSendTranInfoPattern.GetTranDataKind().Equals(((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetModelKind()))
                        {
                            // Only the display name is kept; the handler finds the pattern again
                            // by this name, and the first pattern with a given name wins.
                            cstrBuf.Add(csSendTranInfoPattern.GetName().ToString());
                        }
                    }

                    // Sorted with the default string comparer. The blank entry was added first, so
                    // it stays at index 0.
                    cstrBuf.Sort();

                    // Appends the sorted names after the blank entry.
                    for (int i = 0; i < cstrBuf.Count; i++)
                    {
                        this.UpperModelPattern.Items.Add(cstrBuf[i]);
                    }

                    //プロパティ情報がNullでない場合
                    if (this.m_csPropertyInfo != null)
                    {
                        // The current send pattern is read from the working copy, which equals the
                        // original at this point.
                        csSendTranInfoPattern =
                            (McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern();

                        //対応情報パターンがNullの場合は何もしない(存在しないコネクション)
                        if (csSendTranInfoPattern != null)
                        {
                            // Assigning SelectedItem raises SelectedIndexChanged, so the upper
                            // handler runs now. If the first pattern with this name has the ID
                            // already stored in the working copy, the cell data getter is kept;
                            // otherwise ConnectionDataInitial resets it.
                            this.UpperModelPattern.SelectedItem =
                                                csSendTranInfoPattern.GetName().ToString();
                        }
                    }
                    // Runs after the preselection, so the box ends up showing the committed info
                    // rather than the text the handler built from the working copy.
                    ShowConnectionParameter(null);
                }
            }

            //下流素子なしの場合
            if (m_csLowerElmPropertyInf == null)
            {
                // No downstream element: all downstream controls are cleared and disabled,
                // mirroring the upstream branch.
                this.LowerModel.Enabled = false;
                // Clears any leftover name in the kind box.
                this.LowerModelKind.Text = "";
                this.LowerModelKind.Enabled = false;
                // Clearing the items leaves the combo with no selection.
                this.LowerModelPattern.Items.Clear();
                this.LowerModelPattern.Enabled = false;
                // The parameter box is emptied.
                this.LowerModelSelectPattern.Text = "";
                // The box stays disabled until a pattern is chosen.
                this.LowerModelSelectPattern.Enabled = false;
            }
            else
            {
                // A downstream element exists, so its jump button and kind box are enabled.
                this.LowerModel.Enabled = true;
                this.LowerModelKind.Enabled = true;
                if (m_csLowerElmPropertyInf.GetModelName() == null)
                {
                    this.LowerModelKind.Text = "";
                }
                else
                {
                    // Name of the downstream element's model, shown read-only.
                    this.LowerModelKind.Text = m_csLowerElmPropertyInf.GetModelName().ToString();
                }
                // Starts empty; the lower side never fills this box in the shown code.
                this.LowerModelSelectPattern.Text = "";
                this.LowerModelSelectPattern.Enabled = false;
                // The combo is enabled even without a pattern list.
                this.LowerModelPattern.Enabled = true;
                // Rebuilds the item list from scratch each time.
                this.LowerModelPattern.Items.Clear();
                // Index 0 is the blank "no connection" choice, as on the upper side.
                this.LowerModelPattern.Items.Add("");
                //受信対応情報パターンリストが存在する場合
                if (this.m_csLowerElmReceiveTranDataPatternList != null)
                {
                    // Keeps only the receive patterns whose transfer data kind equals this model's
                    // kind.
                    List<string> cstrBuf = new List<string>();
                    McTranInfoPattern csReceiveTranInfoPattern = null;
                    //伝送データ種別がモデル識別IDと同じパターンを表示する
                    for (int i = 0; i < this.m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
                    {
                        // Each list element is cast to McTranInfoPattern.
                        csReceiveTranInfoPattern = (McTranInfoPattern)this.m_csLowerElmReceiveTranDataPatternList.GetData(i);
                        if (csReceiveTranInfoPattern.GetTranDataKind().Equals(((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetModelKind()))
                        {
                            // Only the display name is kept for the combo.
                            cstrBuf.Add(csReceiveTranInfoPattern.GetName().ToString());
                        }
                    }

                    // Sorting happens after the blank entry was added, so that entry stays first.
                    cstrBuf.Sort();

                    // Appends the sorted names after the blank entry.
                    for (int i = 0; i < cstrBuf.Count; i++)
                    {
                        this.LowerModelPattern.Items.Add(cstrBuf[i]);
                    }

                    //素材情報がNULLでない場合
                    if (this.m_csPropertyInfo != null)
                    {
                        // The current receive pattern is read from the working copy.
                        csReceiveTranInfoPattern =
                            (McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern();

                        //対応情報パターンがNullの場合は何もしない(存在しないコネクション)
                        if (csReceiveTranInfoPattern != null)
                        {
                            // This assignment fires the lower handler. It stops without changes
                            // when the matched pattern's ID already equals the stored lower
                            // pattern ID.
                            this.LowerModelPattern.SelectedItem =
                                                csReceiveTranInfoPattern.GetName().ToString();
                        }
                    }
                }
            }
        }

        #region イベントハンドラ

        #region コネクションパターン設定処理

        /// <summary>【HYMCOWB1FTS0003】モデルコネクションパターンリスト
        ///                              上流素材選択時
        ///                              送信対応パターンを設定し、その内容を表示する
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// BELVOLOR_ID 00004009_051178_005
        private void UpperModelPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            //コンボボックス0番目を選択(送信対応情報なし)した場合
            if (this.UpperModelPattern.SelectedIndex == 0)
            {
                // Index 0 is the blank choice: the parameter box is emptied and disabled.
                this.UpperModelSelectPattern.Text = "";
                // Disabled until a non-blank pattern is chosen again.
                this.UpperModelSelectPattern.Enabled = false;
                ((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).SetUpperConnectionPatternID(new HySID(""));
                // The upper pattern ID was just set to an empty HySID, so the cell data mapping is
                // rebuilt from scratch.
                this.ConnectionDataInitial();
            }
            else
            {
                // A real pattern was chosen, so the parameter box becomes active.
                this.UpperModelSelectPattern.Enabled = true;
                // Without a list no pattern ID can be looked up, and only the button state below
                // is updated.
                if (this.m_csUpperElmSendTranDataPatternList != null)
                {
                    // Linear search by display name; the first pattern whose name matches the
                    // selected text is used.
                    for (int i = 0; i < this.m_csUpperElmSendTranDataPatternList.GetCount(); i++)
                    {
                        //送信対応情報パターン
                        McTranInfoPattern csSendTranInfoPattern =
                            (McTranInfoPattern)m_csUpperElmSendTranDataPatternList.GetData(i);
                        //モデル名が同じ場合、送信対応パターンパスを表示し、送信対応IDをインスタンス変数に格納
                        if (this.UpperModelPattern.SelectedItem.ToString() == csSendTranInfoPattern.GetName().ToString())
                        {
                            // The mapping is reset only when the pattern ID actually changes, so
                            // choosing the same pattern again keeps cell data edited in the
                            // connection dialog.
                            if (!((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).GetUpperConnectionPatternID().Equals(csSendTranInfoPattern.GetPatternID()))
                            {
                                //送信対応情報存在確認
                                ((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).SetUpperConnectionPatternID(csSendTranInfoPattern.GetPatternID());
                                // Runs after the new ID is stored in the working copy.
                                this.ConnectionDataInitial();
                            }

                            // Shows the working copy's parameters, not the committed ones.
                            this.ShowConnectionParameter(this.m_csTempPropertyInfo);
                            // Stops at the first match, since the combo holds names rather than
                            // IDs.
                            break;
                        }
                    }
                }
            }

            //上流下流の両方が選択されている場合のみ、モデルコネクション設定ボタンを使用可能にする
            Connection.Enabled = false;
            //上流下流モデルコネクションパターンが選択されていたら
            if (UpperModelPattern.SelectedIndex > 0 && LowerModelPattern.SelectedIndex > 0)
            {
                // The connection dialog needs both sides, so the button is enabled only when both
                // combos hold a non-blank entry, index greater than 0.
                Connection.Enabled = true;
            }
        }

        /// <summary>【HYMCOWB1FTS0004】モデルコネクションパターンリスト
        ///                              下流素材選択時
        ///                              受信対応パターンを設定する
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// BELVOLOR_ID 00004009_051178_006
        private void LowerModelPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            //コンボボックス0番目を選択(対応情報なし)した場合
            if (this.LowerModelPattern.SelectedIndex == 0)
            {
                // Index 0 clears the downstream pattern, as on the upper side.
                this.LowerModelSelectPattern.Text = "";
                // Disabled until a pattern is chosen again.
                this.LowerModelSelectPattern.Enabled = false;
                ((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).SetLowerConnectionPatternID(new HySID(""));
                // The lower pattern ID was just emptied, so the cell data mapping is rebuilt.
                this.ConnectionDataInitial();
            }
            else
            {
                // A real pattern was chosen, so the parameter box becomes active.
                this.LowerModelSelectPattern.Enabled = true;
                // Without a list no pattern ID can be resolved.
                if (this.m_csLowerElmReceiveTranDataPatternList != null)
                {
                    // Finds the first receive pattern whose name equals the selected text.
                    for (int i = 0; i < this.m_csLowerElmReceiveTranDataPatternList.GetCount(); i++)
                    {
                        //受信対応情報パターン
                        McTranInfoPattern csReceiveTranInfoPattern =
                            (McTranInfoPattern)m_csLowerElmReceiveTranDataPatternList.GetData(i);
                        //モデル名が同じ場合、対応IDをインスタンス変数に格納
                        if (this.LowerModelPattern.SelectedItem.ToString() == csReceiveTranInfoPattern.GetName().ToString())
                        {
                            //対応情報設定確認
                            if (((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).GetLowerConnectionPatternID().Equals(csReceiveTranInfoPattern.GetPatternID()))
                            {
                                // Same pattern ID as before: the existing cell data mapping is
                                // kept and the search ends.
                                break;
                            }
                            //選択対象が変更されていればコネクションパターンを変更する
                            ((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).SetLowerConnectionPatternID(csReceiveTranInfoPattern.GetPatternID());
                            // The pattern changed, so the mapping is rebuilt after the new ID is
                            // stored.
                            this.ConnectionDataInitial();
                            // Only the first name match is used.
                            break;
                        }
                    }
                }
            }

            //上流下流の両方が選択されている場合のみ、モデルコネクション設定ボタンを使用可能にする
            Connection.Enabled = false;
            //上流下流モデルコネクションパターンが選択されていたら
            if (UpperModelPattern.SelectedIndex > 0 && LowerModelPattern.SelectedIndex > 0)
            {
                // Enabled only when both sides have a non-blank selection.
                Connection.Enabled = true;
            }
        }
        #endregion コネクションパターン設定処理


        /// <summary>
        /// コネクション変更時の初期化
        /// </summary>
        ///BELVOLOR_ID 00004009_051178_033
        private void ConnectionDataInitial()
        {
            // Slot count used when the working copy has no receive pattern.
            long dataPortLoopCount = 8;     //データポートループ回数
            // Starting slot for the placeholder loop; 0 when there is no send pattern.
            long FirstLoopCount = 0;        //ループ初期回数

            //受信対応パターンが存在する場合、そのデータ数でセルデータ情報取得情報格納リストを作成する
            if (m_csTempPropertyInfo.GetReceiveTranInfoPattern() != null)
            {
                // With a receive pattern, the getter gets one slot per data item of that pattern's
                // cell characteristic.
                dataPortLoopCount = ((McTranInfoPattern)m_csTempPropertyInfo.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
            }
            // Replaces the previous mapping entirely, so any assignments made in the connection
            // dialog are lost.
            m_csTempPropertyInfo.SetCellDataGetter(new HySCellDataGetter(dataPortLoopCount));

            //送信対応情報存在確認
            if (m_csTempPropertyInfo.GetSendTranInfoPattern() != null)
            {
                // Slots below the send pattern's data count are left as the new getter's defaults.
                FirstLoopCount = ((McTranInfoPattern)m_csTempPropertyInfo.GetSendTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();
            }

            // Placeholder values count downward from -1 so each filled slot gets a distinct
            // negative index.
            long defaultCellIdx = -1;
            //送信データ数以降のインデックスに初期値を設定する
            for (long i = FirstLoopCount; i < dataPortLoopCount; i++)
            {
                // Example: receive count 5 and send count 3 give slot 3 the value -1 and slot 4
                // the value -2. When the send count is at least the receive count, no slot is
                // filled.
                m_csTempPropertyInfo.GetCellDataGetter().SetIdx(i, defaultCellIdx);
                defaultCellIdx--;
            }
        }
        #endregion

        #region 入力値チェック処理

        /// <summary>【HYMCOWB1FTS0005】モデルコネクションダイアログ表示
        ///                              コネクション設定ボタン押下時
        ///                              モデルコネクションダイアログを表示する
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///BELVOLOR_ID 00004009_051178_007
        private void Connection_Click(object sender, EventArgs e)
        {
            // The child dialog is given the working copy itself, so its edits land directly in
            // that copy.
            var csConnectionWindow = new McDotNetTranInfoCellPropertyConnectionForm();

            // Owner is this form, so the dialog stays above it.
            csConnectionWindow.Owner = this;
            csConnectionWindow.TopMost = false;
            csConnectionWindow.StartPosition = FormStartPosition.CenterScreen;
            // Must be called before EditParameter on the child, which presumably fills its
            // controls from this info.
            csConnectionWindow.SetModelPropertyInfo(this.m_csTempPropertyInfo);
            // Prepares the child's display before it is shown.
            csConnectionWindow.EditParameter();

            //値の退避
            HySCellDataGetter cellTemp = new HySCellDataGetter(m_csTempPropertyInfo.GetCellDataGetter());

            //Cancel押下時は値を戻す
            if (csConnectionWindow.ShowDialog() == DialogResult.OK)
            {
                // OK keeps the child's edits. The flag makes ParaModify_Check report a model
                // change even when no pattern ID changed.
                m_bConnectionModifyFlg = true;
            }
            else
            {
                // Any other result restores the getter snapshot, which was taken after the child's
                // setup and before ShowDialog.
                m_csTempPropertyInfo.SetCellDataGetter(cellTemp);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            csConnectionWindow.Dispose();
        }

        /// <summary>【HYMCOWB1FTS0006】モデル情報画面 設定ボタン押下時
        ///                              モデル情報の変更を行う
        ///                              コネクション設定を行う
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// BELVOLOR_ID 00004009_051178_008
        private void ParaSet_Click(object sender, EventArgs e)
        {

            // Set by ParaModify_Check: true when only the element name changed.
            bool ChangeFlg1 = false;
            // Set by ParaModify_Check: true when mesh, pattern or connection data changed.
            bool ChangeFlg2 = false;
            //パラメタセット時に値をチェックする
            if (this.ParaSet_Check())
            {
                // On invalid input the form stays open with the bad fields highlighted in red.
                return;
            }

            // The ParaSet_Check above guarantees the three grid texts parse. Passing true writes
            // the changes into the working copy and the graphics element.
            this.ParaModify_Check(true, ref ChangeFlg1, ref ChangeFlg2);

            //フォームを閉じる
            Close();

            //変更内容を画面に反映する
            if (ChangeFlg2)
            {
                ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(true);
            }
            else
            {
                // A model change calls PropertyInfoSet(true); a rename alone calls
                // PropertyInfoSet(false); with no change neither is called, but ClosedForm still
                // runs.
                if (ChangeFlg1)
                {
                    ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(false);
                }
            }
            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).ClosedForm();
        }

        /// <summary>【HYMCOWB1FTS0007】設定ボタン押下時
        ///                              値が変更されているかのチェックを行う
        ///                             
        /// </summary>
        /// <param name="bSetFlg">変更内容を設定するか</param>
        /// <param name="bChangeFlg1">素子名の変更有無</param>
        /// <param name="bChangeFlg2">モデル情報の変更有無</param>
        /// <returns>変更有無</returns>
        /// BELVOLOR_ID 00004009_051178_009
        public bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2)
        {
            // Overall result: true when anything differs, the rename included.
            bool paraChange = false;

            //変更有無フラグ初期化
            bChangeFlg1 = false;
            // Both out flags are reset first, so values passed in by the caller are ignored.
            bChangeFlg2 = false;

            //メッシュ情報の変更を確認
            long iLatitude = long.Parse(this.Latitude.Text);
            // long.Parse throws on non-numeric text. The shown callers run ParaSet_Check first and
            // return when it reports errors.
            long iLongitude = long.Parse(this.Longitude.Text);
            // Altitude is parsed the same way.
            long iAltitude = long.Parse(this.Altitude.Text);
            // Compared against the original info, not the working copy.
            if (iLatitude != ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetLatDim() ||
                iLongitude != ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetLonDim() ||
                iAltitude != ((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetAltDim())
            {
                if (bSetFlg)
                {
                    // SetDim takes its arguments in longitude, latitude, altitude order, which
                    // differs from the order they are read above.
                    this.m_csTempPropertyInfo.SetDim(iLongitude, iLatitude, iAltitude);
                }

                // Grid counts changed, so the model info counts as changed.
                bChangeFlg2 = true;
                // Also marks the overall result as changed.
                paraChange = true;
            }

            //メッシュ種別の変更を確認
            if (this.MeshKind.SelectedIndex == (int)(HySGeoMesh.MESH_DATA_KIND.MESH_SQUARE - 1))
            {
                // The selected position is mapped back to a kind through the same minus-one offset
                // used in EditParameter, and the kind is written only if it differs. A
                // SelectedIndex of -1 matches no branch and counts as no change.
                if (((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetKind() != HySGeoMesh.MESH_DATA_KIND.MESH_SQUARE)
                {
                    // With bSetFlg false the check only reports; nothing is written.
                    if (bSetFlg)
                    {
                        // Writes the square kind to the working copy only.
                        this.m_csTempPropertyInfo.SetKind(HySGeoMesh.MESH_DATA_KIND.MESH_SQUARE);
                    }
                    // A mesh kind change counts as a model change.
                    bChangeFlg2 = true;
                    // Also marks the overall result as changed.
                    paraChange = true;
                }
            }
            else if (this.MeshKind.SelectedIndex == (int)(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_YAW - 1))
            {
                // Same comparison for the yaw hexagon kind.
                if (((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetKind() != HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_YAW)
                {
                    // Writes only when asked to set.
                    if (bSetFlg)
                    {
                        // Writes the yaw hexagon kind to the working copy.
                        this.m_csTempPropertyInfo.SetKind(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_YAW);
                    }
                    // Counts as a model change.
                    bChangeFlg2 = true;
                    // Also marks the overall result as changed.
                    paraChange = true;
                }
            }
            else if (this.MeshKind.SelectedIndex == (int)(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_PITCH - 1))
            {
                // Same comparison for the pitch hexagon kind.
                if (((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetKind() != HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_PITCH)
                {
                    // Writes only when asked to set.
                    if (bSetFlg)
                    {
                        // Writes the pitch hexagon kind to the working copy.
                        this.m_csTempPropertyInfo.SetKind(HySGeoMesh.MESH_DATA_KIND.MESH_HEXAGON_PITCH);
                    }
                    // Counts as a model change.
                    bChangeFlg2 = true;
                    // Also marks the overall result as changed.
                    paraChange = true;
                }
            }
            //コネクション(セルアレイ)情報の変更を確認
            if (!((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetUpperConnectionPatternID().Equals(((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).GetUpperConnectionPatternID()))
            {
                // The selection handlers already stored the new upper ID in the working copy, so
                // only the difference is recorded here.
                bChangeFlg2 = true;
                // Also marks the overall result as changed.
                paraChange = true;
            }

            // The same comparison is made for the downstream pattern ID.
            if (!((McGeoMeshTranInfoPropertyInfo)this.m_csPropertyInfo).GetLowerConnectionPatternID().Equals(((McGeoMeshTranInfoPropertyInfo)m_csTempPropertyInfo).GetLowerConnectionPatternID()))
            {
                // Counts as a model change.
                bChangeFlg2 = true;
                // Also marks the overall result as changed.
                paraChange = true;
            }
            //モデルコネクションフラグ
            if (this.m_bConnectionModifyFlg == true)
            {
                // Set only by an OK in the connection dialog, and never cleared in the shown code.
                bChangeFlg2 = true;
                // Also marks the overall result as changed.
                paraChange = true;
            }
            //モデルグラフィック情報取得
            McGraphicsElement csGraphicsElem =
                (McGraphicsElement)((McDotNetModelPropertyScreenBase)this.m_csScreen).GetPropertyDispElement();
            // This test comes before the rename check, so a rename alone does not push the
            // property info.
            if (paraChange)
            {
                // With bSetFlg false the method is a dry run used to decide whether to prompt.
                if (bSetFlg)
                {
                    // The working copy becomes the element's property info.
                    csGraphicsElem.GetModelInfo().SetPropertyInfo(this.m_csTempPropertyInfo);
                    // The same working copy is also handed to the viewer connection, with a null
                    // McStructConnection.
                    csGraphicsElem.GetViewerConnect().SetTranInfoPropertyInfo(this.m_csTempPropertyInfo, (McStructConnection)null);
                }
            }
            //素材名の変更を確認
            if (this.ModelName.Text != m_csElementName.ToString())
            {
                // The rename is applied to the graphics element even when nothing else changed.
                if (bSetFlg)
                {
                    // Wraps the edited text in a new HySString.
                    csGraphicsElem.SetElementName(new HySString(this.ModelName.Text));
                }
                // A rename is reported separately so the caller can choose PropertyInfoSet(false).
                bChangeFlg1 = true;
                // A rename also counts as a change in the return value.
                paraChange = true;
            }
            // True when anything changed; ChangeFlg1 and ChangeFlg2 tell which kind of change.
            return paraChange;
        }

        /// <summary>【HYMCOWB1FTS0039】設定ボタン押下時
        ///                              入力値が範囲内かのチェックを行う
        ///                             
        /// </summary>
        /// <returns>入力値に誤りがある場合true</returns>
        /// BELVOLOR_ID 00004009_051178_031
        public bool ParaSet_Check()
        {
            // Becomes true on any failure, including parse failures that show no message.
            bool bRetFlag = false;
            // One entry per check kind, indexed by the enum values 0 to 3; true means the check
            // passed.
            bool[] bNumCheckFlag = new bool[(int)CELL_ARREY_NUM_CHECK_KIND.TOTAL_NUM];

            for (int i = 0; i < (int)CELL_ARREY_NUM_CHECK_KIND.TOTAL_NUM; i++)
            {
                // Entries start as passed, and only failed checks clear them.
                bNumCheckFlag[i] = true;
            }
            // Label texts are used in the warning messages; the fourth entry is empty because the
            // consistency message takes no label.
            string[] tLabel = { LabelLatitude.Text.Clone() as string,
                                LabelLongitude.Text.Clone() as string,
                                LabelAltitude.Text.Clone() as string,
                                string.Empty };

            //緯度チェック
            try
            {
                // Latitude is parsed on its own; non-numeric text goes to the catch.
                long iLatitude = long.Parse(this.Latitude.Text);
                // Latitude must be at least 1 and at most TRNINF_DIM_MAX, so 0 is rejected.
                if (0 < iLatitude && iLatitude <= McTranInfoDefine.TRNINF_DIM_MAX)
                {
                    // A value that passes has any earlier red highlight removed.
                    this.Latitude.BackColor = Color.Empty;
                }
                else
                {
                    // Out-of-range latitude is highlighted in red.
                    this.Latitude.BackColor = Color.Red;
                    // Reports failure to the caller.
                    bRetFlag = true;
                    // Marks the latitude flag so a warning box is shown for it below.
                    bNumCheckFlag[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_LAT] = false;
                }
            }
            catch
            {
                // A parse failure only colours the box red; no flag is cleared, so no warning box
                // appears for latitude.
                this.Latitude.BackColor = Color.Red;
                // Still reports failure to the caller.
                bRetFlag = true;
            }

            //経度チェック
               try
            {
                // Latitude is parsed again, so an unparsable latitude also marks longitude red
                // through the catch.
                long iLat = long.Parse(this.Latitude.Text);
                // Longitude is parsed here for the range check.
                long iLongitude = long.Parse(this.Longitude.Text);
                //変更範囲内かチェック
                if (0 <= iLongitude && (iLat * iLongitude) <= McTranInfoDefine.TRNINF_DIM_MAX)
                {
                    // Longitude may be 0, but the latitude-times-longitude product must not exceed
                    // TRNINF_DIM_MAX. For example, latitude 10 with longitude 20 needs a maximum
                    // of at least 200.
                    this.Longitude.BackColor = Color.Empty;
                }
                else
                {
                    // Out-of-range longitude is highlighted in red.
                    this.Longitude.BackColor = Color.Red;
                    // Reports failure to the caller.
                    bRetFlag = true;
                    // Marks the longitude flag so a warning box is shown for it below.
                    bNumCheckFlag[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_LON] = false;
                }
            }
            catch
            {
                // Parse failures colour the box but show no message.
                this.Longitude.BackColor = Color.Red;
                // Still reports failure to the caller.
                bRetFlag = true;
            }

            //高度チェック
            try
            {
                // All three fields are parsed again for the altitude check.
                long iLat = long.Parse(this.Latitude.Text);
                // Longitude is needed for the triple product.
                long iLon = long.Parse(this.Longitude.Text);
                // Altitude is parsed last.
                long iAltitude = long.Parse(this.Altitude.Text);

                //変更範囲内かチェック
                if (0 <= iAltitude && ((iLat * iLon * iAltitude) <= McTranInfoDefine.TRNINF_DIM_MAX))
                {
                    // Altitude may be 0, and the triple product must not exceed TRNINF_DIM_MAX.
                    // Latitude 10, longitude 20 and altitude 0 give 0 and pass.
                    this.Altitude.BackColor = Color.Empty;
                }
                else
                {
                    // Out-of-range altitude is highlighted in red.
                    this.Altitude.BackColor = Color.Red;
                    // Reports failure to the caller.
                    bRetFlag = true;
                    // Marks the altitude flag so a warning box is shown for it below.
                    bNumCheckFlag[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_ALTITUDE] = false;
                }
            }
            catch
            {
                // Unlike latitude and longitude, an altitude parse failure also clears its flag,
                // so the too-large warning is shown.
                this.Altitude.BackColor = Color.Red;
                // Reports failure to the caller.
                bRetFlag = true;
                // Clears the altitude flag so the warning box appears.
                bNumCheckFlag[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_ALTITUDE] = false;
            }

            //経度0で高度が指定された場合の一貫性チェック
            try
            {
                // Longitude is parsed again for the consistency check.
                long iLongitude = long.Parse(this.Longitude.Text);
                // Altitude is parsed again for the consistency check.
                long iAltitude = long.Parse(this.Altitude.Text);

                // A positive altitude with zero longitude is rejected. For example, latitude 10,
                // longitude 0 and altitude 5 pass the range checks but fail here, and longitude
                // turns red even though its range check passed.
                if ((0 == iLongitude) && (0 < iAltitude))
                {
                    // The highlight goes on longitude, not altitude.
                    this.Longitude.BackColor = Color.Red;
                    // Reports failure to the caller.
                    bRetFlag = true;
                    // Marks the consistency flag so the mismatch message is shown below.
                    bNumCheckFlag[(int)CELL_ARREY_NUM_CHECK_KIND.CHECK_LON_CONCENTENCY] = false;
                }
            }
            catch
            {
                // Any parse failure here was already flagged by an earlier check, so this check is
                // simply skipped.
                ;
            }
            // One warning box per failed flag, in enum order, so several boxes can appear one
            // after another.
            for (int i = 0; i < (int)CELL_ARREY_NUM_CHECK_KIND.TOTAL_NUM; i++)
            {
                if (bNumCheckFlag[i] == false)
                {
                    // Stays empty for an index that matches neither branch.
                    string outputMsg = string.Empty;
                    // Indexes 0, 1 and 2 are the latitude, longitude and altitude range checks;
                    // they share the too-large text with the field's label inserted.
                    if ((i == (int)CELL_ARREY_NUM_CHECK_KIND.CHECK_LAT) ||
                        (1 == i) ||
                        (2 == i))
                    {
                        // Builds the message from the too-large text with the label in
                        // parentheses, then the error text, a blank line and the info text.
                        outputMsg = TEXT_CELL_ARRAY_PARAM_TOO_LARGE + "(" + tLabel[i] + ")\r\n" +
                                    TEXT_CELL_ARRAY_PARAM_ERR_MSG + "\r\n" + System.Environment.NewLine +
                                    TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO;
                    }
                    else if ((int)CELL_ARREY_NUM_CHECK_KIND.CHECK_LON_CONCENTENCY == i)
                    {
                        // The consistency failure uses its own fixed message, with no label.
                        outputMsg = TEXT_CELL_ARRAY_PARAM_UNMATCH_GEO;
                    }

                    // Each failure gets its own modal warning box, shown before the method
                    // returns.
                    System.Windows.Forms.MessageBox.Show(outputMsg, MGSBOX_TITLE_PARAMSET_CHECK, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            // True tells the caller to keep the form open and abort the action.
            return bRetFlag;
        }

        #endregion

        #region フォーム表示切替

        /// <summary>【HYMCOWB1FTS0008】終了ボタン押下時
        ///                             フォームを閉じる
        ///                             
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///BELVOLOR_ID 00004009_051178_010
        private void Cancel_Click(object sender, EventArgs e)
        {
            //フォームを閉じる
            Close();
            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).ClosedForm();
        }

        /// <summary>【HYMCOWB1FTS0009】上流素材選択時
        ///                          フォーム移動ボタン押下時
        ///                          上流モデルのフォームを開く
        ///                          値の変更がある場合、ダイアログによる値を反映
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        /// BELVOLOR_ID 00004009_051178_011
        private void UpperModel_Click(object sender, EventArgs e)
        {
            //モデルグラフィック情報取得
            McGraphicsElement csGraphicsElem =
                (McGraphicsElement)((McDotNetModelPropertyScreenBase)(this.m_csScreen)).GetPropertyDispElement();
            // Filled by GetPortID through ref; the input port is the one used for the upstream
            // jump.
            HySIdentifier inputPortID = null;
            // The output port ID is filled as well but not used here.
            HySIdentifier outputPortID = null;
            // Fills both port IDs of the displayed element.
            csGraphicsElem.GetPortID(ref inputPortID, ref outputPortID);



            //入力ポートの描画種別が対象外の場合は、上流モデルの表示処理を行わない
            if (csGraphicsElem.GetPort(inputPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.J3_CAPABILITY_INFO)
            {
                // The jump is refused for an input port with this draw kind, before any validation
                // or prompt.
                return;
            }

            //パラメタセット時に値をチェックする
            if (this.ParaSet_Check())
            {
                // Invalid input blocks the jump; the red highlights and warning boxes from
                // ParaSet_Check remain.
                return;
            }

            // Set by ParaModify_Check: true when only the element name changed.
            bool ChangeFlg1 = false;
            // Set by ParaModify_Check: true when model data changed.
            bool ChangeFlg2 = false;

            //値が変更されているかのチェック
            if (this.ParaModify_Check(false, ref ChangeFlg1, ref ChangeFlg2))
            {
                //変更ありならダイアログを表示
                if (System.Windows.Forms.MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    //値設定値設定
                    this.ParaModify_Check(true, ref ChangeFlg1, ref ChangeFlg2);

                    //変更内容を画面に反映する
                    if (ChangeFlg2)
                    {
                        ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(true);
                    }
                    else
                    {
                        // Yes commits through a second ParaModify_Check with bSetFlg true, then
                        // notifies the screen as ParaSet_Click does. No discards the edits, but
                        // the jump still happens.
                        if (ChangeFlg1)
                        {
                            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(false);
                        }
                    }
                }
            }

            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).JunctureModelPropertyDispReq(csGraphicsElem.GetPort(inputPortID).GetParentElm());

            //フォームを閉じる
            Close();
            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).ClosedForm();
        }

        /// <summary>【HYMCOWB1FTS0010】下流素材選択時
        ///                            フォーム移動ボタン押下時
        ///                            下流モデルのフォームを開く
        ///                            値の変更がある場合、ダイアログによる値を反映
        /// </summary>
        /// <param name="sender">イベント実行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///BELVOLOR_ID 00004009_051178_012
        private void LowerModel_Click(object sender, EventArgs e)
        {
            
            //モデルグラフィック情報取得
            McGraphicsElement csGraphicsElem =
                (McGraphicsElement)((McDotNetModelPropertyScreenBase)(this.m_csScreen)).GetPropertyDispElement();
            // Same port lookup as UpperModel_Click; here the output port leads downstream.
            HySIdentifier inputPortID = null;
            // The input port ID is filled as well but not used here.
            HySIdentifier outputPortID = null;
            // Fills both port IDs of the displayed element.
            csGraphicsElem.GetPortID(ref inputPortID, ref outputPortID);
  

            //出力ポートの描画種別が対象外の場合は、下流モデルの表示処理を行わない
            if (csGraphicsElem.GetPort(outputPortID).GetSymbolDrawKind() == McDefine.SymbolDrawKind.J2_CAPABILITY_INFO)
            {
                // The downstream jump is refused for an output port with this draw kind.
                return;
            }

            //パラメタセット時に値をチェックする
            if (this.ParaSet_Check())
            {
                // Invalid input blocks the jump.
                return;
            }

            // Set by ParaModify_Check: true when only the element name changed.
            bool ChangeFlg1 = false;
            // Set by ParaModify_Check: true when model data changed.
            bool ChangeFlg2 = false;
            //値が変更されているかのチェック
            if (this.ParaModify_Check(false, ref ChangeFlg1, ref ChangeFlg2))
            {
                //変更ありならダイアログを表示
                if (System.Windows.Forms.MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    //値設定値設定
                    this.ParaModify_Check(true, ref ChangeFlg1, ref ChangeFlg2);

                    //変更内容を画面に反映する
                    if (ChangeFlg2)
                    {
                        ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(true);
                    }
                    else
                    {
                        // Same commit-and-notify sequence as the upstream jump. After it, the
                        // element on the output port is requested before this form closes and
                        // reports ClosedForm.
                        if (ChangeFlg1)
                        {
                            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).PropertyInfoSet(false);
                        }
                    }
                }
            }
            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).JunctureModelPropertyDispReq(csGraphicsElem.GetPort(outputPortID).GetParentElm());
            //フォームを閉じる
            Close();
            ((McDotNetTranInfoGeoPropertyScreen)this.m_csScreen).ClosedForm();
        }
        #endregion
        #endregion
    }
}
