using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Figures on the GIS base map: the KML figure file (KMLFILE_OUT_PATH, where HySCreateKmlFile
    /// writes figure data by default) drawn by the GIS viewer.
    /// </summary>
    public class HySGISMapFigureScreen : HySDispScreenBase
    {
        /// <summary>The figure screen (its ID is set by the GIS job).</summary>
        public HySGISMapFigureScreen() : base(HySDefine.DISP_FORM_GIS_FIGURE, new HySID(HySDefine.DISP_FORM_GIS_FIGURE.GetString()))
        {
        }

        /// <summary>Has the GIS viewer draw the figure file.</summary>
        public override void ShowScreen()
        {
            base.ShowScreen();
            HySString csPath = HySEnvInf.GetEnvInf("KMLFILE_OUT_PATH");
            if (csPath != null)
            {
                Send("OPEN " + System.IO.Path.GetFullPath(csPath.ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar)));
            }
        }

        /// <summary>Events of the display business procedure need nothing here.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }
}
