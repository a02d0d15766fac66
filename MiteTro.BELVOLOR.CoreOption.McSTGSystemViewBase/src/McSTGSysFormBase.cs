using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    /// <summary>
    /// Base of the forms of an STG system's own screens (McSTGSysScreenBase): an add-in form, so the
    /// screen makes it an MDI child of the main window and closes it with the screen.
    /// </summary>
    public class McSTGSysFormBase : HySDotNetAddInBaseForm
    {
        /// <summary>A form without a screen (for the designer).</summary>
        protected McSTGSysFormBase()
        {
        }

        /// <summary>The form of screen csScreen.</summary>
        public McSTGSysFormBase(HySScreen csScreen)
            : base(csScreen)
        {
        }
    }
}
