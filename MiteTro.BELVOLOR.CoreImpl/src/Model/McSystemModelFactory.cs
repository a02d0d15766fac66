/*
 * Acts as the system library's model factory: it maps a kind identifier to a newly built
 * calculation model, calculation-status object, model property set, initial-info object,
 * transfer-data object or transfer property set, and it publishes the catalogue of the kinds it
 * offers. The kind-dispatching Create methods are if/else-if chains over library kind constants;
 * in each one, a kind that reaches no assigning branch yields null. The constructor fixes the
 * factory ID to McModelLibraryDefine.SYSTEM_MODEL_FACTORY, and the two transfer-info property and
 * initial-info methods return an object only when that same ID is passed as the library ID.
 * Property objects from CreateTranInfoPropertyInfo are the kind meant to be handed back into
 * CreateTransData, whose mutual branch needs a McMutualTranInfoProperty and calls itself once for
 * each side. The only instance state is the catalogue list, which GetCalModelInfoList replaces on
 * every call.
 */
using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.BELVOLOR.CoreImpl.Properties;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    //====================================================
    //                                                    
    //                '水文解析'標準モデル ファクトリクラス
    //                                                    
    //====================================================
	/// <summary>
	/// 水文解析部品(標準モデルライブラリ)を工場に製造の指示を出して部品を製造する工場長となるクラスです。
	/// 部品製造依頼(AdpCreateCalModel)を受けると部品製造担当者として工場に登録されているモデル製造クラスに「チャート」をわたしてworkpieceを製造して返します。
	/// </summary>
	[Serializable()]
	public class McSystemModelFactory : HySFactoryMono, McModelFactory
	{
		/// <summary>
		/// モデルファクトリのキーを問い合わせる
		/// </summary>
		/// <returns>このファクトリのキー（型の名前）</returns>
        public HySID CreateFactoryID()
        {
            // The returned ID is what the constructor stores as this factory's ID. It is also the
            // only library ID for which CreateTranInfoPropertyInfo and CreateTranInfoInitialInfo
            // return an object instead of null.
            return McModelLibraryDefine.SYSTEM_MODEL_FACTORY;
        }

		/// <summary>
		/// モデルファクトリ製品情報リスト
		/// </summary>
        protected HySDataLinkedList m_csCalModelInforList = new HySDataLinkedList();

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public McSystemModelFactory()
            : base()
        {
            // Set first so that later calls to GetFactoryID return the system factory ID.
            // GetCalModelInfoList passes that ID into every catalogue entry it builds.
            SetFactoryID(CreateFactoryID());
            //出力セルインデックス情報が必要なので、ここで値を設定する
            //(新部品の出力セルインデックス情報は、個別に値を取得して、下でクラスを登録する)
            McCellIDMngrFactory.SetCellIDManageData(new McModelCellCorrespondenceInf());
            // Both objects go to the static McCellIDMngrFactory, so the registration reaches
            // beyond this instance. It runs again each time another McSystemModelFactory is
            // constructed.
            McCellIDMngrFactory.SetCellIDManageData(new McCellIDMngData());
        }

        #region                                    モデル管理メソッド

        /// <summary>
        /// 指定されたライブラリの指定されたオブジェクト名まに対応する計算モデルのインスタンスを生成する。
        /// 未対応の値はデフォルトモデルを返す
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">モデルの種類を示すID</param>
        /// <param name="csModelID">目的とするモデルのインスタンスに対応する識別子（モデルID）</param>
        /// <returns>計算モデルクラス/該当なし=null</returns>
        public McCalModel CreateCalModel(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            // Only csModelKind chooses the model; csLibraryID and csModelID are not read. The kind
            // is compared with == against each library constant in turn, and the first matching
            // branch decides the result.
            McCalModel csMdl = null;
            if (McModelLibraryDefine.HYM_MODEL_IDLE == csModelKind)
            {
                // The idle kind gets McIdleModel. CreateModelPropertyInfo gives this kind a plain
                // McModelPropertyInfo with no extra settings.
                csMdl = new McIdleModel();
            }
            else if (McModelLibraryDefine.HYM_MODEL_DATA_MERGE == csModelKind)
            {
                // Data merge model; its settings come from CreateMergeModelPropertyInfo and its
                // status object is McDataMergeModelCalInfo.
                csMdl = new McDataMergeModel();
            }
            else if (McModelLibraryDefine.HYM_MODEL_SUBSYSTEM == csModelKind)
            {
                // The subsystem kind builds the group controller McSubSystemCtl. This method
                // creates no member models for the group.
                csMdl = new McSubSystemCtl();
            }
            else if (McModelLibraryDefine.HYM_MODEL_CONVERGENCE_ITERATION == csModelKind)
            {
            }
            else if (McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24 == csModelKind)
            {
                // The hourly group kind has its own controller class. CreateModelPropertyInfo
                // gives it a McGroupPropertyInfo preset with ITERATION_END fusion timing, loop
                // permission and step time 60.
                csMdl = new McHydraulicCnvrgncGrCtlBaseH24();
            }
            else if (McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT == csModelKind)
            {
                // Result-output model. Its property set removes the step time and declares a store
                // size and a thinning size.
                csMdl = new McCalResultDBAccessOut();
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_LINES == csModelKind)
            {
                // The three screen-output kinds share one model class, McLineGraphScreen. What
                // tells them apart is the property set CreateModelPropertyInfo builds for each
                // kind, above all the receive patterns it lists.
                csMdl = new McLineGraphScreen();
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO == csModelKind)
            {
                csMdl = new McLineGraphScreen();
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED == csModelKind)
            {
                csMdl = new McLineGraphScreen();
            }

            // Null when no branch assigned a model, including for any kind this library does not
            // know.
            return csMdl;
        }

        /// <summary>
        /// 指定された計算モデルの計算状況情報に対応するインスタンスを生成する
        /// 未対応の値はデフォルトモデルを返す
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csCalInfoKind">生成するインスタンスの種類を指定。</param>
        /// <param name="csCalInfoID">生成する計算状況情報インスタンスに付与する識別子</param>
        /// <returns>計算状況情報/該当なし=null(現在はnullを返すモデル群はない)</returns>
        public McCalInfo CreateCalInfo(HySID csLibraryID, HySObjectKind csCalInfoKind, HySID csCalInfoID)
        {
            // Uses the same kind constants as CreateCalModel, but the status class chosen for a
            // kind does not follow the model class: both convergence kinds share
            // McCnvrgncIterationInfoBase, and all three screen kinds share
            // McLineGraphScreenOutCalInfo.
            McCalInfo csCalInfo = null;
            if (McModelLibraryDefine.HYM_MODEL_IDLE == csCalInfoKind)
            {
            }
            else if (McModelLibraryDefine.HYM_MODEL_DATA_MERGE == csCalInfoKind)
            {
                // Status object specific to the data merge model.
                csCalInfo = new McDataMergeModelCalInfo();
            }
            else if (McModelLibraryDefine.HYM_MODEL_SUBSYSTEM == csCalInfoKind)
            {
            }
            else if (McModelLibraryDefine.HYM_MODEL_CONVERGENCE_ITERATION == csCalInfoKind)
            {
                // Same status class as the hourly group kind below, so code reading the status of
                // either kind sees one type.
                csCalInfo = new McCnvrgncIterationInfoBase();
            }
            else if (McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24 == csCalInfoKind)
            {
                csCalInfo = new McCnvrgncIterationInfoBase();
            }
            else if (McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT == csCalInfoKind)
            {
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_LINES == csCalInfoKind)
            {
                // Screen status object; the same class is created for the hyetograph and riverbed
                // screens below.
                csCalInfo = new McLineGraphScreenOutCalInfo();
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO == csCalInfoKind)
            {
                csCalInfo = new McLineGraphScreenOutCalInfo();
            }
            else if (McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED == csCalInfoKind)
            {
                csCalInfo = new McLineGraphScreenOutCalInfo();
            }

            // Null for any kind that got no status object above, and for unknown kinds.
            return csCalInfo;
        }

        /// <summary>
        /// 指定されたモデルの設定情報を取得(「水文解析」標準以外のモデルも含む)
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">取得したいモデル設定情報を保持するクラスIDを指定</param>
        public McPropertyInfoRoot CreateModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Builds the default settings object that describes a model of the given kind.
            // csLibraryID is only forwarded into constructors. The result type differs per kind: a
            // plain McModelPropertyInfo, a McDataMergePropertyInfo, a McGroupPropertyInfo, or a
            // McCellModelPropertyInfo carrying receive patterns.
            McPropertyInfoRoot hyScDataRoot = null;
            if (csModelKind == McModelLibraryDefine.HYM_MODEL_IDLE)
            {
                // Idle gets a plain settings object built from just the library ID and kind.
                hyScDataRoot = new McModelPropertyInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_DATA_MERGE)
            {
                // Delegates to CreateMergeModelPropertyInfo, which adds one send pattern for each
                // transfer kind the merge model can output.
                hyScDataRoot = this.CreateMergeModelPropertyInfo(csLibraryID, csModelKind);
            }
            //モデルグループ
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_SUBSYSTEM)
            {
                //モデルグループを構成するモデルはユーザーの接続設定で決定されるので空で作成する。
                hyScDataRoot = new McGroupPropertyInfo(csLibraryID, csModelKind);
            }
            //モデルグループ
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24)
            {
                // Unlike the subsystem branch, which keeps the group constructor's defaults, this
                // group is preset with fusion timing, loop permission and step time before it is
                // returned.
                McGroupPropertyInfo grprptinf = new McGroupPropertyInfo(csLibraryID, csModelKind);
                // データの合成のタイミング
                grprptinf.SetDataFusionTiming(McDefine.DataFusionTiming.ITERATION_END);
                // メンバモデルをループするか
                grprptinf.SetLoopPermission(true);
                //length = 24時間にするための長さ
                grprptinf.SetStepTime(60);

                // The local is typed as McGroupPropertyInfo only so that the group setters can be
                // called; it is then widened to the root type.
                hyScDataRoot = grprptinf;
            }
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT)
            {
                // The result-output model does not set a step time. It removes the step time and
                // then declares two integer settings, each with the class's default value.
                McModelPropertyInfo csInfo = new McModelPropertyInfo(csLibraryID, csModelKind);
                //一度の計算で保存するデータ数。一度の計算で保存するデータの最大数に設定してください。
                csInfo.RemoveStepTime();
                // AddInfoType declares the key, its display name and the INT value kind. SetInfo
                // then stores the default under the same key.
                csInfo.AddInfoType(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY, McCalResultDBAccessOut.MODEL_DBACCESS_OUT_STOREDATA_SIZE_NAME, McDefine.ValKind.INT);
                csInfo.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_STOREDATA_SIZE_KEY, McCalResultDBAccessOut.DEFAULT_STOREDATA_SIZE);
                //間引く数。3だったら計算終了ステップ数にかかわらず、3つしか保存しない。
                csInfo.AddInfoType(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY, McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_NAME, McDefine.ValKind.INT);
                // The thinning count is declared the same way, with the INT kind and
                // DEFAULT_THIN_OUT_SIZE as its starting value.
                csInfo.SetInfo(McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY, McCalResultDBAccessOut.DEFAULT_THIN_OUT_SIZE);

                // Both settings are on csInfo before it becomes the return value.
                hyScDataRoot = csInfo;
            }
            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_LINES)
            {
                // hyScDataRoot is typed as the base class, so every later call casts it back to
                // McCellModelPropertyInfo. The cast cannot fail here because the object was just
                // created as that type.
                hyScDataRoot = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_TIME_STEP_KEY, McLineGraphScreen.MODEL_TIME_STEP_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_NAME, McDefine.ValKind.BOOL);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_NAME, McDefine.ValKind.INT);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_VALUE);

                //入力セル定義(1点)
                HySID csPatternID = HySMoniterScreen.LINE_GRAPH_SINGLE_CELL_ANY;
                // Each receive pattern is created from a pattern ID, a transfer kind and a display
                // name. The as-cast gives null if the created pattern is not a McTranInfoPattern,
                // and the next call would then throw.
                McTranInfoPattern csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.SINGLE_CELL_SERIAL, McLineGraphScreen.ANY_VALUE_NAME) as McTranInfoPattern;
                // The characteristic is created for one data item. SetDataKind fills index 0, the
                // only slot, with the any-value kind, its display name and its key.
                HySDataCharacteristicInCell csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.ANY_VALUE_NAME, HySDataKindDefine.ANY_VALUE, McLineGraphScreen.ANY_VALUE_KEY);
                // The typed characteristic is attached to the pattern before the pattern is added
                // to the receive list.
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);
                //入力セル定義(1次元データ)
                csPatternID = HySMoniterScreen.LINE_GRAPH_D1_CELL_SERIAL;
                // Second receive pattern. It has the same single any-value item but uses the
                // D1_CELL_SERIAL transfer kind, so this screen lists both a single-cell series and
                // a one-dimensional cell series as receive patterns.
                csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.D1_CELL_SERIAL, McLineGraphScreen.ANY_VALUE_NAME) as McTranInfoPattern;
                csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.ANY_VALUE_NAME, HySDataKindDefine.ANY_VALUE, McLineGraphScreen.ANY_VALUE_KEY);
                // Attaching the characteristic repeats the order of the first pattern: create,
                // type index 0, attach, then register.
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);
            }

            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO)
            {
                // Same six base settings as the lines screen. This screen lists three receive
                // patterns instead of two.
                hyScDataRoot = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_TIME_STEP_KEY, McLineGraphScreen.MODEL_TIME_STEP_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_NAME, McDefine.ValKind.BOOL);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_NAME, McDefine.ValKind.INT);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_VALUE);

                //------------------------------------------------------------
                //雨量セルID(1時間雨量データの表示に必要)
                //------------------------------------------------------------
                HySID csPatternID = HySMoniterScreen.HYETO_GRAPH_RAIN_SERIAL;
                // The rain pattern uses the single-cell series kind and is named with HYETO_NAME.
                // Its one data item is typed as scalar rainfall, not as any value.
                McTranInfoPattern csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.SINGLE_CELL_SERIAL, McLineGraphScreen.HYETO_NAME) as McTranInfoPattern;
                HySDataCharacteristicInCell csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.SCALOR_RAIN_FALLE_NAME, HySDataKindDefine.SCALOR_RAIN_FALL, McLineGraphScreen.SCALOR_RAIN_FALLE_KEY);
                // Rainfall characteristic attached; the pattern is then registered first in this
                // screen's receive list.
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);
                //------------------------------------------------------------
                //入力セルID
                //Damを選択した場合、流入量に、ハイドログラフの値が格納される
                //------------------------------------------------------------
                csPatternID = HySMoniterScreen.HYETO_GRAPH_SINGLE_CELL_SERIAL;
                // Single-cell series with an any-value item, the same shape as the first pattern
                // of the lines screen but under its own pattern ID.
                csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.SINGLE_CELL_SERIAL, McLineGraphScreen.ANY_VALUE_NAME) as McTranInfoPattern;
                csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.ANY_VALUE_NAME, HySDataKindDefine.ANY_VALUE, McLineGraphScreen.ANY_VALUE_KEY);
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);

                //------------------------------------------------------------
                //入力セルID IDxxxx_D1
                //RivLinkのハイドログラフ D1
                //------------------------------------------------------------
                csPatternID = HySMoniterScreen.HYETO_GRAPH_D1_CELL_SERIAL;
                // One-dimensional series pattern with the same single any-value item at index 0.
                csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.D1_CELL_SERIAL, McLineGraphScreen.ANY_VALUE_NAME) as McTranInfoPattern;
                csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.ANY_VALUE_NAME, HySDataKindDefine.ANY_VALUE, McLineGraphScreen.ANY_VALUE_KEY);
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);
            }
            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED)
            {
                // The riverbed screen keeps the same base settings but lists only one receive
                // pattern.
                hyScDataRoot = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_TIME_STEP_KEY, McLineGraphScreen.MODEL_TIME_STEP_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_NAME, McDefine.ValKind.BOOL);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_FLAG_KEY, McLineGraphScreen.MODEL_DISP_FLAG_VALUE);
                ((McCellModelPropertyInfo)hyScDataRoot).AddInfoType(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_NAME, McDefine.ValKind.INT);
                ((McCellModelPropertyInfo)hyScDataRoot).SetInfo(McLineGraphScreen.MODEL_DISP_CYCLE_KEY, McLineGraphScreen.MODEL_DISP_CYCLE_VALUE);

                //入力セルID
                //河道基礎断面を示す
                HySID csPatternID = HySMoniterScreen.RIVERBED_SHAPE_D1_CELL_SERIAL;
                // One-dimensional series pattern named with RIVERBED_SHAPE_NAME. Its single data
                // item is still declared as any value.
                McTranInfoPattern csTran = ((McCellModelPropertyInfo)hyScDataRoot).CreateTranInforPattern(csPatternID, McTranInfoDefine.D1_CELL_SERIAL, McLineGraphScreen.RIVERBED_SHAPE_NAME) as McTranInfoPattern;
                HySDataCharacteristicInCell csData = csTran.CreateCellDataCharacteristic(1);
                csData.SetDataKind(0, McLineGraphScreen.ANY_VALUE_NAME, HySDataKindDefine.ANY_VALUE, McLineGraphScreen.ANY_VALUE_KEY);
                csTran.SetCellDataCharacteristic(csData);
                ((McCellModelPropertyInfo)hyScDataRoot).AddReceivePattern(csTran);
            }
            // Null for any kind not handled above.
            return hyScDataRoot;
        }

        /// <summary>
        /// 指定されたモデルの初期情報を取得(「水文解析」標準以外のモデルも含む)
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">取得したいモデル設定情報を保持するクラスIDを指定</param>
        /// <returns></returns>
        public McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Picks the initial-info class per kind. The two group kinds share McGroupInitialInfo,
            // and the three screen kinds share the plain McInitialInfo.
            McPropertyInfoRoot csInfoRoot = null;
            //idle Model
            if (csModelKind == McModelLibraryDefine.HYM_MODEL_IDLE)
            {
            }
            //データ合成モデル
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_DATA_MERGE)
            {
                //通常の設定
                csInfoRoot = new McDataMergeInitialInfo(csLibraryID, csModelKind);
            }
            //モデルグループ
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_SUBSYSTEM)
            {
                // The subsystem and hourly group kinds build the same initial-info class, so their
                // initial data differ only in the kind they carry.
                csInfoRoot = new McGroupInitialInfo(csLibraryID, csModelKind);
            }
            //水理水文統合収束計算モデルグループ
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24)
            {
                csInfoRoot = new McGroupInitialInfo(csLibraryID, csModelKind);
            }
            //計算結果出力モデル
            else if (csModelKind == McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT)
            {
                // Result-output model uses McModelInitialInfo, the only branch here that builds
                // that class.
                csInfoRoot = new McModelInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_LINES)
            {
                // Screen kinds get the base McInitialInfo, built from just the library ID and
                // kind.
                csInfoRoot = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO)
            {
                csInfoRoot = new McInitialInfo(csLibraryID, csModelKind);
            }

            else if (csModelKind == McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED)
            {
                csInfoRoot = new McInitialInfo(csLibraryID, csModelKind);
            }
            // Null when no branch assigned an object.
            return csInfoRoot;

        }

        /// <summary>
        /// 指定された伝送情報オブジェクトのインスタンスを生成する。
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csTransDataKind">種類を示すID</param>
        /// <param name="csPropertyInfo">設定情報</param>
        /// <param name="csTransDataID">伝送情報ID</param>
        /// <returns>オブジェクトのインスタンス</returns>
        public virtual McTranInfo CreateTransData(HySID csLibraryID, HySObjectKind csTransDataKind, McPropertyInfoRoot csPropertyInfo, HySID csTransDataID)
        {
            // Builds a transfer-data object for the requested kind and passes csPropertyInfo into
            // its constructor. For the plain kinds, neither csLibraryID nor csTransDataID is read.
            // The ID is used only by the mutual branch to name its two sides.
            McTranInfo csTransData = null;
            if (McTranInfoDefine.D1_CELL == csTransDataKind)
            {
                // Static cell kinds map to array classes, e.g. D1_CELL builds
                // McD1CellArrayTranInfo while D1_CELL_SERIAL below builds
                // McTimeSeriesD1CellArrayTranInfo.
                csTransData = new McD1CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D2_CELL == csTransDataKind)
            {
                csTransData = new McD2CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D3_CELL == csTransDataKind)
            {
                csTransData = new McD3CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.SINGLE_CELL_SERIAL == csTransDataKind)
            {
                // Serial kinds map to TimeSeries classes. The single-cell series has no static
                // counterpart in this chain.
                csTransData = new McTimeSeriesSingleCellTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D1_CELL_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesD1CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D2_CELL_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesD2CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D3_CELL_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesD3CellArrayTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D1_GIS == csTransDataKind)
            {
                // GIS kinds follow the same split: D1_GIS and the two mesh kinds build geo
                // classes, and their SERIAL variants build the TimeSeries geo classes.
                csTransData = new McGeoDim1TranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D2_GIS_MESH == csTransDataKind)
            {
                csTransData = new McGeoDim2MeshTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D3_GIS_MESH == csTransDataKind)
            {
                csTransData = new McGeoDim3MeshTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D1_GIS_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesGeoD1TranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D2_GIS_MESH_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesGeoD2MeshTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.D3_GIS_MESH_SERIAL == csTransDataKind)
            {
                csTransData = new McTimeSeriesGeoD3MeshTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.TRNINF_MULTI_SERIAL_PROTOTYPE == csTransDataKind)
            {
                // Prototype kinds; CreateTranInfoPropertyInfo gives them a
                // McProtoTranInfoPropertyInfo with key/value settings.
                csTransData = new McMultiSerialTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.TRNINF_1DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                csTransData = new McTimeSeries1DTranInfo(csPropertyInfo);
            }
            else if (McTranInfoDefine.TRNINF_2DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                csTransData = new McTimeSeries2DTranInfo(csPropertyInfo);
            }
            else if (
                McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D2_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D3_TRAN_SERIAL == csTransDataKind
            )
            {
                // The four mutual kinds share one branch. csPropertyInfo must be a
                // McMutualTranInfoProperty, which CreateTranInfoPropertyInfo builds for those
                // kinds. Any other type, or null, leaves pro null, and the method then returns
                // null.
                McMutualTranInfoProperty pro = csPropertyInfo as McMutualTranInfoProperty;
                if (pro != null)
                {
                    // The property holds a downstream and an upstream property, deconstructed from
                    // the returned tuple with downstream first. Each side's own model kind, cast
                    // to HySObjectKind, chooses how that side is built.
                    var (DownProp, UppProp) = pro.GetTranInfoProperty();
                    // McTimeSeriesMutualCellTranInfor相互データクラス
                    var mutual = new McTimeSeriesMutualCellTranInfor(pro);
                    // 下流側伝送情報
                    var downstreamTranInfo = CreateTransData(csLibraryID, (HySObjectKind)DownProp.GetModelKind(), DownProp, new HySID(csTransDataID.ToString() + "_Dwn"));

                    // 上流側伝送情報
                    var upstreamTranInfo = CreateTransData(csLibraryID, (HySObjectKind)UppProp.GetModelKind(), UppProp, new HySID(csTransDataID.ToString() + "_Upp"));
                    // Both sides were built just above by calling this virtual method again, so an
                    // override in a derived factory also handles them. A side can be any kind
                    // handled here, including another mutual kind. The IDs passed down are
                    // csTransDataID's text plus _Dwn or _Upp; an ID printing as T1 gives T1_Dwn
                    // and T1_Upp.
                    mutual.SetTranInfo(downstreamTranInfo, upstreamTranInfo);
                    // The caller receives the mutual wrapper, not either side.
                    csTransData = mutual;
                }
            }
            // Null for unknown kinds and for a mutual kind without a mutual property.
            return csTransData;
        }

        /// <summary>
        /// 指定された伝送情報オブジェクトのプロパティインスタンスを生成する。
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csTransDataKind">種類を示すID</param>
        /// <returns>オブジェクトのプロパティインスタンス</returns>
        public virtual McPropertyInfoRoot CreateTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            //テスト用にあわせる
            if (false == McModelLibraryDefine.SYSTEM_MODEL_FACTORY.Equals(csLibraryID))
            {
                // Any library ID other than this factory's system ID gets null before the kind is
                // examined, so callers must pass McModelLibraryDefine.SYSTEM_MODEL_FACTORY.
                return null;
            }

            // Each branch assigns the new object to csInfo and then configures it through wk. Both
            // names refer to the same object, so the settings made through wk are what the caller
            // receives.
            McPropertyInfoRoot csInfo = null;

            if (csTransDataKind == McTranInfoDefine.D1_CELL)
            {
                // Static cell kinds set only dimensions; the matching serial kinds below also set
                // a maximum record count.
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.DIM_64);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_CELL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                // Two-dimensional arrays take a row size and then a column size.
                wk.SetDim(McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_32);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_CELL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                // Three-dimensional arrays take segment, row and column sizes in that order. The
                // same triple is used by D3_CELL_SERIAL and MUTUAL_D3_TRAN_SERIAL.
                wk.SetDim(McTranInfoDefine.SEGMENT_DIM_32, McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_16);
            }
            else if (csTransDataKind == McTranInfoDefine.SINGLE_CELL_SERIAL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                // A single-cell series has no dimension to set, only the maximum record count.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_96);
            }
            else if (csTransDataKind == McTranInfoDefine.D1_CELL_SERIAL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.DIM_64);
                // Same one-dimensional size as D1_CELL, with the cap MAX_NUM_96 that the
                // single-cell series also uses.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_96);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_CELL_SERIAL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_32);
                // The two-dimensional series caps records with MAX_NUM_64.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_64);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_CELL_SERIAL)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.SEGMENT_DIM_32, McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_16);
                // The three-dimensional series caps records with MAX_NUM_32.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_32);
            }
            else if (McTranInfoDefine.D1_GIS == csTransDataKind)
            {
                // The one-dimensional GIS kind uses the cell-array property class. The mesh kinds
                // below use McGeoMeshTranInfoPropertyInfo.
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.DIM_64);
            }
            else if (McTranInfoDefine.D2_GIS_MESH == csTransDataKind)
            {
                McGeoMeshTranInfoPropertyInfo wk = new McGeoMeshTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                // Mesh kinds set the HEIGHT_DATA data kind before their longitude and latitude
                // sizes.
                wk.SetKind(HySGeoMesh.MESH_DATA_KIND.HEIGHT_DATA);
                wk.SetDim(McTranInfoDefine.LONGITUDE_DIM_32, McTranInfoDefine.LATITUDE_DIM_32);
            }
            else if (McTranInfoDefine.D3_GIS_MESH == csTransDataKind)
            {
                McGeoMeshTranInfoPropertyInfo wk = new McGeoMeshTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetKind(HySGeoMesh.MESH_DATA_KIND.HEIGHT_DATA);
                // The three-dimensional mesh adds a height size after longitude and latitude.
                wk.SetDim(McTranInfoDefine.LONGITUDE_DIM_32,
                                  McTranInfoDefine.LATITUDE_DIM_32,
                                  McTranInfoDefine.HEIGHT_DIM_16);
            }
            else if (McTranInfoDefine.D1_GIS_SERIAL == csTransDataKind)
            {
                McCellArrayTranInfoPropertyInfo wk = new McCellArrayTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.DIM_64);
                // Every GIS serial kind uses MAX_NUM_64 as its record cap, whatever its dimension.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_64);
            }
            else if (McTranInfoDefine.D2_GIS_MESH_SERIAL == csTransDataKind)
            {
                McGeoMeshTranInfoPropertyInfo wk = new McGeoMeshTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetKind(HySGeoMesh.MESH_DATA_KIND.HEIGHT_DATA);
                wk.SetDim(McTranInfoDefine.LONGITUDE_DIM_32, McTranInfoDefine.LATITUDE_DIM_32);
                // Same kind and sizes as D2_GIS_MESH, plus the record cap.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_64);
            }
            else if (McTranInfoDefine.D3_GIS_MESH_SERIAL == csTransDataKind)
            {
                McGeoMeshTranInfoPropertyInfo wk = new McGeoMeshTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetKind(HySGeoMesh.MESH_DATA_KIND.HEIGHT_DATA);
                wk.SetDim(McTranInfoDefine.LONGITUDE_DIM_32,
                                  McTranInfoDefine.LATITUDE_DIM_32,
                                  McTranInfoDefine.HEIGHT_DIM_16);
                // Same kind and sizes as D3_GIS_MESH, plus the record cap.
                wk.SetMaxRecordDataNum(McTranInfoDefine.MAX_NUM_64);
            }
            else if (McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL == csTransDataKind)
            {
                McMutualTranInfoProperty wk = new McMutualTranInfoProperty(csLibraryID, csTransDataKind);
                csInfo = wk;
                // Mutual kinds set sizes on McMutualTranInfoProperty, the type CreateTransData's
                // mutual branch expects. The single-cell mutual kind uses a literal size of 1,
                // while the others use the named dimension constants.
                wk.SetDim(1);
            }
            else if (McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL == csTransDataKind)
            {
                McMutualTranInfoProperty wk = new McMutualTranInfoProperty(csLibraryID, csTransDataKind);
                csInfo = wk;
                // One-dimensional mutual size, the same constant as D1_CELL.
                wk.SetDim(McTranInfoDefine.DIM_64);
            }
            else if (McTranInfoDefine.MUTUAL_D2_TRAN_SERIAL == csTransDataKind)
            {
                McMutualTranInfoProperty wk = new McMutualTranInfoProperty(csLibraryID, csTransDataKind);
                csInfo = wk;
                // Two-dimensional mutual sizes, the same row and column constants as D2_CELL.
                wk.SetDim(McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_32);
            }
            else if (McTranInfoDefine.MUTUAL_D3_TRAN_SERIAL == csTransDataKind)
            {
                McMutualTranInfoProperty wk = new McMutualTranInfoProperty(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.SetDim(McTranInfoDefine.SEGMENT_DIM_32, McTranInfoDefine.ROW_DIM_32, McTranInfoDefine.COLUMN_DIM_16);
            }
            else if (McTranInfoDefine.TRNINF_MULTI_SERIAL_PROTOTYPE == csTransDataKind)
            {
                // Prototype kinds use generic key/value settings instead of typed setters. Each
                // AddInfoType declares an INT key with a display name from BelvolorImplResources,
                // and the SetInfo after it stores the key's default.
                McProtoTranInfoPropertyInfo wk = new McProtoTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.AddInfoType(McMultiSerialTranInfo.DATA_SERIES_NUM, BelvolorImplResources.MODEL_DATA_SERIES_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McMultiSerialTranInfo.DATA_SERIES_NUM, McTranInfoDefine.DIM_NUM_4);
                // The maximum-data key for the multi-series prototype comes from
                // McTimeSeries1DTranInfo, the same key the one-dimensional prototype uses.
                wk.AddInfoType(McTimeSeries1DTranInfo.MAX_DATA_NUM, BelvolorImplResources.MODEL_MAX_DATA_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McTimeSeries1DTranInfo.MAX_DATA_NUM, McTranInfoDefine.MAX_NUM_32);
            }
            else if (McTranInfoDefine.TRNINF_1DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                McProtoTranInfoPropertyInfo wk = new McProtoTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                wk.AddInfoType(McTimeSeries1DTranInfo.DATA_DIMENTION_NUM, BelvolorImplResources.MODEL_DATA_DIMENTION_NUM, McDefine.ValKind.INT);
                // The one-dimensional prototype's size defaults to DIM_64, the same constant as
                // the D1 cell kinds.
                wk.SetInfo(McTimeSeries1DTranInfo.DATA_DIMENTION_NUM, McTranInfoDefine.DIM_64);
                wk.AddInfoType(McTimeSeries1DTranInfo.MAX_DATA_NUM, BelvolorImplResources.MODEL_MAX_DATA_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McTimeSeries1DTranInfo.MAX_DATA_NUM, McTranInfoDefine.MAX_NUM_32);
            }
            else if (McTranInfoDefine.TRNINF_2DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                McProtoTranInfoPropertyInfo wk = new McProtoTranInfoPropertyInfo(csLibraryID, csTransDataKind);
                csInfo = wk;
                // The two-dimensional prototype declares rows, columns and a maximum data count,
                // three settings in all.
                wk.AddInfoType(McTimeSeries2DTranInfo.DATA_ROW_NUM, BelvolorImplResources.MODEL_DATA_ROW_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McTimeSeries2DTranInfo.DATA_ROW_NUM, McTranInfoDefine.DIM_NUM_3);
                wk.AddInfoType(McTimeSeries2DTranInfo.DATA_COLUMN_NUM, BelvolorImplResources.MODEL_DATA_COLUMN_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McTimeSeries2DTranInfo.DATA_COLUMN_NUM, McTranInfoDefine.DIM_64);
                wk.AddInfoType(McTimeSeries2DTranInfo.MAX_DATA_NUM, BelvolorImplResources.MODEL_MAX_DATA_NUM, McDefine.ValKind.INT);
                wk.SetInfo(McTimeSeries2DTranInfo.MAX_DATA_NUM, McTranInfoDefine.MAX_NUM_64);
            }
            // Null for kinds without a branch.
            return csInfo;

        }

        /// <summary>
        /// 指定された伝送情報オブジェクトのプロパティインスタンスを生成する。
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csTransDataKind">初期情報の種類を示すID</param>
        /// <returns>オブジェクトのプロパティインスタンス</returns>
        public virtual McPropertyInfoRoot CreateTranInfoInitialInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            //テスト用にあわせる
            if (false == McModelLibraryDefine.SYSTEM_MODEL_FACTORY.Equals(csLibraryID))
            {
                // Same library-ID gate as CreateTranInfoPropertyInfo.
                return null;
            }

            // Every recognised transfer kind, including all four mutual kinds and the prototypes,
            // gets a plain McPropertyInfo built from just the library ID and kind. The branches
            // differ only in which kinds they accept, so a new kind needs its own condition here
            // or it gets null.
            McPropertyInfo csInfo = null;

            if (csTransDataKind == McTranInfoDefine.D1_CELL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_CELL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_CELL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.SINGLE_CELL_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D1_CELL_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_CELL_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_CELL_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D1_GIS)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_GIS_MESH)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_GIS_MESH)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D1_GIS_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D2_GIS_MESH_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (csTransDataKind == McTranInfoDefine.D3_GIS_MESH_SERIAL)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (
                McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D2_TRAN_SERIAL == csTransDataKind ||
                McTranInfoDefine.MUTUAL_D3_TRAN_SERIAL == csTransDataKind
)
            {
                // Unlike CreateTranInfoPropertyInfo, the mutual kinds get no
                // McMutualTranInfoProperty here.
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (McTranInfoDefine.TRNINF_MULTI_SERIAL_PROTOTYPE == csTransDataKind)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (McTranInfoDefine.TRNINF_1DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            else if (McTranInfoDefine.TRNINF_2DIM_SERIAL_PROTOTYPE == csTransDataKind)
            {
                csInfo = new McPropertyInfo(csLibraryID, csTransDataKind);
            }
            // Null for unknown kinds.
            return csInfo;

        }

        #endregion

        #region  計算モデル製造指図情報取得

        /// <summary>
        /// 利用バージョン情報の取得
        /// </summary>
        /// <returns>派生モデル定義情報</returns>
        public HySDataRoot GetReleaseNote()
        {
            // A new release-data object is built on each call; nothing is cached.
            return new McReleaseLibData();
        }

        /// <summary>
        /// 派生モデル派生元モデル情報リストの取得
        /// </summary>
        /// <returns>派生モデル定義情報</returns>
        public HySDataLinkedList GetCalModelInfoList()
        {
            // Rebuilds the catalogue from scratch on every call. A new list replaces the field,
            // and 25 McModelInfo entries are appended in a fixed order: first the model kinds (two
            // group controllers, idle, data merge, result output, three screens), then the
            // transfer kinds (seven cell kinds, six GIS kinds, one mutual kind, three prototypes).
            m_csCalModelInforList = new HySDataLinkedList();
            // One variable is reused for every entry. Each entry is a new object, so reassigning
            // the variable does not alter entries already added.
            McModelInfo csInfo = null;
            // Group controller entries end with McDefine.MODEL_TYPE_GROUP. Every entry takes
            // GetFactoryID first, which the constructor set.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.MODEL_CLASSIFICATION_CAL_MODEL_CTL,
                                            McModelLibraryDefine.HYM_MODEL_SUBSYSTEM, McModelLibraryDefine.MODEL_NAME_SUBSYSTEM,
                                            McDefine.MODEL_TYPE_GROUP);
            // Summaries come from BelvolorImplResources, except for the mutual entry further down.
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_SUBSYSTEM);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            // false is passed to SetLibraryDispMode for both group entries, data merge, result
            // output and the three prototypes; the other entries never call it.
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.MODEL_CLASSIFICATION_CAL_MODEL_CTL,
                                         McModelLibraryDefine.HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24, McModelLibraryDefine.MODEL_NAME_HYDRAULIC_CONVERGENCE_CTL_H24,
                                         McDefine.MODEL_TYPE_GROUP);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_HYDRAULIC_CONVERGENCE_CTL_H24);
            csInfo.SetVersionInf("Ver.1.3");
            csInfo.SetCreatorInf("MiteTro");
            // The subsystem and data-merge entries set no icon name, unlike every other entry.
            csInfo.SetIconName("ConvergenceCtl");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);


            // Idle entry: a four-argument entry under the etc. classification with the
            // DefaultModel icon.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.MODEL_CLASSIFICATION_CAL_ETC,
                                            McModelLibraryDefine.HYM_MODEL_IDLE, McModelLibraryDefine.MODEL_NAME_IDLE);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_IDLE);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultModel");
            m_csCalModelInforList.AddLast(csInfo);

            // Data merge shares the etc. classification with idle; its summary resource is
            // MODEL_SUMMARY_JUNCTION.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.MODEL_CLASSIFICATION_CAL_ETC,
                                            McModelLibraryDefine.HYM_MODEL_DATA_MERGE, McModelLibraryDefine.MODEL_NAME_DATA_MERGE);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_JUNCTION);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            // The result-output entry is the only model entry given a division constant,
            // DIVISION_OUTPUT_MODEL, before its classification.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_OUTPUT_MODEL,
                                                  McModelLibraryDefine.MODEL_CLASSIFICATION_OUTPUT_SPF_FILE,
                                                  McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT,
                                                  McModelLibraryDefine.MODEL_NAME_CALRESULT_DBA_OUT);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_CALRESULT_DBA_OUT);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultOutput");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            // Screen entries use the output-screen classification and the four-argument form.
            csInfo = new McModelInfo(GetFactoryID(),
                                                  McModelLibraryDefine.MODEL_CLASSIFICATION_OUTPUT_SCREEN,
                                                  McModelLibraryDefine.MODEL_SCREEN_OUT_LINES,
                                                  McModelLibraryDefine.MODEL_NAME_SCREEN_OUT_LINES);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_SCREEN_OUT_LINES);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("GraphMonitor");
            // The three screen entries share the GraphMonitor icon and are the only entries that
            // pass true to SetAttachedScreenKind.
            csInfo.SetAttachedScreenKind(true);
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(),
                                                  McModelLibraryDefine.MODEL_CLASSIFICATION_OUTPUT_SCREEN,
                                                  McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO,
                                                  McModelLibraryDefine.MODEL_NAME_SCREEN_OUT_HYETO_HYDRO);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_SCREEN_OUT_OUT_HYETO_HYDRO);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("GraphMonitor");
            csInfo.SetAttachedScreenKind(true);
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(),
                                                  McModelLibraryDefine.MODEL_CLASSIFICATION_OUTPUT_SCREEN,
                                                  McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED,
                                                  McModelLibraryDefine.MODEL_NAME_SCREEN_OUT_REVERBED);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_SCREEN_OUT_REVERBED);
            csInfo.SetVersionInf("Ver.1.0");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("GraphMonitor");
            csInfo.SetAttachedScreenKind(true);
            m_csCalModelInforList.AddLast(csInfo);

            // Transfer entries all begin with DIVISION_TRANSINFORMATION and are grouped by
            // classification: constant form for static cell kinds, serial form for cell series,
            // GIS form, mutual form, and the prototype classification.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_CONST_FORM,
                                           McTranInfoDefine.D1_CELL, McTranInfoDefine.NAME_D1_CELL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D1_CELL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_CONST_FORM,
                                          McTranInfoDefine.D2_CELL, McTranInfoDefine.NAME_D2_CELL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D2_CELL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_CONST_FORM,
                                          McTranInfoDefine.D3_CELL, McTranInfoDefine.NAME_D3_CELL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D3_CELL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            // The serial-form group starts here; its kinds are the TimeSeries cell kinds that
            // CreateTransData maps to TimeSeries classes.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_SERIAL_FORM,
                                           McTranInfoDefine.SINGLE_CELL_SERIAL, McTranInfoDefine.NAME_SINGLE_CELL_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_SINGLE_CELL_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_SERIAL_FORM,
                                          McTranInfoDefine.D1_CELL_SERIAL, McTranInfoDefine.NAME_D1_CELL_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D1_CELL_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_SERIAL_FORM,
                                          McTranInfoDefine.D2_CELL_SERIAL, McTranInfoDefine.NAME_D2_CELL_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D2_CELL_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_STD_SERIAL_FORM,
                                          McTranInfoDefine.D3_CELL_SERIAL, McTranInfoDefine.NAME_D3_CELL_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D3_CELL_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            // GIS entries use the same static and serial split as the cell kinds, each with the
            // DefaultCnnct icon.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                           McTranInfoDefine.D1_GIS, McTranInfoDefine.NAME_D1_GIS);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D1_GIS);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                          McTranInfoDefine.D2_GIS_MESH, McTranInfoDefine.NAME_D2_GIS_MESH);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D2_GIS_MESH);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                          McTranInfoDefine.D3_GIS_MESH, McTranInfoDefine.NAME_D3_GIS_MESH);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D3_GIS_MESH);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            // The GIS serial entries start here, mirroring the three static GIS entries above.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                           McTranInfoDefine.D1_GIS_SERIAL, McTranInfoDefine.NAME_D1_GIS_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D1_GIS_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                          McTranInfoDefine.D2_GIS_MESH_SERIAL, McTranInfoDefine.NAME_D2_GIS_MESH_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D2_GIS_MESH_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_GIS_FORM,
                                          McTranInfoDefine.D3_GIS_MESH_SERIAL, McTranInfoDefine.NAME_D3_GIS_MESH_SERIAL);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_D3_GIS_MESH_SERIAL);
            csInfo.SetVersionInf("Ver.1.0 ");
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            // Only MUTUAL_D1_TRAN_SERIAL is catalogued, although CreateTransData,
            // CreateTranInfoPropertyInfo and CreateTranInfoInitialInfo also accept the single, D2
            // and D3 mutual kinds.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, McModelLibraryDefine.MODEL_CLASSIFICATION_TRAN_MUTUAL_FORM,
                                                      McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                                                      McTranInfoDefine.NAME_D1_MUTUAL_SERIAL);
            // This summary is a literal string, not a BelvolorImplResources entry.
            csInfo.SetSummaryInf("相互通信データ");
            csInfo.SetVersionInf("Ver.1.20 ");
            csInfo.SetCreatorInf("X.Y.");
            csInfo.SetIconName("DefaultCnnct");
            m_csCalModelInforList.AddLast(csInfo);

            // Prototype entries build their classification as a new HySObjectKind from a literal
            // string instead of a library constant. They append the MODEL_PROTOTYPE_VERSION
            // resource text to their version string.
            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, new HySObjectKind("TRAN_PROTO_FORM"),
                                           McTranInfoDefine.TRNINF_MULTI_SERIAL_PROTOTYPE,
                                           McTranInfoDefine.TRNINF_NAME_MULTI_SERIAL_PROTOTYPE);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_TRNINF_MULTI_SERIAL_PROTOTYPE);
            csInfo.SetVersionInf("Ver.0.1 " + BelvolorImplResources.MODEL_PROTOTYPE_VERSION);
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, new HySObjectKind("TRAN_PROTO_FORM"),
                                           McTranInfoDefine.TRNINF_1DIM_SERIAL_PROTOTYPE,
                                           McTranInfoDefine.TRNINF_NAME_1DIM_SERIAL_PROTOTYPE);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_TRNINF_1DIM_SERIAL_PROTOTYPE);
            csInfo.SetVersionInf("Ver.0.1 " + BelvolorImplResources.MODEL_PROTOTYPE_VERSION);
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            csInfo = new McModelInfo(GetFactoryID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, new HySObjectKind("TRAN_PROTO_FORM"),
                                           McTranInfoDefine.TRNINF_2DIM_SERIAL_PROTOTYPE,
                                           McTranInfoDefine.TRNINF_NAME_2DIM_SERIAL_PROTOTYPE);
            csInfo.SetSummaryInf(BelvolorImplResources.MODEL_SUMMARY_TRNINF_2DIM_SERIAL_PROTOTYPE);
            csInfo.SetVersionInf("Ver.0.1 " + BelvolorImplResources.MODEL_PROTOTYPE_VERSION);
            csInfo.SetCreatorInf("MiteTro");
            csInfo.SetIconName("DefaultCnnct");
            csInfo.SetLibraryDispMode(false);
            m_csCalModelInforList.AddLast(csInfo);

            // The caller receives the same list object that the field now holds.
            return m_csCalModelInforList;
        }

        /// <summary>
        /// 指定された入力情報形式の値をクラスを生成するために必要な情報に変換して返す。
        /// CreateCalGeneratorの引数のcsLibraryID,csModelKind,csModelIDで生成できるインスタンスのGetModelPropertyInfo
        /// で取得した入力情報形式を適切な値を設定したクラスMcPropertyInfoで作って渡す必要がある
        /// </summary>
        /// <returns>計算モデルネットワーク作成属性</returns>
        public virtual HySDataLinkedList GetModelNetworkGeneratorList()
        {
            HySDataLinkedList retDataList = null;
            return retDataList;
        }

        /// <summary>
        /// 指定された計算モデルネットワーク作成キットを生成する。
        /// 未対応の値はデフォルトモデルを返す
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">モデルの種類を示すID</param>
        /// <param name="csModelID">目的とするモデルのインスタンスに対応する識別子（モデルID）</param>
        /// <returns> 計算モデル製造指図書</returns>
        public virtual McModelNetworkGenerator CreateModelNetworkGenerator(
                                                                HySID csLibraryID, HySObjectKind csModelKind,
                                                                HySID csModelID)
        {
            McModelNetworkGenerator cal = null;
            return cal;
        }

        /// <summary>
        /// 指定された入力情報形式の値をクラスを生成するために必要な情報に変換して返す。
        /// CreateCalGeneratorの引数のcsLibraryID,csModelKind,csModelIDで生成できるインスタンスのGetModelPropertyInfo
        /// で取得した入力情報形式を適切な値を設定したクラスMcPropertyInfoで作って渡す必要がある
        /// </summary>
        /// <param name="csLibraryID">生成する指示を出したい対象モデルのクラスのID</param>
        /// <param name="csModelKind">生成する指示を出したい対象モデルのクラスのモデル種類を表すID</param>
        /// <returns>McCalGeneratorを生成するためのに必要なデータの情報(HymIDの羅列なのでCalModelInforと同じと思われる)</returns>
        public virtual McModelParameterGenerator CreateModelParameterGenerator(
                                                                HySID csLibraryID, HySObjectKind csModelKind,
                                                                HySID csModelID)
        {
            McModelParameterGenerator cal = null;
            return cal;
        }

        /// <summary>
        /// 指定された入力情報形式の情報を生成するために必要なデータの情報を取得
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">モデルの種類を示すID</param>
        /// <returns> モデルの作成元となるモデルのライブラリ情報の一覧(モデルの作成元があつまっている)</returns>
        public virtual HySDataLinkedList GetModelGeneratorNeedDataList(
                                                                HySID csLibraryID, HySObjectKind csModelKind)
        {
            HySDataLinkedList retDataList = null;
            return retDataList;
        }

        /// <summary>
        /// モデル生成主要情報を持っているか?
        /// </summary>
        /// <returns> true:モデル生成主要情報を持っている false:持っていない </returns>
        public virtual bool IsEssentialModelGenerationData()
        {
            // Reports false unconditionally.
            return false;
        }

        #endregion
      
        #region                                    標準モデル生成メソッド

        /// <summary>
        /// 種族ツールデータ合成モデルの設定情報を生成する。
        /// </summary>
        /// <param name="csLibraryID">部品ライブラリのID</param>
        /// <param name="csModelKind">取得したいモデル設定情報を保持するクラスIDを指定</param>
        /// <returns>モデルの設定情報のインスタンス</returns>
        public McDataMergePropertyInfo CreateMergeModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Builds the data merge model's settings: step time 60, then thirteen send patterns,
            // one for each transfer kind the merge model can output. The seven serial kinds
            // (single cell, D1, D2, D3 cells and the three GIS series) come first, followed by six
            // static kinds. Each pattern is created, given a cell characteristic and added with
            // AddSendPattern.
            McDataMergePropertyInfo csMergeModel = new McDataMergePropertyInfo(csLibraryID, csModelKind);
            // Same step-time value as the hourly group preset in CreateModelPropertyInfo.
            csMergeModel.SetStepTime(60);
            //Singleセル
            McTranInfoPattern thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_SINGLE_CELL_SERIAL, McTranInfoDefine.SINGLE_CELL_SERIAL, McDataMergePropertyInfo.OUT_NAME_SINGLE_CELL_SERIAL) as McTranInfoPattern;
            // The characteristic is created with 0 data items, and no SetDataKind follows. Unlike
            // the screen receive patterns, which create one item and type it, these send patterns
            // carry no data kind.
            HySDataCharacteristicInCell csPropertyInCell = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCell);
            // Registered as a send pattern, whereas the screen models register receive patterns.
            csMergeModel.AddSendPattern(thisPattern);

            //1次元バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D1_CELL_SERIAL, McTranInfoDefine.D1_CELL_SERIAL, McDataMergePropertyInfo.OUT_NAME_D1_CELL_SERIAL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellD1 = thisPattern.CreateCellDataCharacteristic(0);
            // thisPattern is reassigned for each kind. Every pattern is added before the variable
            // moves on, so no pattern is lost.
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD1);
            csMergeModel.AddSendPattern(thisPattern);

            //2次元バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D2_CELL_SERIAL, McTranInfoDefine.D2_CELL_SERIAL, McDataMergePropertyInfo.OUT_NAME_D2_CELL_SERIAL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellD2 = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD2);
            csMergeModel.AddSendPattern(thisPattern);

            //3次元バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D3_CELL_SERIAL, McTranInfoDefine.D3_CELL_SERIAL, McDataMergePropertyInfo.OUT_NAME_D3_CELL_SERIAL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellD3 = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD3);
            csMergeModel.AddSendPattern(thisPattern);

            //GeoD1バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD1_CELL_SERIAL, McTranInfoDefine.D1_GIS_SERIAL, McDataMergePropertyInfo.OUT_NAME_GEOD1_CELL_SERIAL) as McTranInfoPattern;
            // GeoD1 pairs with D1_GIS_SERIAL, while the GeoD2 and GeoD3 patterns pair with the
            // mesh serial kinds.
            HySDataCharacteristicInCell csPropertyInCellGeoD1 = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD1);
            csMergeModel.AddSendPattern(thisPattern);

            //GeoD2バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD2_CELL_SERIAL, McTranInfoDefine.D2_GIS_MESH_SERIAL, McDataMergePropertyInfo.OUT_NAME_GEOD2_CELL_SERIAL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellGeoD2 = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD2);
            csMergeModel.AddSendPattern(thisPattern);

            //GeoD3バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD3_CELL_SERIAL, McTranInfoDefine.D3_GIS_MESH_SERIAL, McDataMergePropertyInfo.OUT_NAME_GEOD3_CELL_SERIAL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellGeoD3 = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD3);
            csMergeModel.AddSendPattern(thisPattern);

            // 1次元静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D1_CELL, McTranInfoDefine.D1_CELL, McDataMergePropertyInfo.OUT_NAME_D1_CELL) as McTranInfoPattern;
            // From here the patterns use the non-serial kinds. Every pattern ID and name comes
            // from McDataMergePropertyInfo, and every transfer kind used is one CreateTransData
            // has a branch for.
            HySDataCharacteristicInCell csPropertyInCellD1S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD1S);
            csMergeModel.AddSendPattern(thisPattern);

            // 2次元静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D2_CELL, McTranInfoDefine.D2_CELL, McDataMergePropertyInfo.OUT_NAME_D2_CELL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellD2S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD2S);
            csMergeModel.AddSendPattern(thisPattern);

            // 3次元静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_D3_CELL, McTranInfoDefine.D3_CELL, McDataMergePropertyInfo.OUT_NAME_D3_CELL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellD3S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellD3S);
            csMergeModel.AddSendPattern(thisPattern);

            // GeoD1静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD1_CELL, McTranInfoDefine.D1_GIS, McDataMergePropertyInfo.OUT_NAME_GEOD1_CELL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellGeoD1S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD1S);
            csMergeModel.AddSendPattern(thisPattern);

            // GeoD2静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD2_CELL, McTranInfoDefine.D2_GIS_MESH, McDataMergePropertyInfo.OUT_NAME_GEOD2_CELL) as McTranInfoPattern;
            // The static GeoD2 pattern pairs with D2_GIS_MESH, the non-serial counterpart of the
            // serial GeoD2 pattern above.
            HySDataCharacteristicInCell csPropertyInCellGeoD2S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD2S);
            csMergeModel.AddSendPattern(thisPattern);

            // GeoD3静的情報バッファ
            thisPattern = csMergeModel.CreateTranInforPattern(McDataMergePropertyInfo.OUT_PTN_GEOD3_CELL, McTranInfoDefine.D3_GIS_MESH, McDataMergePropertyInfo.OUT_NAME_GEOD3_CELL) as McTranInfoPattern;
            HySDataCharacteristicInCell csPropertyInCellGeoD3S = thisPattern.CreateCellDataCharacteristic(0);
            thisPattern.SetCellDataCharacteristic(csPropertyInCellGeoD3S);
            // Last of the six static patterns; the order of addition follows the order of the
            // blocks in this method.
            csMergeModel.AddSendPattern(thisPattern);

            // Returned typed as McDataMergePropertyInfo; CreateModelPropertyInfo widens it to
            // McPropertyInfoRoot.
            return csMergeModel;
        }
        #endregion
    }
}
