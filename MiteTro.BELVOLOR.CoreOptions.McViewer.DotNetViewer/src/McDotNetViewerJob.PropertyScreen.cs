using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    public partial class McDotNetViewerJob
    {
        /// <summary>
        /// After an event: the main form's menu mask follows the calculation status of the active
        /// model control screen's project (no active model screen: unchanged).
        /// </summary>
        public virtual void ChangeMenuStatus(HySSysEvent csEvent)
        {
            McDotNetModelCtlScreen csScreen = GetActiveScreen() as McDotNetModelCtlScreen;
            if (csScreen != null)
            {
                csScreen.ChangeMenuStatus();
            }
        }

        /// <summary>
        /// A new property screen of model kind csModelKind of library csLibraryID, made by the
        /// library's property screen factory (the screen libraries of the model library list are
        /// loaded on first use), with the simulator kind csSimKind and the project ID csID; null
        /// when the library has no screen for the kind (the model control screen then takes a
        /// generic one).
        /// </summary>
        public virtual McModelPropertyScreen CreatePropertyScreen(HySKind csSimKind, HySIdentifier csID, HySID csLibraryID, HySObjectKind csModelKind)
        {
            if (McPropertyScreenFactorySet.g_McPropertyScreenFactorySet == null)
            {
                HySViewerBase csViewer = m_csViewer as HySViewerBase;
                new McInitScreenFactoryBase().CreatePropertyScreenFactorySet((csViewer == null) ? null : csViewer.GetFactoryManager());
            }
            McModelPropertyScreen csScreen = McPropertyScreenFactorySet.g_McPropertyScreenFactorySet.CreatePropertyScreen(csLibraryID, csModelKind);
            if (csScreen == null && McModelLibraryDefine.SYSTEM_MODEL_FACTORY.Equals(csLibraryID) && McModelLibraryDefine.HYM_MODEL_FIG_UNITY.Equals(csModelKind))
            {
                // the whole structure's property (Project > Project parameters): no library makes its screen
                csScreen = new McDotNetFigUnityPropertyScreen();
            }
            HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
            if (csDotNetScreen != null)
            {
                csDotNetScreen.SetSimKind(csSimKind);
                csDotNetScreen.SetID(csID);
            }
            return csScreen;
        }
    }
}
