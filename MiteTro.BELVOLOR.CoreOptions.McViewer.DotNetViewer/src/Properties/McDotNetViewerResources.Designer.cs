namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties {
    /// <summary>
    ///   指定された型は厳密に型指定されたリソース クラスで、ローカライズされた文字列などを検索するためのものです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class McDotNetViewerResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal McDotNetViewerResources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties.McDotNetViewerResources", typeof(McDotNetViewerResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密な型指定を使用して、このリソース クラスを使用して現在のスレッドの CurrentUICulture プロパティをオーバーライドし
        ///   リソースの参照を検索します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_BASIN {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_BASIN", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_BASIN_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_BASIN_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_CONNECT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_CONNECT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_CONNECT_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_CONNECT_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_CONVERGENCE {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_CONVERGENCE", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_CONVERGENCE_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_CONVERGENCE_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_ID {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_ID", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_INBROADCAST {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_INBROADCAST", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_INPUT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_INPUT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_INPUT_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_INPUT_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_MERGE {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_MERGE", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_NAME {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_NAME", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_OUTBROADCAST {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_OUTBROADCAST", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_OUTPUT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_OUTPUT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_OUTPUT_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_OUTPUT_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_PART {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_PART", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_RECEPTION {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_RECEPTION", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_RIVER {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_RIVER", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_RIVER_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_RIVER_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_SELECT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_SELECT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_SELECT_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_SELECT_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_TRANSMISSION {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_TRANSMISSION", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_USER {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_USER", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_COLORITEM_USER_NON {
            get {
                return ResourceManager.GetString("CUSTOMIZE_COLORITEM_USER_NON", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_OTHERS_LINE {
            get {
                return ResourceManager.GetString("CUSTOMIZE_OTHERS_LINE", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_OTHERS_MOVEMENTRATE1 {
            get {
                return ResourceManager.GetString("CUSTOMIZE_OTHERS_MOVEMENTRATE1", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_OTHERS_MOVEMENTRATE2 {
            get {
                return ResourceManager.GetString("CUSTOMIZE_OTHERS_MOVEMENTRATE2", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_OTHERS_RESIZEPOINT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_OTHERS_RESIZEPOINT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_CONTROL {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_CONTROL", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_CONTROL_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_CONTROL_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_CONTROL_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_CONTROL_Y", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_EDIT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_EDIT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_EDIT_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_EDIT_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_EDIT_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_EDIT_Y", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_GROUP {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_GROUP", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_GROUP_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_GROUP_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_GROUP_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_GROUP_Y", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_LININGUP {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_LININGUP", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_LININGUP_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_LININGUP_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_LININGUP_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_LININGUP_Y", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_PLACEMENT {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_PLACEMENT", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_PLACEMENT_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_PLACEMENT_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_PLACEMENT_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_PLACEMENT_Y", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_SIMULATION {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_SIMULATION", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_SIMULATION_X {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_SIMULATION_X", resourceCulture);
            }
        }
        
        internal static string CUSTOMIZE_TOOLSTRIP_SIMULATION_Y {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TOOLSTRIP_SIMULATION_Y", resourceCulture);
            }
        }
        
        internal static string DATE_AFTER {
            get {
                return ResourceManager.GetString("DATE_AFTER", resourceCulture);
            }
        }
        
        internal static string DATE_BEFORE {
            get {
                return ResourceManager.GetString("DATE_BEFORE", resourceCulture);
            }
        }
        
        internal static string DATE_PERIOD {
            get {
                return ResourceManager.GetString("DATE_PERIOD", resourceCulture);
            }
        }
        
        internal static string DATE_ROUTINE {
            get {
                return ResourceManager.GetString("DATE_ROUTINE", resourceCulture);
            }
        }
        
        internal static string DATE_TARGET {
            get {
                return ResourceManager.GetString("DATE_TARGET", resourceCulture);
            }
        }
        
        internal static string DATE_TERM {
            get {
                return ResourceManager.GetString("DATE_TERM", resourceCulture);
            }
        }
        
        internal static string DATE_TO {
            get {
                return ResourceManager.GetString("DATE_TO", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_EXTENSION_PRJCT {
            get {
                return ResourceManager.GetString("FILE_DLG_EXTENSION_PRJCT", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_EXTENSION_XML {
            get {
                return ResourceManager.GetString("FILE_DLG_EXTENSION_XML", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_ALLFILES {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_ALLFILES", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_ALLFILES_NAME {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_ALLFILES_NAME", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_ARCHIVE {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_CMPPRJCT_NAME {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_CMPPRJCT_NAME", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_CSVXML {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_CSVXML", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_EXEFILE {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_EXEFILE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_PRJCT {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_PRJCT", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_PRJDB {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_PRJDB", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_XML {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_XML", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_FILTER_XML_CSV {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_XML_CSV", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_SELECT_DATAFOLDER {
            get {
                return ResourceManager.GetString("FILE_DLG_SELECT_DATAFOLDER", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_SELECT_PROJFLD {
            get {
                return ResourceManager.GetString("FILE_DLG_SELECT_PROJFLD", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_GISPATH {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_GISPATH", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_IMPORT {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_IMPORT", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_IMPORT_PORTABLE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_IMPORT_PORTABLE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_MAKE_PORTABLE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_MAKE_PORTABLE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_OPEN_FILE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_OPEN_FILE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_READ_MODEL {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_READ_MODEL", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_SAVE_ARCHIVE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SAVE_ARCHIVE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_SAVE_FILE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SAVE_FILE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_SAVE_PROJECT {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SAVE_PROJECT", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_SELECT_ARCHIVE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SELECT_ARCHIVE", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_TRANSMISSION_SEL {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_TRANSMISSION_SEL", resourceCulture);
            }
        }
        
        internal static string FILE_DLG_TITLE_WRITE_MODEL {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_WRITE_MODEL", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_GUIDEMAP {
            get {
                return ResourceManager.GetString("FORM_TITLE_GUIDEMAP", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_LIBRARY_CONTROL {
            get {
                return ResourceManager.GetString("FORM_TITLE_LIBRARY_CONTROL", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_MG_DATAFILE_SETTING {
            get {
                return ResourceManager.GetString("FORM_TITLE_MG_DATAFILE_SETTING", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_MODEL_CONTROL {
            get {
                return ResourceManager.GetString("FORM_TITLE_MODEL_CONTROL", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_MODELGENERATE {
            get {
                return ResourceManager.GetString("FORM_TITLE_MODELGENERATE", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_NEW_PROJECT {
            get {
                return ResourceManager.GetString("FORM_TITLE_NEW_PROJECT", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PARAMETER {
            get {
                return ResourceManager.GetString("FORM_TITLE_PARAMETER", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_CONTROL {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_CONTROL", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_DETAIL {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_DETAIL", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_REGIST {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_REGIST", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_SAVE {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_SAVE", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_SEARCH {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_SEARCH", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_PROJECT_SEARCH_RESULT {
            get {
                return ResourceManager.GetString("FORM_TITLE_PROJECT_SEARCH_RESULT", resourceCulture);
            }
        }
        
        internal static string FORM_TITLE_TREE {
            get {
                return ResourceManager.GetString("FORM_TITLE_TREE", resourceCulture);
            }
        }
        
        internal static string FROM_TITLE_CUSTOMIZE {
            get {
                return ResourceManager.GetString("FROM_TITLE_CUSTOMIZE", resourceCulture);
            }
        }
        
        internal static string ITEM_DATA_TYPE {
            get {
                return ResourceManager.GetString("ITEM_DATA_TYPE", resourceCulture);
            }
        }
        
        internal static string ITEM_FILE_NAME {
            get {
                return ResourceManager.GetString("ITEM_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string LIBDELETE_DLG_TITLE {
            get {
                return ResourceManager.GetString("LIBDELETE_DLG_TITLE", resourceCulture);
            }
        }
        
        internal static string MGSBOX_TITLE_PARAMSET_CHECK {
            get {
                return ResourceManager.GetString("MGSBOX_TITLE_PARAMSET_CHECK", resourceCulture);
            }
        }
        
        internal static string MODEL_TAB_PART {
            get {
                return ResourceManager.GetString("MODEL_TAB_PART", resourceCulture);
            }
        }
        
        internal static string MODEL_TAB_WHOLE {
            get {
                return ResourceManager.GetString("MODEL_TAB_WHOLE", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_BASIN {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_BASIN", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_CONVERGENCE {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_CONVERGENCE", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_INPUT {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_INPUT", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_MERGE {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_MERGE", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_OUTPUT {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_OUTPUT", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_PART {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_PART", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_RIVER {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_RIVER", resourceCulture);
            }
        }
        
        internal static string OBJECT_DEFAULT_NAME_USER {
            get {
                return ResourceManager.GetString("OBJECT_DEFAULT_NAME_USER", resourceCulture);
            }
        }
        
        internal static string OVERWRITE_DLG_TITLE {
            get {
                return ResourceManager.GetString("OVERWRITE_DLG_TITLE", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_COUNT {
            get {
                return ResourceManager.GetString("PROJECT_PROP_COUNT", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_CREATOR {
            get {
                return ResourceManager.GetString("PROJECT_PROP_CREATOR", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_DLL {
            get {
                return ResourceManager.GetString("PROJECT_PROP_DLL", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_FACTORY {
            get {
                return ResourceManager.GetString("PROJECT_PROP_FACTORY", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_NAMESPACE {
            get {
                return ResourceManager.GetString("PROJECT_PROP_NAMESPACE", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_READFILE {
            get {
                return ResourceManager.GetString("PROJECT_PROP_READFILE", resourceCulture);
            }
        }
        
        internal static string PROJECT_PROP_SUMMARY {
            get {
                return ResourceManager.GetString("PROJECT_PROP_SUMMARY", resourceCulture);
            }
        }
        
        internal static string PROPERTY_ADMINNAME {
            get {
                return ResourceManager.GetString("PROPERTY_ADMINNAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_BOUNDARIES1 {
            get {
                return ResourceManager.GetString("PROPERTY_BOUNDARIES1", resourceCulture);
            }
        }
        
        internal static string PROPERTY_BOUNDARIES2 {
            get {
                return ResourceManager.GetString("PROPERTY_BOUNDARIES2", resourceCulture);
            }
        }
        
        internal static string PROPERTY_BOUNDARIES3 {
            get {
                return ResourceManager.GetString("PROPERTY_BOUNDARIES3", resourceCulture);
            }
        }
        
        internal static string PROPERTY_BOUNDARIES4 {
            get {
                return ResourceManager.GetString("PROPERTY_BOUNDARIES4", resourceCulture);
            }
        }
        
        internal static string PROPERTY_BOUNDARIES5 {
            get {
                return ResourceManager.GetString("PROPERTY_BOUNDARIES5", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CASENAME {
            get {
                return ResourceManager.GetString("PROPERTY_CASENAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_COMMENT {
            get {
                return ResourceManager.GetString("PROPERTY_COMMENT", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CONDITION1 {
            get {
                return ResourceManager.GetString("PROPERTY_CONDITION1", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CONDITION2 {
            get {
                return ResourceManager.GetString("PROPERTY_CONDITION2", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CONDITION3 {
            get {
                return ResourceManager.GetString("PROPERTY_CONDITION3", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CONDITION4 {
            get {
                return ResourceManager.GetString("PROPERTY_CONDITION4", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CONDITION5 {
            get {
                return ResourceManager.GetString("PROPERTY_CONDITION5", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CREATEDATE {
            get {
                return ResourceManager.GetString("PROPERTY_CREATEDATE", resourceCulture);
            }
        }
        
        internal static string PROPERTY_CREATOR {
            get {
                return ResourceManager.GetString("PROPERTY_CREATOR", resourceCulture);
            }
        }
        
        internal static string PROPERTY_DATA_OUTPUT {
            get {
                return ResourceManager.GetString("PROPERTY_DATA_OUTPUT", resourceCulture);
            }
        }
        
        internal static string PROPERTY_ENDTIME {
            get {
                return ResourceManager.GetString("PROPERTY_ENDTIME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_KEYONE {
            get {
                return ResourceManager.GetString("PROPERTY_KEYONE", resourceCulture);
            }
        }
        
        internal static string PROPERTY_KEYTWO {
            get {
                return ResourceManager.GetString("PROPERTY_KEYTWO", resourceCulture);
            }
        }
        
        internal static string PROPERTY_KIND {
            get {
                return ResourceManager.GetString("PROPERTY_KIND", resourceCulture);
            }
        }
        
        internal static string PROPERTY_MODEL {
            get {
                return ResourceManager.GetString("PROPERTY_MODEL", resourceCulture);
            }
        }
        
        internal static string PROPERTY_MODELNAME {
            get {
                return ResourceManager.GetString("PROPERTY_MODELNAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_NAME {
            get {
                return ResourceManager.GetString("PROPERTY_NAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_PATTERN_2D {
            get {
                return ResourceManager.GetString("PROPERTY_PATTERN_2D", resourceCulture);
            }
        }
        
        internal static string PROPERTY_PATTERN_3D {
            get {
                return ResourceManager.GetString("PROPERTY_PATTERN_3D", resourceCulture);
            }
        }
        
        internal static string PROPERTY_PERIOD {
            get {
                return ResourceManager.GetString("PROPERTY_PERIOD", resourceCulture);
            }
        }
        
        internal static string PROPERTY_PRJGROUP {
            get {
                return ResourceManager.GetString("PROPERTY_PRJGROUP", resourceCulture);
            }
        }
        
        internal static string PROPERTY_PRJNAME {
            get {
                return ResourceManager.GetString("PROPERTY_PRJNAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_REGISTDATE {
            get {
                return ResourceManager.GetString("PROPERTY_REGISTDATE", resourceCulture);
            }
        }
        
        internal static string PROPERTY_SCREENNAME {
            get {
                return ResourceManager.GetString("PROPERTY_SCREENNAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_STARTTIME {
            get {
                return ResourceManager.GetString("PROPERTY_STARTTIME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_SUBJECT {
            get {
                return ResourceManager.GetString("PROPERTY_SUBJECT", resourceCulture);
            }
        }
        
        internal static string PROPERTY_SUMMARY {
            get {
                return ResourceManager.GetString("PROPERTY_SUMMARY", resourceCulture);
            }
        }
        
        internal static string PROPERTY_SUSPENDTIME {
            get {
                return ResourceManager.GetString("PROPERTY_SUSPENDTIME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_TANGENT_MODEL_UNESTABLISHED {
            get {
                return ResourceManager.GetString("PROPERTY_TANGENT_MODEL_UNESTABLISHED", resourceCulture);
            }
        }
        
        internal static string PROPERTY_TANGENT_NON_PATTERN {
            get {
                return ResourceManager.GetString("PROPERTY_TANGENT_NON_PATTERN", resourceCulture);
            }
        }
        
        internal static string PROPERTY_TANGENT_UNCLEAR_PROPERTY {
            get {
                return ResourceManager.GetString("PROPERTY_TANGENT_UNCLEAR_PROPERTY", resourceCulture);
            }
        }
        
        internal static string PROPERTY_TARGET {
            get {
                return ResourceManager.GetString("PROPERTY_TARGET", resourceCulture);
            }
        }
        
        internal static string PROPERTY_TOOLNAME {
            get {
                return ResourceManager.GetString("PROPERTY_TOOLNAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_UNSET_INPUT_INFORMATION {
            get {
                return ResourceManager.GetString("PROPERTY_UNSET_INPUT_INFORMATION", resourceCulture);
            }
        }
        
        internal static string PROPERTY_UNSET_MODEL {
            get {
                return ResourceManager.GetString("PROPERTY_UNSET_MODEL", resourceCulture);
            }
        }
        
        internal static string PROPERTY_UNSET_NAME {
            get {
                return ResourceManager.GetString("PROPERTY_UNSET_NAME", resourceCulture);
            }
        }
        
        internal static string PROPERTY_UNSET_NAME_MODELINFO {
            get {
                return ResourceManager.GetString("PROPERTY_UNSET_NAME_MODELINFO", resourceCulture);
            }
        }
        
        internal static string PROPERTY_UPDATEDATE {
            get {
                return ResourceManager.GetString("PROPERTY_UPDATEDATE", resourceCulture);
            }
        }
        
        internal static string PROPERTY_VERSION {
            get {
                return ResourceManager.GetString("PROPERTY_VERSION", resourceCulture);
            }
        }
        
        internal static string SIMULATION_FINISH {
            get {
                return ResourceManager.GetString("SIMULATION_FINISH", resourceCulture);
            }
        }
        
        internal static string SIMULATION_NOT_RUN {
            get {
                return ResourceManager.GetString("SIMULATION_NOT_RUN", resourceCulture);
            }
        }
        
        internal static string SIMULATION_RUN {
            get {
                return ResourceManager.GetString("SIMULATION_RUN", resourceCulture);
            }
        }
        
        internal static string SIMULATION_SUSPEND {
            get {
                return ResourceManager.GetString("SIMULATION_SUSPEND", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CANCEL {
            get {
                return ResourceManager.GetString("STATEMENT_CANCEL", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CATCH_EXCEPTION_EVENT {
            get {
                return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION_EVENT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DB_COMMON_NG {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DB_COMMON_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DB_DEL_NG {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DB_DEL_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DB_QUERY_DATA_NG {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DB_QUERY_DATA_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DB_QUERY_LIST_NG {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DB_QUERY_LIST_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DB_REGST_NG {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DB_REGST_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DISP_APPEND_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DISP_APPEND_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DISP_CLOSE_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DISP_CLOSE_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DISP_INCORP_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DISP_INCORP_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_DISP_NOTICE_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_DISP_NOTICE_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CMND_MODEL_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_CMND_MODEL_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_COMPR_FILE_NG {
            get {
                return ResourceManager.GetString("STATEMENT_COMPR_FILE_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CONFIG {
            get {
                return ResourceManager.GetString("STATEMENT_CONFIG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_DATAF_SAVESET_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_DATAF_SAVESET_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_DIR_DSP_EXCEP {
            get {
                return ResourceManager.GetString("STATEMENT_DIR_DSP_EXCEP", resourceCulture);
            }
        }
        
        internal static string STATEMENT_EXCEPTION_CATCH {
            get {
                return ResourceManager.GetString("STATEMENT_EXCEPTION_CATCH", resourceCulture);
            }
        }
        
        internal static string STATEMENT_ICON_NAME {
            get {
                return ResourceManager.GetString("STATEMENT_ICON_NAME", resourceCulture);
            }
        }
        
        internal static string STATEMENT_IN_CLASS {
            get {
                return ResourceManager.GetString("STATEMENT_IN_CLASS", resourceCulture);
            }
        }
        
        internal static string STATEMENT_IS_NULL {
            get {
                return ResourceManager.GetString("STATEMENT_IS_NULL", resourceCulture);
            }
        }
        
        internal static string STATEMENT_IVENT_SONSTRUCT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_IVENT_SONSTRUCT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_LIB_DEL_EXCEP {
            get {
                return ResourceManager.GetString("STATEMENT_LIB_DEL_EXCEP", resourceCulture);
            }
        }
        
        internal static string STATEMENT_LIBINFO_INPUT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_LIBINFO_INPUT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_LIBINFO_OUTPUT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_LIBINFO_OUTPUT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_LIBINFO_WRT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_LIBINFO_WRT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_NO_TREEVIEW {
            get {
                return ResourceManager.GetString("STATEMENT_NO_TREEVIEW", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PORTABL_DATA_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PORTABL_DATA_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PORTABL_IMPORT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_PORTABL_IMPORT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PORTAL_EXCEP {
            get {
                return ResourceManager.GetString("STATEMENT_PORTAL_EXCEP", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PORTAL_FILE_OVER {
            get {
                return ResourceManager.GetString("STATEMENT_PORTAL_FILE_OVER", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PORTAL_SIZE_OVER {
            get {
                return ResourceManager.GetString("STATEMENT_PORTAL_SIZE_OVER", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PROJ_FOPEN_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_FOPEN_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PROJ_GROUPSEL_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_GROUPSEL_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PROJ_GROUPSET_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_GROUPSET_NG", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PROJ_UPDATE_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_UPDATE_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_PROP_DATAIL_FORM {
            get {
                return ResourceManager.GetString("STATEMENT_PROP_DATAIL_FORM", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SEND_FAILURE {
            get {
                return ResourceManager.GetString("STATEMENT_SEND_FAILURE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_CREATE_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_CREATE_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_INIT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_INIT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_PASE_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_PASE_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_REPORT_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_REPORT_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_RESTART_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_RESTART_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_START_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_START_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_STOP_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_STOP_ERR", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SIM_STOP_NOTICE {
            get {
                return ResourceManager.GetString("STATEMENT_SIM_STOP_NOTICE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SMSG_021 {
            get {
                return ResourceManager.GetString("STATEMENT_SMSG_021", resourceCulture);
            }
        }
        
        internal static string STATEMENT_STANDARD_ERR_OUT {
            get {
                return ResourceManager.GetString("STATEMENT_STANDARD_ERR_OUT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_STANDARD_OUT {
            get {
                return ResourceManager.GetString("STATEMENT_STANDARD_OUT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SUB_EVENT {
            get {
                return ResourceManager.GetString("STATEMENT_SUB_EVENT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_TERGETID_NO {
            get {
                return ResourceManager.GetString("STATEMENT_TERGETID_NO", resourceCulture);
            }
        }
        
        internal static string STATEMENT_TREE_DATA {
            get {
                return ResourceManager.GetString("STATEMENT_TREE_DATA", resourceCulture);
            }
        }
        
        internal static string STATEMENT_UNSUPPORT_EVEN {
            get {
                return ResourceManager.GetString("STATEMENT_UNSUPPORT_EVEN", resourceCulture);
            }
        }
        
        internal static string STR_UNIT_DAY {
            get {
                return ResourceManager.GetString("STR_UNIT_DAY", resourceCulture);
            }
        }
        
        internal static string STR_UNIT_HOUR {
            get {
                return ResourceManager.GetString("STR_UNIT_HOUR", resourceCulture);
            }
        }
        
        internal static string STR_UNIT_MIN {
            get {
                return ResourceManager.GetString("STR_UNIT_MIN", resourceCulture);
            }
        }
        
        internal static string STR_UNIT_SEC {
            get {
                return ResourceManager.GetString("STR_UNIT_SEC", resourceCulture);
            }
        }
        
        internal static string TEXT_CELL_ARRAY_PARAM_ERR_MSG {
            get {
                return ResourceManager.GetString("TEXT_CELL_ARRAY_PARAM_ERR_MSG", resourceCulture);
            }
        }
        
        internal static string TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO {
            get {
                return ResourceManager.GetString("TEXT_CELL_ARRAY_PARAM_ERR_MSG_INFO", resourceCulture);
            }
        }
        
        internal static string TEXT_CELL_ARRAY_PARAM_TOO_LARGE {
            get {
                return ResourceManager.GetString("TEXT_CELL_ARRAY_PARAM_TOO_LARGE", resourceCulture);
            }
        }
        
        internal static string TEXT_CELL_ARRAY_PARAM_UNMATCH {
            get {
                return ResourceManager.GetString("TEXT_CELL_ARRAY_PARAM_UNMATCH", resourceCulture);
            }
        }
        
        internal static string TEXT_CELL_ARRAY_PARAM_UNMATCH_GEO {
            get {
                return ResourceManager.GetString("TEXT_CELL_ARRAY_PARAM_UNMATCH_GEO", resourceCulture);
            }
        }
        
        internal static string TEXT_CELLINFO_SETSTATE {
            get {
                return ResourceManager.GetString("TEXT_CELLINFO_SETSTATE", resourceCulture);
            }
        }
        
        internal static string TEXT_MAXRECORD_SETSTATE {
            get {
                return ResourceManager.GetString("TEXT_MAXRECORD_SETSTATE", resourceCulture);
            }
        }
        
        internal static string TEXT_OUTPUT_ITEM_EDIT_OF_MERGE_MODEL {
            get {
                return ResourceManager.GetString("TEXT_OUTPUT_ITEM_EDIT_OF_MERGE_MODEL", resourceCulture);
            }
        }
        
        internal static string TEXT_PROJDATA_DEFAULT {
            get {
                return ResourceManager.GetString("TEXT_PROJDATA_DEFAULT", resourceCulture);
            }
        }
        
        internal static string TEXT_PROJDATA_IMPORT {
            get {
                return ResourceManager.GetString("TEXT_PROJDATA_IMPORT", resourceCulture);
            }
        }
        
        internal static string TEXT_SENDINFO_SETSTATE {
            get {
                return ResourceManager.GetString("TEXT_SENDINFO_SETSTATE", resourceCulture);
            }
        }
        
        internal static string TITLE_PROJDATA_DEFAULT {
            get {
                return ResourceManager.GetString("TITLE_PROJDATA_DEFAULT", resourceCulture);
            }
        }
        
        internal static string TITLE_PROJDATA_IMPORT {
            get {
                return ResourceManager.GetString("TITLE_PROJDATA_IMPORT", resourceCulture);
            }
        }
    }
}
