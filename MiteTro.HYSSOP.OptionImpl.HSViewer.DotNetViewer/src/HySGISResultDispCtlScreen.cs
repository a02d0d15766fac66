using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Screen of the GIS result control form (HySGISResultDispCtlForm: .d2gis files, display on
    /// the map, KML export). Closing only hides the form, which keeps its rows.
    /// </summary>
    public class HySGISResultDispCtlScreen : HySDispScreenBase
    {
        /// <summary>The GIS result control screen of ID csID.</summary>
        public HySGISResultDispCtlScreen(HySID csID) : base(HySDotNetViewerDefine.GIS_RESULT_CTL_SCREEN, csID)
        {
        }

        /// <summary>Hides the form.</summary>
        public override void CloseScreen()
        {
            HideScreen();
        }

        /// <summary>Events of the display business procedure need nothing here.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }
}
