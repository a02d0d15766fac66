/*
 * Base dialog for the detail property forms of a model cell. It holds four property-info
 * references: current property info, initialization info, and the property and initialization info
 * as they were before editing. The virtual setters fill these fields, and FinalOK and FinalCancel
 * are empty hooks that a subclass can override to act on OK or Cancel.
 */
using System.Windows.Forms;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class  McDotNetModelCellPropertyDetailBaseForm : HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetForm
    {
        /// <summary>
        /// 詳細プロパティ情報
        /// </summary>
        protected McPropertyInfoRoot     m_csPropertyInfo;

        /// <summary>
        /// 初期化情報
        /// </summary>
        protected McPropertyInfoRoot     m_csInitialInfo;

        /// <summary>
        /// 編集前の詳細プロパティ情報
        /// </summary>
        protected McPropertyInfoRoot     m_csOriginalPropertyInfo;

        /// <summary>
        /// 編集前の初期化情報
        /// </summary>
        protected McPropertyInfoRoot     m_csOriginalInitialInfo;

        public McDotNetModelCellPropertyDetailBaseForm()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
        }

        // 基本ウインドウスタイル
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // ORs CS_NOCLOSE into the base class style and keeps the other bits, so the
                // window's own close button cannot end the dialog.
                cp.ClassStyle = cp.ClassStyle | WindowStyle.CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// モデルプロパティ情報を設定する
        /// </summary>
        /// <param name="csInfo">モデルプロパティ情報</param>
        public virtual void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // Subclasses read this field as the property info being edited.
            m_csPropertyInfo = csInfo;
        }

        /// <summary>
        /// モデル初期化情報を設定する
        /// </summary>
        /// <param name="csInfo">モデル初期化情報</param>
        public virtual void SetModelInitialInfo(McPropertyInfoRoot csInfo)
        {
            m_csInitialInfo = csInfo;
        }

        /// <summary>
        /// オリジナルモデルプロパティ情報を設定する
        /// </summary>
        /// <param name="csInfo">オリジナルモデルプロパティ情報</param>
        public virtual void SetOriginalModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // Keeps the pre-edit property info so that a subclass can compare with it or restore
            // it.
            m_csOriginalPropertyInfo = csInfo;
        }

        /// <summary>
        /// オリジナルモデル初期化情報を設定する
        /// </summary>
        /// <param name="csInfo">オリジナルモデル初期化情報</param>
        public virtual void SetOriginalModelInitialInfo(McPropertyInfoRoot csInfo)
        {
            m_csOriginalInitialInfo = csInfo;
        }

        /// <summary>
        /// OK押下時の処理
        /// </summary>
        public virtual void FinalOK()
        {
        }

        /// <summary>
        /// Cancel押下時の処理
        /// </summary>
        public virtual void FinalCancel()
        {
        }
    }
}
