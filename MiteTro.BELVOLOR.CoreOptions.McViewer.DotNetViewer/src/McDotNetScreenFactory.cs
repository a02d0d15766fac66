using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Factory of the model editor's screens (kind McDefine.SIMULATOR_KIND): the project
    /// management screen (McDefine.PROJECTSCREEN_ID), the model control screen of a project
    /// (McDefine.HYM_MODELCTL_SCREEN), the library screen (McDefine.HYM_LIBRARYCTL_SCREEN) and the
    /// model generation screen (HySDefine.SIMULATION_DATA_GENERATOR).
    /// </summary>
    public class McDotNetScreenFactory : HySFactoryMono, HySScreenFactory
    {
        /// <summary>ID of the factory</summary>
        public static readonly HySID FACTORY_ID = new HySID("McDotNetScreenFactory");

        /// <summary>A new factory.</summary>
        public McDotNetScreenFactory()
        {
            SetFactoryID(FACTORY_ID);
        }

        /// <summary>The kind of the screens made: McDefine.SIMULATOR_KIND.</summary>
        public virtual HySKind GetSimKind()
        {
            return McDefine.SIMULATOR_KIND;
        }

        /// <summary>True when csSimKindID is the kind of the screens made.</summary>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return GetSimKind().Equals(csSimKindID);
        }

        /// <summary>A new screen of kind csScreenKind with ID csID and kind csSimulatorKind, or null for another kind.</summary>
        public virtual HySScreen CreateScreen(HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind)
        {
            HySScreen csScreen = null;
            if (new HySObjectKind(McDefine.PROJECTSCREEN_ID).Equals(csScreenKind))
            {
                csScreen = new McDotNetProjectCtlScreen();
            }
            else if (new HySObjectKind(McDefine.HYM_MODELCTL_SCREEN).Equals(csScreenKind))
            {
                csScreen = new McDotNetModelCtlScreen();
            }
            else if (new HySObjectKind(McDefine.HYM_LIBRARYCTL_SCREEN).Equals(csScreenKind))
            {
                csScreen = new McDotNetLibraryCtlScreen();
            }
            else if (HySDefine.SIMULATION_DATA_GENERATOR.Equals(csScreenKind))
            {
                csScreen = new McDotNetModelGenerateCtlScreen();
            }
            if (csScreen != null)
            {
                ((HySDotNetScreen)csScreen).SetSimKind(csSimulatorKind);
                ((HySDotNetScreen)csScreen).SetID(csID);
            }
            return csScreen;
        }
    }
}
