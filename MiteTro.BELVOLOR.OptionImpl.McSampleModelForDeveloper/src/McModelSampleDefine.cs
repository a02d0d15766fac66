/*
 * Declares the library ID, kinds and display names of the sample models and the receive and send
 * pattern IDs, and implements a one-dimensional kinematic-wave model that routes flow along a row
 * of cells. SetProperty must run first: it binds m_KMdlInf to the base class's calculation info
 * and sizes the per-cell depth, velocity, discharge, roughness, slope and lateral-inflow arrays
 * that the other methods read. The two connection checks sort connected ports by pattern ID into
 * index arrays. Initialize can set a steady profile, Calculate advances all depths by one time
 * step from the top and lateral inflows, and DataFusion copies discharge, depth and velocity into
 * the send ports. All model state lives in m_KMdlInf and carries over from call to call.
 */
using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// コーディング例に利用しているモデルで使う定数を定義しているクラスです。
    /// </summary>
    public class McModelSampleDefine
    {
        /// <summary>
        /// サンプルモデルライブラリのID
        /// </summary>
        public readonly static HySID SAMPLE_MODEL_LIB = new HySID( "Example.ModelSample.Fctry" );

        /// <summary>
        /// キネマティックウエーブの種類名称
        /// </summary>
        public readonly static HySObjectKind KINEMATIC_WAVE_KIND = new HySObjectKind( "KinematicWave_Sample" );

        /// <summary>
        /// キネマティックウエーブの名称
        /// </summary>
        public readonly static HySString KINEMATIC_WAVE_NAME = new HySString( "コーディングサンプル：KinematicWaveモデル" );

        /// <summary>
        /// 流域種類
        /// </summary>
        public readonly static HySObjectKind BASIN = new HySObjectKind( "MCTest.BasinKind" );

        /// <summary>
        /// 流域名称
        /// </summary>
        public readonly static HySString BASIN_NAME = new HySString( "テスト用流域流量発生モデル" );

        /// <summary>
        /// テスト用ファイル出力モデルの種類
        /// </summary>
        public readonly static HySObjectKind TEST_FILE_OUT_KIND = new HySObjectKind( "MCSample.McTestOutFileModel" );

        /// <summary>
        /// テスト用ファイル出力モデルの名称
        /// </summary>
        public readonly static HySString TEST_FILE_OUT_NAME = new HySString( "テスト用１，２次元ＣＳＶ時系列ファイル出力" );

        /// <summary>
        /// ファイル入力モデルの種類名称
        /// </summary>
        public readonly static HySObjectKind TEST_FILE_IN_KIND = new HySObjectKind( "MCSample.McTestInFileModel" );

        /// <summary>
        /// ファイル入力モデルの名称
        /// </summary>
        public readonly static HySString TEST_FILE_IN_NAME = new HySString( "テスト用１次元ＣＳＶ時系列ファイル入力" );

        /// <summary>
        /// ファイル入力モデルの種類名称
        /// </summary>
        public readonly static HySObjectKind TEST_2DCSV_FILE_IN_KIND = new HySObjectKind( "MCSample.McTestReadD2CSVFileModel" );

        /// <summary>
        /// ファイル入力モデルの名称
        /// </summary>
        public readonly static HySString TEST_2DCSV_FILE_IN_NAME = new HySString( "テスト用２次元ＣＳＶ時系列ファイル入力" );

        /// <summary>
        /// 3次元CSV時系列データ入力ファイルモデルの種類
        /// </summary>
        public readonly static HySObjectKind TEST_D3CSV_FILE_IN_KIND = new HySObjectKind( "MCSample.McTestReadD3CSVFileModel" );

        /// <summary>
        /// 3次元CSV時系列データ入力ファイルモデルの名称
        /// </summary>
        public readonly static HySString TEST_D3CSV_FILE_IN_NAME = new HySString( "テスト用３次元ＣＳＶ時系列ファイル入力" );

        /// <summary>
        /// 3次元CSV時系列データ出力ファイルモデルの種類
        /// </summary>
        public readonly static HySObjectKind TEST_D3CSV_FILE_OUT_KIND = new HySObjectKind( "MCSample.McTestOutD3CSVFileModel" );

        /// <summary>
        /// 3次元CSV時系列データ出力ファイルモデルの名称
        /// </summary>
        public readonly static HySString TEST_D3CSV_FILE_OUT_NAME = new HySString( "テスト用３次元ＣＳＶ時系列ファイル出力" );


        /// <summary>
        /// コーディング例：水文系モデルの種類
        /// </summary>
        public readonly static HySObjectKind CODE_SAMPLE_HYDROLOGICAL_MODEL_KIND = new HySObjectKind( "SampleHydrologicalModel" );

        /// <summary>
        /// コーディング例：水文系モデルの名称
        /// </summary>
        public readonly static HySString CODE_SAMPLE_HYDROLOGICAL_MODEL_NAME = new HySString( "コーディング例：水文系モデル" );

        /// <summary>
        /// コーディング例：水理系モデルの種類
        /// </summary>
        public readonly static HySObjectKind CODE_SAMPLE_HYDRAULICS_MODEL_KIND = new HySObjectKind( "SampleHydraulicsModel" );

        /// <summary>
        /// コーディング例：水理系モデルの名称
        /// </summary>
        public readonly static HySString CODE_SAMPLE_HYDRAULICS_MODEL_NAME = new HySString( "コーディング例：水理系モデル" );

        /// <summary>
        /// コーディング例：独自モデルの種類
        /// </summary>
        public readonly static HySObjectKind CODE_SAMPLE_MODEL_KIND = new HySObjectKind( "SampleSpecialModel" );

        /// <summary>
        /// コーディング例：独自モデルの名称
        /// </summary>
        public readonly static HySString CODE_SAMPLE_MODEL_NAME = new HySString( "コーディングサンプル：独自モデル" );

        /// <summary>
        /// 伝送データ例の種類
        /// </summary>
        public readonly static HySObjectKind TEST_TRANINFO_KIND = new HySObjectKind( "McDebugTest.McTestTranInfo" );

        /// <summary>
        /// 伝送データ例の名称
        /// </summary> 
        public readonly static HySString TEST_TRANINFO_NAME = new HySString( "コーディングサンプル：伝送データ取り扱い例" );

        /// <summary>
        /// GIS出力用データモデルの種類
        /// </summary>
        public readonly static HySObjectKind TEST_GIS_OUT_TESTMODEL_KIND = new HySObjectKind( "McDebugTest.McGISTest2DMeshDataGenerateModel" );

        /// <summary>
        /// GIS出力用データモデルの名称
        /// </summary>
        public readonly static HySString TEST_GIS_OUT_TESTMODEL_NAME = new HySString( "テスト用ＧＩＳメッシュデータ発生モデル" );

        #region コーディング例【流域流量発生、メッシュ流出】

        /// <summary>
        /// 入力パターン名（上面入射）
        /// </summary>
        public readonly static HySID IN_PATTERN_TOP = new HySID( "TopIn" );

        /// <summary>
        /// 入力パターン名（側出面入射）
        /// </summary>
        public readonly static HySID IN_PATTERN_LATERAL = new HySID( "Lateral" );

        /// <summary>
        /// 出力パターン名（底面流出）
        /// </summary>
        public readonly static HySID OUT_PATTERN_BOTTOM = new HySID( "BottomOut" );

        /// <summary>
        /// 出力パターン名（全要素流出）
        /// </summary>
        public readonly static HySID OUT_PATTERN_ALL = new HySID( "AllCellOut" );

        /// <summary>
        /// 紐付け時：任意のデータ
        /// </summary>
        public readonly static HySID IN_OUT_PATTERN_ANY = new HySID( "ANY" );

        /// <summary>
        /// 紐付け時：任意のデータ（1つでokパターン）
        /// </summary>
        public readonly static HySID IN_OUT_PATTERN_ANY_ONE = new HySID( "ANY_ONE" );

        /// <summary>
        /// 紐付け時：任意のデータ（ 2次元容認パターン ）
        /// </summary>
        public readonly static HySID IN_OUT_PATTERN_ANY_D2 = new HySID( "ANY_D2" );

        /// <summary>
        /// 紐付け時：任意のデータ（ 3次元容認パターン ）
        /// </summary>
        public readonly static HySID IN_OUT_PATTERN_ANY_D3 = new HySID( "ANY_D3" );

        #endregion
    }

    /// <summary>
    /// キネマティックウエーブモデルのクラス
    /// </summary>
    public class McSampleKinematicWave : McForecastModelBase
    {
        /// <summary>
        /// モデル固有のパラメータ
        /// </summary>
        private McSampleKinematicWaveCalInfo m_KMdlInf = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McSampleKinematicWave() : base()
        {
        }

        /// <summary>
        /// 受信データと接続するためのチェック処理
        /// ・接続形態、データタイプ、データ数のチェック
        /// ・：共通チェック
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lInputDataNum">入力セルデータ数</param>
        /// <param name="csInputCellData">入力セルデータ</param>
        /// <returns>チェック結果</returns>
        protected override bool ReceiveConnectionCheck(
            ref McStructErrorInfo csErrorInf,
            Int64 lInputDataNum,
            McReceiveCellDataIF[] csInputCellData
            )
        {
            // Starts true and is cleared by each failed test; the loop does not stop at a failure,
            // so one pass records every problem in csErrorInf.
            bool blRet = true;

            // 入力データ数チェック
            if( 0 == lInputDataNum )
            {
                // Having no input at all is an error here, whereas having no output is only a
                // warning in SendConnectionCheck.
                csErrorInf.AddCheckErrorData( GetID(), McModelSampleDefine.KINEMATIC_WAVE_KIND, Properties.Resources.STATEMENT_NO_REC_DATA );
                blRet = false;
            }

            // 流入量セルデータ数取得
            m_KMdlInf.m_lTopInDataNum = 0;
            // Counts are reset so that a repeated check does not add to an earlier call's counts;
            // they size the index arrays built below and bound the loops in Calculate.
            m_KMdlInf.m_lSideInDataNum = 0;

            // 入力データ数分ループ
            for( Int64 lCnt = 0; lCnt < lInputDataNum; lCnt++ )
            {
                // 入力パターンが上面入射の場合
                if( McModelSampleDefine.IN_PATTERN_TOP.Equals( csInputCellData[lCnt].GetReceivePatternID() ) )
                {
                    m_KMdlInf.m_lTopInDataNum++;
                }
                // 入力パターンが側方入射の場合
                else if( McModelSampleDefine.IN_PATTERN_LATERAL.Equals( csInputCellData[lCnt].GetReceivePatternID() ) )
                {
                    m_KMdlInf.m_lSideInDataNum++;
                }
                // 入力パターンが上面入射か側方入射以外の場合
                else
                {
                    // Any pattern other than TopIn or Lateral fails the check, and the message
                    // names the upper element ID of that port.
                    csErrorInf.AddCheckErrorData(
                        GetID(),
                        McModelSampleDefine.KINEMATIC_WAVE_KIND,
                        Properties.Resources.STATEMENT_UNEXPECT_REC_DATA_TYPE_R + csInputCellData[lCnt].GetUpperElementID().ToString() + ")" );
                    blRet = false;
                }

                // 入力データ型数
                Int64 lDimType = 0, lDimNum = 0, lComplexType = 0, lValueNum = 0;
                // 入力データ次元数取得
                Int64 lDimNo = csInputCellData[lCnt].GetDimension( ref lDimType, ref lDimNum, ref lComplexType, ref lValueNum );
                // Only a one-dimensional port whose dimension value is 1 has its value count
                // tested; Calculate reads one value from each input port, so at least one is
                // needed. Ports of other shapes pass this test.
                if( 1 == lDimNo && 1 == lDimType )
                {
                    // 値数が１より小さい場合
                    if( 1 > lValueNum )
                    {
                        csErrorInf.AddCheckErrorData(
                            GetID(),
                            McModelSampleDefine.KINEMATIC_WAVE_KIND,
                            Properties.Resources.STATEMENT_VAL_NUM_SHORT_R + csInputCellData[lCnt].GetUpperElementID().ToString() + ")" );
                        blRet = false;
                    }
                }
            }

            // チェックのNG個所がない
            if( true == blRet )
            {
                // マッピングモデル相互変換情報
                McModelCellCorrespondenceInf csCorrespondence = null;
                // Arrays are sized from the first pass's counts, and the second pass repeats the
                // same pattern tests in the same order, so it fills each array exactly; for ports
                // [Top, Lateral, Top], m_lTopInIdx becomes {0, 2} and m_lSideInIdx {1}.
                m_KMdlInf.m_lTopInIdx = new Int64[m_KMdlInf.m_lTopInDataNum];
                m_KMdlInf.m_lSideInIdx = new Int64[m_KMdlInf.m_lSideInDataNum];
                // m_lInQIdx runs parallel to m_lSideInIdx: entry k is the cell of this model that
                // lateral port k flows into. It must lie in 0..m_lCelNumber-1, because Calculate
                // indexes m_dInQ with it.
                m_KMdlInf.m_lInQIdx = new Int64[m_KMdlInf.m_lSideInDataNum];
                Int64 lTopCnt = 0;
                Int64 lSideCnt = 0;
                // 入力データ数分ループ
                for( Int64 lCnt = 0; lCnt < lInputDataNum; lCnt++ )
                {
                    // マッピングモデル相互変換情報に変換
                    csCorrespondence = csInputCellData[lCnt].GetCellIDData() as McModelCellCorrespondenceInf;

                    // 入力パターンが上面入射の場合
                    if( McModelSampleDefine.IN_PATTERN_TOP.Equals( csInputCellData[lCnt].GetReceivePatternID() ) )
                    {
                        // Stores the port's position in csInputCellData, not a cell number, so
                        // Calculate can reach the port directly.
                        m_KMdlInf.m_lTopInIdx[lTopCnt] = lCnt;

                        lTopCnt++;
                    }
                    // 入力パターンが側方入射の場合
                    else if( McModelSampleDefine.IN_PATTERN_LATERAL.Equals( csInputCellData[lCnt].GetReceivePatternID() ) )
                    {
                        m_KMdlInf.m_lSideInIdx[lSideCnt] = lCnt;

                        // When the port carries no correspondence info, the lateral inflow goes to
                        // m_lDefaultInLQ, which is cell 20 with the SetProperty fallback values.
                        if( null != csCorrespondence )
                        {
                            Int64 lIndexDim = 0;
                            // lIndexDim reports how many index entries exist. Only entry 0 is
                            // used, so a lateral port mapped to several lower cells feeds only the
                            // first one.
                            McModelCellCorrespondenceInf.McCellIdxInf[] csCellIndex = csCorrespondence.GetCellIdxInf( ref lIndexDim );
                            if( 0 < lIndexDim )
                            {
                                m_KMdlInf.m_lInQIdx[lSideCnt] = csCellIndex[0].m_lLowerModelCellIndexDim1;
                            }
                            // 下位モデルが指定されていない場合はデフォルト値のセルへの流入とする
                            else
                            {
                                m_KMdlInf.m_lInQIdx[lSideCnt] = m_KMdlInf.m_lDefaultInLQ;
                            }
                        }
                        else
                        {
                            m_KMdlInf.m_lInQIdx[lSideCnt] = m_KMdlInf.m_lDefaultInLQ;
                        }
                        lSideCnt++;
                    }
                }
            }

            // True only if every port passed; the index arrays are rebuilt only in that case.
            return blRet;
        }

        /// <summary>
        /// 送信データと接続するためのチェック処理
        /// ・接続形態、データタイプ、データ数のチェック
        /// ・：共通チェック
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lOutputDataNum">出力セル数（送信データ数）</param>
        /// <param name="csOutputCellData">送信セルデータ</param>
        /// <returns>チェック結果</returns>
        protected override bool SendConnectionCheck(
            ref McStructErrorInfo csErrorInf,
            Int64 lOutputDataNum,
            McSendCellDataIF[] csOutputCellData
            )
        {
            // As in ReceiveConnectionCheck, every port is tested before returning, so all errors
            // are collected together.
            bool blRet = true;

            // 出力データ数チェック
            if( 0 == lOutputDataNum )
            {
                // Having no send port adds only a warning and leaves blRet true, so the model
                // still connects; the output index arrays are then empty and DataFusion writes
                // nothing.
                csErrorInf.AddCheckWarningData( GetID(), McModelSampleDefine.KINEMATIC_WAVE_KIND, Properties.Resources.STATEMENT_NO_SND_PORT );
            }

            // 出力パターン毎のデータ数取得
            m_KMdlInf.m_lLastOutDataNum = 0;
            // Reset before counting so that repeated checks start from zero; these counts bound
            // the loops in DataFusion.
            m_KMdlInf.m_lAllOutDataNum = 0;

            // 出力データ数分ループ
            for( Int64 lCnt = 0; lCnt < lOutputDataNum; lCnt++ )
            {
                // 出力パターンが底面流出の場合
                if( McModelSampleDefine.OUT_PATTERN_BOTTOM.Equals( csOutputCellData[lCnt].GetSendPatternID() ) )
                {
                    m_KMdlInf.m_lLastOutDataNum++;
                }
                // 出力パターンが全要素流出の場合
                else if( McModelSampleDefine.OUT_PATTERN_ALL.Equals( csOutputCellData[lCnt].GetSendPatternID() ) )
                {
                    m_KMdlInf.m_lAllOutDataNum++;
                }
                // 出力パターンが底面流出か全要素流出以外の場合
                else
                {
                    // An unknown send pattern fails the check; unlike the receive message, this
                    // one does not name the port.
                    csErrorInf.AddCheckErrorData(
                        GetID(),
                        McModelSampleDefine.KINEMATIC_WAVE_KIND,
                        Properties.Resources.STATEMENT_UNEXPECT_DATA_TYPE );
                    blRet = false;
                }

                // 出力データ型数
                Int64 lDimType = 0, lDimNum = 0, lComplexType = 0, lValueNum = 0;
                // 出力データ次元数取得
                Int64 lDimNo = csOutputCellData[lCnt].GetDimension( ref lDimType, ref lDimNum, ref lComplexType, ref lValueNum );
                // A single-cell one-dimensional port needs at least three values, because
                // DataFusion writes discharge, depth and velocity into slots 0, 1 and 2.
                if( 1 == lDimNo && 1 == lDimType )
                {
                    // 値数が3より小さい場合
                    if( 3 > lValueNum )
                    {
                        csErrorInf.AddCheckErrorData(
                            GetID(),
                            McModelSampleDefine.KINEMATIC_WAVE_KIND,
                            Properties.Resources.STATEMENT_VAL_NUM_SHORT_S + csOutputCellData[lCnt].GetLowerElementID().ToString() + ")" );
                        blRet = false;
                    }
                }
                else if( 1 == lDimNo && 1 < lDimType )
                {
                    // セル数が自分のセル数より小さい場合
                    if( m_KMdlInf.m_lCelNumber > lDimType )
                    {
                        // For a multi-cell port, lDimType is compared with m_lCelNumber because an
                        // all-cell output writes one port cell per model cell; a 30-cell port on a
                        // 50-cell model fails here.
                        csErrorInf.AddCheckErrorData(
                            GetID(),
                            McModelSampleDefine.KINEMATIC_WAVE_KIND,
                            Properties.Resources.STATEMENT_SELLDIM + "(" + csOutputCellData[lCnt].GetTranInfoKind().ToString() + ")" + Properties.Resources.STATEMENT_IS_TOO_SHORT_S + csOutputCellData[lCnt].GetLowerElementID().ToString() + ")" );
                        blRet = false;
                    }
                    // 値数が3より小さい場合
                    if( 3 > lValueNum )
                    {
                        // Multi-cell ports also need three values per cell, for the same three
                        // quantities.
                        csErrorInf.AddCheckErrorData(
                            GetID(),
                            McModelSampleDefine.KINEMATIC_WAVE_KIND,
                            Properties.Resources.STATEMENT_VAL_NUM_SHORT_S + csOutputCellData[lCnt].GetLowerElementID().ToString() + ")" );
                        blRet = false;
                    }
                }
            }

            // チェックのNG個所がない
            if( true == blRet )
            {
                // The index arrays are built by the same two-pass scheme as the receive side and
                // hold positions in csOutputCellData.
                m_KMdlInf.m_lLastOutIdx = new Int64[m_KMdlInf.m_lLastOutDataNum];
                m_KMdlInf.m_lAllOutIdx = new Int64[m_KMdlInf.m_lAllOutDataNum];
                Int64 lLastCnt = 0;
                Int64 lAllCnt = 0;

                // 出力データ数分ループ
                for( Int64 lCnt = 0; lCnt < lOutputDataNum; lCnt++ )
                {
                    // 出力パターンが底面流出の場合
                    if( McModelSampleDefine.OUT_PATTERN_BOTTOM.Equals( csOutputCellData[lCnt].GetSendPatternID() ) )
                    {
                        m_KMdlInf.m_lLastOutIdx[lLastCnt] = lCnt;

                        lLastCnt++;
                    }
                    // 出力パターンが全要素流出の場合
                    else if( McModelSampleDefine.OUT_PATTERN_ALL.Equals( csOutputCellData[lCnt].GetSendPatternID() ) )
                    {
                        m_KMdlInf.m_lAllOutIdx[lAllCnt] = lCnt;

                        lAllCnt++;
                    }
                }
            }

            // False if any send port failed; the output index arrays are then left as they were.
            return blRet;
        }

        /// <summary>
        /// 初期化処理
        /// 初期化で作成したデータをcsInputCellData内に保存する処理を合わせて実装することで任意データ作成の方式となります。
        /// </summary>
        /// <param name="csInitialData">初期化データ（必要無い場合はNULLとなる）</param>
        /// <param name="lInputDataNum">入力セルデータ数</param>
        /// <param name="csInputCellData">入力セルデータ</param>
        /// <returns>常にtrue</returns>
        protected override bool Initialize(
            ref McPropertyInfoRoot csInitialData,
            Int64 lInputDataNum,
            ref McReceiveCellDataIF[] csInputCellData
            )
        {
            // Initialization happens only when csInitialData is an McInitialInfo. For null or any
            // other type, the arrays keep the values SetProperty gave them (depth 1, velocity and
            // discharge 0), and true is still returned.
            McInitialInfo csUseInitialData = csInitialData as McInitialInfo;
            if( null != csUseInitialData )
            {
                // 各セルの水深
                Double dH = 0;
                csUseInitialData.GetInfo( "H_Initial", ref dH );
                // 上流端の流量
                Double dQ = 200 + 1800 * Math.Pow( ( 0 * Math.Exp( 1 ) ), 10 );
                // The starting expression reduces to 200, since 0 times e is 0 and 0 to the tenth
                // power is 0; Q_Initial is then read into the same variable.
                csUseInitialData.GetInfo( "Q_Initial", ref dQ );
                // 各セルの平均流速
                Double dV = 0;
                csUseInitialData.GetInfo( "V_Initial", ref dV );

                // Each cell gets the normal depth from Manning's formula solved for depth, h =
                // (n²Q²/S)^0.3, and then V = Q/h. The same Q is used in every cell, giving uniform
                // steady flow. With n = 0.03, S = 1/2000 and Q = 200: 0.0009 × 40000 / 0.0005 =
                // 72000, 72000^0.3 ≈ 28.6, so V ≈ 7.0.
                for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
                {
                    // 定常流を仮定した時の水深を求める
                    dH = Math.Pow( m_KMdlInf.m_dRough[lCnt] * m_KMdlInf.m_dRough[lCnt] * dQ * dQ / m_KMdlInf.m_dSlope[lCnt], ( 0.3 ) );

                    // 平均流速を求める
                    dV = dQ / dH;

                    // 水深セット
                    m_KMdlInf.m_dH[lCnt] = dH;
                    // 平均流速セット
                    m_KMdlInf.m_dV[lCnt] = dV;
                    // 流量セット
                    m_KMdlInf.m_dQ[lCnt] = dQ;
                }
            }

            // Returns true whether or not anything was initialised.
            return true;
        }

        /// <summary>
        /// セルモデルの計算処理部分
        /// </summary>
        /// <param name="lInputDataNum">入力セルデータ数</param>
        /// <param name="csInputCellData">入力セルデータ</param>
        /// <returns>0固定</returns>
        protected override long Calculate(
            Int64 lInputDataNum,
            ref McReceiveCellDataIF[] csInputCellData
            )
        {
            // 流入量
            Double dDataA = 0;

            // 上面入射流量
            Double dTopIn = 0;

            // 時刻のインデックス
            Int64 lTimeCnt = 0;

            // 1時刻の流入量（上面）
            HySCellData csBufCell;
            // 上面入射を足し込む
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lTopInDataNum; lCnt++ )
            {
                // lTimeCnt stays 0, so each top port contributes the value of its interpolated
                // cell 0 at the first time index. All top ports are summed into one upstream
                // inflow, e.g. 30000 and 10000 give 40000.
                csBufCell = csInputCellData[m_KMdlInf.m_lTopInIdx[lCnt]].GetInterpolatedCell( 0 );
                dTopIn += csInputCellData[m_KMdlInf.m_lTopInIdx[lCnt]].Data( csBufCell, lTimeCnt );
            }

            // 初期化
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
            {
                // m_dInQ is cleared every step so that lateral inflow is not carried into the next
                // step; several lateral ports aimed at the same cell add together below.
                m_KMdlInf.m_dInQ[lCnt] = 0;
            }

            // 1時刻の流入量（側方）
            // 側方入射データ分ループ
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lSideInDataNum; lCnt++ )
            {
                // Each lateral value is divided by m_dWidth and added to the cell that m_lInQIdx
                // names; e.g. 400 into cell 20 with width 200 adds 2 to m_dInQ[20].
                csBufCell = csInputCellData[m_KMdlInf.m_lSideInIdx[lCnt]].GetInterpolatedCell( 0 );
                dDataA = csInputCellData[m_KMdlInf.m_lSideInIdx[lCnt]].Data( csBufCell, lTimeCnt );
                // 側方入射を足し込む
                m_KMdlInf.m_dInQ[m_KMdlInf.m_lInQIdx[lCnt]] += dDataA / m_KMdlInf.m_dWidth;
            }

            // 上流端流量
            Double dUpQ = dTopIn / m_KMdlInf.m_dWidth;
            // 微小時間
            Double dDlt = m_csDltTime.GetTime();
            // 質量保存則の式の左辺部分（h_tmp）
            Double[] dHtmp = new Double[m_KMdlInf.m_lCelNumber];

            // 上流端の値を代入
            // 水深をManning式より求める
            dHtmp[0] = Math.Pow( m_KMdlInf.m_dRough[0] * m_KMdlInf.m_dRough[0] * dUpQ * dUpQ / m_KMdlInf.m_dSlope[0], ( 0.3 ) );

            // それ以外
            Double dHt = 0;
            // Cell 0 was set above from the upstream unit discharge (40000 / 200 = 200 in the
            // earlier example). Cells 1 onward take an explicit upwind step of dh/dt + (5/3)V
            // dh/dx = q, using the cell, its upstream neighbour and the lateral inflow of cell
            // i-1. All inputs are previous-step values, which is why results go to dHtmp first.
            // With V = 2, h = 1.2 and 1.0, dx = 2000, q = 0 and dt = 72: 5/3 × 2 × 0.2 / 2000 ≈
            // 0.000333, so the new depth is 1.2 − 0.024 = 1.176.
            for( Int64 lCnt = 1; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
            {
                // （h_i^t-h_(i-1)^t）/Δx
                dHt = 5.0 / 3 * m_KMdlInf.m_dV[lCnt] * ( m_KMdlInf.m_dH[lCnt] - m_KMdlInf.m_dH[lCnt - 1] ) / m_KMdlInf.m_dCelLength - m_KMdlInf.m_dInQ[lCnt - 1] / ( m_KMdlInf.m_dCelLength );
                // h_i^t-Δt(（h_i^t-h_(i-1)^t）/Δx+q_(i-1)^t/Δx)
                dHtmp[lCnt] = m_KMdlInf.m_dH[lCnt] - dHt * dDlt;
            }

            // Depths are committed only after every dHtmp is known. Velocity then follows from
            // Manning, V = h^(2/3) S^(1/2) / n, and discharge from V × h × m_dWidth, so m_dQ is
            // total flow while dUpQ and m_dInQ are per unit width. With h = 1, n = 0.03 and S =
            // 1/2000, V ≈ 0.745 and Q ≈ 149. A negative depth makes Math.Pow return NaN.
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
            {
                // 水深を計算
                m_KMdlInf.m_dH[lCnt] = dHtmp[lCnt];

                // 平均流速を計算
                m_KMdlInf.m_dV[lCnt] = 1 / m_KMdlInf.m_dRough[lCnt] * Math.Pow( m_KMdlInf.m_dH[lCnt], ( 2.0 / 3 ) ) * Math.Pow( m_KMdlInf.m_dSlope[lCnt], ( 0.5 ) );
                // 流量
                m_KMdlInf.m_dQ[lCnt] = m_KMdlInf.m_dV[lCnt] * m_KMdlInf.m_dH[lCnt] * m_KMdlInf.m_dWidth;
            }


            // Returns 0 on every path.
            return 0;
        }

        /// <summary>
        /// セルモデルのデータ送信作成フェーズ（自モデル計算実行後に行われる）
        /// </summary>
        /// <param name="lOutputDataNum">出力セル数（送信データ数）</param>
        /// <param name="csOutputCellData">送信セルデータ</param>
        /// <returns>0固定</returns>
        protected override long DataFusion(
            Int64 lOutputDataNum,
            ref McSendCellDataIF[] csOutputCellData
            )
        {
            // 底面流出データ取得
            HySCellData[] csDataD1 = null;
            // 底面流出データ分ループ
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lLastOutDataNum; lCnt++ )
            {
                // 1次元セルデータ
                csDataD1 = csOutputCellData[m_KMdlInf.m_lLastOutIdx[lCnt]].PrepareSendCellD1();

                // 最下流セルの流量、水深、平均流速をセットする。
                csDataD1[0].m_dData[0] = m_KMdlInf.m_dQ[m_KMdlInf.m_lCelNumber - 1];
                // Slot order is discharge, depth, velocity, matching the three-value minimum set
                // in SendConnectionCheck; bottom ports receive only the last, most downstream
                // cell.
                csDataD1[0].m_dData[1] = m_KMdlInf.m_dH[m_KMdlInf.m_lCelNumber - 1];
                csDataD1[0].m_dData[2] = m_KMdlInf.m_dV[m_KMdlInf.m_lCelNumber - 1];

            }


            // ALLセル出力取得
            // ALLセル出力データ分ループ
            for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lAllOutDataNum; lCnt++ )
            {
                // 1次元セルデータ
                csDataD1 = csOutputCellData[m_KMdlInf.m_lAllOutIdx[lCnt]].PrepareSendCellD1();

                // セル数分ループ
                for( Int64 lCntCell = 0; lCntCell < m_KMdlInf.m_lCelNumber; lCntCell++ )
                {
                    // 各セルの流量、水深、平均流速をセットする。
                    csDataD1[lCntCell].m_dData[0] = m_KMdlInf.m_dQ[lCntCell];
                    // Port cell lCntCell mirrors model cell lCntCell, which depends on
                    // SendConnectionCheck having required at least m_lCelNumber cells for
                    // multi-cell ports.
                    csDataD1[lCntCell].m_dData[1] = m_KMdlInf.m_dH[lCntCell];
                    csDataD1[lCntCell].m_dData[2] = m_KMdlInf.m_dV[lCntCell];
                }
            }
            // 送信データデバック表示
            McLog.DebugOut( GetSimulationTime(), m_csElement.GetID(), "McSampleKinematicWave", "DataFusion", " m_KMdlInf.m_dQ[0]=" + m_KMdlInf.m_dQ[0].ToString() );
            // Returns 0 on every path; the debug line above logs only the discharge of cell 0.
            return 0;
        }

        /// <summary>
        /// コンポーネント固有のプロパティ情報設定処理
        /// 内部パラメータへのプロパティ情報設定
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルモデルプロパティ</param>
        /// <returns>常にtrue</returns>
        public override bool SetProperty( McCellModelPropertyIF csCellMdlPropertyInfo )
        {
            // Binds m_KMdlInf to the base class's m_csCalInfo. The explicit cast throws
            // InvalidCastException for any other type, and every other method reads through
            // m_KMdlInf, so this must run before the connection checks.
            m_KMdlInf = (McSampleKinematicWaveCalInfo) m_csCalInfo;

            // When the argument is not an McCellModelPropertyInfo, including null, the hard-coded
            // values in the else branch are used instead.
            McCellModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if( null != csPropertyInfo )
            {
                // モデル内部時間刻みの取得
                m_csDltTime = new HySTime( csPropertyInfo.GetStepTime() );
                // ①プロパティ情報を内部クラスにセットする

                //計算セル数
                csPropertyInfo.GetInfo( "m_lCelNumber", ref m_KMdlInf.m_lCelNumber );
                // 粗度
                Double dRough = 0.03;
                // One roughness value and one slope value are read here, and the loop below
                // spreads each of them over all cells.
                csPropertyInfo.GetInfo( "m_dRough", ref dRough );
                // 勾配
                Double dSlope = 2000;
                csPropertyInfo.GetInfo( "m_dSlope", ref dSlope );
                // 各セルの水深[m]
                m_KMdlInf.m_dH = new Double[m_KMdlInf.m_lCelNumber];
                // 平均流速[m/s]
                m_KMdlInf.m_dV = new Double[m_KMdlInf.m_lCelNumber];
                // 流量[m3/s]
                m_KMdlInf.m_dQ = new Double[m_KMdlInf.m_lCelNumber];
                // 粗度
                m_KMdlInf.m_dRough = new Double[m_KMdlInf.m_lCelNumber];
                // 勾配
                m_KMdlInf.m_dSlope = new Double[m_KMdlInf.m_lCelNumber];
                // 側方流入量
                m_KMdlInf.m_dInQ = new Double[m_KMdlInf.m_lCelNumber];
                // Every cell starts at depth 1 with zero velocity, discharge and lateral inflow;
                // Initialize may later replace depth, velocity and discharge.
                for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
                {
                    m_KMdlInf.m_dH[lCnt] = 1;
                    m_KMdlInf.m_dV[lCnt] = 0;
                    m_KMdlInf.m_dQ[lCnt] = 0;
                    m_KMdlInf.m_dRough[lCnt] = dRough;
                    m_KMdlInf.m_dSlope[lCnt] = dSlope;
                    m_KMdlInf.m_dInQ[lCnt] = 0;
                }
                // 計算領域の全長[m]
                csPropertyInfo.GetInfo( "m_dLength", ref m_KMdlInf.m_dLength );
                // Cell length is total length divided by cell count, e.g. 100000 / 50 = 2000. The
                // division is floating-point, so a zero count gives infinity or NaN instead of
                // throwing.
                m_KMdlInf.m_dCelLength = m_KMdlInf.m_dLength / m_KMdlInf.m_lCelNumber;
                // 側方入射流量の分配幅
                csPropertyInfo.GetInfo( "m_dWidth", ref m_KMdlInf.m_dWidth );
                // デフォルト値
                csPropertyInfo.GetInfo( "m_inLQ", ref m_KMdlInf.m_lDefaultInLQ );

            }



            // デフォルト値
            else
            {
                // モデル内部時間刻みの取得
                m_csDltTime = new HySTime( 72 );

                // Fallback setup: 50 cells, time step 72, roughness 0.03, slope 1/2000, length
                // 100000 (2000 per cell), width 200, and lateral inflow defaulting to cell 20.
                m_KMdlInf.m_lCelNumber = 50;
                m_KMdlInf.m_dH = new Double[m_KMdlInf.m_lCelNumber];
                m_KMdlInf.m_dV = new Double[m_KMdlInf.m_lCelNumber];
                m_KMdlInf.m_dQ = new Double[m_KMdlInf.m_lCelNumber];
                m_KMdlInf.m_dRough = new Double[m_KMdlInf.m_lCelNumber];
                m_KMdlInf.m_dSlope = new Double[m_KMdlInf.m_lCelNumber];
                m_KMdlInf.m_dInQ = new Double[m_KMdlInf.m_lCelNumber];

                // m_dInQ is not set in this loop; a newly created Double array already holds
                // zeros.
                for( Int64 lCnt = 0; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
                {
                    m_KMdlInf.m_dH[lCnt] = 1;
                    m_KMdlInf.m_dV[lCnt] = 0;
                    m_KMdlInf.m_dQ[lCnt] = 0;
                    m_KMdlInf.m_dRough[lCnt] = 0.03;
                    // The double literal matters: 1 / 2000 would be integer division and give 0.
                    m_KMdlInf.m_dSlope[lCnt] = 1 / 2000.0;
                }
                m_KMdlInf.m_dLength = 100000.0;
                m_KMdlInf.m_dCelLength = 100000.0 / m_KMdlInf.m_lCelNumber;
                m_KMdlInf.m_dWidth = 200;
                // This cell number must stay below m_lCelNumber, because Calculate uses it as an
                // index into m_dInQ.
                m_KMdlInf.m_lDefaultInLQ = 20;
            }

            // Returns true whichever branch ran.
            return true;
        }

        /// <summary>
        /// コンポーネント固有のプロパティ情報オンライン設定処理
        /// 内部パラメータへのプロパティ情報設定
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルモデルプロパティ</param>
        /// <returns>常にtrue</returns>
        public override bool SetOnlineProperty( McCellModelPropertyIF csCellMdlPropertyInfo )
        {
            // Unlike SetProperty, this method does not rebind m_KMdlInf, so SetProperty must
            // already have run; without an McCellModelPropertyInfo nothing changes and true is
            // returned.
            McCellModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if( null != csPropertyInfo )
            {
                // モデル内部時間刻みの取得
                m_csDltTime = new HySTime( csPropertyInfo.GetStepTime() );
                // ①プロパティ情報を内部クラスにセットする

                //計算セル数
                Int64 lOldCelNumber = m_KMdlInf.m_lCelNumber;
                // The old count is kept so that only cells beyond it get starting values in the
                // loop below.
                csPropertyInfo.GetInfo( "m_lCelNumber", ref m_KMdlInf.m_lCelNumber );
                // 粗度
                Double dRough = 0.03;
                csPropertyInfo.GetInfo( "m_dRough", ref dRough );
                // 勾配
                Double dSlope = 2000;
                // These values reach only the cells added below; existing cells keep the roughness
                // and slope they already had.
                csPropertyInfo.GetInfo( "m_dSlope", ref dSlope );
                // The cell arrays follow a changed cell count, keeping the state of the cells that
                // stay; added cells start as SetProperty starts them.
                Array.Resize( ref m_KMdlInf.m_dH, (int)m_KMdlInf.m_lCelNumber );
                // Array.Resize takes an int, so the Int64 count is cast; a negative count makes it
                // throw ArgumentOutOfRangeException.
                Array.Resize( ref m_KMdlInf.m_dV, (int)m_KMdlInf.m_lCelNumber );
                Array.Resize( ref m_KMdlInf.m_dQ, (int)m_KMdlInf.m_lCelNumber );
                Array.Resize( ref m_KMdlInf.m_dRough, (int)m_KMdlInf.m_lCelNumber );
                Array.Resize( ref m_KMdlInf.m_dSlope, (int)m_KMdlInf.m_lCelNumber );
                Array.Resize( ref m_KMdlInf.m_dInQ, (int)m_KMdlInf.m_lCelNumber );
                // When the count shrinks, this loop does not run and Array.Resize drops the
                // downstream cells. When it grows, e.g. from 50 to 60, cells 50 to 59 get depth 1
                // plus the new roughness and slope, while their velocity, discharge and lateral
                // inflow are the zeros that Array.Resize fills in.
                for( Int64 lCnt = lOldCelNumber; lCnt < m_KMdlInf.m_lCelNumber; lCnt++ )
                {
                    m_KMdlInf.m_dH[lCnt] = 1;
                    m_KMdlInf.m_dRough[lCnt] = dRough;
                    m_KMdlInf.m_dSlope[lCnt] = dSlope;
                }

                // 計算領域の全長[m]
                csPropertyInfo.GetInfo( "m_dLength", ref m_KMdlInf.m_dLength );
                // Recomputed with the new count, so Calculate's cell length follows both a changed
                // length and a changed count.
                m_KMdlInf.m_dCelLength = m_KMdlInf.m_dLength / m_KMdlInf.m_lCelNumber;
                // 側方入射流量の分配幅
                csPropertyInfo.GetInfo( "m_dWidth", ref m_KMdlInf.m_dWidth );
                // デフォルト値
                csPropertyInfo.GetInfo( "m_inLQ", ref m_KMdlInf.m_lDefaultInLQ );
            }


            // The index arrays from the connection checks are left as they were, so lateral target
            // cells and all-cell output ports must still fit the new cell count.
            return true;
        }



    }
}
