using System;
using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Property screen of the whole structure of a project (the figure unity: its calculation settings).
    /// </summary>
    public class McDotNetFigUnityPropertyScreen : McDotNetModelPropertyScreenBase
    {
        /// <summary>Makes the structure property form and fills it.</summary>
        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetFigUnityPropertyForm();
            m_csPropertyForm.SetScreen(this);

            ((McDotNetFigUnityPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetFigUnityPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
            ((McDotNetFigUnityPropertyForm)m_csPropertyForm).EditParameter();

            base.Initialize();
        }

        /// <summary>Puts the name and the property back into the form.</summary>
        public override void RefreshmentForm()
        {
            ((McDotNetFigUnityPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetFigUnityPropertyForm)m_csPropertyForm).EditParameter();
        }

        /// <summary>
        /// Invalid input keeps the screen open; changed input is set when the user agrees
        /// (a change of the settings is an undo point of the data).
        /// </summary>
        public override Boolean BeforeCloseScreen()
        {
            Boolean bChangeFlg1 = false;
            Boolean bChangeFlg2 = false;

            if (((McDotNetFigUnityPropertyForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }
            if (((McDotNetFigUnityPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bChangeFlg1, ref bChangeFlg2))
            {
                m_csPropertyForm.Activate();
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetFigUnityPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bChangeFlg1, ref bChangeFlg2);
                    if (bChangeFlg2)
                    {
                        PropertyInfoSet(true);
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
