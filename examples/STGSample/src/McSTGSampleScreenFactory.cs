using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.Examples.STGSample
{
    /// <summary>
    /// Factory (DI kind Screen) of the example's screens, kind STGSample: the STG control screen
    /// (and the model editor's screens a project opened from it uses) from
    /// McSTGSysDotNetScreenFactoryBase, each given its ID and the kind STGSample (an STG system
    /// screen also its screen kind), so its viewer job keeps it under that ID.
    /// </summary>
    public class McSTGSampleScreenFactory : McSTGSysDotNetScreenFactoryBase
    {
        /// <summary>Factory with the ID STGSample.Factory.Screen.</summary>
        public McSTGSampleScreenFactory()
        {
            SetFactoryID(new HySID(McSTGSampleDefine.STG_SAMPLE_KIND.ToString() + ".Factory.Screen"));
        }

        /// <summary>The kind of the screens made: STGSample.</summary>
        public override HySKind GetSimKind()
        {
            return McSTGSampleDefine.STG_SAMPLE_KIND;
        }

        /// <summary>
        /// A new screen of kind csScreenKind with ID csID; null for a kind the bases do not make, and
        /// for the library screen: the model editor's library screen is the program's one.
        /// </summary>
        public override HySScreen CreateScreen(HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind)
        {
            if (new HySObjectKind(McDefine.HYM_LIBRARYCTL_SCREEN).Equals(csScreenKind))
            {
                return null;
            }
            HySScreen csScreen = base.CreateScreen(csSimulatorKind, csID, csScreenKind);
            HySDotNetScreen csDotNetScreen = csScreen as HySDotNetScreen;
            if (csDotNetScreen != null)
            {
                csDotNetScreen.SetSimKind(csSimulatorKind);
                csDotNetScreen.SetID(csID);
            }
            if (csScreen is McSTGSysScreenBase)
            {
                ((McSTGSysScreenBase)csScreen).SetScreenKind(csScreenKind);
            }
            return csScreen;
        }
    }
}
