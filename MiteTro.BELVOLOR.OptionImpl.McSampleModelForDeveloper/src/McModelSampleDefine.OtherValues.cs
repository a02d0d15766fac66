/*
 * Holds the fixed keys for this sample library: the library ID that McSampleModelFactory returns
 * as its factory ID, the model kinds that pick which classes it builds, the pin IDs it uses when
 * registering transfer patterns, and the display name it attaches to each kind in its catalogue.
 * Every member is a getter that builds a new HySID, HySObjectKind or HySIdentifier, or returns a
 * string literal, on each read, so no instance is ever shared between callers. The kind region and
 * the name region run in parallel, ten kinds and ten names, one name per kind.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// 定数・標識値等の定義情報クラス
    /// </summary>
    public class McModelSampleDefine
    {
        #region モデルライブラリＩＤ

        /// <summary>
        /// サンプルモデルライブラリＩＤ
        /// </summary>
        public static HySID SAMPLE_MODEL_LIB { get { return new HySID("SAMPLE_MODEL_LIB"); } }

        #endregion

        #region 対象モデルキンド

        /// <summary>
        /// 対象サンプルモデルキンド
        /// </summary>
        public static HySObjectKind KINEMATIC_WAVE_KIND { get { return new HySObjectKind("KinematicWave"); } }

        /// <summary>
        /// Kind for the flow-generating test model. The factory maps it to McTestBasin and
        /// McTestBasinCalInfo, and gives it a 72-second step and a single flow output on
        /// OUT_PATTERN_BOTTOM with no input pins.
        /// </summary>
        public static HySObjectKind BASIN { get { return new HySObjectKind("Basin"); } }

        /// <summary>
        /// デバック用のファイルアウトモデル
        /// </summary>
        public static HySObjectKind TEST_FILE_OUT_KIND { get { return new HySObjectKind("TestFileOut"); } }

        /// <summary>
        /// デバック用のファイルインモデル
        /// </summary>
        public static HySObjectKind TEST_FILE_IN_KIND { get { return new HySObjectKind("TestFileIn"); } }

        /// <summary>
        /// デバック用の2次元ファイルインモデル
        /// </summary>
        public static HySObjectKind TEST_2DCSV_FILE_IN_KIND { get { return new HySObjectKind("Test2DFileIn"); } }

        /// <summary>
        /// デバック用の3次元ファイルアウトモデル
        /// </summary>
        public static HySObjectKind TEST_D3CSV_FILE_OUT_KIND { get { return new HySObjectKind("TestD3FileOut"); } }

        /// <summary>
        /// デバック用の3次元ファイルインモデル
        /// </summary>
        public static HySObjectKind TEST_D3CSV_FILE_IN_KIND { get { return new HySObjectKind("TestD3FileIn"); } }

        /// <summary>
        /// モデル開発者向けのコーディング例モデル
        /// </summary>
        public static HySObjectKind CODE_SAMPLE_MODEL_KIND { get { return new HySObjectKind("CodeSampleModel"); } }

        /// <summary>
        /// Kind for the transfer-data example. The factory maps it to TranInfoInOutSampleModel and
        /// TranInfoInOutSampleCalInfo, and registers one input pin and one output pin for each of
        /// 13 transfer layouts.
        /// </summary>
        public static HySObjectKind TEST_TRANINFO_KIND { get { return new HySObjectKind("TestTransmissionData"); } }

        /// <summary>
        /// Kind for the model that generates two-dimensional GIS mesh data. The factory maps it to
        /// McGISTest2DMeshDataGenerateModel and McGISTest2DMeshDataGenerateInfo, with one GIS mesh
        /// output pin.
        /// </summary>
        public static HySObjectKind TEST_GIS_OUT_TESTMODEL_KIND { get { return new HySObjectKind("TestGISMeshDataGenerateModel"); } }
        #endregion

        #region ピンモードＩＤ値

        /// <summary>
        /// 上流入力ピンＩＤ値
        /// </summary>
        public static HySIdentifier IN_PATTERN_TOP { get { return new HySIdentifier("IN_PAT_1"); } }
        /// <summary>
        /// 側方入力ピンＩＤ値
        /// </summary>
        public static HySIdentifier IN_PATTERN_LATERAL { get { return new HySIdentifier("IN_PAT_2"); } }
        /// <summary>
        /// 下流出力ピンＩＤ値
        /// </summary>
        public static HySIdentifier OUT_PATTERN_BOTTOM { get { return new HySIdentifier("OUT_PAT_1"); } }
        /// <summary>
        /// すべてのセルから出力ピンＩＤ値　
        /// </summary>
        public static HySIdentifier OUT_PATTERN_ALL { get { return new HySIdentifier("OUT_PAT_2"); } }

        /// <summary>
        /// 任意入出力用のピンＩＤ値
        /// </summary>
        public static HySIdentifier IN_OUT_PATTERN_ANY { get { return new HySIdentifier("ALL_ANY_DATA"); } }
        /// <summary>
        /// 任意入出力用のピンＩＤ値
        /// </summary>
        public static HySIdentifier IN_OUT_PATTERN_ANY_ONE { get { return new HySIdentifier("ALL_ANY_DATA_ONE"); } }
        /// <summary>
        /// 任意入出力用のピンＩＤ値　D2
        /// </summary>
        public static HySIdentifier IN_OUT_PATTERN_ANY_D2 { get { return new HySIdentifier("ALL_ANY_DATA_D2"); } }
        /// <summary>
        /// 任意入出力用のピンＩＤ値　D3
        /// </summary>
        public static HySIdentifier IN_OUT_PATTERN_ANY_D3 { get { return new HySIdentifier("ALL_ANY_DATA_D3"); } }


        #endregion

        #region 対象モデル名称

        /// <summary>
        /// 対象サンプルモデル名称
        /// </summary>
        public static string KINEMATIC_WAVE_NAME { get { return "簡易河道モデル【サンプル】"; } }

        /// <summary>
        /// Display name the factory pairs with BASIN when it builds the catalogue entry for that
        /// kind.
        /// </summary>
        public static string BASIN_NAME { get { return "流量発生モデル【テスト用】"; } }

        /// <summary>
        /// デバック用のファイルアウトモデル
        /// </summary>
        public static string TEST_FILE_OUT_NAME { get { return "テストファイル出力モデル"; } }

        /// <summary>
        /// デバック用のファイルインモデル
        /// </summary>
        public static string TEST_FILE_IN_NAME { get { return "テストファイル入力モデル"; } }

        /// <summary>
        /// デバック用の2次元ファイルインモデル
        /// </summary>
        public static string TEST_2DCSV_FILE_IN_NAME { get { return "テスト２次元ファイル入力モデル"; } }

        /// <summary>
        /// デバック用の3次元ファイルアウトモデル
        /// </summary>
        public static string TEST_D3CSV_FILE_OUT_NAME { get { return "テスト３次元ファイル出力モデル"; } }

        /// <summary>
        /// デバック用の3次元ファイルインモデル
        /// </summary>
        public static string TEST_D3CSV_FILE_IN_NAME { get { return "テスト3次元入力モデル"; } }

        /// <summary>
        /// モデル開発者向けのコーディング例モデル
        /// </summary>
        public static string CODE_SAMPLE_MODEL_NAME { get { return "コード記法サンプルモデル"; } }

        /// <summary>
        /// Display name the factory pairs with TEST_TRANINFO_KIND in its catalogue entry.
        /// </summary>
        public static string TEST_TRANINFO_NAME { get { return "各伝送データの利用事例"; } }

        /// <summary>
        /// Display name the factory pairs with TEST_GIS_OUT_TESTMODEL_KIND in its catalogue entry.
        /// </summary>
        public static string TEST_GIS_OUT_TESTMODEL_NAME { get { return "テストGIS発生モデル"; } }
        #endregion
   }
}
