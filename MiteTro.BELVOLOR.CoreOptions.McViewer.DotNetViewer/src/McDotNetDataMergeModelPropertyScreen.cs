using System;
using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Property screen of a data merge element (McDataMergePropertyInfo: its inputs and output items).
    /// </summary>
    public class McDotNetDataMergeModelPropertyScreen : McDotNetModelPropertyScreenBase
    {
        /// <summary>Makes the data merge form and fills it.</summary>
        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetDataMergeModelPropertyForm();
            m_csPropertyForm.SetScreen(this);

            ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo as McDataMergePropertyInfo);
            ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).EditParameter();

            base.Initialize();
        }

        /// <summary>Puts the name and the property back into the form.</summary>
        public override void RefreshmentForm()
        {
            ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).EditParameter();
        }

        /// <summary>
        /// Invalid input keeps the screen open; changed input is set when the user agrees
        /// (a change of the data is an undo point of the data, a change of the name is sent on).
        /// </summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bChangeFlg1 = false;
            Boolean bChangeFlg2 = false;

            if (((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bChangeFlg1, ref bChangeFlg2))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetDataMergeModelPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2);
                    if (bChangeFlg2)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bChangeFlg1)
                    {
                        ReqPropertyInfoSetEvent();
                    }
                }
            }
            return true;
        }

        /// <summary>The screen handles no system events.</summary>
        public override Boolean EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }
}
