namespace MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BelvolorFileLibraryResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BelvolorFileLibraryResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager.Properties.Hymc" +
                            "oFileLibraryResources", typeof(BelvolorFileLibraryResources).Assembly);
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
        ///   (異常報告) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_ABNORMAL_REPORT {
            get {
                return ResourceManager.GetString("STATEMENT_ABNORMAL_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトインポート処理中に内部で捕捉不可能な例外が発生 (メモリ枯渇などがありますので、メモリ管理資料を参照下さい)) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_CATCH_EXCEPTION {
            get {
                return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクト情報が取得できませんでした) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DATA_GET_NG {
            get {
                return ResourceManager.GetString("STATEMENT_DATA_GET_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトデータの書き込み処理時にエラーが発生しました。) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DATA_WRT_NG {
            get {
                return ResourceManager.GetString("STATEMENT_DATA_WRT_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (入力ファイルに不正なデータが入力されました) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_FILE_FORMAT_NG {
            get {
                return ResourceManager.GetString("STATEMENT_FILE_FORMAT_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (入力ファイルをオープンしてください) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_FILE_OPEN_NG {
            get {
                return ResourceManager.GetString("STATEMENT_FILE_OPEN_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (ID設定) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_ID_SET {
            get {
                return ResourceManager.GetString("STATEMENT_ID_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (正常報告) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_NORMAL_REPORT {
            get {
                return ResourceManager.GetString("STATEMENT_NORMAL_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトエクスポート) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_PRJ_EXPRT {
            get {
                return ResourceManager.GetString("STATEMENT_PRJ_EXPRT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトインポート) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_PRJ_IMPORT {
            get {
                return ResourceManager.GetString("STATEMENT_PRJ_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトエクスポート処理異常終了 する) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_PROJ_EXPORT_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_EXPORT_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトインポート 処理異常終了 する) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_PROJ_IMPORT_NG {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_IMPORT_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (プロジェクトの登録に失敗しました。メモリ不足などが考えられます) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_PROJ_REGIST_ERR {
            get {
                return ResourceManager.GetString("STATEMENT_PROJ_REGIST_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (送出失敗) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_SEND_FAILURE {
            get {
                return ResourceManager.GetString("STATEMENT_SEND_FAILURE", resourceCulture);
            }
        }
    }
}
