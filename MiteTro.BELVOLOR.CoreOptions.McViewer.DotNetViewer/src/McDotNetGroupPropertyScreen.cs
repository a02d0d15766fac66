using System;
using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Property screen of a group element (McGroupPropertyInfo: the group's calculation settings).
    /// </summary>
    public class McDotNetGroupPropertyScreen : McDotNetModelPropertyScreenBase
    {
        /// <summary>Makes the group property form and fills it.</summary>
        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetGroupPropertyForm();
            m_csPropertyForm.SetScreen(this);

            ((McDotNetGroupPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetGroupPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
            ((McDotNetGroupPropertyForm)m_csPropertyForm).EditParameter();

            base.Initialize();
        }

        /// <summary>Puts the name and the property back into the form.</summary>
        public override void RefreshmentForm()
        {
            ((McDotNetGroupPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetGroupPropertyForm)m_csPropertyForm).EditParameter();
        }

        /// <summary>
        /// Invalid input keeps the screen open; changed input is set when the user agrees
        /// (a change of the settings is an undo point of the data, a change of the name only an undo point).
        /// </summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bChangeFlg1 = false;
            Boolean bChangeFlg2 = false;

            if (((McDotNetGroupPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetGroupPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bChangeFlg1, ref bChangeFlg2))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetGroupPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2);
                    if (bChangeFlg2)
                    {
                        PropertyInfoSet(true);
                    }
                    else if (bChangeFlg1)
                    {
                        PropertyInfoSet(false);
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
