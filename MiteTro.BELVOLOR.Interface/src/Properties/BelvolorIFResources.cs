using System.Globalization;
using System.Resources;

namespace MiteTro.BELVOLOR.Interface.Properties
{
    /// <summary>Strings of the BELVOLOR interface part (model names, transfer data names, check messages).</summary>
    public class BelvolorIFResources
    {
        private static ResourceManager m_csResourceMan;
        private static CultureInfo m_csCulture;

        /// <summary>Resource manager of the strings.</summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.BELVOLOR.Interface.Properties.BelvolorIFResources", typeof(BelvolorIFResources).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>Culture the strings are looked up for (null: the UI culture).</summary>
        public static CultureInfo Culture
        {
            get { return m_csCulture; }
            set { m_csCulture = value; }
        }

        /// <summary>Calculation control (idle)</summary>
        public static string MODEL_NAME_IDLE
        {
            get { return ResourceManager.GetString("MODEL_NAME_IDLE", m_csCulture); }
        }

        /// <summary>Data merge</summary>
        public static string MODEL_NAME_DATA_MERGE
        {
            get { return ResourceManager.GetString("MODEL_NAME_DATA_MERGE", m_csCulture); }
        }

        /// <summary>Group calculation</summary>
        public static string MODEL_NAME_SUBSYSTEM
        {
            get { return ResourceManager.GetString("MODEL_NAME_SUBSYSTEM", m_csCulture); }
        }

        /// <summary>Convergence iteration</summary>
        public static string MODEL_NAME_CONVERGENCE_ITERATION
        {
            get { return ResourceManager.GetString("MODEL_NAME_CONVERGENCE_ITERATION", m_csCulture); }
        }

        /// <summary>Convergence control (hydraulics, 24 h)</summary>
        public static string MODEL_NAME_HYDRAULIC_CONVERGENCE_CTL_H24
        {
            get { return ResourceManager.GetString("MODEL_NAME_HYDRAULIC_CONVERGENCE_CTL_H24", m_csCulture); }
        }

        /// <summary>Calculation result DB output</summary>
        public static string MODEL_NAME_CALRESULT_DBA_OUT
        {
            get { return ResourceManager.GetString("MODEL_NAME_CALRESULT_DBA_OUT", m_csCulture); }
        }

        /// <summary>Line graph output</summary>
        public static string MODEL_NAME_SCREEN_OUT_LINES
        {
            get { return ResourceManager.GetString("MODEL_NAME_SCREEN_OUT_LINES", m_csCulture); }
        }

        /// <summary>Hyetograph/hydrograph output</summary>
        public static string MODEL_NAME_SCREEN_OUT_HYETO_HYDRO
        {
            get { return ResourceManager.GetString("MODEL_NAME_SCREEN_OUT_HYETO_HYDRO", m_csCulture); }
        }

        /// <summary>Storage function hydrograph output</summary>
        public static string MODEL_NAME_SCREEN_OUT_REVERBED
        {
            get { return ResourceManager.GetString("MODEL_NAME_SCREEN_OUT_REVERBED", m_csCulture); }
        }

        /// <summary>1-D cell array</summary>
        public static string NAME_D1_CELL
        {
            get { return ResourceManager.GetString("NAME_D1_CELL", m_csCulture); }
        }

        /// <summary>2-D cell array</summary>
        public static string NAME_D2_CELL
        {
            get { return ResourceManager.GetString("NAME_D2_CELL", m_csCulture); }
        }

        /// <summary>3-D cell array</summary>
        public static string NAME_D3_CELL
        {
            get { return ResourceManager.GetString("NAME_D3_CELL", m_csCulture); }
        }

        /// <summary>1-D GIS line</summary>
        public static string NAME_D1_GIS
        {
            get { return ResourceManager.GetString("NAME_D1_GIS", m_csCulture); }
        }

        /// <summary>2-D GIS mesh</summary>
        public static string NAME_D2_GIS_MESH
        {
            get { return ResourceManager.GetString("NAME_D2_GIS_MESH", m_csCulture); }
        }

        /// <summary>3-D GIS mesh</summary>
        public static string NAME_D3_GIS_MESH
        {
            get { return ResourceManager.GetString("NAME_D3_GIS_MESH", m_csCulture); }
        }

        /// <summary>Single cell time series</summary>
        public static string NAME_SINGLE_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_SINGLE_CELL_SERIAL", m_csCulture); }
        }

        /// <summary>1-D cell array time series</summary>
        public static string NAME_D1_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D1_CELL_SERIAL", m_csCulture); }
        }

        /// <summary>2-D cell array time series</summary>
        public static string NAME_D2_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D2_CELL_SERIAL", m_csCulture); }
        }

        /// <summary>3-D cell array time series</summary>
        public static string NAME_D3_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D3_CELL_SERIAL", m_csCulture); }
        }

        /// <summary>1-D GIS line time series</summary>
        public static string NAME_D1_GIS_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D1_GIS_SERIAL", m_csCulture); }
        }

        /// <summary>2-D GIS mesh time series</summary>
        public static string NAME_D2_GIS_MESH_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D2_GIS_MESH_SERIAL", m_csCulture); }
        }

        /// <summary>3-D GIS mesh time series</summary>
        public static string NAME_D3_GIS_MESH_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D3_GIS_MESH_SERIAL", m_csCulture); }
        }

        /// <summary>1-D two-way time series</summary>
        public static string NAME_D1_MUTUAL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D1_MUTUAL_SERIAL", m_csCulture); }
        }

        /// <summary>Multi-series time series (prototype)</summary>
        public static string TRNINF_NAME_MULTI_SERIAL_PROTOTYPE
        {
            get { return ResourceManager.GetString("TRNINF_NAME_MULTI_SERIAL_PROTOTYPE", m_csCulture); }
        }

        /// <summary>1-D time series (prototype)</summary>
        public static string TRNINF_NAME_1DIM_SERIAL_PROTOTYPE
        {
            get { return ResourceManager.GetString("TRNINF_NAME_1DIM_SERIAL_PROTOTYPE", m_csCulture); }
        }

        /// <summary>2-D time series (prototype)</summary>
        public static string TRNINF_NAME_2DIM_SERIAL_PROTOTYPE
        {
            get { return ResourceManager.GetString("TRNINF_NAME_2DIM_SERIAL_PROTOTYPE", m_csCulture); }
        }

        /// <summary>caught an exception</summary>
        public static string STATEMENT_CATCH_EXCEPTION
        {
            get { return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION", m_csCulture); }
        }

        /// <summary>in class</summary>
        public static string STATEMENT_IN_CLASS
        {
            get { return ResourceManager.GetString("STATEMENT_IN_CLASS", m_csCulture); }
        }

        /// <summary>The calculation information (McCalInfo) is not set.</summary>
        public static string STATEMENT_MCCALINFO_NO_SET
        {
            get { return ResourceManager.GetString("STATEMENT_MCCALINFO_NO_SET", m_csCulture); }
        }

        /// <summary>The simulation time is not set.</summary>
        public static string STATEMENT_SIM_TIME_NO_SET
        {
            get { return ResourceManager.GetString("STATEMENT_SIM_TIME_NO_SET", m_csCulture); }
        }

        /// <summary>The target time is not set.</summary>
        public static string STATEMENT_SIM_TRG_TIME_NO_SET
        {
            get { return ResourceManager.GetString("STATEMENT_SIM_TRG_TIME_NO_SET", m_csCulture); }
        }

        /// <summary>The delta time is not set.</summary>
        public static string STATEMENT_SIM_DELTA_TIME_NO_SET
        {
            get { return ResourceManager.GetString("STATEMENT_SIM_DELTA_TIME_NO_SET", m_csCulture); }
        }

        /// <summary>The receive connection check failed.</summary>
        public static string STATEMENT_REC_CHK_ANS_NG
        {
            get { return ResourceManager.GetString("STATEMENT_REC_CHK_ANS_NG", m_csCulture); }
        }

        /// <summary>The send connection check failed.</summary>
        public static string STATEMENT_SND_CHK_ANS_NG
        {
            get { return ResourceManager.GetString("STATEMENT_SND_CHK_ANS_NG", m_csCulture); }
        }

        /// <summary>Receive connection check</summary>
        public static string STATEMENT_REC_CONNECT_CHECK
        {
            get { return ResourceManager.GetString("STATEMENT_REC_CONNECT_CHECK", m_csCulture); }
        }

        /// <summary>Send connection check</summary>
        public static string STATEMENT_SND_CONNECT_CHECK
        {
            get { return ResourceManager.GetString("STATEMENT_SND_CONNECT_CHECK", m_csCulture); }
        }
    }
}
