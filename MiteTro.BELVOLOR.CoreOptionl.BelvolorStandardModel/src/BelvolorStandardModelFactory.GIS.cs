/*
 * Adds the GIS 2-D mesh file output kind to the factory through its partial hooks. CreateCalModel,
 * CreateCalInfo and CreateModelProperty each check the CSV kinds first and then call the matching
 * hook here, which sets the result only for the GIS kind.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>The GIS mesh file output of the standard model library (built with its models).</summary>
    public partial class BelvolorStandardModelFactory
    {
        /// <summary>
        /// Any other kind keeps the value the CSV checks set, which is null when no kind matched.
        /// </summary>
        partial void CreateGISCalModel(HySObjectKind csModelKind, ref McCalModel csModel)
        {
            if (csModelKind.Equals(BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND))
            {
                csModel = new McGISFileOutCtlMdl();
            }
        }

        partial void CreateGISCalInfo(HySObjectKind csModelKind, ref McCalInfo csInfo)
        {
            if (csModelKind.Equals(BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND))
            {
                csInfo = new McGISFileOutInfo();
            }
        }

        /// <summary>
        /// Reached only for this library's ID, since CreateModelProperty returns null earlier for
        /// others.
        /// </summary>
        partial void CreateGISModelProperty(HySID csLibraryID, HySObjectKind csModelKind, ref McCellModelPropertyInfo csProperty)
        {
            if (csModelKind.Equals(BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND))
            {
                csProperty = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                // The default name is both the overwrite file and the written file, with lag 3600
                // s, switch 1 and directory Output.
                AddOutputFileInfo(csProperty, "OutputFile.d2gis");
                // Adds one receive pattern for 2-D GIS mesh series with one value of any kind per
                // cell; no send pattern is added.
                csProperty.AddReceivePattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.GIS_OUT_RECEIVE_PATTERN, McTranInfoDefine.D2_GIS_MESH_SERIAL,
                    BelvolorStandardModelPrjResources.MODEL_2D_MESH_PATTERN));
            }
        }

        partial void AddGISModelInfo()
        {
            // The entry is appended last, after the three CSV entries, to the list
            // GetCalModelInfoList has just recreated.
            AddModelInfo(McModelLibraryDefine.DIVISION_OUTPUT_MODEL, BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND,
                BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_NAME, BelvolorStandardModelPrjResources.MODEL_SUMMARY_2DGIS_CSV_ALLCELL_FILE);
        }
    }
}
