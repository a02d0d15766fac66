using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// A 2-D mesh on the GIS base map: the mesh is written as KML (first value of each cell,
    /// coloured by SystemData\GISLegendInf\GISLegendAny.xml, or GISLegendWaterLevel.xml with dry
    /// cells transparent for a water level or flood depth, or their GIS forms) to
    /// temp\GIS2DMesh.kml and drawn by the GIS viewer.
    /// </summary>
    public class HySGISDispDim2MeshScreen : HySDispScreenBase
    {
        /// <summary>the mesh shown</summary>
        protected HySGeoDim2MeshSerialData m_csDispData;

        /// <summary>The 2-D mesh screen (its ID is set by the GIS job).</summary>
        public HySGISDispDim2MeshScreen() : base(HySDefine.DISP_FORM_GIS2D_MESH, new HySID(HySDefine.DISP_FORM_GIS2D_MESH.GetString()))
        {
        }

        /// <summary>Sets the mesh to show.</summary>
        public virtual void SetDispData(HySGeoDim2MeshSerialData csData)
        {
            m_csDispData = csData;
        }

        /// <summary>Writes the mesh as KML and has the GIS viewer draw it.</summary>
        public override void ShowScreen()
        {
            base.ShowScreen();
            if (m_csDispData == null)
            {
                return;
            }
            string sHome = HySEnvInf.GetHomeDirectory().ToString();
            HySGeoLegendInf csLegend = new HySGeoLegendInf();
            HySObjectKind csKind = m_csDispData.GetCellDataCharacteristic().GetDataKind(0);
            if (HySDataKindDefine.WATER_LEVEL.Equals(csKind) || HySDataKindDefine.FLOODING_WATER_DEPTH.Equals(csKind)
                || HySDataKindDefine.GIS_WATER_LEVEL.Equals(csKind) || HySDataKindDefine.GIS_FLOODING_WATER_DEPTH.Equals(csKind))
            {
                csLegend.ReadXMLFile(sHome + "\\SystemData\\GISLegendInf\\GISLegendWaterLevel.xml");
                csLegend.SetG2DMeshDispMode(HySGeoLegendInf.G2DMeshDispMode.ONLY_ZERO_TRANSPARENT);
            }
            else
            {
                csLegend.ReadXMLFile(sHome + "\\SystemData\\GISLegendInf\\GISLegendAny.xml");
            }
            string sKml = sHome + "\\temp\\GIS2DMesh.kml";
            HySFile csFile = new HySFile(sKml);
            if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) != 0)
            {
                return;
            }
            HySGeoKMLWirteTool.WriteKmlMeshData(csFile, m_csDispData, 0, csLegend);
            csFile.Close();
            Send("OPEN " + sKml.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }

        /// <summary>Events of the display business procedure need nothing here.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }
    }
}
