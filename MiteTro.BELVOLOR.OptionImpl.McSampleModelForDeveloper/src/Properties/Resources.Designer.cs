namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という、ツールを介して ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて
        ///   使用してこのリソースを検索するための、強く型付けされたリソース クラスをオーバーライドします。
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
        
        internal static string STATEMENT_CELLDIM_TOO_SHORT {
            get {
                return ResourceManager.GetString("STATEMENT_CELLDIM_TOO_SHORT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CELLDIM_TOO_SHORT_S {
            get {
                return ResourceManager.GetString("STATEMENT_CELLDIM_TOO_SHORT_S", resourceCulture);
            }
        }
        
        internal static string STATEMENT_CHECKPROPERTY {
            get {
                return ResourceManager.GetString("STATEMENT_CHECKPROPERTY", resourceCulture);
            }
        }
        
        internal static string STATEMENT_DIFF_DIM_LAT {
            get {
                return ResourceManager.GetString("STATEMENT_DIFF_DIM_LAT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_DIFF_DIM_LON {
            get {
                return ResourceManager.GetString("STATEMENT_DIFF_DIM_LON", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FAILED_OPEN_CSVFILE {
            get {
                return ResourceManager.GetString("STATEMENT_FAILED_OPEN_CSVFILE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FAILED_OPEN_DATAFILE {
            get {
                return ResourceManager.GetString("STATEMENT_FAILED_OPEN_DATAFILE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FAILED_READ_CSVFILE {
            get {
                return ResourceManager.GetString("STATEMENT_FAILED_READ_CSVFILE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FAILED_READ_DATAFILE {
            get {
                return ResourceManager.GetString("STATEMENT_FAILED_READ_DATAFILE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FILE_NO_OR_INVALID {
            get {
                return ResourceManager.GetString("STATEMENT_FILE_NO_OR_INVALID", resourceCulture);
            }
        }
        
        internal static string STATEMENT_FILENAME {
            get {
                return ResourceManager.GetString("STATEMENT_FILENAME", resourceCulture);
            }
        }
        
        internal static string STATEMENT_IN {
            get {
                return ResourceManager.GetString("STATEMENT_IN", resourceCulture);
            }
        }
        
        internal static string STATEMENT_INITIAL {
            get {
                return ResourceManager.GetString("STATEMENT_INITIAL", resourceCulture);
            }
        }
        
        internal static string STATEMENT_INPUT {
            get {
                return ResourceManager.GetString("STATEMENT_INPUT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_INPUT_NO_MEAN {
            get {
                return ResourceManager.GetString("STATEMENT_INPUT_NO_MEAN", resourceCulture);
            }
        }
        
        internal static string STATEMENT_IS_TOO_SHORT_S {
            get {
                return ResourceManager.GetString("STATEMENT_IS_TOO_SHORT_S", resourceCulture);
            }
        }
        
        internal static string STATEMENT_LARGE_READ_DATA {
            get {
                return ResourceManager.GetString("STATEMENT_LARGE_READ_DATA", resourceCulture);
            }
        }
        
        internal static string STATEMENT_MULTI_REC_PORT {
            get {
                return ResourceManager.GetString("STATEMENT_MULTI_REC_PORT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_NO_REC_DATA {
            get {
                return ResourceManager.GetString("STATEMENT_NO_REC_DATA", resourceCulture);
            }
        }
        
        internal static string STATEMENT_NO_REC_PORT {
            get {
                return ResourceManager.GetString("STATEMENT_NO_REC_PORT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_NO_RECEIVE_DATA {
            get {
                return ResourceManager.GetString("STATEMENT_NO_RECEIVE_DATA", resourceCulture);
            }
        }
        
        internal static string STATEMENT_NO_SND_PORT {
            get {
                return ResourceManager.GetString("STATEMENT_NO_SND_PORT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_OUT {
            get {
                return ResourceManager.GetString("STATEMENT_OUT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_OUTPUT {
            get {
                return ResourceManager.GetString("STATEMENT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string STATEMENT_OUTVALUE {
            get {
                return ResourceManager.GetString("STATEMENT_OUTVALUE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SELLDIM {
            get {
                return ResourceManager.GetString("STATEMENT_SELLDIM", resourceCulture);
            }
        }
        
        internal static string STATEMENT_SENDTO {
            get {
                return ResourceManager.GetString("STATEMENT_SENDTO", resourceCulture);
            }
        }
        
        internal static string STATEMENT_UNEXPECT_DATA_TYPE {
            get {
                return ResourceManager.GetString("STATEMENT_UNEXPECT_DATA_TYPE", resourceCulture);
            }
        }
        
        internal static string STATEMENT_UNEXPECT_DATA_TYPE_S {
            get {
                return ResourceManager.GetString("STATEMENT_UNEXPECT_DATA_TYPE_S", resourceCulture);
            }
        }
        
        internal static string STATEMENT_UNEXPECT_REC_DATA_TYPE_R {
            get {
                return ResourceManager.GetString("STATEMENT_UNEXPECT_REC_DATA_TYPE_R", resourceCulture);
            }
        }
        
        internal static string STATEMENT_VAL_NUM_SHORT_R {
            get {
                return ResourceManager.GetString("STATEMENT_VAL_NUM_SHORT_R", resourceCulture);
            }
        }
        
        internal static string STATEMENT_VAL_NUM_SHORT_S {
            get {
                return ResourceManager.GetString("STATEMENT_VAL_NUM_SHORT_S", resourceCulture);
            }
        }
        
        internal static string STATEMENT_WARNING_CELLDIMENSION {
            get {
                return ResourceManager.GetString("STATEMENT_WARNING_CELLDIMENSION", resourceCulture);
            }
        }
    }
}
