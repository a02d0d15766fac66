/*
 * Screen controller for the property dialog of a link that carries transfer data between an upper
 * and a lower cell model. SetModelPropertyInfo stores the link property and pulls the upper
 * model's send pattern list and the lower model's receive pattern list. Initialize creates the
 * form and pushes all of these into it. RefreshmentForm re-reads them and pushes them again.
 * BeforeCloseScreen decides whether the dialog may close and whether edits are saved. ShowScreen
 * shows the form modally and, after it closes, can open the property screen of a juncture element
 * recorded earlier by JunctureModelPropertyDispReq.
 */
using System.Windows.Forms;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;

using MiteTro.HYSSOP.Interface.HSData ;
using MiteTro.HYSSOP.Interface.HSViewer ;
using MiteTro.HYSSOP.CoreImpl.HSData;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /**
     * 地下水モデル計算条件入力画面Screenクラス。
     * 
     * @version $Id$
     */
    public class McDotNetTranInfoGeoPropertyScreen : McDotNetModelPropertyScreenBase
    {
        // モデルプロパティ情報の交換浸透要素情報を保持する変数
        protected McGeoMeshTranInfoPropertyInfo m_csGeoTranInfoProperty;
        /// <summary>
        /// Upper model's property and its send pattern list; each is null when the upper model is
        /// not a McCellModelPropertyInfo.
        /// </summary>
        protected McCellModelPropertyInfo m_csUpperElmPropertyInf;
        protected HySDataLinkedList m_csUpperElmSendTranDataPatternList;
        /// <summary>
        /// Lower model's property and its receive pattern list, filled the same way from the lower
        /// side.
        /// </summary>
        protected McCellModelPropertyInfo m_csLowerElmPropertyInf;
        protected HySDataLinkedList m_csLowerElmReceiveTranDataPatternList;
        //接合点モデルのプロパティ画面を表示する要求をもつかどうか
        protected bool m_bJunctureModelPropertyDispReq = false;
        //接合点モデルのオブジェクトID
        protected HySIdentifier m_csJunctureElementID = null;

        /**
         * コンストラクタ。
         */
        public McDotNetTranInfoGeoPropertyScreen()
        {
        }
        /**
         * モデルプロパティ情報の提示。
         * 
         * @param csInfo モデルプロパティインターフェース。
         */
        public override void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            // An argument of another type leaves this field null, while the upper and lower fields
            // keep whatever they held before.
            m_csGeoTranInfoProperty = csInfo as McGeoMeshTranInfoPropertyInfo;
            if(null != m_csGeoTranInfoProperty)
            {
                // Only the upper model's send patterns and the lower model's receive patterns are
                // taken, matching the direction of the transfer.
                m_csUpperElmPropertyInf = m_csGeoTranInfoProperty.GetUpperModelProperty() as McCellModelPropertyInfo;
                if (null != m_csUpperElmPropertyInf)
                {
                    m_csUpperElmSendTranDataPatternList = m_csUpperElmPropertyInf.GetSendPatternList();
                }
                m_csLowerElmPropertyInf = m_csGeoTranInfoProperty.GetLowerModelProperty() as McCellModelPropertyInfo;
                if (null != m_csLowerElmPropertyInf)
                {
                    m_csLowerElmReceiveTranDataPatternList = m_csLowerElmPropertyInf.GetReceivePatternList();
                }
            }
        }
        /**
         * @see MiteTro.HYSSOP.Interface.IHySViewer.HySViewerBase
         */
        public override void RefreshmentForm()
        {
            //geoオブジェクトが不正な値でないかどうかチェックする
            if (null != m_csGeoTranInfoProperty)
            {
                m_csUpperElmPropertyInf = m_csGeoTranInfoProperty.GetUpperModelProperty() as McCellModelPropertyInfo;
                // Cleared before re-reading so a model that is no longer a cell model cannot leave
                // an old pattern list in the form.
                m_csUpperElmSendTranDataPatternList = null;
                if (null != m_csUpperElmPropertyInf)
                {
                    m_csUpperElmSendTranDataPatternList = m_csUpperElmPropertyInf.GetSendPatternList();
                }
                m_csLowerElmPropertyInf = m_csGeoTranInfoProperty.GetLowerModelProperty() as McCellModelPropertyInfo;
                m_csLowerElmReceiveTranDataPatternList = null;
                if (null != m_csLowerElmPropertyInf)
                {
                    m_csLowerElmReceiveTranDataPatternList = m_csLowerElmPropertyInf.GetReceivePatternList();
                }
            }
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csGeoTranInfoProperty);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetUpperElmPropertyInfo(m_csUpperElmPropertyInf);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetUpperElmSendTranDataPatternList(m_csUpperElmSendTranDataPatternList);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetLowerElmPropertyInfo(m_csLowerElmPropertyInf);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetLowerElmReceiveTranDataPatternList(m_csLowerElmReceiveTranDataPatternList);
            
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).EditParameter();
        }
        /**
         * @see MiteTro.HYSSOP.Interface.IHySViewer.HySViewerBase
         */
        public override bool BeforeCloseScreen()
        {
            // Both flags are filled by ParaModify_Check through ref and only read after the user
            // has confirmed saving.
            bool bIsParameterifyInfoWrite = false;
            // When set, it takes precedence over the parameter-info flag in the save choice below.
            bool bIsElementModify = false;
            
            //エレメント設定更新時に算出実行フラグがONかどうかを判定／
            if (((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                //m_csPropertyFormを最前面に移動
                m_csPropertyForm.Activate();
                //プロパティ画面を閉じない
                return false;
            }
            //parameter.info更新確認ダイアログ
            if (((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bIsParameterifyInfoWrite, ref bIsElementModify))
            {
                // The form is brought to the front before the modal question so the message box
                // appears over it.
                m_csPropertyForm.Activate();
                // Answering No, or having no changes, still closes the screen without saving
                // anything.
                if (DialogResult.Yes == MessageBox.Show(MSG_DATA_SET,
                                                    MSGBOX_TITLE,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question))
                {
                    //モデル情報更新
                    //parameter.infoへの出力情報が更新されているか確認
                    ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bIsParameterifyInfoWrite, ref bIsElementModify);

                    // Element changes lead to PropertyInfoSet(true); if only parameter-info output
                    // changed, PropertyInfoSet(false) is called instead; with neither flag set
                    // nothing is saved.
                    if (bIsElementModify)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bIsParameterifyInfoWrite)
                    {
                        PropertyInfoSet(false);
                    }
                }
            }
            // Every path except the ParaSet_Check case lets the dialog close.
            return true; //プロパティ画面を閉じる
        }
        /**
         * @see MiteTro.HYSSOP.Interface.IHySViewer.HySViewerBase
         */
        public override void Initialize()
        {
            //プロパティ入力フォーム生成
            m_csPropertyForm = new McDotNetTranInfoGeoPropertyForm();
            // The form gets a back reference to this screen before any data is passed in.
            // SetModelPropertyInfo must already have run, or the form receives null fields.
            m_csPropertyForm.SetScreen(this);

            //プロパティ入力フォームを初期化
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csGeoTranInfoProperty);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetUpperElmPropertyInfo(m_csUpperElmPropertyInf);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetUpperElmSendTranDataPatternList(m_csUpperElmSendTranDataPatternList);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetLowerElmPropertyInfo(m_csLowerElmPropertyInf);
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).SetLowerElmReceiveTranDataPatternList(m_csLowerElmReceiveTranDataPatternList);
            
            ((McDotNetTranInfoGeoPropertyForm)m_csPropertyForm).EditParameter();
            
            //プロパティ入力フォームのタイトル
            m_csPropertyForm.Text = McDotNetViewerResources.FORM_TITLE_PARAMETER +
                                    m_csModelCtlScreen.GetProjectName().ToString() + ":" +
                                    m_csElementID.ToString();
        }
        /**
         * @see MiteTro.HYSSOP.Interface.IHySViewer.HySViewerBase
         */
        public override bool EventCallback(HySSysEvent csEvent)
        {
            // No system events are handled here; false is returned for each one.
            return false;
        }
        /**
         * 接合点モデル要素のプロパティ変更画面の表示の要求をセットする
         */
        public virtual void JunctureModelPropertyDispReq(McGraphicsElement csElement)
        {
            //接合点要素オブジェクトのIDを保持しておく
            m_csJunctureElementID = csElement.GetID();
            //接合点要素オブジェクトの変更画面の表示要求を保持する
            m_bJunctureModelPropertyDispReq = true;
        }
        /**
        * プロパティウインドウの表示。
        * <br>
        * @version $Id$
        */
        public override void ShowScreen()
        {
            // Cleared so the centred modal dialog does not stay above other windows.
            m_csPropertyForm.TopMost = false;
            m_csPropertyForm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the form closes, so the juncture check below runs only after
            // the user has left this dialog.
            m_csPropertyForm.ShowDialog();
            //プロパティ画面の表示の要求があるかチェックする
            if (true == m_bJunctureModelPropertyDispReq)
            {
                // Opens the juncture element's screen by the ID stored in
                // JunctureModelPropertyDispReq; the request flag is not reset in this class.
                m_csModelCtlScreen.ShowModelPropertyScreen(m_csJunctureElementID);
            }
        }
    }
}
