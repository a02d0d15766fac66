/*
 * Abstract base for add-in screen factories. Subclasses decide the simulator kind and build
 * screens, and the factory ID is derived from a kind's text.
 */
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    ///  HyssopScreenFactory .
    /// </summary>
    /// <remarks>
    /// ScreenFactory .
    /// </remarks>
    public abstract class HySDotNetAddInBaseScreenFactory : HySFactoryMono,
                                               HySScreenFactory
    {
        #region Implementation of the HySScreenFactory

        public abstract HySKind GetSimKind();

        public abstract bool EqualSimKind(HySKind csSimKindID);

        public abstract  HySScreen CreateScreen(
                                HySKind csSimulatorKind,
                                HySIdentifier csID,
                                HySKind csScreenKind);

        #endregion

        #region Implementation of the HySFactory

        public virtual void SetFactoryID(HySKind csObjBusiKind)
        {
            // The ID is the kind's text plus ".Factory.Screen", so the job factory and the screen
            // factory for the same kind get different IDs.
            SetFactoryID(new HySID(csObjBusiKind.ToString() + ".Factory.Screen"));
        }

        /// <summary>
        /// The simulator kind is not stored here; subclasses report it through GetSimKind.
        /// </summary>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
        }


        #endregion
    }
}
