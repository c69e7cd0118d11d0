namespace PaperCreator.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PaperCreator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture
        ///   プロパティをすべてのリソース参照に対してオーバーライドします。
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
        ///   CONFIGファイルの初期化に失敗しました。
        ///
        ///CONFIGファイル：{0}
        ///[エラー]{1}
        ///[エラー詳細]{2}
        ///
        ///このまま終了しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_CLEAR_CONFIG_XML {
            get {
                return ResourceManager.GetString("ERR_CLEAR_CONFIG_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力コンテキストが見つかりませんでした。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_CONTEXT_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERR_CONTEXT_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CONFIGファイルを作成できませんでした。CONFIGフォルダの書き込み権限を確認してください。
        ///
        ///CONFIGファイル: {0}
        ///[エラー]{1}
        ///[エラー詳細]{2}
        ///
        ///このまま終了しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_CREATE_CONFIG_XML {
            get {
                return ResourceManager.GetString("ERR_CREATE_CONFIG_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業用フォルダを作成できませんでした。TEMPフォルダの書き込み権限を確認してください。
        ///
        ///[エラー]{0}
        ///[エラー詳細]{1}
        ///
        ///このまま終了しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_CREATE_SAVE_FOLDER {
            get {
                return ResourceManager.GetString("ERR_CREATE_SAVE_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既定使用プリンタを取得中に障害が発生しました。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_GET_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("ERR_GET_DEFAULT_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力ファイルのノート情報の取得中にエラーが発生しました。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_GET_PPT_NOTE {
            get {
                return ResourceManager.GetString("ERR_GET_PPT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力対象ファイルがありませんでした。による類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_INPUT_NOFILE {
            get {
                return ResourceManager.GetString("ERR_INPUT_NOFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Microsoft Office製品の起動が残っています。
        ///
        ///Microsoft Office製品を終了し、再実行してください。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MS_OFFICE_RUNNING {
            get {
                return ResourceManager.GetString("ERR_MS_OFFICE_RUNNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PDF出力に失敗しました。PDF出力用のアプリケーションをインストールして下さい。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_NO_PDF_READER {
            get {
                return ResourceManager.GetString("ERR_NO_PDF_READER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CONFIGファイルを出力できませんでした。
        ///
        ///CONFIGファイル： {0}
        ///[エラー]{1}
        ///[エラー詳細]{2}
        ///
        ///このまま終了しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_OUTPUT_CONFIG_XML {
            get {
                return ResourceManager.GetString("ERR_OUTPUT_CONFIG_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷に失敗しました。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_PRINT {
            get {
                return ResourceManager.GetString("ERR_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターが存在しません。プリンターが正しくインストールされているか、ケーブルが繋がっているか確認して下さい。
        ///
        ///プリンター：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_PRINTER_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERR_PRINTER_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターの状態が不正です。プリンターの状態を確認して下さい。
        ///
        ///プリンター：{0}
        ///[エラー]{1}
        ///[エラー詳細]{2} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("ERR_PRINTER_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既定プリンターの変更に失敗しました。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_SET_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("ERR_SET_DEFAULT_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理が時間内に終了しませんでした。
        ///
        ///Microsoft Office製品が開いている場合は閉じ、処理を再実行してください。
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_TIMEOUT {
            get {
                return ResourceManager.GetString("ERR_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap exit_off {
            get {
                object obj = ResourceManager.GetObject("exit_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap exit_on1 {
            get {
                object obj = ResourceManager.GetObject("exit_on1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap help_off {
            get {
                object obj = ResourceManager.GetObject("help_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap help_on {
            get {
                object obj = ResourceManager.GetObject("help_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_tensou {
            get {
                object obj = ResourceManager.GetObject("icon_tensou", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon icon_tensou_defoult {
            get {
                object obj = ResourceManager.GetObject("icon_tensou_defoult", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_tensou_out {
            get {
                object obj = ResourceManager.GetObject("icon_tensou_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap min_off {
            get {
                object obj = ResourceManager.GetObject("min_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap min_on1 {
            get {
                object obj = ResourceManager.GetObject("min_on1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   p &lt;br /&gt;を出力対象ファイルに含めますか。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DLG_MESSAGE1 {
            get {
                return ResourceManager.GetString("MSG_DLG_MESSAGE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .mp3[sound:... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DLG_MESSAGE2 {
            get {
                return ResourceManager.GetString("MSG_DLG_MESSAGE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   質問 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_DLG_TITLE {
            get {
                return ResourceManager.GetString("MSG_DLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   いいえ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_NO {
            get {
                return ResourceManager.GetString("MSG_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   はい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_YES {
            get {
                return ResourceManager.GetString("MSG_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PowerPoint関連ツールが見つかりませんでした。Microsoft Office製品が正しくインストールされていない可能性があります。
        ///
        /// 処理を続けますか？
        ///
        ///[エラー詳細]{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WNG_PPT_TOOL_NOT_FOUND {
            get {
                return ResourceManager.GetString("WNG_PPT_TOOL_NOT_FOUND", resourceCulture);
            }
        }
    }
}
