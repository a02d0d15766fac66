/*
 * Chooses and builds the reader for a dependency-injection configuration file. The directory is
 * the home directory plus the conf folder, and the DICON_FILETYPE environment setting selects an
 * XML or a CSV reader, both given the same directory and file name. Any other setting raises
 * NotSupportedException.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{

    /// <summary>
    /// DIコンテナ用のコンフィグ情報リーダーの工場クラスです。
    /// </summary>
    public class HySConfigDataReaderFactory
    {

        /// <summary>
        /// DIコンテナ用のコンフィグ情報リーダーのインスタンスを生成します。
        /// </summary>
        /// <param name="csFileName">読み込むファイル名</param>
        /// <returns>取得した読み出し用インスタンス</returns>
        public static HySConfigDataReader CreateInstanse(HySString csFileName)
        {
            // The directory string ends in a separator, so readers form the full path by appending
            // the file name directly, as in home directory, then \conf\, then the given name.
            HySString csDataPath = null;
            // The type must match one of the two flag values below exactly; otherwise the
            // unrecognized value is included in the exception message.
            HySString csDataType = null;

            // 読み込むファイルのパスを設定する
            csDataPath = HySEnvInf.GetHomeDirectory() + DATA_PATH;

            // ファイルの形式を取得する
            csDataType = HySEnvInf.GetEnvInf(new HySString("DICON_FILETYPE"));

            // ファイルの形式ごとに読み込みインスタンスを生成して返す
            if (FILETYPE_XML.Equal(csDataType))
            {
                // xml形式のインスタンスを返す
                return new HySXmlFileConfigDataReader(csDataPath, csFileName);
            }
            else if (FILETYPE_CSV.Equal(csDataType))
            {
                // csv形式のインスタンスを返す
                return new HySCsvFileConfigDataReader(csDataPath, csFileName);
            }
            else
            {
                // エラー
                throw new NotSupportedException("未知の形式です" + csDataType);
            }
        }

        /// <summary>
        /// CSV形式フラグ
        /// </summary>
        private static HySString FILETYPE_CSV = new HySString("csv");

        /// <summary>
        /// XML形式フラグ
        /// </summary>
        private static HySString FILETYPE_XML = new HySString("xml");

        /// <summary>
        /// 読み込み対象ファイルのパス
        /// </summary>
        private static HySString DATA_PATH = new HySString("\\conf\\");
    }
}
