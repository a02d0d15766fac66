using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// View form factory of the display job: the search condition and result selection forms of a
    /// result screen (the 2-D mesh screen's GIS forms, the hydro/hyetograph's own result form;
    /// the screen is told by its ID, the result kind's name) and the GIS result control form, the map form of a GIS screen,
    /// the monitor window of a calculation (the monitor screen's template form); null for other kinds.
    /// </summary>
    public class HySDispViewFormFactory : HySFactoryMono, HySViewFormFactory
    {
        /// <summary>The factory, ID "HySDispViewFormFactory".</summary>
        public HySDispViewFormFactory()
        {
            SetFactoryID(new HySID("HySDispViewFormFactory"));
        }

        /// <inheritdoc/>
        public virtual HySViewForm CreateViewForm(HySKind csSimulatorKind, HySIdentifier csID, HySKind csFormKind)
        {
            if (csFormKind == null)
            {
                return null;
            }
            string sScreen = (csID == null) ? "" : csID.ToString();
            bool bGIS = sScreen == HySDefine.DISP_FORM_GIS2D_MESH.GetString().ToString();
            HySReportSearchFormBase csForm = null;
            if (HySDefine.DISP_FORM_SEARCH_CONDITION.Equals(csFormKind))
            {
                csForm = bGIS ? (HySReportSearchFormBase)new HySDotNetSearchConditionGISForm() : new HySDotNetSearchConditionForm();
            }
            else if (HySDefine.DISP_FORM_RESULT_SELECTION.Equals(csFormKind))
            {
                if (bGIS)
                {
                    csForm = new HySDotNetResultSelectionGISForm();
                }
                else if (sScreen == HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH.GetString().ToString())
                {
                    csForm = new HySDotNetResultSelectionHydroHyetoForm();
                }
                else
                {
                    csForm = new HySDotNetResultSelectionForm();
                }
            }
            else if (HySDefine.DISP_FORM_GIS_BASEMAP.Equals(csFormKind) || HySDefine.DISP_FORM_GIS_FIGURE.Equals(csFormKind) || HySDefine.DISP_FORM_GIS2D_MESH.Equals(csFormKind))
            {
                return new HySGISMapForm();
            }
            else if (HySDotNetViewerDefine.GIS_RESULT_CTL_SCREEN.Equals(csFormKind))
            {
                return new HySGISResultDispCtlForm();
            }
            else if (HySDefine.DISP_FORM_MONITER.Equals(csFormKind))
            {
                return new HySDotNetMoniterForm();
            }
            if (csForm != null)
            {
                csForm.SetViewKind(csFormKind);
            }
            return csForm;
        }
    }
}
