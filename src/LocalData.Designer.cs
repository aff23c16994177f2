namespace Evvetix.App.Archtml {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalData {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalData() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Evvetix.App.Archtml.LocalData", typeof(LocalData).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての Resource Lookup
        ///   操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   7-Zip実行モジュールが見つかりませんの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err7zipNotFound {
            get {
                return ResourceManager.GetString("Err7zipNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'AUTO'hatml生成に失敗したの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrAutoHTMLNotCreatted {
            get {
                return ResourceManager.GetString("ErrAutoHTMLNotCreatted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧縮化元のフォルダが見つからないの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrCompFolderNameNotFound {
            get {
                return ResourceManager.GetString("ErrCompFolderNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧縮化出力時にエラーが発生したの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrCompMakeArcHTML {
            get {
                return ResourceManager.GetString("ErrCompMakeArcHTML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   展開するファイルをTEMPへコピー時にエラーが発生したの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenCopyToTemp {
            get {
                return ResourceManager.GetString("ErrOpenCopyToTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   展開用の作業フォルダが作成できなかったの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenCreateTemp {
            get {
                return ResourceManager.GetString("ErrOpenCreateTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正しい拡張子の圧縮化書庫ファイルでははありませんの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenFullFileExtension {
            get {
                return ResourceManager.GetString("ErrOpenFullFileExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧縮化書庫ファイルのファイル名が正しくありませんの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenFullFileNameNotFound {
            get {
                return ResourceManager.GetString("ErrOpenFullFileNameNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HTMLファイルの起動に失敗したの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenHTML {
            get {
                return ResourceManager.GetString("ErrOpenHTML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   展開対象のファイルが正しくありませんの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOpenUnArHTML {
            get {
                return ResourceManager.GetString("ErrOpenUnArHTML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アイコンの登録に失敗しました。の類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrRegDefalutIcon {
            get {
                return ResourceManager.GetString("ErrRegDefalutIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張子の登録に失敗したの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrRegExtension {
            get {
                return ResourceManager.GetString("ErrRegExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shell登録が見つからないの類似型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrRegShell {
            get {
                return ResourceManager.GetString("ErrRegShell", resourceCulture);
            }
        }
    }
}
