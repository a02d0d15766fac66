namespace MiteTro.HYSSOP.OptionImpl.HSToolImportViewer.Properties {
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
    internal class HSToolImportViewerResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HSToolImportViewerResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されてキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.HYSSOP.OptionImpl.HSToolImportViewer.Properties.HSToolImportViewerRes" +
                            "ources", typeof(HSToolImportViewerResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対する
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
        ///   Zip ファイル (*.zip)|*.zip|gzip ファイル (*.gz)|*.gz|tarball ファイル (*.tgz)|*.tgz|全て (*.*)|*.* に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_FILTER_ARCHIVE {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_ARCHIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧縮ファイルの選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_DLG_TITLE_SELECT_ARCHIVE {
            get {
                return ResourceManager.GetString("FILE_DLG_TITLE_SELECT_ARCHIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AddIn 中に同名のツールがあります 
        	///ツール情報は上書きされますが、よろしいですか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_TOOL_OVERWRITE {
            get {
                return ResourceManager.GetString("MSG_ERR_TOOL_OVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バグを見つけました。ごめんなさいM(_ _)M に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERROR_INSTALL {
            get {
                return ResourceManager.GetString("MSG_ERROR_INSTALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   反映させるには HySSOP アプリケーションビルダを再起動しなければなりまません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_INFO_RESTARTUP {
            get {
                return ResourceManager.GetString("MSG_INFO_RESTARTUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上書きをキャンセルしました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_STOP_TOOL_OVERWRITE {
            get {
                return ResourceManager.GetString("MSG_STOP_TOOL_OVERWRITE", resourceCulture);
            }
        }
    }
}
