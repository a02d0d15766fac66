/*
 * Handles GIS display events for a viewer. HySGISCtlDefine holds the sub-event numbers, and
 * HySGISCtlViewerSubJob maps them to screens or to a KML export. CmndShowScreen finds or creates
 * one screen per form kind in m_csScreenTbl, keyed by the ID's text. It builds the screen's form
 * through the factory set obtained in SetViewer, fills it through SetDispData, and then
 * initializes and shows it. MakeD2MeshDispData reads a CSV mesh file and keeps only the selected
 * items, and PutKMLFile hands that result to a background thread that writes KML and reports
 * through the static KMLOUT flags. SetViewer must run before any screen is shown, because the form
 * factory set comes from it.
 */
using System;
using System.Collections;

using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// GIS用表示Job汎用クラス
    /// </summary>
    public class HySGISCtlDefine
    {
        /// <summary>
        /// The class holds only static numbers, so instances carry no state.
        /// </summary>
        public HySGISCtlDefine(){}

        // ---
        public static readonly long DISP_BASE_MAP = 10010;
        public static readonly long DISP_MAP_FIGURE = 11010;
        public static readonly long DISP_2D_MESH = 11020;
        /// <summary>
        /// No branch in CmndShowScreen or SetDispData matches this number, so a CMND_DISP_SCREEN
        /// event carrying it creates no screen and still returns true.
        /// </summary>
        public static readonly long DISP_3D_MESH = 11030;
        /// <summary>
        /// This number is acted on only under CMND_DISPLY_COMMON, where EventCallback sends it to
        /// PutKMLFile.
        /// </summary>
        public static readonly long KML_OUT = 12010;
    }
    /// <summary>
    /// GIS用表示Job汎用クラス
    /// </summary>
    public class HySGISCtlViewerSubJob : HySViewerJob
    {

        /// <summary>
        /// シミュレーター種別ID
        /// </summary>
        /// <remarks>
        /// シミュレーター種別ID
        /// </remarks>
        protected HySKind m_csSimKindID;

        /// <summary>
        /// HYSSOP統括クラスオブジェクト
        /// </summary>
        /// <remarks>
        /// HYSSOP統括クラスオブジェクト
        /// </remarks>
        protected HySDotNetViewer m_csViewer;

        /// <summary>
        /// フォームファクトリーセットオブジェクト
        /// </summary>
        /// <remarks>
        /// フォームファクトリーセットオブジェクト
        /// </remarks>
        protected HySViewFormFactorySet m_csViewFormFactorSet;

        /// <summary>
        /// 表示Jobクラスのオブジェクト
        /// </summary>
        /// <remarks>
        /// 表示Jobクラスのオブジェクト
        /// </remarks>
        private HySDispViewerJob m_csOwnerJob;

        /// <summary>
        /// 画面管理テーブル
        /// </summary>
        /// <remarks>
        /// 画面管理テーブル
        /// </remarks>
        protected Hashtable            m_csScreenTbl;

        /// <summary>
        /// Holds the keys of m_csScreenTbl as HySString, in insertion order. Terminate walks this
        /// list rather than the table, so a screen is terminated once for each key entry that names
        /// it.
        /// </summary>
        protected IList                m_csScreenKeyList;

        /// <summary>
        /// Job　ステータス
        /// </summary>
        /// <remarks>
        /// Job　ステータス
        /// </remarks>
        protected bool                 m_bWorkFlg;

        /// <summary>
        /// PutKMLFile fills this mesh data, and the writer thread reads the field itself when it
        /// runs.
        /// </summary>
        protected HySDataRoot          m_csKMLData;

        /// <summary>
        /// The output path comes from the event's sub data and is null when that sub data is not a
        /// HySString.
        /// </summary>
        protected HySString            m_csKMLOutFile;

        /// <summary>
        /// KMLファイル出力スレッド制御フラグ
        /// </summary>
        /// <remarks>
        /// KMLファイル出力スレッド制御フラグ
        /// </remarks>
        public static bool            KMLOUT_THREAD_WORK = false;

        /// <summary>
        /// KMLファイル出力結果
        /// </summary>
        /// <remarks>
        /// KMLファイル出力結果
        /// </remarks>
        public static bool            KMLOUT_STATUS = false;

        /// <summary>
        ///　コンストラクタ
        /// </summary>
        public HySGISCtlViewerSubJob()
        {
            // The job starts with the common system kind, so EqualSimKind compares against that
            // until SetSimKind changes it.
            m_csSimKindID = HySDefine.COMMON_SYS_BUSIPROCEDURE;
            m_csScreenTbl = new Hashtable();
            m_csScreenKeyList = new ArrayList();
        }

        internal virtual void SetOwnerJob(HySDispViewerJob csJob)
        {
            m_csOwnerJob = csJob;
        }

        /// <summary>
        /// SimKind設定
        /// </summary>
        /// <remarks>
        /// SimKind設定
        /// </remarks>
        /// <param name="csSimKindID">[IN] SimKind</param>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            m_csSimKindID = csSimKindID;
        }

        /// <summary>
        /// SimKind取得
        /// </summary>
        /// <remarks>
        /// SimKind取得
        /// </remarks>
        public virtual HySKind GetSimKind()
        {
            return m_csSimKindID;
        }

        /// <summary>
        /// SimKind比較
        /// </summary>
        /// <remarks>
        /// SimKind比較
        /// </remarks>
        /// <param name="csSimKindID">[IN] SimKindと比較対象SimKind　</param>
        /// <returns></returns>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            if (m_csSimKindID.Equals(csSimKindID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Viewer設定
        /// </summary>
        /// <remarks>
        /// Viewer設定
        /// </remarks>
        /// <param name="csViewr"></param>
        public virtual void SetViewer(HySViewer csViewr)
        {
            // A viewer of another type leaves m_csViewer null and keeps any form factory set
            // obtained earlier.
            m_csViewer = csViewr as HySDotNetViewer;
            if (m_csViewer != null)
            {
                HySFactoryManager factoryMgr = m_csViewer.GetFactoryManager();
                if (factoryMgr != null)
                {
                    // CmndShowScreen later builds every form through this set; without a viewer
                    // and a factory manager it stays unset.
                    m_csViewFormFactorSet = factoryMgr.GetViewFormFactorySet();
                }
            }
        }

        /// <summary>
        /// ScreenFactory設定
        /// </summary>
        /// <remarks>
        /// ScreenFactory設定
        /// </remarks>
        /// <param name="csScreenFactory"></param>
        public virtual void SetScreenFactory(
            HySScreenFactory              csScreenFactory)
        {
            //none
        }

        /// <summary>
        /// ViewFormFactory設定
        /// </summary>
        /// <remarks>
        /// ViewFormFactory
        /// </remarks>
        /// <param name="csViewFormFactory"></param>
        public virtual void SetViewFormFactory(
            HySViewFormFactory csViewFormFactory)
        {
            //none
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <remarks>
        /// 初期処理
        /// </remarks>
        public virtual bool Initialize()
        {
            // Only the work flag is raised here; each screen is initialized on its own in
            // CmndShowScreen.
            m_bWorkFlg = true;
            return true;
    }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <remarks>
        /// 終了処理
        /// </remarks>
        public virtual bool Terminate()
        {
            // The flag drops first. The screens are then terminated but stay in the table and the
            // key list, so GetScreen still finds them afterwards.
            m_bWorkFlg = false;

            //画面を消す
            HySString xKey = null;
            HySScreen xScreen = null;

            // The counter is 1-based and read as i - 1, so with three keys the indexes 0, 1 and 2
            // are visited. A key whose table entry is null is skipped.
            for (long i = 1; i <= m_csScreenKeyList.Count; i++)
            {
                xKey = (HySString)m_csScreenKeyList[(int)i - 1];
                xScreen = (HySScreen)m_csScreenTbl[xKey.ToString()];
                if (xScreen != null)
                {
                    xScreen.Terminate();
                    xScreen = null;
                }
            }
            return true;
        }

        /// <summary>
        /// 終了確認処理
        /// </summary>
        /// <remarks>
        /// 終了確認処理
        /// </remarks>
        public virtual void InitiateAllScreen()
        {
            // InitiateScreen is called on every stored screen in the Hashtable's own order, which
            // is not insertion order.
            foreach (HySScreen csScreen in m_csScreenTbl.Values)
            {
                csScreen.InitiateScreen();
            }
        }
        public virtual bool ExitOK()
        {
            // Exit is never refused.
            return true;
        }

        protected virtual HySScreenBase GetScreen(HySID csKey)
        {
            // The key is the ID's HySIdentifier text. The result is null when no screen is stored
            // under that key or when the stored object is not a HySScreenBase.
            return m_csScreenTbl[((HySIdentifier)csKey).ToString()] as HySScreenBase;
        }

        protected virtual void SetScreen(
            HySScreen              csScreen)
        {
            HySID csID = csScreen.GetID() as HySID;
            // This uses the same key text as GetScreen. Storing again under an existing ID
            // replaces the table entry but appends another key, so Terminate would then reach that
            // screen twice. CmndShowScreen avoids this by calling SetScreen only when GetScreen
            // found nothing.
            m_csScreenTbl[((HySIdentifier)csID).ToString()] = csScreen;
            m_csScreenKeyList.Add(new HySString(((HySIdentifier)csID).ToString()));
        }

        /// <summary>
        /// メニューコールバック
        /// </summary>
        /// <remarks>
        /// ビューアのメニューに対応する処理をここに実装
        /// </remarks>
        /// <param name="lCallBackNo">[in]メニュー番号</param>
        /// <param name="bCheckOnOff">[in]メニューON/OFFフラグ</param>
        public virtual long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            //none
            return 0;
        }

        /// <summary>
        /// イベントコールバック
        /// </summary>
        /// <remarks>
        ///　イベントコールバック
        /// </remarks>
        /// <param name="csEvent"></param>
        /// <returns></returns>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            // The result starts as false, so events other than the two command numbers report as
            // not handled.
            bool bRet = false;
            HySEventObject csEventObj = csEvent as HySEventObject;
            long lEventNo;
            long lEventSubNo;

            lEventNo = csEventObj.GetEventNo();
            lEventSubNo = csEventObj.GetSubEventNo();

            if (lEventNo == HySEventObject.CMND_DISP_SCREEN)
            {
                bRet = CmndShowScreen(lEventSubNo, csEventObj);
            }
            else if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                // Under the common display command only KML_OUT is handled; any other sub number
                // returns false.
                if (lEventSubNo == HySGISCtlDefine.KML_OUT)
                {
                    bRet = PutKMLFile(csEventObj);
                }
            }
            return bRet;
        }

        /// <summary>
        ///　コマンド：画面表示
        /// </summary>
        /// <param name="lEventSubNo">[in]サブイベント</param>
        /// <param name="csEvent">[isn]イベントオブジェクト</param>
        /// <returns></returns>
        public virtual bool CmndShowScreen(long lEventSubNo,
                     HySEventObject csEvent)
        {
            // The result starts as true, so an unknown sub number or a missing form still gives
            // true; only a failed SetDispData gives false.
            bool bRet = true;
            HySScreenBase csScreen = null;
            HySID csID = null;
            HySKind csScreenKind = null;


            // Each branch reuses the screen cached under its form kind's ID and creates and
            // registers one only on the first request. For example, a second DISP_2D_MESH event
            // refreshes the same HySGISDispDim2MeshScreen instead of opening another.
            if (lEventSubNo == HySGISCtlDefine.DISP_BASE_MAP)
            {
                csID = new HySID(
                              HySDefine.DISP_FORM_GIS_BASEMAP.ToString());
                csScreen = GetScreen(csID);
                if (csScreen == null)
                {
                    csScreen =
                        new HySGISDispBaseMapScreen();
                    csScreen.SetID(csID);
                    SetScreen(csScreen);
                }
                csScreenKind = HySDefine.DISP_FORM_GIS_BASEMAP;
            }
            else if (lEventSubNo == HySGISCtlDefine.DISP_MAP_FIGURE)
            {
                csID = new HySID(
                              HySDefine.DISP_FORM_GIS_FIGURE.ToString());
                csScreen = GetScreen(csID);
                if (csScreen == null)
                {
                    csScreen =
                        new HySGISMapFigureScreen();
                    csScreen.SetID(csID);
                    SetScreen(csScreen);
                }
                csScreenKind = HySDefine.DISP_FORM_GIS_FIGURE;
            }
            else if (lEventSubNo == HySGISCtlDefine.DISP_2D_MESH)
            {
                csID = new HySID(
                              HySDefine.DISP_FORM_GIS2D_MESH.ToString());
                csScreen = GetScreen(csID);
                if (csScreen == null)
                {
                    csScreen =
                        new HySGISDispDim2MeshScreen();
                    csScreen.SetID(csID);
                    SetScreen(csScreen);
                }
                csScreenKind = HySDefine.DISP_FORM_GIS2D_MESH;
            }

            // Setup runs on every request, for new and reused screens alike, so the simulator
            // kind, viewer and job are applied again each time.
            if (csScreen != null)
            {
                csScreen.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csScreen.SetViewer(m_csViewer);
                csScreen.SetViewerJob(this);

                // This call relies on m_csViewFormFactorSet from SetViewer. A new form is
                // requested on every call, even for a cached screen.
                HySViewForm formObj = m_csViewFormFactorSet.CreateViewForm(
                        HySDefine.COMMON_DISP_BUSIPROCEDURE,
                          csID, csScreenKind);
                // Without a form, no data is loaded, but the screen is still initialized and
                // shown.
                if (formObj != null)
                {
                    csScreen.SetViewForm(formObj);
                    // A result of -1 marks failure, such as an unreadable mesh file; the screen is
                    // shown anyway.
                    if (SetDispData(
                         lEventSubNo, csEvent, csScreen) == -1)
                    {
                        bRet = false;
                    }
                }

                // Initialize runs after the form and data are in place and before ShowScreen.
                csScreen.Initialize();
                csScreen.ShowScreen();
            }
            return bRet;
        }

        protected virtual long SetDispData(long lEventSubNo,
                        HySEventObject csEvent,
                        HySScreen csScreen)
        {
            // The result starts at -1, so an unknown sub number fails.
            long lRet = -1;
            // The base map and figure screens need no event data and succeed directly.
            if (lEventSubNo == HySGISCtlDefine.DISP_BASE_MAP)
            {
                lRet = 0;
            }
            else if (lEventSubNo == HySGISCtlDefine.DISP_MAP_FIGURE)
            {
                lRet = 0;
            }
            else if (lEventSubNo == HySGISCtlDefine.DISP_2D_MESH)
            {
                // Only the 2D mesh screen takes data. CmndShowScreen creates a
                // HySGISDispDim2MeshScreen for this sub number, which is what lets the cast below
                // hold.
                HySGeoDim2MeshSerialData csData
                    = MakeD2MeshDispData(csEvent);
                if (csData != null)
                {
                    (( HySGISDispDim2MeshScreen)csScreen).SetDispData(csData);
                    lRet = 0;
                }
                else
                {
                    lRet = -1;
                }
            }
            return lRet;
        }

        protected virtual HySGeoDim2MeshSerialData MakeD2MeshDispData(HySEventObject csEvent)
        {
            // The result stays null when the event data is not a HySSelectDataInf, so that case
            // returns null without logging.
            HySGeoDim2MeshSerialData csD2MeshSerialData = null;

            try
            {
                //イベントデータを入手
                HySSelectDataInf csSelInf = csEvent.GetData() as HySSelectDataInf;
                if (csSelInf != null)
                {
                    string sFileName = csSelInf.GetFileName();
                    // The selection lists source item indexes in the order the output should use.
                    long[] lSelItemNo = csSelInf.GetSelectDataItemNo();

                    // ファイルを開く
                    HySFile fFile = new HySFile(new HySString(sFileName));
                    // A nonzero result from Open means failure; the method logs it and returns
                    // null.
                    if (fFile.Open(
                        HySFile.OPEN_MODE.OPEN,
                        HySFile.READ_WRITE_MODE.READ,
                        HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
                    {
                        HySLog.LogOut(HySLog.ONLINE, "HySGISCtlViewerSubJob.MakeD2MeshDispData()",
                                      HysDotNetViewerResources.STATEMENT_FILE_OPEN_NG);
                        return null;
                    }

                    //ファイルの中身のデータを読み込む
                    HySGeoDim2MeshSerialData csD2MeshD0 = null;
                    // The header read creates the source object, and the cell data is then read
                    // into it from the same open file.
                    csD2MeshD0 = HySGeoDim2MeshSerialData.CSVHeaderRead(fFile);
                    if (csD2MeshD0 != null)
                    {
                        csD2MeshD0.ReadCSVFileDataOnly(fFile);
                    }
                    else
                    {
                        HySLog.LogOut(HySLog.ONLINE, "HySGISCtlViewerSubJob.MakeD2MeshDispData()",
                                      HysDotNetViewerResources.STATEMENT_DATA_CREAT_NG);
                        fFile.Close();
                        return null;
                    }
                    // The file is closed before the result is built, so everything after this
                    // works only on memory.
                    fFile.Close();

                    // 必要なデータだけの配列メッシュデータを作成
                    //　　出力時用のシリアルデータ（HySGeoDim2MeshSerialData) オブジェクトをつくる

                    long wlDim0 = csD2MeshD0.GetLonDimension();
                    // The output keeps the source grid size in both directions; only the number of
                    // items per cell changes.
                    long wlDim1 = csD2MeshD0.GetLatDimension();
                    HySDataCharacteristicInCell csCellDataCh
                                        = csD2MeshD0.GetCellDataCharacteristic();

                    // 選択された項目の数データが含まれたメッシュデータのシリアルデータを作成する.
                    long llDataNum = lSelItemNo.Length;
                    // There is one output item per selected index. For example, if source cells
                    // hold 5 items and the selection is {3, 0}, the result has 2 items per cell.
                    HySGeoDim2MeshSerialData csD2MeshDAns = new HySGeoDim2MeshSerialData(
                                       HySGeoMesh.MESH_DATA_KIND.FIXED_CRDST_REGULAR_LATLON,
                                       wlDim0, wlDim1, (int)llDataNum);
                    //メッシュデータの項目名を元のメッシュデータから設定する.
                    HySDataCharacteristicInCell csCellDataChAns
                                        = new HySDataCharacteristicInCell(llDataNum);
                    // Output item i takes its kind, label and unit from source item lSelItemNo[i].
                    // With {3, 0}, output 0 gets source item 3's label and output 1 gets source
                    // item 0's. A selected index outside the source item range throws, and the
                    // catch returns null.
                    for (int wIndex = 0; wIndex < llDataNum; wIndex++)
                    {
                        csCellDataChAns.m_csDataKind[wIndex]
                                        = csCellDataCh.m_csDataKind[lSelItemNo[wIndex]];
                        csCellDataChAns.m_csLabel[wIndex]
                                        = csCellDataCh.m_csLabel[lSelItemNo[wIndex]];
                        csCellDataChAns.m_csUnit[wIndex]
                                        = csCellDataCh.m_csUnit[lSelItemNo[wIndex]];
                    }
                    csD2MeshDAns.SetCellDataCharacteristic(csCellDataChAns);

                    //  属性(緯度経度)を設定する
                    double wdLonStt = 0.0, wdLonEnd = 0.0, wdLatStt = 0.0, wdLatEnd = 0.0;
                    // The geographic extent and the altitude range are copied unchanged from the
                    // source.
                    csD2MeshD0.GetLocation(ref wdLonStt, ref wdLonEnd, ref wdLatStt, ref wdLatEnd);
                    csD2MeshDAns.SetLocation(wdLonStt, wdLonEnd, wdLatStt, wdLatEnd);

                    //  属性(高低)を設定する
                    double wdElevationStt = 0.0, wdElevationEnd = 0.0;
                    csD2MeshD0.GetAltitude(ref wdElevationStt, ref wdElevationEnd);
                    csD2MeshDAns.SetAltitude(wdElevationStt, wdElevationEnd);

                    //　データをメッシュセルをコピーしてそれぞれスロットに入れる
                    long llCount = csD2MeshD0.GetCount();
                    HySGeoDim2MeshData csD2MeshData0 = null;
                    HySGeoDim2MeshData csD2MeshDataAns = null;

                    // The cursor walks the source time records in order, and each record produces
                    // exactly one output record.
                    csD2MeshD0.SetCursorFirst();

                    for (long wIndex0 = 0; wIndex0 < llCount; wIndex0++)
                    {
                        csD2MeshData0 =
                            csD2MeshD0.GetCursorData() as HySGeoDim2MeshData;
                        HySCellData[,] csMeshD0 = csD2MeshData0.GetMeshData();
                        csD2MeshDataAns =
                            csD2MeshDAns.CreateNewRecord() as HySGeoDim2MeshData;
                        HySCellData[,] csMeshDAns = csD2MeshDataAns.GetMeshData();
                        // Values are copied cell by cell: output [lon, lat].m_dData[i] equals
                        // source [lon, lat].m_dData[lSelItemNo[i]]. With {3, 0}, a cell holding a0
                        // to a4 becomes a3, a0.
                        for (long lonCnt = 0; lonCnt < wlDim0; lonCnt++)
                        {
                            for (long latCnt = 0; latCnt < wlDim1; latCnt++)
                            {
                                for (int iCnt = 0; iCnt < llDataNum; iCnt++)
                                {
                                    csMeshDAns[lonCnt, latCnt].m_dData[iCnt]
                                        = csMeshD0[lonCnt, latCnt].m_dData[lSelItemNo[iCnt]];
                                }
                            }
                        }
                        // スロットの日付を設定する
                        csD2MeshDataAns.SetTime(csD2MeshData0.GetLastTime());
                        // スロットをリストに加える
                        csD2MeshDAns.AddData(csD2MeshDataAns);

                        // The cursor advances after the record is added, so the next pass reads
                        // the following source record.
                        csD2MeshD0.MoveCursorNext();
                    }
                    // The result is handed out only after every record has been copied.
                    csD2MeshSerialData = csD2MeshDAns;
                }
            }
            catch (Exception e)
            {
                // Any exception while reading or copying is logged and gives null, the same as the
                // other failure paths.
                HySLog.LogOut(HySLog.ONLINE, "HySGISCtlViewerSubJob.MakeD2MeshDispData()",
                              HysDotNetViewerResources.STATEMENT_ABEND + "("
                              + HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + e.Message + ")");
                return null;
            }

            return csD2MeshSerialData;
        }

        public bool PutKMLFile(HySEventObject csEvent)
        {
            // The data is built on the calling thread; only the file writing runs in the
            // background.
            m_csKMLData = MakeD2MeshDispData(csEvent);
            if (m_csKMLData != null)
            {
                // The output file name travels as the event's sub data.
                HySString ofn = csEvent.GetSubData() as HySString;
                m_csKMLOutFile = ofn;

                // 処理に時間が掛かるので操作不能にさせないよう、スレッドを使って処理を裏へ回す。
                System.Threading.Thread thread =
                       new System.Threading.Thread(KMLFileOutThreadJob);
                // The method returns true once the thread has started, not when the file is
                // written; the outcome appears later in KMLOUT_STATUS.
                thread.Start();
            }
            else
            {
                // When there is no data, no thread starts and the method returns false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// KMLファイル出力スレッドJOB
        /// </summary>
        /// <remarks>
        /// KMLファイル出力スレッドJOB
        /// </remarks>
        public void KMLFileOutThreadJob()
        {
            // This flag goes up when the thread starts. KMLOUT_STATUS keeps the previous run's
            // value until this run ends, so it should be read only after the work flag is false
            // again.
            KMLOUT_THREAD_WORK = true;
            bool bRet = false;
            try
            {
                // WriteKMLData returns false when the file could not be written.
                bRet = WriteKMLData((HySGeoDim2MeshSerialData)m_csKMLData, m_csKMLOutFile);
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySGISCtlViewerSubJob.KMLFileOutThreadJob()",
                              HysDotNetViewerResources.STATEMENT_ABEND + "("
                              + HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + e.Message + ")");
                // Both flags are reset on an exception, so code that is waiting sees the run end
                // as failed.
                KMLOUT_THREAD_WORK = false;
                KMLOUT_STATUS = false;
                return;
            }
            KMLOUT_THREAD_WORK = false;
            KMLOUT_STATUS = bRet;
        }

        /// <summary>
        /// 二次元メッシュのデータから、KML形式のファイルを出力する
        /// </summary>
        /// <param name="csD2MeshSerialData">出力する対象の二次元メッシュデータオブジェクト</param>
        /// <param name="sWriteKMLFileName">出力ファイル名</param>
        /// <returns>true when the file was written</returns>
        private bool WriteKMLData(HySGeoDim2MeshSerialData csD2MeshSerialData,
                                  HySString sWriteKMLFileName)
        {
            // 色分けする時の設定ファイルを読む
            long indexCnt = 0;
            HySGeoLegendInf legends = new HySGeoLegendInf();
            try
            {
                // Item 0 is the only cell item used to pick the legend and the only one written to
                // the KML.
                indexCnt = 0;
                // Legend files come from fixed paths under the home directory. The general legend
                // is loaded first, with normal coloring.
                string sLegendFile = HySEnvInf.GetHomeDirectory().ToString()
                                     + "\\SystemData\\GISLegendInf\\GISLegendAny.xml";
                legends.ReadXMLFile(sLegendFile);
                legends.SetG2DMeshDispMode(HySGeoLegendInf.G2DMeshDispMode.NORMAL);

                // Water-level kinds (and their GIS forms) load a second legend whose mode makes
                // zero-value cells transparent.
                if (HySDataKindDefine.WATER_LEVEL.Equals(
                                  csD2MeshSerialData.GetCellDataCharacteristic().GetDataKind(indexCnt))
                    || HySDataKindDefine.FLOODING_WATER_DEPTH.Equals(
                                  csD2MeshSerialData.GetCellDataCharacteristic().GetDataKind(indexCnt))
                    || HySDataKindDefine.GIS_WATER_LEVEL.Equals(csD2MeshSerialData.GetCellDataCharacteristic().GetDataKind(indexCnt))
                    || HySDataKindDefine.GIS_FLOODING_WATER_DEPTH.Equals(csD2MeshSerialData.GetCellDataCharacteristic().GetDataKind(indexCnt)))
                {
                    // 水位表示用の色分け設定を読む
                    sLegendFile = HySEnvInf.GetHomeDirectory().ToString()
                                  + "\\SystemData\\GISLegendInf\\GISLegendWaterLevel.xml";
                    legends.ReadXMLFile(sLegendFile);
                    legends.SetG2DMeshDispMode(HySGeoLegendInf.G2DMeshDispMode.ONLY_ZERO_TRANSPARENT);
                }


                // The output file is created, with any missing folders made, only after the legend
                // has been chosen.
                HySFile f = new HySFile(sWriteKMLFileName);
                // Nonzero from Open means failure; the method then returns false without writing.
                if (f.Open(
                    HySFile.OPEN_MODE.CREATE,
                    HySFile.READ_WRITE_MODE.WRITE,
                    HySFile.DIRECTORY_MODE.MK_DIR) != 0)
                {
                    return false;
                }
                // The whole time series for item indexCnt is written using the chosen legend.
                HySGeoKMLWirteTool.WriteKmlMeshData(f, csD2MeshSerialData, indexCnt, legends);
                f.Close();
            }
            catch (Exception)
            {
                // Any exception, including one from reading a legend or writing the file, becomes
                // false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Undoイベントを通知される
        /// </summary>
        /// <remarks>
        ///Undoイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Undoイベント</param>
        public virtual void NoticeUndoEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// Redoイベントを通知される
        /// </summary>
        /// <remarks>
        /// Redoイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Redoイベント</param>
        public virtual void NoticeRedoEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// Cutイベントを通知される
        /// </summary>
        /// <remarks>
        /// Cutイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Cutイベント</param>
        public virtual void NoticeCutEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// Copyイベントを通知される
        /// </summary>
        /// <remarks>
        /// Copyイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Copyイベント</param>
        public virtual void NoticeCopyEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// Pasteイベントを通知される
        /// </summary>
        /// <remarks>
        /// Pasteイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Pasteイベント</param>
        public virtual void NoticePasteEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// Deleteイベントを通知される
        /// </summary>
        /// <remarks>
        /// Deleteイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]Deleteイベント</param>
        public virtual void NoticeDeleteEvent(long lCallBackNo)
        {
        }

        /// <summary>
        /// AllSelectイベントを通知される
        /// </summary>
        /// <remarks>
        /// AllSelectイベントを通知
        /// </remarks>
        /// <param name="lCallBackNo">[in]AllSelectイベント</param>
        public virtual void NoticeAllSelectEvent(long lCallBackNo)
        {
        }

    }
}
