namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties {
    using System;

    // 厳密に型指定されたリソース クラスです。指定された型のリソースを検索したり、
    // ローカライズされた文字列などを返したりします。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HysDotNetViewerResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HysDotNetViewerResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.HysD" +
                            "otNetViewerResources", typeof(HysDotNetViewerResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   「グラフ表示」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BUTTON_GRAPH {
            get {
                return ResourceManager.GetString("BUTTON_GRAPH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「再生(P)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BUTTON_PLAY {
            get {
                return ResourceManager.GetString("BUTTON_PLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「中止(S)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BUTTON_STOP {
            get {
                return ResourceManager.GetString("BUTTON_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「計算結果リスト」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BUTTON_TABLE {
            get {
                return ResourceManager.GetString("BUTTON_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Bitmap ファイル(*.bmp)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_FILTER_BMP {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_BMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「CSV ファイル(*.csv)|*.csv」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_FILTER_CSV {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「2DGIS ファイル (*.d2gis)|*.d2gis」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_FILTER_D2GIS {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_D2GIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「KML ファイル (*.kml)|*.kml」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_FILTER_KML {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_KML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルを開く」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_TITLE_OPEN_FILE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_OPEN_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「保存」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_TITLE_SAVE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「2DGIS ファイルを選択」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_TITLE_SELECT_2DGIS_FILE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SELECT_2DGIS_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「KML ファイルを選択」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_TITLE_SELECT_KML_FILE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SELECT_KML_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （型 System.Single の）きちんと型指定されたリソースに似た型 System.Single のローカライズされたリソースを検索します。
        /// </summary>
        internal static float FONT_MARGIN_X {
            get {
                return ((float)(ResourceManager.GetObject("FONT_MARGIN_X", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   （型 System.Single の）きちんと型指定されたリソースに似た型 System.Single のローカライズされたリソースを検索します。
        /// </summary>
        internal static float FONT_MARGIN_Y {
            get {
                return ((float)(ResourceManager.GetObject("FONT_MARGIN_Y", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   「MS Gothic」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FONT_NAME {
            get {
                return ResourceManager.GetString("FONT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （型 System.Single の）きちんと型指定されたリソースに似た型 System.Single のローカライズされたリソースを検索します。
        /// </summary>
        internal static float FONT_SIZE {
            get {
                return ((float)(ResourceManager.GetObject("FONT_SIZE", resourceCulture)));
            }
        }
        
        /// <summary>
        ///   「KMLデータ出力」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORM_TITLE_OUTPUT_KML_FILE {
            get {
                return ResourceManager.GetString("FORM_TITLE_OUTPUT_KML_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「定義流入量種類」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FORM_TITLE_TRANINFO_TYPE {
            get {
                return ResourceManager.GetString("FORM_TITLE_TRANINFO_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「GISデータ出力しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GIS_DATA_BEING_PROCESSED_MSG {
            get {
                return ResourceManager.GetString("GIS_DATA_BEING_PROCESSED_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「標高」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_ALTITUDE {
            get {
                return ResourceManager.GetString("GRAPH_ALTITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「選択」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_COL_CHECK {
            get {
                return ResourceManager.GetString("GRAPH_COL_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「データ」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_COL_DATA {
            get {
                return ResourceManager.GetString("GRAPH_COL_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「拡大・縮小ファイル名」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_COL_FILENAME {
            get {
                return ResourceManager.GetString("GRAPH_COL_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「距離」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_DISTANCE {
            get {
                return ResourceManager.GetString("GRAPH_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「流量(m3/s)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_FLOWING_QUANTITY {
            get {
                return ResourceManager.GetString("GRAPH_FLOWING_QUANTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「拡大・縮小ファイル名」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COL_FILENAME {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COL_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「系統」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COL_GROUP {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COL_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「設定」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COL_SETTING {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COL_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「系統の拡大・縮小色の色キャラクター設定」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_LIST_COL_SETTING_TOOLTIP {
            get {
                return ResourceManager.GetString("GRAPH_LIST_COL_SETTING_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「位置名称」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_POSITION_NAME {
            get {
                return ResourceManager.GetString("GRAPH_POSITION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「降雨量」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RAINFALL {
            get {
                return ResourceManager.GetString("GRAPH_RAINFALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「河口」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIVER_MOUTH {
            get {
                return ResourceManager.GetString("GRAPH_RIVER_MOUTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「河床量(m3)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_RIVERBED_AMOUNT {
            get {
                return ResourceManager.GetString("GRAPH_RIVERBED_AMOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「標準河床(m3)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_STANDARD_WATER_AMOUNT {
            get {
                return ResourceManager.GetString("GRAPH_STANDARD_WATER_AMOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「時刻」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_TIME {
            get {
                return ResourceManager.GetString("GRAPH_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「水量(m3)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_WATER_AMOUNT {
            get {
                return ResourceManager.GetString("GRAPH_WATER_AMOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「水位」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GRAPH_WATER_LEVEL {
            get {
                return ResourceManager.GetString("GRAPH_WATER_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「モニタ時刻  」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MONITER_TIME {
            get {
                return ResourceManager.GetString("MONITER_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「恒久的措置      算出中です。しばらくお待ちください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PERMANENT_PRESERVATION_BEING_PROCESSED_MSG {
            get {
                return ResourceManager.GetString("PERMANENT_PRESERVATION_BEING_PROCESSED_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「演算結果データを処理しています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RESULT_DATA_BEING_PROCESSED_MSG {
            get {
                return ResourceManager.GetString("RESULT_DATA_BEING_PROCESSED_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本処理は途中で終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_ABEND {
            get {
                return ResourceManager.GetString("STATEMENT_ABEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本処理を途中で終了しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_CATCH_EXCEPTION {
            get {
                return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本処理を途中で中止しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_CATCH_EXCEPTION_EVENT {
            get {
                return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION_EVENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「データの取得に失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DATA_CREAT_NG {
            get {
                return ResourceManager.GetString("STATEMENT_DATA_CREAT_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルのオープンに失敗しました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_FILE_OPEN_NG {
            get {
                return ResourceManager.GetString("STATEMENT_FILE_OPEN_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「NULL のオブジェクトが指定されました。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_IS_NULL {
            get {
                return ResourceManager.GetString("STATEMENT_IS_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「左軸」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_LEFT_AXIS {
            get {
                return ResourceManager.GetString("STR_LEFT_AXIS", resourceCulture);
            }
        }

        /// <summary>
        ///   「（日）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_DAY {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「（時）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_HOUR {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「（分）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_MIN {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「（月）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_MONTH {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_MONTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「（秒）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_SEC {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_SEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「（年）」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_PARENTHESES_YEAR {
            get {
                return ResourceManager.GetString("STR_PARENTHESES_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「右軸」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_RIGHT_AXIS {
            get {
                return ResourceManager.GetString("STR_RIGHT_AXIS", resourceCulture);
            }
        }

        /// <summary>
        ///   「日」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_DAY {
            get {
                return ResourceManager.GetString("STR_UNIT_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「時」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_HOUR {
            get {
                return ResourceManager.GetString("STR_UNIT_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「分」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_MIN {
            get {
                return ResourceManager.GetString("STR_UNIT_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「月」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_MONTH {
            get {
                return ResourceManager.GetString("STR_UNIT_MONTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「秒」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_SEC {
            get {
                return ResourceManager.GetString("STR_UNIT_SEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「年」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_UNIT_YEAR {
            get {
                return ResourceManager.GetString("STR_UNIT_YEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「共通的な流出解析モデル」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TITLE_MITETRO {
            get {
                return ResourceManager.GetString("TITLE_MITETRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「バージョン情報(＆A)」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VERSION_INFORMATION {
            get {
                return ResourceManager.GetString("VERSION_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Ver.1.0.0」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VERSION_NO {
            get {
                return ResourceManager.GetString("VERSION_NO", resourceCulture);
            }
        }
    }
}
