/*
 * Loads configuration data from an XML file by parsing it with a handler that fills a new
 * HySConfigData; if the file does not exist, null is returned instead of an empty configuration.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>
    /// XML形式のコンフィグ情報リーダー実装クラスです。
    /// </summary>
    public class HySXmlFileConfigDataReader : HySConfigDataReader
    {

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="csDataPath">取得対象のパス</param>
        /// <param name="csFileName">ファイル名</param>
        public HySXmlFileConfigDataReader(HySString csDataPath, HySString csFileName)
        {
            this.m_csDataPath = csDataPath.ToString();
            this.m_csFileName = csFileName.ToString();
        }

        /// <inheritdoc/>
        public override HySConfigData ConfigDataLoad()
        {
            HySXmlReader csXmlReader = null;

            HySConfigData csConfigData = null;

            // Directory and file name are joined without a separator, so the directory must
            // already end in one.
            HySString csXmlFileName = new HySString(m_csDataPath) + new HySString(m_csFileName);

            HySFile csXmlFile = new HySFile(csXmlFileName);

            // The configuration object is created only when the file exists.
            if (csXmlFile.Exist())
            {

                csXmlReader = new HySXmlReader(csXmlFileName);

                // コンフィグ情報を生成する
                csConfigData = new HySConfigData();

                // XMLの内容をconfig_dataに取り込む処理
                HySConfigDataHandler csHandler = new HySConfigDataHandler(csConfigData);

                // The handler writes the parsed entries into csConfigData, which is the object
                // returned below.
                csHandler.Parser(csXmlReader);
            }
            return csConfigData;
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        private string m_csFileName;

        /// <summary>
        /// データを取得するパス
        /// </summary>
        private string m_csDataPath;
    }
}
