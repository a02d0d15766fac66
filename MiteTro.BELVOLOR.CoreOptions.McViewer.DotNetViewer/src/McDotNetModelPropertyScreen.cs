/*
 * Two property screens share one base class and one pattern, differing only in the form type each
 * creates and casts m_csPropertyForm to. Initialize must run first: it creates the form, links it
 * back to the screen, passes it the element name, property info and initial info, and calls
 * EditParameter before the base initialization. RefreshmentForm later passes only a new element
 * name and redraws. BeforeCloseScreen blocks closing while ParaSet_Check returns true, and
 * otherwise offers to save pending edits.
 */
using System;

using System.Windows.Forms;


using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

using MiteTro.BELVOLOR.CoreOptions.McViewer;


namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public class McDotNetModelPropertyScreen : McDotNetModelPropertyScreenBase
    {
        public McDotNetModelPropertyScreen()
        {
        }

        /// <summary>
        /// The form and its property info stay in place; only the element name is replaced before
        /// EditParameter redisplays the fields.
        /// </summary>
        public override void RefreshmentForm()
        {
            ((McDotNetModelPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetModelPropertyForm)m_csPropertyForm).EditParameter();
        }

        public override Boolean BeforeCloseScreen()
        {
            Boolean bModify = false;
            Boolean bMessage = false;

            // Returning false keeps the screen open, and Activate brings the form forward to the
            // user.
            if (((McDotNetModelPropertyForm)m_csPropertyForm).ParaSet_Check() == true)
            {
				((Form)m_csPropertyForm).Activate();
                return false;
            }

            // The pass with false only tests for pending changes. The pass with true runs only
            // after a Yes and sets bModify when something changed, so ReqPropertyInfoSetEvent
            // fires only then.
            if (((McDotNetModelPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bModify, ref bMessage) == true)
            {
                ((Form)m_csPropertyForm).Activate();

                if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((McDotNetModelPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bModify, ref bMessage);

                    if (bModify == true)
                    {
                        ReqPropertyInfoSetEvent();
                    }
                }
            }

            // A No answer also reaches this line, so the edits are dropped and closing proceeds.
            return true;
        }

        public override void Initialize()
        {
            // Create Form
            m_csPropertyForm = new McDotNetModelPropertyForm();
            // SetScreen links the form to this screen before it is filled, and base.Initialize
            // runs only after EditParameter.
            m_csPropertyForm.SetScreen(this);

            ((McDotNetModelPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
            ((McDotNetModelPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
            ((McDotNetModelPropertyForm)m_csPropertyForm).SetModelInitialInfo(m_csModelIntialInfo);
            ((McDotNetModelPropertyForm)m_csPropertyForm).EditParameter();

            base.Initialize();
        }

        public override Boolean EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }

	/// <summary>
	/// Same flow as McDotNetModelPropertyScreen, with McDotNetTranInfoPropertyForm as the cast in
	/// every method.
	/// </summary>
	public class McDotNetTranInfoPropertyScreen : McDotNetModelPropertyScreenBase
	{
		public McDotNetTranInfoPropertyScreen()
		{
		}

		public override void RefreshmentForm()
		{
			((McDotNetTranInfoPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
			((McDotNetTranInfoPropertyForm)m_csPropertyForm).EditParameter();
		}

		public override Boolean BeforeCloseScreen()
		{
			Boolean bModify = false;
			Boolean bMessage = false;

			if (((McDotNetTranInfoPropertyForm)m_csPropertyForm).ParaSet_Check() == true)
			{
				((Form)m_csPropertyForm).Activate();
				return false;
			}

			if (((McDotNetTranInfoPropertyForm)m_csPropertyForm).ParaModify_Check(false, ref bModify, ref bMessage) == true)
			{
				((Form)m_csPropertyForm).Activate();

				if (MessageBox.Show(MSG_DATA_SET, MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					((McDotNetTranInfoPropertyForm)m_csPropertyForm).ParaModify_Check(true, ref bModify, ref bMessage);

					if (bModify == true)
					{
						ReqPropertyInfoSetEvent();
					}
				}
			}

			return true;
		}

		public override void Initialize()
		{
			// Create Form
			m_csPropertyForm = new McDotNetTranInfoPropertyForm();
			m_csPropertyForm.SetScreen(this);

			((McDotNetTranInfoPropertyForm)m_csPropertyForm).SetElementName(m_csElementName);
			((McDotNetTranInfoPropertyForm)m_csPropertyForm).SetModelPropertyInfo(m_csModelPropertyInfo);
			((McDotNetTranInfoPropertyForm)m_csPropertyForm).SetModelInitialInfo(m_csModelIntialInfo);
			((McDotNetTranInfoPropertyForm)m_csPropertyForm).EditParameter();

			base.Initialize();
		}

		public override Boolean EventCallback(HySSysEvent csEvent)
		{
			return false;
		}
	}
}
