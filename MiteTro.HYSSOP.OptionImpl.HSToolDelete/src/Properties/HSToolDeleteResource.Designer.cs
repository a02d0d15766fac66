namespace MiteTro.HYSSOP.OptionImpl.HSToolDelete.Properties {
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
    internal class HSToolDeleteResource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HSToolDeleteResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.HYSSOP.OptionImpl.HSToolDelete.Properties.HSToolDeleteResource", typeof(HSToolDeleteResource).Assembly);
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
        ///   LIBDELETE_DLG_TITLE に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string LIBDELETE_DLG_TITLE {
            get {
                return ResourceManager.GetString("LIBDELETE_DLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_ERR_DELETE_TOOL に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ERR_DELETE_TOOL {
            get {
                return ResourceManager.GetString("MSG_ERR_DELETE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_INFO_COMPLETE_DELETE_TOOL に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_INFO_COMPLETE_DELETE_TOOL {
            get {
                return ResourceManager.GetString("MSG_INFO_COMPLETE_DELETE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_TITLE_TOOLDELETE_DLG に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_TITLE_TOOLDELETE_DLG {
            get {
                return ResourceManager.GetString("MSG_TITLE_TOOLDELETE_DLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MSG_WARNING_DELETE_TOOL に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_WARNING_DELETE_TOOL {
            get {
                return ResourceManager.GetString("MSG_WARNING_DELETE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STATEMENT_DEL_INFO_NG に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DEL_INFO_NG {
            get {
                return ResourceManager.GetString("STATEMENT_DEL_INFO_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STATEMENT_DELETE_NG に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DELETE_NG {
            get {
                return ResourceManager.GetString("STATEMENT_DELETE_NG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STATEMENT_DELETED_NO に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_DELETED_NO {
            get {
                return ResourceManager.GetString("STATEMENT_DELETED_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STATEMENT_EXCEPT_DEL_PROC に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_EXCEPT_DEL_PROC {
            get {
                return ResourceManager.GetString("STATEMENT_EXCEPT_DEL_PROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STATEMENT_FOPEN_NG に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATEMENT_FOPEN_NG {
            get {
                return ResourceManager.GetString("STATEMENT_FOPEN_NG", resourceCulture);
            }
        }
    }
}
