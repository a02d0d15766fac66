/*
 * Property screen for the GIS 2D mesh output kind that owns its detail form directly instead of
 * building it on demand. Initialize creates the form and loads the element name, property info and
 * initial info into it. RefreshmentForm pushes the current element name back into the form, and
 * BeforeCloseScreen checks the form's parameters before letting the screen close.
 */
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public class McDotNetGISFileOUTScreen : McDotNetModelPropertyScreenBase
    {
        public McDotNetGISFileOUTScreen()
        {
        }

        /// <summary>
        /// The cast assumes Initialize has already set m_csPropertyForm to a
        /// McDotNetGISFileOUTPropertyDetailForm; otherwise it throws.
        /// </summary>
        public override void RefreshmentForm()
        {
            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).EditParameter();
        }

        public override bool BeforeCloseScreen()
        {
            bool bModified = false;
            bool bDataCheck = false;

            // A true result from ParaSet_Check brings the form to the front and refuses the close
            // by returning false.
            if (((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).ParaSet_Check())
            {
                m_csPropertyForm.Activate();
                return false;
            }

            // This first call passes false and only reports whether anything changed.
            if (((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).ParaModify_Check(false,
                                                                                        ref bModified,
                                                                                        ref bDataCheck))
            {
                m_csPropertyForm.Activate();
                // On Yes the check runs again with true, and the property-info event fires only if
                // that call sets bModified.
                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).ParaModify_Check(true,
                                                                                            ref bModified,
                                                                                            ref bDataCheck);
                    if (bModified == true)
                    {
                        ReqPropertyInfoSetEvent();
                    }
                }
            }

            // Reached after both No and Yes, so the close goes ahead either way.
            return true;
        }

        public override void Initialize()
        {
            m_csPropertyForm = new McDotNetGISFileOUTPropertyDetailForm();

            m_csPropertyForm.SetScreen(this);

            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).SetModelInitialInfo(m_csModelIntialInfo);

            ((McDotNetGISFileOUTPropertyDetailForm)m_csPropertyForm).EditParameter();
            
            // The base call runs only after the form has been filled and EditParameter has run.
            base.Initialize();

            // The fixed size of 360 by 509 is applied after the base call.
            m_csPropertyForm.Width = 360;
            m_csPropertyForm.Height = 509;
        }

        public override bool EventCallback(HySSysEvent csEvent)
        {
            // Returns false for every event without looking at it.
            return false;
        }
    }
}
