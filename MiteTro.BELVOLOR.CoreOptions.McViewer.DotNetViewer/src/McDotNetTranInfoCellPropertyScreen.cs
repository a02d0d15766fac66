using System;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Property screen of a cell-array transfer data (a connection): its form shows the connection
    /// with the send patterns of the upper element and the receive patterns of the lower one.
    /// The form can ask for the property screen of a connected element, which opens once the form
    /// has closed.
    /// </summary>
    public class McDotNetTranInfoCellPropertyScreen : McDotNetModelPropertyScreenBase
    {
        /// <summary>property of the transfer data</summary>
        protected McCellArrayTranInfoPropertyInfo m_csTranInfoProperty;
        /// <summary>property of the upper (sending) element</summary>
        protected McCellModelPropertyInfo m_csUpperElmPropertyInf;
        /// <summary>send patterns of the upper element</summary>
        protected HySDataLinkedList m_csUpperElmSendTranDataPatternList;
        /// <summary>property of the lower (receiving) element</summary>
        protected McCellModelPropertyInfo m_csLowerElmPropertyInf;
        /// <summary>receive patterns of the lower element</summary>
        protected HySDataLinkedList m_csLowerElmReceiveTranDataPatternList;
        /// <summary>element whose property screen is to open after this one closes (null: none)</summary>
        protected HySIdentifier m_csJunctureElementID;

        /// <summary>Gives the transfer data property and takes the connected elements' properties and patterns from it.</summary>
        public override void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            base.SetModelPropertyInfo(csInfo);
            m_csTranInfoProperty = csInfo as McCellArrayTranInfoPropertyInfo;
            ReadConnectedElements();
        }

        /// <summary>Reads the properties and patterns of the connected elements from the transfer data property.</summary>
        protected void ReadConnectedElements()
        {
            m_csUpperElmPropertyInf = null;
            m_csUpperElmSendTranDataPatternList = null;
            m_csLowerElmPropertyInf = null;
            m_csLowerElmReceiveTranDataPatternList = null;
            if (m_csTranInfoProperty != null)
            {
                m_csUpperElmPropertyInf = m_csTranInfoProperty.GetUpperModelProperty() as McCellModelPropertyInfo;
                if (m_csUpperElmPropertyInf != null)
                {
                    m_csUpperElmSendTranDataPatternList = m_csUpperElmPropertyInf.GetSendPatternList();
                }
                m_csLowerElmPropertyInf = m_csTranInfoProperty.GetLowerModelProperty() as McCellModelPropertyInfo;
                if (m_csLowerElmPropertyInf != null)
                {
                    m_csLowerElmReceiveTranDataPatternList = m_csLowerElmPropertyInf.GetReceivePatternList();
                }
            }
        }

        /// <summary>Makes the transfer data form (unless a derived screen made its own) and fills it.</summary>
        public override void Initialize()
        {
            if (m_csPropertyForm == null)
            {
                m_csPropertyForm = new McDotNetTranInfoCellPropertyForm();
            }
            m_csPropertyForm.SetScreen(this);
            FillForm();
            base.Initialize();
        }

        /// <summary>Puts the name, the property and the connected elements back into the form.</summary>
        public override void RefreshmentForm()
        {
            ReadConnectedElements();
            FillForm();
        }

        /// <summary>Fills the form.</summary>
        protected virtual void FillForm()
        {
            McDotNetTranInfoCellPropertyForm csForm = (McDotNetTranInfoCellPropertyForm)m_csPropertyForm;
            csForm.SetElementName(m_csElementName);
            csForm.SetModelPropertyInfo(m_csTranInfoProperty);
            csForm.SetUpperElmPropertyInfo(m_csUpperElmPropertyInf);
            csForm.SetUpperElmSendTranDataPatternList(m_csUpperElmSendTranDataPatternList);
            csForm.SetLowerElmPropertyInfo(m_csLowerElmPropertyInf);
            csForm.SetLowerElmReceiveTranDataPatternList(m_csLowerElmReceiveTranDataPatternList);
            csForm.EditParameter();
        }

        /// <summary>
        /// Invalid input keeps the screen open; changed input is set when the user agrees (a change
        /// of the data is an undo point of the data, a change of the name only an undo point).
        /// </summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bNameFlg = false;
            Boolean bDataFlg = false;

            if (((McDotNetTranInfoCellPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetTranInfoCellPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bNameFlg, ref bDataFlg))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetTranInfoCellPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bNameFlg, ref bDataFlg);
                    if (bDataFlg)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bNameFlg)
                    {
                        PropertyInfoSet(false);
                    }
                }
            }
            return true;
        }

        /// <summary>The property screen of csElement (a connected element) opens once this screen's form has closed.</summary>
        public virtual void JunctureModelPropertyDispReq(McGraphicsElement csElement)
        {
            m_csJunctureElementID = csElement.GetID();
        }

        /// <summary>Takes the screen off the model control screen, then opens a requested connected element's screen.</summary>
        public override void ClosedForm()
        {
            base.ClosedForm();
            if (m_csJunctureElementID != null)
            {
                HySIdentifier csID = m_csJunctureElementID;
                m_csJunctureElementID = null;
                m_csModelCtlScreen.ShowModelPropertyScreen(csID);
            }
        }

        /// <summary>The screen handles no system events.</summary>
        public override Boolean EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }

    /// <summary>
    /// Property screen of a two-way transfer data (McMutualTranInfoProperty): the transfer data
    /// screen with the two-way transfer form.
    /// </summary>
    public class McDotNetMutualTranforPropertyScreen : McDotNetTranInfoCellPropertyScreen
    {
        /// <summary>Makes the two-way transfer form and fills it.</summary>
        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetMutualTranforPropertyForm();
            base.Initialize();
        }

        /// <summary>Fills the form.</summary>
        protected override void FillForm()
        {
            McDotNetMutualTranforPropertyForm csForm = (McDotNetMutualTranforPropertyForm)m_csPropertyForm;
            csForm.SetElementName(m_csElementName);
            csForm.SetModelPropertyInfo(m_csTranInfoProperty);
            csForm.SetUpperElmPropertyInfo(m_csUpperElmPropertyInf);
            csForm.SetUpperElmSendTranDataPatternList(m_csUpperElmSendTranDataPatternList);
            csForm.SetLowerElmPropertyInfo(m_csLowerElmPropertyInf);
            csForm.SetLowerElmReceiveTranDataPatternList(m_csLowerElmReceiveTranDataPatternList);
            csForm.EditParameter();
        }

        /// <summary>As the transfer data screen, with the two-way transfer form.</summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bNameFlg = false;
            Boolean bDataFlg = false;

            if (((McDotNetMutualTranforPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetMutualTranforPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bNameFlg, ref bDataFlg))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetMutualTranforPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bNameFlg, ref bDataFlg);
                    ((McDotNetMutualTranforPropertyForm)m_csPropertyForm).PropertyInfoCopy();
                    if (bDataFlg)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bNameFlg)
                    {
                        PropertyInfoSet(false);
                    }
                }
            }
            return true;
        }
    }
}
