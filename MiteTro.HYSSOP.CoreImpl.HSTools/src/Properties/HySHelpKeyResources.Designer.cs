namespace MiteTro.HYSSOP.CoreImpl.HSTools.Properties {
    
    
    /// <summary>
    ///   ヘルプドキュメントのリソース キーを表す文字列リソースなどを検索する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HySHelpKeyResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HySHelpKeyResources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MiteTro.HYSSOP.CoreImpl.HSTools.Properties.HySHelpKeyResources", typeof(HySHelpKeyResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   NAV_MSG_JPRIVER_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_JPRIVER_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_JPRIVER_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_JPRIVER_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_JPRIVER_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_JPRIVER_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_JPRIVER_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_JPRIVER_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_JPRIVER_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_LIBRARY_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_LIBRARY_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_LIBRARY_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_LIBRARY_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_LIBRARY_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_LIBRARY_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_LIBRARY_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_LIBRARY_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_LIBRARY_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0005 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0006 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0007 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0007 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0008 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0008 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0009 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0009 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0010 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0010 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0011 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0011 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0012 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0012 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0013 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0013 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0014 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0014 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0015 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0015 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0016 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0016 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0017 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0017 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0018 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0018 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0019 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0019 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0020 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0020 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0021 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0021 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0022 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0022 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0023 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0023 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0024 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0024 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODEL_0025 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODEL_0025 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODEL_0025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODELGEN_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODELGEN_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODELGEN_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODELGEN_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODELGEN_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODELGEN_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODELGEN_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODELGEN_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODELGEN_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_MODELGEN_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_MODELGEN_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_MODELGEN_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0005 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0006 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0007 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0007 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0008 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0008 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0009 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0009 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0010 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0010 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0011 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0011 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0012 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0012 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_PROJECT_0013 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_PROJECT_0013 {
            get {
                return ResourceManager.GetString("NAV_MSG_PROJECT_0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0005 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0006 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0007 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0007 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0008 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0008 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0009 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0009 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0010 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0010 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0011 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0011 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0012 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0012 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0013 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0013 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0014 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0014 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0015 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0015 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0016 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0016 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_REPORT_0017 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_REPORT_0017 {
            get {
                return ResourceManager.GetString("NAV_MSG_REPORT_0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RSD_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RSD_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_RSD_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RSD_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RSD_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_RSD_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RSD_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RSD_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_RSD_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RSD_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RSD_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_RSD_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0005 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_RWD_0006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_RWD_0006 {
            get {
                return ResourceManager.GetString("NAV_MSG_RWD_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0001 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0001 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0002 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0002 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0003 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0003 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0004 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0004 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0005 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0005 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0006 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0006 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAV_MSG_TOOL_0007 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAV_MSG_TOOL_0007 {
            get {
                return ResourceManager.GetString("NAV_MSG_TOOL_0007", resourceCulture);
            }
        }
    }
}
