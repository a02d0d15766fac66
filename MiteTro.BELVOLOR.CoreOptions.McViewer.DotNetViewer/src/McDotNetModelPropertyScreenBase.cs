using System;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Base of the property screens of the model editor: the screen of one element (or of the
    /// whole structure) opened from a model control screen. The model control screen keeps the
    /// open property screens keyed by the element ID; a property screen passes the changes made in
    /// its form back to it (PropertyInfoSet, ReqPropertyInfoSetEvent) and tells it when it closes.
    /// </summary>
    public abstract class McDotNetModelPropertyScreenBase : HySDotNetScreen, McModelPropertyScreen
    {
        /// <summary>question asked before the input of the form is set</summary>
        protected static readonly String MSG_DATA_SET = McMessage.GetString("MC_MSG_QUESTION_CONFILM_DATA_SETUP");
        /// <summary>title of the message boxes</summary>
        protected static readonly String MSGBOX_TITLE = McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT");

        /// <summary>the form of the screen</summary>
        protected HySDotNetForm m_csPropertyForm;
        /// <summary>ID of the element whose property is shown</summary>
        protected HySID m_csElementID;
        /// <summary>name of the element</summary>
        protected HySString m_csElementName;
        /// <summary>property of the element</summary>
        protected McPropertyInfoRoot m_csModelPropertyInfo;
        /// <summary>initial information of the element</summary>
        protected McPropertyInfoRoot m_csModelIntialInfo;
        /// <summary>the model control screen that opened this screen</summary>
        protected McDotNetModelCtlScreen m_csModelCtlScreen;

        /// <summary>Puts the property back into the form (after an undo or redo).</summary>
        public abstract void RefreshmentForm();

        /// <summary>
        /// Asked before the screen closes: false keeps it open (the input is not valid). Changed
        /// input is set into the property when the user agrees.
        /// </summary>
        public abstract Boolean BeforeCloseScreen();

        /// <summary>Gives the ID of the element.</summary>
        public virtual void SetElementDataID(HySID csElementID)
        {
            m_csElementID = csElementID;
        }

        /// <summary>Gives the name of the element.</summary>
        public virtual void SetElementName(HySString csElementName)
        {
            m_csElementName = csElementName;
        }

        /// <summary>Gives the property of the element.</summary>
        public virtual void SetModelPropertyInfo(McPropertyInfoRoot csInfo)
        {
            m_csModelPropertyInfo = csInfo;
        }

        /// <summary>Gives the initial information of the element.</summary>
        public virtual void SetModelInitialInfo(McPropertyInfoRoot csInfo)
        {
            m_csModelIntialInfo = csInfo;
        }

        /// <summary>Gives the model control screen that opens this screen.</summary>
        public virtual void SetModelCtlScreen(McDotNetModelCtlScreen csScreen)
        {
            m_csModelCtlScreen = csScreen;
        }

        /// <summary>
        /// Makes the form the screen's view and titles it "parameter: project: element ID"; the
        /// derived screen makes and fills its form first.
        /// </summary>
        public override void Initialize()
        {
            SetViewForm(m_csPropertyForm);
            m_csPropertyForm.Text = McDotNetViewerResources.FORM_TITLE_PARAMETER +
                                    m_csModelCtlScreen.GetProjectName().ToString() + ":" +
                                    m_csElementID.ToString();
        }

        /// <summary>Closes the form and takes the screen off the model control screen.</summary>
        public override void CloseScreen()
        {
            base.CloseScreen();
            ClosedForm();
        }

        /// <summary>Called when the form has closed: the model control screen forgets this screen.</summary>
        public virtual void ClosedForm()
        {
            m_csModelCtlScreen.DeleteScreen(m_csElementID.GetString());
        }

        /// <summary>
        /// The property set in the form becomes an undo point of the model control screen
        /// (bSetMode: the change is one of the element's data, not only of its name).
        /// </summary>
        public virtual void PropertyInfoSet(Boolean bSetMode)
        {
            m_csModelCtlScreen.PropertyInfoSet(m_csElementID, bSetMode);
        }

        /// <summary>The property set in the form is sent to the simulator (and becomes an undo point).</summary>
        public virtual void ReqPropertyInfoSetEvent()
        {
            m_csModelCtlScreen.ReqPropertyInfoSetEvent(m_csElementID);
        }

        /// <summary>The element (graphics element or structure) whose property is shown.</summary>
        public virtual HySDataRoot GetPropertyDispElement()
        {
            return m_csModelCtlScreen.GetPropertyDispElement(m_csElementID.GetString());
        }

        /// <summary>Name of the project group of the project.</summary>
        public virtual HySString GetProjectGroupName()
        {
            return m_csModelCtlScreen.GetProjectGroupName();
        }

        /// <summary>The data home folder.</summary>
        public virtual HySString GetDataHomeDirectory()
        {
            return HySEnvInf.GetDataHomeDirectory();
        }

        /// <summary>The project group folder (data home\group).</summary>
        public virtual HySString GetProjectGroupDirectory()
        {
            return GetDataHomeDirectory() + new HySString("\\") + GetProjectGroupName();
        }

        /// <summary>
        /// csRelativePath: csFullPath relative to the project group folder (e.g. InputData\a.csv,
        /// or ..\..\Other\a.csv outside it; the models put the group folder before it).
        /// </summary>
        public virtual void GetRelativePathBasedOnProjectGroup(HySString csFullPath, ref HySString csRelativePath)
        {
            // '/' and '\' alike (under Mono the data home and a dialog's file have '/')
            String sRelativePath = csFullPath.ToString().Replace('/', '\\');
            HySCommonInfoHash.DirectoryPathExchange(GetProjectGroupDirectory().ToString().Replace('/', '\\'), sRelativePath, ref sRelativePath);
            csRelativePath = new HySString(sRelativePath);
        }

        /// <summary>Length of the simulation period of the project (the longest time step).</summary>
        public virtual double GetTimeStepMaxValue()
        {
            return m_csModelCtlScreen.GetTimeStepMaxValue();
        }
    }
}
