namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties {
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
    internal class BelvolorSTGSystemViewBaseResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BelvolorSTGSystemViewBaseResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties.BelvolorSTGSyste" +
                            "mViewBaseResource", typeof(BelvolorSTGSystemViewBaseResource).Assembly);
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

        internal static string FILE_DLG_FILTER_TASKGROUP {
            get {
                return ResourceManager.GetString("FILE_DLG_FILTER_TASKGROUP", resourceCulture);
            }
        }
        
        internal static string FILE_OPEN_DLG_TITLE {
            get {
                return ResourceManager.GetString("FILE_OPEN_DLG_TITLE", resourceCulture);
            }
        }
        
        internal static string FILE_SAVE_DLG_TITLE {
            get {
                return ResourceManager.GetString("FILE_SAVE_DLG_TITLE", resourceCulture);
            }
        }
        
        internal static string LABEL_SCHEDULED_STARTING_TIME {
            get {
                return ResourceManager.GetString("LABEL_SCHEDULED_STARTING_TIME", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_CAL_START {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_CAL_START", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_CAL_TERM {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_CAL_TERM", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_CAL_TIME {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_CAL_TIME", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_FILENAME {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_FILENAME", resourceCulture);
            }
        }

        internal static string MESSAGE_ERROR_MAKECSV {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_MAKECSV", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_MODEL_CONST {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_MODEL_CONST", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_MODEL_CREATE {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_MODEL_CREATE", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_NON_INPUT {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_NON_INPUT", resourceCulture);
            }
        }

        internal static string MESSAGE_ERROR_NOT_USE_CHAR {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_NOT_USE_CHAR", resourceCulture);
            }
        }
        
        internal static string MESSAGE_ERROR_NOT_USE_TEXT {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR_NOT_USE_TEXT", resourceCulture);
            }
        }
        
        internal static string MESSAGE_INFO_ADD_PROJECT {
            get {
                return ResourceManager.GetString("MESSAGE_INFO_ADD_PROJECT", resourceCulture);
            }
        }
        
        internal static string MESSAGE_INFO_DEL_PROJECT {
            get {
                return ResourceManager.GetString("MESSAGE_INFO_DEL_PROJECT", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TITLE_CMP {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_CMP", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TITLE_DEL {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_DEL", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TITLE_MAKECSV {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_MAKECSV", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TITLE_TASKGROUP {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_TASKGROUP", resourceCulture);
            }
        }

        internal static string PROJECT_ID {
            get {
                return ResourceManager.GetString("PROJECT_ID", resourceCulture);
            }
        }
        
        internal static string STATE_ADJUSTMENT_COMPLETION {
            get {
                return ResourceManager.GetString("STATE_ADJUSTMENT_COMPLETION", resourceCulture);
            }
        }
        
        internal static string STATE_CALCULATION_COMPLETION {
            get {
                return ResourceManager.GetString("STATE_CALCULATION_COMPLETION", resourceCulture);
            }
        }
        
        internal static string STATE_CALCULATION_END {
            get {
                return ResourceManager.GetString("STATE_CALCULATION_END", resourceCulture);
            }
        }
        
        internal static string STATE_DURING_THE_CALCULATION {
            get {
                return ResourceManager.GetString("STATE_DURING_THE_CALCULATION", resourceCulture);
            }
        }
        
        internal static string STATE_INITIALIZATION {
            get {
                return ResourceManager.GetString("STATE_INITIALIZATION", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CATCH_EXCEPTION {
            get {
                return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION", resourceCulture);
            }
        }
    }
}
