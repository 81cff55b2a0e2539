namespace SimpleShiftMaking.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスが ResGen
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SimpleShiftMaking.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        ///   クリア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonOfClear {
            get {
                return ResourceManager.GetString("ButtonOfClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonOfClose {
            get {
                return ResourceManager.GetString("ButtonOfClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonOfSave {
            get {
                return ResourceManager.GetString("ButtonOfSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excelに保存 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ButtonOfSaveToExcel {
            get {
                return ResourceManager.GetString("ButtonOfSaveToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ※デザインは変更できます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CommentOfDesignArea {
            get {
                return ResourceManager.GetString("CommentOfDesignArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   住所 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfAdress {
            get {
                return ResourceManager.GetString("DataOfAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了時刻（時） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfEndHour {
            get {
                return ResourceManager.GetString("DataOfEndHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了時刻（分） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfEndMinute {
            get {
                return ResourceManager.GetString("DataOfEndMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfFirstName {
            get {
                return ResourceManager.GetString("DataOfFirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前ヨミ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfFirstNameHira {
            get {
                return ResourceManager.GetString("DataOfFirstNameHira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   苗字 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfLastName {
            get {
                return ResourceManager.GetString("DataOfLastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   苗字ヨミ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfLastNameHira {
            get {
                return ResourceManager.GetString("DataOfLastNameHira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfMinute {
            get {
                return ResourceManager.GetString("DataOfMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個人色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfPersonalColorName {
            get {
                return ResourceManager.GetString("DataOfPersonalColorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個人色 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfPersonalColorValue {
            get {
                return ResourceManager.GetString("DataOfPersonalColorValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   希望地 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfPlaces {
            get {
                return ResourceManager.GetString("DataOfPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始時刻（時） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfStartHour {
            get {
                return ResourceManager.GetString("DataOfStartHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始時刻（分） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfStartMinute {
            get {
                return ResourceManager.GetString("DataOfStartMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電話番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataOfTel {
            get {
                return ResourceManager.GetString("DataOfTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ！エラー！ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfData {
            get {
                return ResourceManager.GetString("ErrOfData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データを読み込めません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfDataFileAccess {
            get {
                return ResourceManager.GetString("ErrOfDataFileAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された日付は、存在しない日付です！ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfDate {
            get {
                return ResourceManager.GetString("ErrOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理を続行しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfFinalAnswer {
            get {
                return ResourceManager.GetString("ErrOfFinalAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   矛盾が発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfLogic {
            get {
                return ResourceManager.GetString("ErrOfLogic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作エラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfOperation {
            get {
                return ResourceManager.GetString("ErrOfOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存処理で失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrOfSave {
            get {
                return ResourceManager.GetString("ErrOfSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excel|*.xlsx に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXCEL_FILTER {
            get {
                return ResourceManager.GetString("EXCEL_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (?=^[^\p{P}]{0,128}$)(?=^[^0-9]*$)(?=^[^@]*$)^(([^`~!#$%^&amp;*+@=|\\:;&apos;&quot;,&lt;&gt;?/(){}\[\]_]|[\-_\.\+](?![\-_\.\+])|[\s　]){1,128})$ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ItemOfAdress {
            get {
                return ResourceManager.GetString("ItemOfAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   #[0-9A-Fa-f]{6} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ItemOfColor {
            get {
                return ResourceManager.GetString("ItemOfColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (?=^[^\p{P}]{0,28}$)(?=^[^0-9]*$)(?=^[^@]*$)^[^\s　][^\p{P}]*$ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ItemOfPersonalColor {
            get {
                return ResourceManager.GetString("ItemOfPersonalColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ^[0-9\-+]{6,18}$ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ItemOfTel {
            get {
                return ResourceManager.GetString("ItemOfTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfName {
            get {
                return ResourceManager.GetString("KeyOfName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Person に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfPerson {
            get {
                return ResourceManager.GetString("KeyOfPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShiftLayout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfShiftLayout {
            get {
                return ResourceManager.GetString("KeyOfShiftLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PresenceYItems に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfShiftLayoutXItemCount {
            get {
                return ResourceManager.GetString("KeyOfShiftLayoutXItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XItems に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfShiftLayoutXItemName {
            get {
                return ResourceManager.GetString("KeyOfShiftLayoutXItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PresenceXItems に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfShiftLayoutYItemCount {
            get {
                return ResourceManager.GetString("KeyOfShiftLayoutYItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YItems に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string KeyOfShiftLayoutYItemName {
            get {
                return ResourceManager.GetString("KeyOfShiftLayoutYItemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   住所 欄の文字列が条件1に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoAdress {
            get {
                return ResourceManager.GetString("MsgOfNoAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   承認希望色 欄の文字列が条件1に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoColor {
            get {
                return ResourceManager.GetString("MsgOfNoColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了時刻（分） が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoEndMinute {
            get {
                return ResourceManager.GetString("MsgOfNoEndMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前 欄の文字列が条件2に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoFirstName {
            get {
                return ResourceManager.GetString("MsgOfNoFirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前ヨミ 欄の文字列が条件2に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoFirstNameHira {
            get {
                return ResourceManager.GetString("MsgOfNoFirstNameHira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoInput {
            get {
                return ResourceManager.GetString("MsgOfNoInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   苗字 欄の文字列が条件2に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoLastName {
            get {
                return ResourceManager.GetString("MsgOfNoLastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   苗字ヨミ 欄の文字列が条件2に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoLastNameHira {
            get {
                return ResourceManager.GetString("MsgOfNoLastNameHira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分 が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoMinute {
            get {
                return ResourceManager.GetString("MsgOfNoMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個人色 欄の文字列が条件3に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoName {
            get {
                return ResourceManager.GetString("MsgOfNoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   希望地 欄の文字列が条件1に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoPlace {
            get {
                return ResourceManager.GetString("MsgOfNoPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNormalEnd {
            get {
                return ResourceManager.GetString("MsgOfNormalEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始時刻（時） が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoStartHour {
            get {
                return ResourceManager.GetString("MsgOfNoStartHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始時刻（分） が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoStartMinute {
            get {
                return ResourceManager.GetString("MsgOfNoStartMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   住所の項目に文字が正しく入力されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNotCorrectAdress {
            get {
                return ResourceManager.GetString("MsgOfNotCorrectAdress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電話番号の項目に文字が正しく入力されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNotCorrectTel {
            get {
                return ResourceManager.GetString("MsgOfNotCorrectTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電話番号 欄の文字列が条件1に該当しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfNoTel {
            get {
                return ResourceManager.GetString("MsgOfNoTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在の状態で登録処理を続けますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfOKDialog {
            get {
                return ResourceManager.GetString("MsgOfOKDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力欄に赤色の項目があるため処理を中断しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfStop {
            get {
                return ResourceManager.GetString("MsgOfStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}と {1}を比較した場合付き合っていた日付より過去になります。
        ///交際期間に不備はないですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfWhyAandB {
            get {
                return ResourceManager.GetString("MsgOfWhyAandB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X軸の{0}項目に矛盾があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfXInputError {
            get {
                return ResourceManager.GetString("MsgOfXInputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X軸の{0}の項目に矛盾があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfXSelectError {
            get {
                return ResourceManager.GetString("MsgOfXSelectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y軸の{0}項目に矛盾があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfYInputError {
            get {
                return ResourceManager.GetString("MsgOfYInputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y軸の{0}の項目に矛盾があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgOfYSelectError {
            get {
                return ResourceManager.GetString("MsgOfYSelectError", resourceCulture);
            }
        }

        /// <summary>
        ///   終了時刻（時） が設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgONoEndHour {
            get {
                return ResourceManager.GetString("MsgONoEndHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PersonData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfDataFolder {
            get {
                return ResourceManager.GetString("NameOfDataFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設計エリア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfDesignArea {
            get {
                return ResourceManager.GetString("NameOfDesignArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfDialog {
            get {
                return ResourceManager.GetString("NameOfDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Person.json に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfPersonInfo {
            get {
                return ResourceManager.GetString("NameOfPersonInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ShiftData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfShiftData {
            get {
                return ResourceManager.GetString("NameOfShiftData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Layout.json に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameOfShiftLayout {
            get {
                return ResourceManager.GetString("NameOfShiftLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キーファイルのエラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfDialogHeader {
            get {
                return ResourceManager.GetString("StringOfDialogHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfEnd {
            get {
                return ResourceManager.GetString("StringOfEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シフト作成支援ツール に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfFormTitle {
            get {
                return ResourceManager.GetString("StringOfFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインメニュ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfHeader {
            get {
                return ResourceManager.GetString("StringOfHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ／{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfHedderSuffix {
            get {
                return ResourceManager.GetString("StringOfHedderSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レイアウト指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfLayout {
            get {
                return ResourceManager.GetString("StringOfLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未アサイン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfNotAlocate {
            get {
                return ResourceManager.GetString("StringOfNotAlocate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインメニュ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfPageTitle {
            get {
                return ResourceManager.GetString("StringOfPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   月日／ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftColPreFix {
            get {
                return ResourceManager.GetString("StringOfShiftColPreFix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yy月dd日／ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftDatePreFix {
            get {
                return ResourceManager.GetString("StringOfShiftDatePreFix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シフト作成 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftMaking {
            get {
                return ResourceManager.GetString("StringOfShiftMaking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}の希望 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftRowHeder {
            get {
                return ResourceManager.GetString("StringOfShiftRowHeder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   yy月dd～／ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftRowPreFix {
            get {
                return ResourceManager.GetString("StringOfShiftRowPreFix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シフト選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfShiftWorker {
            get {
                return ResourceManager.GetString("StringOfShiftWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   月曜日 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfSuffix {
            get {
                return ResourceManager.GetString("StringOfSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワーカー情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringOfWorker {
            get {
                return ResourceManager.GetString("StringOfWorker", resourceCulture);
            }
        }
    }
}
