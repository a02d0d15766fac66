using System.Drawing;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB
{
    /// <summary>
    /// Setting screen of one common generation data kind: its form takes the file of that data,
    /// and OK sets it on the model generation screen of the same job (the request's setting of
    /// the kind, listed in the generation form's file list).
    /// </summary>
    public class McMdlGenInfSettingScreen : HySDotNetScreen, McModelDataGeneratorScreen
    {
        /// <summary>the generation data kind set</summary>
        protected HySObjectKind m_csDataKind;
        /// <summary>window of the screen</summary>
        protected McMdlGenInfSettingForm m_csForm;

        /// <summary>Screen for generation data kind csDataKind.</summary>
        public McMdlGenInfSettingScreen(HySObjectKind csDataKind)
        {
            m_csDataKind = csDataKind;
        }

        /// <summary>Makes the window (titled with the kind's name).</summary>
        public override void Initialize()
        {
            m_csForm = new McMdlGenInfSettingForm(this, DataName().ToString());
            SetViewForm(m_csForm);
        }

        /// <summary>The name of the data kind (the kind itself when it is not one of the library's).</summary>
        protected virtual HySString DataName()
        {
            HySDataLinkedList csList = new McMdlGenCommonScreenFactory().GetModelGeneratorScreenList();
            for (long i = 0; i < csList.GetCount(); i++)
            {
                MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo csInfo = (MiteTro.BELVOLOR.CoreImpl.Data.McModelInfo)csList.GetData(i);
                if (m_csDataKind.Equals(csInfo.GetModelKind()))
                {
                    return csInfo.GetModelName();
                }
            }
            return new HySString(m_csDataKind.GetString().ToString());
        }

        /// <summary>Sets file sFile as the data of this kind on the job's model generation screen; false when that screen is not open.</summary>
        public virtual bool SetData(string sFile)
        {
            HySDotNetViewerJob csJob = m_csVJob as HySDotNetViewerJob;
            McDotNetModelGenerateCtlScreen csGen = (csJob == null) ? null
                : csJob.GetScreen(new HySString(McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID)) as McDotNetModelGenerateCtlScreen;
            if (csGen == null)
            {
                return false;
            }
            csGen.SetModelGenerationData(m_csDataKind, DataName(), new HySString(sFile));
            return true;
        }

        /// <summary>No events.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }

    /// <summary>Form of McMdlGenInfSettingScreen: the data's file (typed or chosen), OK and Cancel.</summary>
    public class McMdlGenInfSettingForm : HySDotNetForm
    {
        /// <summary>file of the data</summary>
        protected TextBox m_csFile = new TextBox();

        /// <summary>Form of csScreen for the data named sName.</summary>
        public McMdlGenInfSettingForm(McMdlGenInfSettingScreen csScreen, string sName)
        {
            SetScreen(csScreen);
            Text = sName;
            ClientSize = new Size(420, 90);
            Label csLabel = new Label { Text = sName, Location = new Point(10, 12), AutoSize = true };
            m_csFile.Location = new Point(10, 32);
            m_csFile.Width = 320;
            Button csBrowse = new Button { Text = "Browse...", Location = new Point(335, 30), Width = 75 };
            csBrowse.Click += (s, e) =>
            {
                using (OpenFileDialog csDlg = new OpenFileDialog())
                {
                    if (csDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_csFile.Text = csDlg.FileName;
                    }
                }
            };
            Button csOK = new Button { Text = "OK", Location = new Point(250, 60), Width = 75 };
            csOK.Click += (s, e) =>
            {
                if (csScreen.SetData(m_csFile.Text))
                {
                    Close();
                }
            };
            Button csCancel = new Button { Text = "Cancel", Location = new Point(335, 60), Width = 75 };
            csCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { csLabel, m_csFile, csBrowse, csOK, csCancel });
        }
    }
}
