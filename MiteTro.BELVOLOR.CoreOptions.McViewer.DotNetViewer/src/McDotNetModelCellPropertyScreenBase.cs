using System;
using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Base of the property screens of cell models: the generic cell property form (ports,
    /// transfer patterns, the McCellModelPropertyInfo values) with the model's own detail form,
    /// which a model library gives by overriding CreatePropertyDetailForm.
    /// </summary>
    public class McDotNetModelCellPropertyScreenBase : McDotNetModelPropertyScreenBase
    {
        /// <summary>element whose property screen is to open after this one closes (null: none)</summary>
        protected HySIdentifier m_csJunctureElementID;

        /// <summary>
        /// A new detail form of the model, bound to this screen (the generic detail form here; a
        /// model library's screen gives its own).
        /// </summary>
        public virtual McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetModelCellPropertyDetailForm csWnd = new McDotNetModelCellPropertyDetailForm();
            csWnd.SetScreen(this);
            return csWnd;
        }

        /// <summary>Makes the cell property form and fills it.</summary>
        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetModelCellPropertyForm();
            m_csPropertyForm.SetScreen(this);

            ((McDotNetModelCellPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetModelCellPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
            ((McDotNetModelCellPropertyForm)m_csPropertyForm).SetModelInitialInfo(m_csModelIntialInfo);
            ((McDotNetModelCellPropertyForm)m_csPropertyForm).EditParameter();

            base.Initialize();
        }

        /// <summary>Puts the name and the property back into the form.</summary>
        public override void RefreshmentForm()
        {
            ((McDotNetModelCellPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetModelCellPropertyForm)m_csPropertyForm).EditParameter();
        }

        /// <summary>
        /// Invalid input keeps the screen open; changed input is set when the user agrees (a change
        /// of ports or detail data is an undo point, a change of values or name is sent on).
        /// </summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bPortFlg = false;
            Boolean bChangeFlg = false;

            if (((McDotNetModelCellPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetModelCellPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bPortFlg, ref bChangeFlg))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetModelCellPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bPortFlg, ref bChangeFlg);
                    if (bChangeFlg)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bPortFlg)
                    {
                        ReqPropertyInfoSetEvent();
                    }
                }
            }
            return true;
        }

        /// <summary>Selects the element csElementID (a connected element) on the model control screen.</summary>
        public virtual void JunctureElementSelectDispReq(HySIdentifier csElementID)
        {
            m_csModelCtlScreen.SelectiveDisplaySpecifiedElement(csElementID);
        }

        /// <summary>The property screen of element csElementID opens once this screen's form has closed.</summary>
        public virtual void JunctureModelPropertyDispReq(HySIdentifier csElementID)
        {
            m_csJunctureElementID = csElementID;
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
}
