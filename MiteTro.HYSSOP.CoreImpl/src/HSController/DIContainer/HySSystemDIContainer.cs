/*
 * Builds a configuration data manager from the file named by the HYSSYSTEMDICON environment
 * setting.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>
    /// HYSSYSTEMDICONで設定された情報を扱うDIコンテナです。
    /// </summary>
    public class HySSystemDIContainer : HySDIContainerImpl
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private HySString m_csFileName;

        /// <inheritdoc/>
        public override HySConfigDataManager GetConfigDataManager(HySFactoryManager csFactoryMng)
        {
            m_csFileName = HySEnvInf.GetEnvInf(new HySString("HYSSYSTEMDICON"));

            // The reader type depends on DICON_FILETYPE, and this call may throw
            // NotSupportedException.
            HySConfigDataReader csConfigDataReader = HySConfigDataReaderFactory.CreateInstanse(m_csFileName);

            HySConfigDataMaker csConfigDataMaker = new HySConfigDataMaker(csFactoryMng);

            // The manager receives both the reader and a maker bound to the given factory manager.
            return new HySConfigDataManager(csConfigDataReader, csConfigDataMaker);
        }
    }
}
