namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor
{
    /// <summary>
    /// メニューエディタヘルパー定義
    /// </summary>
    public class HSMenuEditorDefine
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HSMenuEditorDefine()
        {
        }

        /// <summary>
        /// 文字コードShift_JIS定義
        /// </summary>
        public static string FILE_ENCODE_JIS = "Shift_JIS";

        /// <summary>
        /// 文字コードUTF-8定義
        /// </summary>
        public static string FILE_ENCODE_UTF8 = "UTF-8";

        /// <summary>
        /// セパレーター定義
        /// </summary>
        public static readonly string TEXT_SEPARATOR = "Separator";
    }
}
