/*
 * Holds the state the form's handlers share. Callers clear the four property strings, point
 * m_csModelInfo at a list entry, then fill the strings from it; a blank field leaves its string
 * null.
 */
using System.Windows.Forms;

using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{   
    public partial class McDotNetModelGenerateCtlForm : HySDotNetForm
    {
        protected McDotNetModelGenerateCtlScreen m_csDataGenerateCtlScreen;

        //実行リストクリックの情報
        protected MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList m_csMdlDataGenScreenList;
        /// <summary>
        /// Indexed by comboBox1's selected index, since the combo items are added in this list's
        /// order.
        /// </summary>
        protected MiteTro.HYSSOP.CoreImpl.HSData.HySDataLinkedList m_csMdlGenList;      // ジェネレーターリスト

        //実行リストのクリックオブジェクト保持用
        public string m_csMdlGenClickString;
        // 保持用のメンバ変数
        protected string m_sModelName;
        protected string m_sCreatorInf;
        protected string m_sVersionInf;
        protected string m_sSummaryInf;

        //保持オブジェクト
        protected  MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo                 m_csModelInfo;
        /// <summary>
        /// Set on combo selection; its library ID filters listBox1.
        /// </summary>
        protected MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo                 m_csComboModelInfo;

        
    }

}
