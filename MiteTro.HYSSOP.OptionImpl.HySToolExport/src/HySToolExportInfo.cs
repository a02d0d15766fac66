/*
 * Carries the inputs for one tool archive: the project folder, the archive file path, the
 * source-code flag and four path lists. The converter fills it in one pass. It passes the project
 * folder, archive path, binary list and icon list to the constructor, and the flag, manual list
 * and source list through setters. The exporter then only reads it. Nothing here checks the
 * values, and each getter returns the field as stored.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HySToolExport
{
    /** 実行形式ファイルや画像の情報を保持するクラス */
    public class HySToolExportInfo
    {
        /// <summary>
        /// The converter resolves this to a full path before storing it. The exporter cuts this
        /// prefix off icon, manual and source paths to form entry names.
        /// </summary>
        private HySString m_csProjectFolderFullPath = null;     //!< プロジェクトフォルダのフルパス情報
        private HySString m_csToolExportFullPath    = null;     //!< 出力先のフルパス情報
        /// <summary>
        /// Stays false unless SetOutputSourceCode is called. The exporter reads the source list
        /// only when this is true.
        /// </summary>
        private bool      m_bIsOutputSourceCode     = false;    //!< ソースコード情報

        private HySDataLinkedList m_csBinaryFullPathList    = null; //!< 実行形式ファイルのパス情報リスト
        private HySDataLinkedList m_csToolIconFullPathList  = null; //!< ツールアイコン画像のパス情報リスト
        private HySDataLinkedList m_csManualFullPathList    = null; //!< ツールマニュアルのパス情報リスト
        /// <summary>
        /// Null when sources are not requested, because the converter then passes null to the
        /// setter.
        /// </summary>
        private HySDataLinkedList m_csDevSrcFullPathList    = null; //!< ツール開発資材のパス情報リスト

        /** コンストラクタ */
        public HySToolExportInfo(HySString csProjectFolderFullPath, HySString csExportFullpath, 
            HySDataLinkedList csBinaryFullPathList, HySDataLinkedList csToolIconFullPathList)
        {
            m_csProjectFolderFullPath   = csProjectFolderFullPath;
            m_csToolExportFullPath      = csExportFullpath;
            m_csBinaryFullPathList      = csBinaryFullPathList;
            m_csToolIconFullPathList    = csToolIconFullPathList;
        }

        /** ツールアーカイブ情報クラスに格納されているプロジェクトのフォルダまでのパスを返す */
        public HySString GetProjectFolderFullpath() { return m_csProjectFolderFullPath; }

        /** ツールアーカイブ情報クラスに格納されているアーカイブファイルのパスを返す */
        public HySString GetArchiveFileFullpath() { return m_csToolExportFullPath; }

        /** ソースコードを開発資材に含めるかを設定する */
        public void SetOutputSourceCode(bool bIsOutputSource) { m_bIsOutputSourceCode = bIsOutputSource; }

        /** ソースコードを開発資材に含めるかの情報を返す */
        public bool GetOutputSourceCode() { return m_bIsOutputSourceCode; }

        /** 実行形式ファイルが格納されているファイルまでのパスのリストを返す */
        public HySDataLinkedList GetBinaryFullpathList() { return m_csBinaryFullPathList; }

        /** ツールアイコン画像ファイルが格納されているファイルまでのパスのリストを返す */
        public HySDataLinkedList GetToolIconFullpathList() { return m_csToolIconFullPathList; }

        /** マニュアルファイルが格納されているファイルまでのパスのリストを設定する */
        public void SetManualFullpathList(HySDataLinkedList csManualPathList) { m_csManualFullPathList = csManualPathList; }

        /** マニュアルファイルが格納されているファイルまでのパスのリストを返す */
        public HySDataLinkedList GetManualFullPathList() { return m_csManualFullPathList; }

        /** ツール開発資材を格納しているファイルまでのパスのリストを設定する */
        public void SetDevelopmentSourceFullPathList(HySDataLinkedList csDevSrcFullParhList) { m_csDevSrcFullPathList = csDevSrcFullParhList; }

        /** 開発資材ファイルを格納しているファイルまでのパスのリストを返す */
        public HySDataLinkedList GetDevelopmentSourceFullPathList() { return m_csDevSrcFullPathList; }

    }
}
