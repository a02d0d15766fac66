using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Screen factory of the display job (kind COMMON_DISP_BUSIPROCEDURE): a result screen for a
    /// result kind (the parent kinds of HySDispDefine.SEARCH_TRANINFO_TYPE), the GIS base map, the
    /// GIS result control screen, the monitor screen of a calculation (DISP_FORM_MONITER, one per
    /// project screen, its windows one per element); null for other kinds.
    /// </summary>
    public class HySDispScreenFactory : HySFactoryMono, HySScreenFactory
    {
        /// <summary>The factory, ID "HySDispScreenFactory".</summary>
        public HySDispScreenFactory()
        {
            SetFactoryID(new HySID("HySDispScreenFactory"));
        }

        /// <inheritdoc/>
        public virtual HySKind GetSimKind()
        {
            return HySDefine.COMMON_DISP_BUSIPROCEDURE;
        }

        /// <inheritdoc/>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return HySDefine.COMMON_DISP_BUSIPROCEDURE.Equals(csSimKindID);
        }

        /// <inheritdoc/>
        public virtual HySScreen CreateScreen(HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind)
        {
            if (csScreenKind == null)
            {
                return null;
            }
            HySID csScreenID = (csID as HySID) ?? new HySID(csScreenKind.GetString());
            for (int i = 0; i < HySDispDefine.SEARCH_TRANINFO_TYPE.GetLength(0); i++)
            {
                if (HySDispDefine.SEARCH_TRANINFO_TYPE[i, 0, 0].Equals(csScreenKind))
                {
                    return new HySReportScreen(csScreenKind, csScreenID);
                }
            }
            if (HySDefine.DISP_FORM_GIS_BASEMAP.Equals(csScreenKind))
            {
                HySGISDispBaseMapScreen csScreen = new HySGISDispBaseMapScreen();
                csScreen.SetID(csScreenID);
                return csScreen;
            }
            if (HySDotNetViewerDefine.GIS_RESULT_CTL_SCREEN.Equals(csScreenKind))
            {
                return new HySGISResultDispCtlScreen(csScreenID);
            }
            if (HySDefine.DISP_FORM_MONITER.Equals(csScreenKind))
            {
                HySMoniterScreen csScreen = new HySMoniterScreen();
                csScreen.SetID(csScreenID);
                csScreen.SetSimKind(csSimulatorKind);
                return csScreen;
            }
            return null;
        }
    }
}
