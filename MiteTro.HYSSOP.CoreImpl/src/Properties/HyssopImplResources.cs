/*
 * Supplies localized display texts by key: the ResourceManager property builds one manager for the
 * HyssopImplResources resource embedded in this assembly on first use and keeps it, and every text
 * property passes its own name as the key together with Culture. Culture is shared by all lookups,
 * so setting it switches the language of every text read afterwards. While it is null, the manager
 * uses the calling thread's current UI culture, as HysMsgResources always does.
 */
using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.CoreImpl.Properties
{
    /// <summary>Display names of the HYSSOP core's data kinds and forms (HyssopImplResources.resx).</summary>
    internal class HyssopImplResources
    {
        /// <summary>
        /// Null until ResourceManager is first read; afterwards every lookup reuses the stored
        /// manager instead of building a new one.
        /// </summary>
        private static ResourceManager m_csResourceManager;

        /// <summary>
        /// Code in this assembly can also call GetString on this manager directly, for a key chosen
        /// at run time; such calls use whatever culture they pass, not Culture, unless they pass
        /// Culture themselves.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The check has no lock: two threads reading the property for the first time at
                // once may each build a manager, and the field keeps whichever is assigned last;
                // both read the same embedded resources.
                if (m_csResourceManager == null)
                {
                    // The base name must equal the namespace and file name under which
                    // HyssopImplResources.resx is embedded; if it does not, the first GetString
                    // call throws MissingManifestResourceException rather than returning null.
                    m_csResourceManager = new ResourceManager("MiteTro.HYSSOP.CoreImpl.Properties.HyssopImplResources", typeof(HyssopImplResources).Assembly);
                }
                return m_csResourceManager;
            }
        }

        /// <summary>
        /// Null by default, which GetString treats as the calling thread's CurrentUICulture; a
        /// culture without matching satellite resources falls back to the neutral texts, e.g.
        /// setting fr-FR with no French resources returns the default strings.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each text property passes its own name as the key, so renaming a property must keep the
        /// quoted key; a key missing from the resources gives null, not an exception, and callers
        /// receive that null.
        /// </summary>
        internal static string DATE_AFTER
        {
            get { return ResourceManager.GetString("DATE_AFTER", Culture); }
        }

        internal static string DATE_BEFORE
        {
            get { return ResourceManager.GetString("DATE_BEFORE", Culture); }
        }

        internal static string DATE_TARGET
        {
            get { return ResourceManager.GetString("DATE_TARGET", Culture); }
        }

        internal static string DATE_TERM
        {
            get { return ResourceManager.GetString("DATE_TERM", Culture); }
        }

        /// <summary>
        /// The DISP_FORM_ keys are read like the others; no string is cached here, so each read
        /// does a fresh lookup in the current Culture and reflects a Culture change at once.
        /// </summary>
        internal static string DISP_FORM_EXCEL
        {
            get { return ResourceManager.GetString("DISP_FORM_EXCEL", Culture); }
        }

        internal static string DISP_FORM_GIS2D_MESH
        {
            get { return ResourceManager.GetString("DISP_FORM_GIS2D_MESH", Culture); }
        }

        internal static string DISP_FORM_GRAPH_CUSTOMIZ
        {
            get { return ResourceManager.GetString("DISP_FORM_GRAPH_CUSTOMIZ", Culture); }
        }

        internal static string DISP_FORM_HQ_GRAPH
        {
            get { return ResourceManager.GetString("DISP_FORM_HQ_GRAPH", Culture); }
        }

        internal static string DISP_FORM_HYDRO_HYETO_GRAPH
        {
            get { return ResourceManager.GetString("DISP_FORM_HYDRO_HYETO_GRAPH", Culture); }
        }

        internal static string DISP_FORM_LINE_GRAPH
        {
            get { return ResourceManager.GetString("DISP_FORM_LINE_GRAPH", Culture); }
        }

        internal static string DISP_FORM_RESULT_SELECTION
        {
            get { return ResourceManager.GetString("DISP_FORM_RESULT_SELECTION", Culture); }
        }

        internal static string DISP_FORM_RIVERBED_SHAPE
        {
            get { return ResourceManager.GetString("DISP_FORM_RIVERBED_SHAPE", Culture); }
        }

        internal static string DISP_FORM_SEARCH_CONDITION
        {
            get { return ResourceManager.GetString("DISP_FORM_SEARCH_CONDITION", Culture); }
        }

        /// <summary>
        /// The MODEL_ keys follow the same pattern; adding a text needs both a resource entry under
        /// the exact key and a getter here, since nothing in this class lists the resources.
        /// </summary>
        internal static string MODEL_ANY_INFORMATION
        {
            get { return ResourceManager.GetString("MODEL_ANY_INFORMATION", Culture); }
        }

        internal static string MODEL_ANY_VECTOR_ALT
        {
            get { return ResourceManager.GetString("MODEL_ANY_VECTOR_ALT", Culture); }
        }

        internal static string MODEL_ANY_VECTOR_LAT
        {
            get { return ResourceManager.GetString("MODEL_ANY_VECTOR_LAT", Culture); }
        }

        internal static string MODEL_ANY_VECTOR_LON
        {
            get { return ResourceManager.GetString("MODEL_ANY_VECTOR_LON", Culture); }
        }

        internal static string MODEL_CONCENTRATION
        {
            get { return ResourceManager.GetString("MODEL_CONCENTRATION", Culture); }
        }

        internal static string MODEL_DENSITY
        {
            get { return ResourceManager.GetString("MODEL_DENSITY", Culture); }
        }

        internal static string MODEL_ENERGY
        {
            get { return ResourceManager.GetString("MODEL_ENERGY", Culture); }
        }

        internal static string MODEL_MASS
        {
            get { return ResourceManager.GetString("MODEL_MASS", Culture); }
        }

        internal static string MODEL_MAX_L_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_MAX_L_VELOCITY", Culture); }
        }

        internal static string MODEL_MAX_WATER_LEVEL
        {
            get { return ResourceManager.GetString("MODEL_MAX_WATER_LEVEL", Culture); }
        }

        internal static string MODEL_MAX_W_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_MAX_W_VELOCITY", Culture); }
        }

        internal static string MODEL_QUANTITY_OF_WATER_FLOW
        {
            get { return ResourceManager.GetString("MODEL_QUANTITY_OF_WATER_FLOW", Culture); }
        }

        internal static string MODEL_SCALOR_PRESSURE
        {
            get { return ResourceManager.GetString("MODEL_SCALOR_PRESSURE", Culture); }
        }

        internal static string MODEL_SCALOR_RAIN_FALL
        {
            get { return ResourceManager.GetString("MODEL_SCALOR_RAIN_FALL", Culture); }
        }

        internal static string MODEL_SCALOR_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_SCALOR_VELOCITY", Culture); }
        }

        internal static string MODEL_TEMPERATURE
        {
            get { return ResourceManager.GetString("MODEL_TEMPERATURE", Culture); }
        }

        internal static string MODEL_VECTOR_D_PRESSURE
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_D_PRESSURE", Culture); }
        }

        internal static string MODEL_VECTOR_D_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_D_VELOCITY", Culture); }
        }

        internal static string MODEL_VECTOR_L_PRESSURE
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_L_PRESSURE", Culture); }
        }

        internal static string MODEL_VECTOR_L_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_L_VELOCITY", Culture); }
        }

        internal static string MODEL_VECTOR_W_PRESSURE
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_W_PRESSURE", Culture); }
        }

        internal static string MODEL_VECTOR_W_VELOCITY
        {
            get { return ResourceManager.GetString("MODEL_VECTOR_W_VELOCITY", Culture); }
        }

        internal static string MODEL_WATER_LEVEL
        {
            get { return ResourceManager.GetString("MODEL_WATER_LEVEL", Culture); }
        }

        internal static string MODEL_WATER_VOLUME
        {
            get { return ResourceManager.GetString("MODEL_WATER_VOLUME", Culture); }
        }

        /// <summary>
        /// The NAME_ keys come in pairs such as NAME_D1_CELL and NAME_D1_CELL_SERIAL; each member
        /// of a pair is its own resource entry, so changing one text leaves its partner unchanged.
        /// </summary>
        internal static string NAME_D1_CELL
        {
            get { return ResourceManager.GetString("NAME_D1_CELL", Culture); }
        }

        internal static string NAME_D1_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D1_CELL_SERIAL", Culture); }
        }

        internal static string NAME_D2_CELL
        {
            get { return ResourceManager.GetString("NAME_D2_CELL", Culture); }
        }

        internal static string NAME_D2_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D2_CELL_SERIAL", Culture); }
        }

        internal static string NAME_D2_GIS_MESH
        {
            get { return ResourceManager.GetString("NAME_D2_GIS_MESH", Culture); }
        }

        internal static string NAME_D2_GIS_MESH_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D2_GIS_MESH_SERIAL", Culture); }
        }

        internal static string NAME_D3_CELL
        {
            get { return ResourceManager.GetString("NAME_D3_CELL", Culture); }
        }

        internal static string NAME_D3_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D3_CELL_SERIAL", Culture); }
        }

        internal static string NAME_D3_GIS_MESH
        {
            get { return ResourceManager.GetString("NAME_D3_GIS_MESH", Culture); }
        }

        internal static string NAME_D3_GIS_MESH_SERIAL
        {
            get { return ResourceManager.GetString("NAME_D3_GIS_MESH_SERIAL", Culture); }
        }

        internal static string NAME_FLOODING_WATER_DEPTH
        {
            get { return ResourceManager.GetString("NAME_FLOODING_WATER_DEPTH", Culture); }
        }

        internal static string NAME_SINGLE_CELL_SERIAL
        {
            get { return ResourceManager.GetString("NAME_SINGLE_CELL_SERIAL", Culture); }
        }

        internal static string NAME_VELOCITY_HORIZONTAL_ANGLE
        {
            get { return ResourceManager.GetString("NAME_VELOCITY_HORIZONTAL_ANGLE", Culture); }
        }

        internal static string NAME_VELOCITY_VERTICAL_ANGLE
        {
            get { return ResourceManager.GetString("NAME_VELOCITY_VERTICAL_ANGLE", Culture); }
        }

        /// <summary>
        /// The STOCKDATA_KIND_ keys close the list; like every member here they are internal, so
        /// only code in this assembly reads them.
        /// </summary>
        internal static string STOCKDATA_KIND_CALC_RESULT_DATA
        {
            get { return ResourceManager.GetString("STOCKDATA_KIND_CALC_RESULT_DATA", Culture); }
        }

        internal static string STOCKDATA_KIND_EXTERNAL
        {
            get { return ResourceManager.GetString("STOCKDATA_KIND_EXTERNAL", Culture); }
        }
    }
}
