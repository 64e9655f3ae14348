namespace TelteLix.TermBar.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TelteLix.TermBar.Properties.Resources", typeof(Resources).Assembly);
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
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AppBarSymbol {
            get {
                object obj = ResourceManager.GetObject("AppBarSymbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   デッドラインバー に表示する に変更 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CTX_DEADLINE {
            get {
                return ResourceManager.GetString("CTX_DEADLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事前通知の設定に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_APPSETTING {
            get {
                return ResourceManager.GetString("ERRMSG_APPSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定のエクスポートに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_EXPORT {
            get {
                return ResourceManager.GetString("ERRMSG_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定の読み込みに失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERRMSG_IMPORT {
            get {
                return ResourceManager.GetString("ERRMSG_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択された {0} アイテムを削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DELETE {
            get {
                return ResourceManager.GetString("MSG_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし;5分;10分;20分;30分;1時間;10時間;1日;10日;100日;1年 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SCALE_STRING {
            get {
                return ResourceManager.GetString("SCALE_STRING", resourceCulture);
            }
        }
    }
}
