/*
 * Defines the fixed catalogue of data kinds for the HSData layer. It covers grid and mesh
 * container kinds, a kind identifier and a resource-backed display name for each physical
 * quantity, and a GIS counterpart kind for each quantity. Three arrays hold these in the same
 * order, so one index links a plain kind, its name and its GIS kind. GetGISDataKind is the only
 * method: it finds a kind's position in the plain-kind array and returns the GIS kind at that
 * position, or null. Every field is a static readonly reference assigned by a field initializer,
 * and these initializers run in the order they appear.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.Properties;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl
{
    /// <summary>
    /// Holds only static members, so kinds are reached as HySDataKindDefine.X and the class is
    /// never instanced. Static field initializers run top to bottom, which is why each array sits
    /// below every field it lists. Moving an array above its elements would fill those slots with
    /// null.
    /// </summary>
    public static class HySDataKindDefine
    {
        /// <summary>
        /// Maps a non-GIS quantity kind to its GIS counterpart by position. The index where
        /// csDataKind matches in m_DataKindList selects the entry at the same index in
        /// m_GISDataKindList. A null csDataKind throws NullReferenceException at the first Equals
        /// call, because the method is invoked on it.
        /// </summary>
        public static HySObjectKind GetGISDataKind(HySObjectKind csDataKind)
        {
            // Starts as null and stays null when csDataKind equals no entry, so that case is
            // reported through the return value rather than an exception.
            HySObjectKind gisKind = null;

            // The loop bound comes from m_DataKindList, but the same i indexes m_GISDataKindList,
            // so the two arrays must keep equal length and order; each now holds 27 entries. There
            // is no break, so the scan always runs to the end, and if two entries were equal the
            // later index would win. Example: WATER_LEVEL matches at i = 5 and yields
            // GIS_WATER_LEVEL; FLOODING_WATER_DEPTH matches at i = 18 and yields
            // GIS_FLOODING_WATER_DEPTH. Whether a match happens is decided by csDataKind.Equals,
            // with each entry passed as HySKind.
            for (long i = 0; i < m_DataKindList.LongLength; i++)
                if (csDataKind.Equals((HySKind)m_DataKindList[i]))
                    gisKind = m_GISDataKindList[i];

            // Null here means no mapping was found, so callers that use the result directly must
            // check for it first.
            return gisKind;
        }

        //1차원격자
        public static readonly HySObjectKind D1_CELL = new HySObjectKind("HySD1CellArrayData");
        //2차원격자
        public static readonly HySObjectKind D2_CELL = new HySObjectKind("HySD2CellArrayData");
        //3차원격자
        public static readonly HySObjectKind D3_CELL = new HySObjectKind("HySD3CellArrayData");
        //2차원메쉬
        public static readonly HySObjectKind D2_GIS_MESH = new HySObjectKind("HySGeoDim2MeshData");
        //3차원메쉬
        public static readonly HySObjectKind D3_GIS_MESH = new HySObjectKind("HySGeoDim3MeshData");


        //1차원격자시리얼
        public static readonly HySObjectKind D1_CELL_SERIAL = new HySObjectKind("HySTimeSeriesD1CellArrayData");
        //2차원격자시리얼
        public static readonly HySObjectKind D2_CELL_SERIAL = new HySObjectKind("HySTimeSeriesD2CellArrayData");
        //3차원격자시리얼
        public static readonly HySObjectKind D3_CELL_SERIAL = new HySObjectKind("HySTimeSeriesD3CellArrayData");
        //2차원메쉬시리얼
        public static readonly HySObjectKind D2_GIS_MESH_SERIAL = new HySObjectKind("HySGeoDim2MeshSerialData");
        //3차원메쉬시리얼
        public static readonly HySObjectKind D3_GIS_MESH_SERIAL = new HySObjectKind("HySGeoDim3MeshSerialData");

        //1차원격자(문자열)
        public static readonly HySString NAME_D1_CELL = new HySString(HyssopImplResources.NAME_D1_CELL);
        //2차원격자(문자열)
        public static readonly HySString NAME_D2_CELL = new HySString(HyssopImplResources.NAME_D2_CELL);
        //3차원격자(문자열)
        public static readonly HySString NAME_D3_CELL = new HySString(HyssopImplResources.NAME_D3_CELL);
        //2차원메쉬(문자열)
        public static readonly HySString NAME_D2_GIS_MESH = new HySString(HyssopImplResources.NAME_D2_GIS_MESH);
        //3차원메쉬(문자열)
        public static readonly HySString NAME_D3_GIS_MESH = new HySString(HyssopImplResources.NAME_D3_GIS_MESH);


        //1차원격자시리얼(문자열)
        public static readonly HySString NAME_D1_CELL_SERIAL = new HySString(HyssopImplResources.NAME_D1_CELL_SERIAL);
        //2차원격자시리얼(문자열)
        public static readonly HySString NAME_D2_CELL_SERIAL = new HySString(HyssopImplResources.NAME_D2_CELL_SERIAL);
        //3차원격자시리얼(문자열)
        public static readonly HySString NAME_D3_CELL_SERIAL = new HySString(HyssopImplResources.NAME_D3_CELL_SERIAL);
        //2차원메쉬시리얼(문자열)
        public static readonly HySString NAME_D2_GIS_MESH_SERIAL = new HySString(HyssopImplResources.NAME_D2_GIS_MESH_SERIAL);
        //3차원메쉬시리얼(문자열)
        public static readonly HySString NAME_D3_GIS_MESH_SERIAL = new HySString(HyssopImplResources.NAME_D3_GIS_MESH_SERIAL);

        /// <summary>
        /// 기타 임의의 정보(문자열)`
        /// </summary>
        public static readonly HySString NAME_ANY_VALUE = new HySString(HyssopImplResources.MODEL_ANY_INFORMATION);
        /// <summary>
        /// 기타 벡터 정보(위도)(문자열)`
        /// </summary>
        public static readonly HySString NAME_ANY_VECTOR_LAT = new HySString(HyssopImplResources.MODEL_ANY_VECTOR_LAT);

        /// <summary>
        /// 기타 벡터 정보(경도)(문자열)`
        /// </summary>
        public static readonly HySString NAME_ANY_VECTOR_LON = new HySString(HyssopImplResources.MODEL_ANY_VECTOR_LON);

        /// <summary>
        /// 기타 벡터 정보(고도)(문자열)`
        /// </summary>
        public static readonly HySString NAME_ANY_VECTOR_ALT = new HySString(HyssopImplResources.MODEL_ANY_VECTOR_ALT);

        //유량
        public static readonly HySString NAME_QUANTITY_OF_WATER_FLOW = new HySString(HyssopImplResources.MODEL_QUANTITY_OF_WATER_FLOW);
        //수위
        public static readonly HySString NAME_WATER_LEVEL = new HySString(HyssopImplResources.MODEL_WATER_LEVEL);
        //체적
        public static readonly HySString NAME_WATER_VOLUME = new HySString(HyssopImplResources.MODEL_WATER_VOLUME);

        //속도(스칼라)
        public static readonly HySString NAME_SCALOR_VELOCITY = new HySString(HyssopImplResources.MODEL_SCALOR_VELOCITY);
        /// <summary>
        /// Display name for the horizontal velocity angle, taken from the resource entry of the
        /// same name. It sits at index 8 of m_DataKindNameList, paired with
        /// VELOCITY_HORIZONTAL_ANGLE.
        /// </summary>
        public static readonly HySString NAME_VELOCITY_HORIZONTAL_ANGLE = new HySString(HyssopImplResources.NAME_VELOCITY_HORIZONTAL_ANGLE);
        /// <summary>
        /// Display name for the vertical velocity angle, at index 9 of m_DataKindNameList. It is
        /// paired with VELOCITY_VERTICAL_ANGLE and GIS_VELOCITY_VERTICAL_ANGLE at that same index.
        /// </summary>
        public static readonly HySString NAME_VELOCITY_VERTICAL_ANGLE = new HySString(HyssopImplResources.NAME_VELOCITY_VERTICAL_ANGLE);
        //속도(벡터 X축)
        public static readonly HySString NAME_VECTOR_L_VELOCITY = new HySString(HyssopImplResources.MODEL_VECTOR_L_VELOCITY);
        //속도(벡터 Y축)
        public static readonly HySString NAME_VECTOR_W_VELOCITY = new HySString(HyssopImplResources.MODEL_VECTOR_W_VELOCITY);
        //속도(벡터 Z축)
        public static readonly HySString NAME_VECTOR_D_VELOCITY = new HySString(HyssopImplResources.MODEL_VECTOR_D_VELOCITY);

        //압력(스칼라)
        public static readonly HySString NAME_SCALOR_PRESSURE = new HySString(HyssopImplResources.MODEL_SCALOR_PRESSURE);
        //압력(벡터 X축)
        public static readonly HySString NAME_VECTOR_L_PRESSURE = new HySString(HyssopImplResources.MODEL_VECTOR_L_PRESSURE);
        //압력(벡터 Y축)
        public static readonly HySString NAME_VECTOR_W_PRESSURE = new HySString(HyssopImplResources.MODEL_VECTOR_W_PRESSURE);
        //압력(벡터 Z축)
        public static readonly HySString NAME_VECTOR_D_PRESSURE = new HySString(HyssopImplResources.MODEL_VECTOR_D_PRESSURE);

        //강우량
        public static readonly HySString NAME_SCALOR_RAIN_FALL = new HySString(HyssopImplResources.MODEL_SCALOR_RAIN_FALL);

        /// <summary>
        /// Display name for flooding water depth, at index 18 of m_DataKindNameList, matching
        /// FLOODING_WATER_DEPTH and GIS_FLOODING_WATER_DEPTH.
        /// </summary>
        public static readonly HySString NAME_FLOODING_WATER_DEPTH = new HySString(HyssopImplResources.NAME_FLOODING_WATER_DEPTH);

        //온도
        public static readonly HySString NAME_TEMPERATURE = new HySString(HyssopImplResources.MODEL_TEMPERATURE);

        //농도
        public static readonly HySString NAME_CONCENTRATION = new HySString(HyssopImplResources.MODEL_CONCENTRATION);

        //밀도
        public static readonly HySString NAME_DENSITY = new HySString(HyssopImplResources.MODEL_DENSITY);

        //질량
        public static readonly HySString NAME_MASS = new HySString(HyssopImplResources.MODEL_MASS);

        //에너지
        public static readonly HySString NAME_ENERGY = new HySString(HyssopImplResources.MODEL_ENERGY);

        //최대수위
        public static readonly HySString NAME_MAX_WATER_LEVEL = new HySString(HyssopImplResources.MODEL_MAX_WATER_LEVEL);
        //최대속도(벡터 X축)
        public static readonly HySString NAME_MAX_W_VELOCITY = new HySString(HyssopImplResources.MODEL_MAX_W_VELOCITY);
        //최대속도(벡터 Y축)
        public static readonly HySString NAME_MAX_L_VELOCITY = new HySString(HyssopImplResources.MODEL_MAX_L_VELOCITY);

        #region 데이터종류


        /// <summary>
        /// 기타 임의의 정보
        /// </summary>
        public static readonly HySObjectKind ANY_VALUE = new HySObjectKind("Scalar_Any");

        /// <summary>
        /// 기타 벡터 정보(위도축)
        /// </summary>
        public static readonly HySObjectKind ANY_VECTOR_LAT = new HySObjectKind("Vector_Any_Lat");

        /// <summary>
        /// 기타 벡터 정보(경도축)
        /// </summary>
        public static readonly HySObjectKind ANY_VECTOR_LON = new HySObjectKind("Vector_Any_Lon");

        /// <summary>
        /// 기타 벡터 정보(고도축)
        /// </summary>
        public static readonly HySObjectKind ANY_VECTOR_ALT = new HySObjectKind("Vector_Any_Alt");

        /// <summary>
        /// 유량
        /// </summary>
        public static readonly HySObjectKind QUANTITY_OF_WATER_FLOW = new HySObjectKind("Scalar_m3/s_FlowRate");

        /// <summary>
        /// 수위
        /// </summary>
        public static readonly HySObjectKind WATER_LEVEL = new HySObjectKind("Scalar_m_WaterLevel");

        /// <summary>
        /// 체적
        /// </summary>
        public static readonly HySObjectKind WATER_VOLUME = new HySObjectKind("Scalar_m3_WaterVolume");

        /// <summary>
        /// 속도(스칼라)
        /// </summary>
        public static readonly HySObjectKind SCALOR_VELOCITY = new HySObjectKind("Scalar_m/3_Velocity");
        /// <summary>
        /// Kind for the horizontal angle of velocity. It sits at index 8 of m_DataKindList, so
        /// GetGISDataKind turns it into GIS_VELOCITY_HORIZONTAL_ANGLE.
        /// </summary>
        public static readonly HySObjectKind VELOCITY_HORIZONTAL_ANGLE = new HySObjectKind("Velocity_HorizontalAngle");
        /// <summary>
        /// Kind for the vertical angle of velocity. It sits at index 9 of m_DataKindList, so
        /// GetGISDataKind returns GIS_VELOCITY_VERTICAL_ANGLE for it.
        /// </summary>
        public static readonly HySObjectKind VELOCITY_VERTICAL_ANGLE = new HySObjectKind("Velocity_VerticalAngle");
        /// <summary>
        /// 속도(벡터 X축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_L_VELOCITY = new HySObjectKind("Vector_m/3_L_Velocity");

        /// <summary>
        /// 속도(벡터 Y축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_W_VELOCITY = new HySObjectKind("Vector_m/3_W_Velocity");

        /// <summary>
        /// 속도(벡터 Z축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_D_VELOCITY = new HySObjectKind("Vector_m/3_D_Velocity");

        /// <summary>
        /// 압력(스칼라)
        /// </summary>
        public static readonly HySObjectKind SCALOR_PRESSURE = new HySObjectKind("Scalar_N/m2_Pressure");

        /// <summary>
        /// 압력(벡터 X축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_L_PRESSURE = new HySObjectKind("Vector_N/m2_L_Pressure");

        /// <summary>
        /// 압력(벡터 Y축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_W_PRESSURE = new HySObjectKind("Vector_N/m2_W_Pressure");

        /// <summary>
        /// 압력(벡터 Z축)
        /// </summary>
        public static readonly HySObjectKind VECTOR_D_PRESSURE = new HySObjectKind("Vector_N/m2_D_Pressure");

        /// <summary>
        /// 강우량
        /// </summary>
        public static readonly HySObjectKind SCALOR_RAIN_FALL = new HySObjectKind("Scalar_mm/Hour_Rain");

        /// <summary>
        /// Flooding depth kind, at index 18. GetGISDataKind pairs plain and GIS kinds by array
        /// position alone and never compares identifier strings. So this kind still maps to
        /// GIS_FLOODING_WATER_DEPTH even though the two strings differ in more than the GIS_
        /// prefix.
        /// </summary>
        public static readonly HySObjectKind FLOODING_WATER_DEPTH = new HySObjectKind("FloodingWaterDepth_m"); 

        //온도
        public static readonly HySObjectKind TEMPERATURE = new HySObjectKind("Temperature_C");

        //농도
        public static readonly HySObjectKind CONCENTRATION = new HySObjectKind("Concentration_ppm");

        //밀도
        public static readonly HySObjectKind DENSITY = new HySObjectKind("Density_Kg/m3");

        //질량
        public static readonly HySObjectKind MASS = new HySObjectKind("Mass_Kg*10E3");

        //에너지
        public static readonly HySObjectKind ENERGY = new HySObjectKind("Energy_J");

        // 최대수심
        public static readonly HySObjectKind MAX_WATER_LEVEL = new HySObjectKind("Scalar_m_MaxWaterDepth");

        // 최대 W속도
        public static readonly HySObjectKind MAX_W_VELOCITY = new HySObjectKind("Vector_m/s_MaxX_Velocity");

        // 최대 L속도
        public static readonly HySObjectKind MAX_L_VELOCITY = new HySObjectKind("Vector_m/s_MaxY_Velocity");


        #region 비 GIS 데이터 종류 (Data Dim은 그대로)
        /// <summary>
        /// Plain quantity kinds, in the order that fixes every index GetGISDataKind uses;
        /// m_DataKindNameList and m_GISDataKindList follow the same order. A new kind has to go in
        /// at the same position in all three arrays. Otherwise the lookup returns a neighbour's GIS
        /// kind, or throws IndexOutOfRangeException once this array is longer than the GIS one.
        /// Grid and mesh container kinds such as D1_CELL or D2_GIS_MESH are not in this list, so
        /// they have no GIS mapping.
        /// </summary>
        public static readonly HySObjectKind[] m_DataKindList = {
            ANY_VALUE,
            ANY_VECTOR_LAT,
            ANY_VECTOR_LON,
            ANY_VECTOR_ALT,
            QUANTITY_OF_WATER_FLOW,
            WATER_LEVEL,
            WATER_VOLUME,
            SCALOR_VELOCITY,
            VELOCITY_HORIZONTAL_ANGLE,
            VELOCITY_VERTICAL_ANGLE,
            VECTOR_L_VELOCITY,
            VECTOR_W_VELOCITY,
            VECTOR_D_VELOCITY,
            SCALOR_PRESSURE,
            VECTOR_L_PRESSURE,
            VECTOR_W_PRESSURE,
            VECTOR_D_PRESSURE,
            SCALOR_RAIN_FALL,
            FLOODING_WATER_DEPTH,
            TEMPERATURE,
            CONCENTRATION,
            DENSITY,
            MASS,
            ENERGY,
            MAX_WATER_LEVEL,    
            MAX_W_VELOCITY,
            MAX_L_VELOCITY
        };
        #endregion


        #region 비 GIS 데이터 종류 (문자열)
        /// <summary>
        /// Resource-backed display names, one for each entry of m_DataKindList at the same index,
        /// so entry i names kind i. For example, index 0 is NAME_ANY_VALUE for ANY_VALUE, and index
        /// 26 is NAME_MAX_L_VELOCITY for MAX_L_VELOCITY. The readonly modifier fixes only the array
        /// reference; individual elements can still be assigned.
        /// </summary>
        public static readonly HySString[] m_DataKindNameList =
        {
            NAME_ANY_VALUE,               
            NAME_ANY_VECTOR_LAT,          
            NAME_ANY_VECTOR_LON,          
            NAME_ANY_VECTOR_ALT,          
            NAME_QUANTITY_OF_WATER_FLOW,
            NAME_WATER_LEVEL,                  
            NAME_WATER_VOLUME,                  
            NAME_SCALOR_VELOCITY,            
            NAME_VELOCITY_HORIZONTAL_ANGLE,
            NAME_VELOCITY_VERTICAL_ANGLE,
            NAME_VECTOR_L_VELOCITY,          
            NAME_VECTOR_W_VELOCITY,          
            NAME_VECTOR_D_VELOCITY,            
            NAME_SCALOR_PRESSURE,             
            NAME_VECTOR_L_PRESSURE,          
            NAME_VECTOR_W_PRESSURE,          
            NAME_VECTOR_D_PRESSURE,          
            NAME_SCALOR_RAIN_FALL,              
            NAME_FLOODING_WATER_DEPTH,
            NAME_TEMPERATURE,                   
            NAME_CONCENTRATION,                 
            NAME_DENSITY,                       
            NAME_MASS,                          
            NAME_ENERGY,
            NAME_MAX_WATER_LEVEL,
            NAME_MAX_W_VELOCITY,
            NAME_MAX_L_VELOCITY
        };
        #endregion
        #endregion


        #region GIS 데이터 종류

        /// <summary>
        /// GIS 기타 임의의 정보
        /// </summary>
        public static readonly HySObjectKind GIS_ANY_VALUE = new HySObjectKind("GIS_Scalar_Any");

        /// <summary>
        /// GIS 기타 벡터 정보(위도축)
        /// </summary>
        public static readonly HySObjectKind GIS_ANY_VECTOR_LAT = new HySObjectKind("GIS_Scalar_Any_Lat");

        /// <summary>
        /// GIS 기타 벡터 정보(경도축)
        /// </summary>
        public static readonly HySObjectKind GIS_ANY_VECTOR_LON = new HySObjectKind("GIS_Scalar_Any_Lon");

        /// <summary>
        /// GIS 기타 벡터 정보(고도축)
        /// </summary>
        public static readonly HySObjectKind GIS_ANY_VECTOR_ALT = new HySObjectKind("GIS_Scalar_Any_Alt");

        /// <summary>
        /// GIS 유량
        /// </summary>
        public static readonly HySObjectKind GIS_QUANTITY_OF_WATER_FLOW = new HySObjectKind("GIS_Scalar_m3/s_FlowRate");

        /// <summary>
        /// GIS 수위
        /// </summary>
        public static readonly HySObjectKind GIS_WATER_LEVEL = new HySObjectKind("GIS_Scalar_m_WaterLevel");

        /// <summary>
        /// GIS 체적
        /// </summary>
        public static readonly HySObjectKind GIS_WATER_VOLUME = new HySObjectKind("GIS_Scalar_m3_SWaterVolume");

        /// <summary>
        /// GIS 속도(스칼라)
        /// </summary>
        public static readonly HySObjectKind GIS_SCALOR_VELOCITY = new HySObjectKind("GIS_Scalar_m/3_Velocity");
        /// <summary>
        /// GIS counterpart of VELOCITY_HORIZONTAL_ANGLE. It must stay at index 8 of
        /// m_GISDataKindList to be returned for that kind.
        /// </summary>
        public static readonly HySObjectKind GIS_VELOCITY_HORIZONTAL_ANGLE = new HySObjectKind("GIS_Velocity_HorizontalAngle");
        /// <summary>
        /// GIS counterpart of VELOCITY_VERTICAL_ANGLE. It must stay at index 9 of m_GISDataKindList
        /// to be returned for that kind.
        /// </summary>
        public static readonly HySObjectKind GIS_VELOCITY_VERTICAL_ANGLE = new HySObjectKind("GIS_Velocity_VerticalAngle");

        /// <summary>
        /// GIS 속도(벡터 X축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_L_VELOCITY = new HySObjectKind("GIS_Vector_m/3_L_Velocity");

        /// <summary>
        /// GIS 속도(벡터 Y축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_W_VELOCITY = new HySObjectKind("GIS_Vector_m/3_W_Velocity");

        /// <summary>
        /// GIS 속도(벡터 Z축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_D_VELOCITY = new HySObjectKind("GIS_Vector_m/3_D_Velocity");

        /// <summary>
        /// GIS 압력(스칼라)
        /// </summary>
        public static readonly HySObjectKind GIS_SCALOR_PRESSURE = new HySObjectKind("GIS_Scalar_N/m2_Pressure");

        /// <summary>
        /// GIS 압력(벡터 X축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_L_PRESSURE = new HySObjectKind("GIS_Vector_N/m2_L_Pressure");

        /// <summary>
        /// GIS 압력(벡터 Y축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_W_PRESSURE = new HySObjectKind("GIS_Vector_N/m2_W_Pressure");

        /// <summary>
        /// GIS 압력(벡터 Z축)
        /// </summary>
        public static readonly HySObjectKind GIS_VECTOR_D_PRESSURE = new HySObjectKind("GIS_Vector_N/m2_D_Pressure");

        /// <summary>
        /// GIS 강우량
        /// </summary>
        public static readonly HySObjectKind GIS_SCALOR_RAIN_FALL = new HySObjectKind("GIS_Scalar_mm/Hour_Rain");

        /// <summary>
        /// GIS 침수수위
        /// </summary>
        public static readonly HySObjectKind GIS_FLOODING_WATER_DEPTH = new HySObjectKind("GIS_FloodingWaterDepth");

        /// <summary>
        /// GIS 온도
        /// </summary>
        public static readonly HySObjectKind GIS_TEMPERATURE = new HySObjectKind("GIS_temperature_C");

        /// <summary>
        /// GIS 농도
        /// </summary>
        public static readonly HySObjectKind GIS_CONCENTRATION = new HySObjectKind("GIS_concentration_ppm");

        /// <summary>
        /// GIS 밀도
        /// </summary>
        public static readonly HySObjectKind GIS_DENSITY = new HySObjectKind("GIS_density_Kg/m3");

        /// <summary>
        /// GIS 질량
        /// </summary>
        public static readonly HySObjectKind GIS_MASS = new HySObjectKind("GIS_mass_Kg");

        /// <summary>
        /// GIS 에너지
        /// </summary>
        public static readonly HySObjectKind GIS_ENERGY = new HySObjectKind("GIS_energy_J");

        /// <summary>
        /// GIS 최대수심
        /// </summary>
        public static readonly HySObjectKind GIS_MAX_WATER_LEVEL = new HySObjectKind("GIS_Scalar_m_MaxWaterDepth");
        /// <summary>
        /// GIS 최대x속도
        /// </summary>
        public static readonly HySObjectKind GIS_MAX_W_VELOCITY = new HySObjectKind("GIS_Vector_m/s_MaxX_Velocity");
        /// <summary>
        /// GIS 최대y속도
        /// </summary>
        public static readonly HySObjectKind GIS_MAX_L_VELOCITY = new HySObjectKind("GIS_Vector_m/s_MaxY_Velocity");

        #region GIS 데이터 종류 (코드)
        /// <summary>
        /// GIS kinds in exactly the order of m_DataKindList. GetGISDataKind reads this array only
        /// at the index it found there, so entry i is the result for plain kind i. The array is
        /// declared after every GIS field because static initializers run in textual order.
        /// Example: index 24 holds GIS_MAX_WATER_LEVEL, which is returned for MAX_WATER_LEVEL, and
        /// index 26 holds GIS_MAX_L_VELOCITY, returned for MAX_L_VELOCITY.
        /// </summary>
        public static readonly HySObjectKind[] m_GISDataKindList = {    
            GIS_ANY_VALUE,               
            GIS_ANY_VECTOR_LAT,          
            GIS_ANY_VECTOR_LON,          
            GIS_ANY_VECTOR_ALT,          
            GIS_QUANTITY_OF_WATER_FLOW,
            GIS_WATER_LEVEL,                  
            GIS_WATER_VOLUME,                  
            GIS_SCALOR_VELOCITY,
            GIS_VELOCITY_HORIZONTAL_ANGLE,
            GIS_VELOCITY_VERTICAL_ANGLE,
            GIS_VECTOR_L_VELOCITY,          
            GIS_VECTOR_W_VELOCITY,          
            GIS_VECTOR_D_VELOCITY,            
            GIS_SCALOR_PRESSURE,             
            GIS_VECTOR_L_PRESSURE,          
            GIS_VECTOR_W_PRESSURE,          
            GIS_VECTOR_D_PRESSURE,          
            GIS_SCALOR_RAIN_FALL,              
            GIS_FLOODING_WATER_DEPTH,
            GIS_TEMPERATURE,                   
            GIS_CONCENTRATION,                 
            GIS_DENSITY,                       
            GIS_MASS,                          
            GIS_ENERGY,
            GIS_MAX_WATER_LEVEL,
            GIS_MAX_W_VELOCITY,
            GIS_MAX_L_VELOCITY        
        };
        #endregion
        #endregion
    }
}
