/*
 * Gathers static read-only definitions for the display layer: HySString keys, numeric notice
 * codes, HySObjectKind values for stored data and period choices, retrieval flag strings, and
 * tables pairing kinds with display text from HyssopImplResources. SEARCHDATA_TYPE is 2 by 2,
 * PERIODDATA_TYPE 4 by 2 and PARENTS_SCREEN_NAME 9 by 2, each row holding a kind followed by its
 * display name. SEARCH_TRANINFO_TYPE is 6 by 5 by 6: one block per display form, five rows each
 * with the form in the first column, and rows past the defined ones are null in their other five
 * columns.
 */
using MiteTro.HYSSOP.Interface.HSData;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.Properties;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
//********************************************************************************
/// <summary>
/// 表示定義を定義した静的クラスです。
/// </summary>
public static class HySDispDefine                        
//********************************************************************************
{

	//*********************	文字列キー	*********************
	public static readonly HySString CONTAINER_NUMBER_KEYS = new HySString( "HySContainerNumbers" );      
	/// <summary>
	/// Each key is one shared HySString instance created when the class is initialised. The text of
	/// DISPCTL_INFO_KEYS is the name of the control-info class.
	/// </summary>
	public static readonly HySString DISPCTL_INFO_KEYS     = new HySString( "HySDispBusiProcedureCtlInfo" );          
	public static readonly HySString STOCKDATALIST_KEYS    = new HySString( "HySStockDataList" );          
	public static readonly HySString EXTERNALDATALIST_KEYS = new HySString( "ExternalDataList" );          
	public static readonly HySString QUERYCTLDATA_KEYS     = new HySString( "HySQueryCtlDataList" );          
	public static readonly HySString PERMANENREPOSITORY_KEYS = new HySString( "PermanentRepository" );          
	public static readonly HySString QUERYCTLDATAPOINT_KEYS = new HySString( "HySQueryCtlDataListPoint" );          
	public static readonly HySString GISBASEMAPDATA_KEYS    = new HySString( "HySGeoBaseMapData" );

	//*********************	ウィンドウメッセージ	*********************
	public static readonly long NOTICE_SCREEN_DISPLAY                        = 0x20000001; 
	/// <summary>
	/// These codes are static readonly rather than const, so they cannot be used directly as switch
	/// case labels. Receivers compare them with if statements or equality tests instead.
	/// </summary>
	public static readonly long NOTICE_SCREEN_UPDATE                         = 0x20000002;
	public static readonly long NOTICE_SCREEN_CLOSE                          = 0x20000003;
	public static readonly long NOTICE_SCREEN_MINIMIZED                      = 0x20000004;
	public static readonly long NOTICE_SCREEN_NORMAL                         = 0x20000005;
	public static readonly long NOTICE_SCREEN_HIDE                           = 0x20000006;
	public static readonly long NOTICE_SCREEN_ACTIVE                         = 0x20000007;

	/// <summary>
	/// Codes within each group run consecutively from the group's first value. Values skipped
	/// between groups, such as 0x2000000f and 0x20000010, are not assigned in this class, so a new
	/// code can go into such a gap without moving any existing value.
	/// </summary>
	public static readonly long NOTICE_NO_SEARCH_CONDITION_SCREEN_LATEST     = 0x20000008;
	public static readonly long NOTICE_NO_SEARCH_CONDITION_SCREEN_GENERAL    = 0x20000009;
	public static readonly long NOTICE_NO_RESULT_SELECTION_SCREEN            = 0x2000000a;
	public static readonly long NOTICE_ONLY_RESULT_SELECTION_NOTIFICATION    = 0x2000000b;
	/// <summary>
	/// HySDispBusiProcedureCtlInfo uses this value as its initial parent screen mode, so changing
	/// it changes the default mode of every newly constructed control-info object.
	/// </summary>
	public static readonly long NOTICE_SCREEN_FUNDAMENTAL_MOTION             = 0x2000000c     ;
	public static readonly long NOTICE_KML_OUTPUT_REQUEST                    = 0x2000000d     ;
	public static readonly long NOTICE_KML_OUTPUT_COMPLET                    = 0x2000000e     ;

	public static readonly long NOTICE_CALC_RESULT_DATA_LIST_REQUEST         = 0x20000011 ;
	public static readonly long NOTICE_CALC_RESULT_DATA_REQUEST              = 0x20000012 ;
	public static readonly long NOTICE_CALC_LOT_INFO_LIST_REQUEST            = 0x20000013 ;
	public static readonly long NOTICE_CALC_LOT_INFO_UPDATE_REQUEST          = 0x20000014 ;

	public static readonly long NOTICE_DB_REQUEST_BUSY                       = 0x2000001a ;
	public static readonly long NOTICE_DB_REQUEST_COMPLET                    = 0x2000001b ;

	// 結果エリアで作業しているアクティブな状態になった場合のノーチス
	public static readonly long NOTICE_RESULT_AREA_CREATE                    = 0x20000021 ;

	//　EventControllerで発行したイベントがアクティブか否かのwindowメッセージ
	public static readonly long NOTICE_ACTIVE_EVENT                          = 0x20000022 ;
	public static readonly long NOTICE_NON_ACTIVE_EVENT                      = 0x20000023 ;
	/// <summary>
	/// These two extend the last group past the active/inactive pair, which ends it at 0x20000025.
	/// </summary>
	public static readonly long NOTICE_MODEL_CLOSE                      = 0x20000024 ;
	public static readonly long NOTICE_FROM_DISPLAY                      = 0x20000025 ;

	//*********************	データ種類	*********************

	//	表示部のデータ種類用
	public static readonly HySKind STOCKDATA_KIND_LINE                       = new HySObjectKind( "LineTimeSeriesData"    );
	/// <summary>
	/// None of the line, hydro-hyeto, riverbed or HQ kinds in this group is referenced by any table
	/// in this class, unlike the two result kinds below.
	/// </summary>
	public static readonly HySKind STOCKDATA_KIND_HYDROHYETO                 = new HySObjectKind( "HydroHyetoTimeSeriesData" );
	public static readonly HySKind STOCKDATA_KIND_RIVERBEDSERIALE            = new HySObjectKind( "RiverbedSerialData"    );
	public static readonly HySKind STOCKDATA_KIND_RIVERBED                   = new HySObjectKind( "RiverbedData"                );
	public static readonly HySKind STOCKDATA_KIND_HQ                         = new HySObjectKind( "HQData"                );
	public static readonly HySKind CSKIND_RIVERBEDSERIALE                    = new HySObjectKind( "RiverbedTimeSerial"    );
	public static readonly HySKind CSKIND_HQSCATTERSERIALE                   = new HySObjectKind( "HQScatterSerial"    );
	/// <summary>
	/// This kind and STOCKDATA_KIND_EXTERNAL are the very instances stored in the first column of
	/// SEARCHDATA_TYPE. They must stay above that table, because static initializers run top to
	/// bottom and a table placed first would capture null.
	/// </summary>
	public static readonly HySKind STOCKDATA_KIND_CALC_RESULT_DATA           = new HySObjectKind( "Calc_Result_Data"    );
	public static readonly HySKind STOCKDATA_KIND_EXTERNAL                   = new HySObjectKind( "ExternalData"        );

	//	条件指定部のデータ種類用
	// 今日,期間,○日後,○日前
	public static readonly HySKind SPECIFICATION_TODAY                       = new HySObjectKind( "Specification_Today"  );
	/// <summary>
	/// These four kinds fill the first column of PERIODDATA_TYPE in the same order. For the same
	/// initialization-order reason, they must be declared before that table.
	/// </summary>
	public static readonly HySKind SPECIFICATION_PERIOD                      = new HySObjectKind( "Specification_Period" );
	public static readonly HySKind SPECIFICATION_DAY_FROM                    = new HySObjectKind( "Specification_Day_From"  );
	public static readonly HySKind SPECIFICATION_DAY_TO                      = new HySObjectKind( "Specification_Day_To"  );

	// 結果選択部フラグ
	public static readonly string COMPOUND_RETRIEVAL                         = "Compound_retrieval"   ;
	/// <summary>
	/// These flags are plain strings, so comparing against them with == is an ordinal,
	/// case-sensitive text comparison.
	/// </summary>
	public static readonly string SINGLE_RETRIEVAL                           = "Single_retrieval"     ;
	public static readonly string NON_RETRIEVAL                              = "Non_retrieval"        ;

	// 検索種類と画面に表示される値
	public static readonly HySKind[ , ]  SEARCHDATA_TYPE = {
                                                { STOCKDATA_KIND_CALC_RESULT_DATA, new HySObjectKind( HyssopImplResources.STOCKDATA_KIND_CALC_RESULT_DATA ) } ,
		                                        { STOCKDATA_KIND_EXTERNAL        , new HySObjectKind( HyssopImplResources.STOCKDATA_KIND_EXTERNAL         ) } } ;

	// 期間指定の種類と画面に表示される値
	public static readonly HySKind[ , ] PERIODDATA_TYPE = { 
		                                        { SPECIFICATION_TODAY  , new HySObjectKind( HyssopImplResources.DATE_TARGET ) } ,
		                                        { SPECIFICATION_PERIOD , new HySObjectKind( HyssopImplResources.DATE_TERM   ) } ,
		                                        { SPECIFICATION_DAY_FROM , new HySObjectKind( HyssopImplResources.DATE_AFTER  ) } ,
		                                        { SPECIFICATION_DAY_TO , new HySObjectKind( HyssopImplResources.DATE_BEFORE ) } } ;

	// 画面の種類と画面に表示される名称
	public static readonly HySKind[ , ] PARENTS_SCREEN_NAME = { 
		                                          { HySDefine.DISP_FORM_LINE_GRAPH         , new HySObjectKind( HyssopImplResources.DISP_FORM_LINE_GRAPH ) } ,
		                                          { HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH  , new HySObjectKind( HyssopImplResources.DISP_FORM_HYDRO_HYETO_GRAPH ) } ,
		                                          { HySDefine.DISP_FORM_RIVERBED_SHAPE     , new HySObjectKind( HyssopImplResources.DISP_FORM_RIVERBED_SHAPE ) } ,
		                                          { HySDefine.DISP_FORM_HQ_GRAPH           , new HySObjectKind( HyssopImplResources.DISP_FORM_HQ_GRAPH ) } ,
		                                          { HySDefine.DISP_FORM_EXCEL              , new HySObjectKind( HyssopImplResources.DISP_FORM_EXCEL ) } ,
		                                          { HySDefine.DISP_FORM_GIS2D_MESH , new HySObjectKind( HyssopImplResources.DISP_FORM_GIS2D_MESH ) } ,
		                                          { HySDefine.DISP_FORM_SEARCH_CONDITION   , new HySObjectKind( HyssopImplResources.DISP_FORM_SEARCH_CONDITION ) } ,
		                                          { HySDefine.DISP_FORM_RESULT_SELECTION   , new HySObjectKind( HyssopImplResources.DISP_FORM_RESULT_SELECTION ) } ,
		                                          { HySDefine.DISP_FORM_GRAPH_CUSTOMIZ     , new HySObjectKind( HyssopImplResources.DISP_FORM_GRAPH_CUSTOMIZ ) } } ;

	// 結果選択画面でIDを選択する際に、各画面に対して送る必要のあるデータ
	public static readonly HySKind[ , , ]  SEARCH_TRANINFO_TYPE = {

		//****************************** 1次元計算結果 *************************************
		// 0 1次元断面表示形式（折れ線グラフ）
		{
			{ HySDefine.DISP_FORM_LINE_GRAPH          , new HySObjectKind( HyssopImplResources.NAME_SINGLE_CELL_SERIAL       ) , HySDataKindDefine.D1_CELL_SERIAL     , new HySObjectKind( "1" ) , new HySObjectKind( "0" )  , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_LINE_GRAPH          , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_LINE_GRAPH          , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_LINE_GRAPH          , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_LINE_GRAPH          , null , null , null , null , null }
		} ,
		// 1 ハイエトグラフとハイドログラフの表示形式
		{
			{ HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH   , new HySObjectKind( HyssopImplResources.NAME_SINGLE_CELL_SERIAL       ) , HySDataKindDefine.D1_CELL_SERIAL     , new HySObjectKind( "1"  ) , new HySObjectKind( "0" ) , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH   , new HySObjectKind( HyssopImplResources.NAME_D1_CELL_SERIAL         ) , HySDataKindDefine.D1_CELL_SERIAL     , new HySObjectKind( "!1" ) , new HySObjectKind( "0" ) , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH   , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH   , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH   , null , null , null , null , null }
		} ,
		// 2 1次元浸水形状表示形式
		{
			{ HySDefine.DISP_FORM_RIVERBED_SHAPE      , new HySObjectKind( HyssopImplResources.NAME_D1_CELL_SERIAL         ) , HySDataKindDefine.D1_CELL_SERIAL     , new HySObjectKind( "!1" ) , new HySObjectKind( "0" ) , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_RIVERBED_SHAPE      , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_RIVERBED_SHAPE      , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_RIVERBED_SHAPE      , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_RIVERBED_SHAPE      , null , null , null , null , null }
		} ,

		//****************************** 浸水ハイドログラフ *************************************
		{
			{ HySDefine.DISP_FORM_HQ_GRAPH            , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HQ_GRAPH            , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HQ_GRAPH            , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HQ_GRAPH            , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_HQ_GRAPH            , null , null , null , null , null }
		} ,

		//****************************** 1次元と2次元計算結果OUTPUT対象 *************************************
		{
			{ HySDefine.DISP_FORM_EXCEL               , new HySObjectKind( HyssopImplResources.NAME_SINGLE_CELL_SERIAL + "," + HyssopImplResources.NAME_D1_CELL_SERIAL    ) , HySDataKindDefine.D1_CELL_SERIAL        , null , new HySObjectKind( "0" ) , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_EXCEL               , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_EXCEL               , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_EXCEL               , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_EXCEL               , null , null , null , null , null }
		} ,

		//****************************** 浸水メッシュ図 *************************************
		{
			{ HySDefine.DISP_FORM_GIS2D_MESH    , new HySObjectKind( HyssopImplResources.NAME_D2_CELL_SERIAL      ) , HySDataKindDefine.D2_GIS_MESH_SERIAL , null , null , new HySObjectKind( "0" ) } ,
			{ HySDefine.DISP_FORM_GIS2D_MESH    , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_GIS2D_MESH    , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_GIS2D_MESH    , null , null , null , null , null } ,
			{ HySDefine.DISP_FORM_GIS2D_MESH    , null , null , null , null , null }
		}
	} ;
		
	// 検索時の最大取得数
	public static readonly long           SERACH_MAX_NUMBER = 100;
		
	// ブール値を文字列に対応付けて表示するときの、真の文字列
	public static readonly string TRUE_TEXT = "true";

	// ブール値を文字列に対応付けて表示するときの、偽の文字列
	public static readonly string FALSE_TEXT = "false";
}
}
