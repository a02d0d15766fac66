/*
 * Builds, for each of the ten sample model kinds, the objects the host asks for: the calculation
 * model, its calculation-control object, a property set holding step time, parameters and pin
 * transfer patterns, and an initial-value set. Each Create method is an else-if chain on the kind
 * and returns null when no branch matches; the two methods that take a library ID also return null
 * when EqualFactory rejects that ID. GetCalModelInfoList builds the catalogue entries that tie
 * each kind to its display name, division and group. Kinds, names and most pin IDs come from
 * McModelSampleDefine, so adding a model needs a branch in all four Create methods plus a
 * catalogue entry.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// All four Create methods list the same ten kinds; a kind left out of one of them makes only
    /// that method return null for it, while the others still build their objects.
    /// </summary>
    public class McSampleModelFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McSampleModelFactory()
        {
        }
        /// <summary>
        /// MP用システムから呼び出されるモデルを定義して、登録・管理するクラスのファクトリＩＤ作成処理
        /// </summary>
        /// <returns>MP用システムから呼び出されるモデルを定義して、登録・管理するクラスのファクトリＩＤ</returns>
        public override HySID CreateFactoryID()
        {
            // McModelSampleDefine builds a new HySID on each read, so every call hands back a
            // fresh ID object carrying the same text.
            return McModelSampleDefine.SAMPLE_MODEL_LIB;
        }
        /// <summary>
        /// ＩＤ指定のモデルクラスをライブラリの中から生成する処理
        /// </summary>
        /// <param name="csModelKind">モデルクラスのＩＤ番号</param>
        /// <returns>ＩＤ指定のモデルクラス</returns>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            //指定したIDで、この部分で生成するクラスを選択・生成する。
            McCalModel calModel = null;

            // The else-if chain means only the first matching branch runs. No library ID is
            // checked here, unlike CreateModelProperty and CreateModelInitialInfo, so any kind
            // listed below is built whichever library the caller had in mind.
            if (csModelKind == McModelSampleDefine.KINEMATIC_WAVE_KIND)
            {
                // Each branch creates a new instance per call; nothing is cached, so two calls for
                // the same kind give two separate model objects.
                calModel = new McSampleKinematicWave();
            }
            else if (csModelKind == McModelSampleDefine.BASIN)
            {
                calModel = new McTestBasin();
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_OUT_KIND)
            {
                calModel = new McTestOutFileModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_IN_KIND)
            {
                calModel = new McTestINFileModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND)
            {
                calModel = new McTestReadD2CSVFileModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND)
            {
                calModel = new McTestOutD3CSVFileModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND)
            {
                calModel = new McTestReadD3CSVFileModel();
            }
            else if (csModelKind.Equals(McModelSampleDefine.CODE_SAMPLE_MODEL_KIND))
            {
                calModel = new SampleCodeModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_TRANINFO_KIND)
            {
                calModel = new TranInfoInOutSampleModel();
            }
            else if (csModelKind == McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND)
            {
                calModel = new McGISTest2DMeshDataGenerateModel();
            }
            // Stays null for a kind not listed above; the caller gets a null model rather than an
            // exception.
            return calModel;
        }
        /// <summary>
        /// 計算制御用クラスをライブラリの中から生成する処理
        /// </summary>
        /// <param name="csModelKind">モデルクラスのＩＤ番号</param>
        /// <returns>計算制御用クラス</returns>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            // Same kind order and null default as CreateCalModel; the control classes pair
            // one-to-one with the models built there, branch for branch, so a kind added to one
            // method needs the matching branch here.
            McCalInfo csCalKind = null;

            if (csModelKind == McModelSampleDefine.KINEMATIC_WAVE_KIND)
            {
                csCalKind = new McSampleKinematicWaveCalInfo();
            }
            else if (csModelKind == McModelSampleDefine.BASIN)
            {
                csCalKind = new McTestBasinCalInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_OUT_KIND)
            {
                csCalKind = new McTestOutFileInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_IN_KIND)
            {
                csCalKind = new McTestINFileInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND)
            {
                csCalKind = new McTestReadD2CSVFileInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND)
            {
                csCalKind = new McTestOutD3CSVFileInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND)
            {
                csCalKind = new McTestReadD3CSVFileInfo();
            }
            else if (csModelKind.Equals(McModelSampleDefine.CODE_SAMPLE_MODEL_KIND))
            {
                csCalKind = new SampleCodelCalInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_TRANINFO_KIND)
            {
                csCalKind = new TranInfoInOutSampleCalInfo();
            }
            else if (csModelKind == McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND)
            {
                csCalKind = new McGISTest2DMeshDataGenerateInfo();
            }

            // Null when the kind matched no branch, otherwise a new control object for that kind.
            return csCalKind;
        }
        /// <summary>
        /// 単一モデルのワークスペースに設置した時のモデル内部情報をライブラリの中から生成する処理
        /// </summary>
        /// <param name="csLibraryID">ライブラリＩＤ</param>
        /// <param name="csModelKind">モデルクラスのＩＤ番号</param>
        /// <returns>単一モデルのワークスペースに設置した時のモデル内部情報</returns>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Returns before building anything when the ID belongs to another library, so a known
            // kind paired with a foreign library ID still yields null.
            if(!this.EqualFactory(csLibraryID))//指定ライブラリで無い場合、処理を抜ける
                return null;

            // Typed as McCellModelPropertyInfo so the code-sample branch can store its
            // SampleCodePropertyData here too; stays null for an unknown kind.
            McCellModelPropertyInfo csPattern = null;

            //指定したIDで、単一モデルのワークスペースに設置した時のモデル内部情報を生成する。
            if (csModelKind == McModelSampleDefine.KINEMATIC_WAVE_KIND)
            {
                // Each branch follows the same steps: create the property object, set or remove
                // the step time, declare each parameter with AddInfoType and then give it a value
                // with SetInfo under the same key, and finally create, fill and register the pin
                // patterns.
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // 72 seconds per step gives 3600 / 72 = 50 steps per simulated hour; BASIN below
                // uses the same step.
                csPattern.SetStepTime(72);    //計算の時間間隔（秒）
                csPattern.AddInfoType("m_lCelNumber", "モデル内セル分割数+1", McDefine.ValKind.VIKind_LONG);
                // By its label this value is the division count plus one, so 51 stands for 50
                // divisions.
                csPattern.SetInfo("m_lCelNumber", 51);

                csPattern.AddInfoType("m_dRough", "粗度", McDefine.ValKind.VIKind_DOUBLE);
                // Values are stored under string keys, so each key given to SetInfo must match the
                // one declared by AddInfoType just before it.
                csPattern.SetInfo("m_dRough", 0.03);

                csPattern.AddInfoType("m_dSlope", "河床勾配", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dSlope", 0.0005);

                csPattern.AddInfoType("m_dLength", "河道長", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dLength", 100000);

                csPattern.AddInfoType("m_dWidth", "川幅", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dWidth", 200);

                // Counted from 0 at the upstream end per its label, so 20 marks the 21st division
                // cell.
                csPattern.AddInfoType("m_inLQ", "横流入させる分割セル番号(0相対）上流から", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_inLQ", 20);


                //各ピン別の入出力用パターンの生成、データの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //各入出力ピン毎に、ピンＩＤを指定して入出力のパターンを作成して登録
                //上流入力
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_PATTERN_TOP, McTranInfoDefine.SINGLE_CELL_SERIAL, "上流端流入") as McTranInfoPattern;

                // The count passed to CreateCellDataCharacteristic sets how many data slots each
                // cell carries; SetDataKind then fills slots 0 to count-1, here only slot 0 for
                // flow. The as cast above yields null if the created pattern is not an
                // McTranInfoPattern, and this call would then throw.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                // The filled characteristic is attached to the pattern before the pattern is
                // registered, so the pin carries its slot list from the start.
                pattern.SetCellDataCharacteristic(cell);

                // In this method interpolation is set only on receive patterns; the send patterns
                // leave it unset.
                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                // AddReceivePattern makes this an input pin; the same building steps followed by
                // AddSendPattern make an output pin instead.
                csPattern.AddReceivePattern(pattern);

                //側方入力
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_PATTERN_LATERAL, McTranInfoDefine.SINGLE_CELL_SERIAL, "支流からの横流入") as McTranInfoPattern;

                // Single-cell series with one flow slot, the same layout BASIN sends on
                // OUT_PATTERN_BOTTOM and the same as the upstream pin.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //下流出力
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.OUT_PATTERN_BOTTOM, McTranInfoDefine.SINGLE_CELL_SERIAL, "下流端出力") as McTranInfoPattern;

                // Three slots, one per quantity, filled at indexes 0, 1 and 2 with flow, stage and
                // velocity.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                // Registered as a send pattern, so this is an output pin of the kinematic-wave
                // model.
                csPattern.AddSendPattern(pattern);

                //セル全体出力
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.OUT_PATTERN_ALL, McTranInfoDefine.D1_CELL_SERIAL, "セル全体出力") as McTranInfoPattern;

                // Same three quantities as the downstream pin; the two outputs differ only in the
                // D1_CELL_SERIAL pattern kind passed above and their pin IDs.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);
            }
            else if (csModelKind == McModelSampleDefine.BASIN)
            {
                // This kind registers no receive pattern; its only pin is the flow output below.
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                csPattern.SetStepTime(72);    //計算の時間間隔（秒）

                csPattern.AddInfoType("m_dWidth", "川幅", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dWidth", 200.0);

                // The literals carry a decimal point, so SetInfo receives doubles for these
                // VIKind_DOUBLE entries: width 200.0, flows 200.0 and 2000.0, and 10.0.
                csPattern.AddInfoType("m_dQb", "流量ｂ", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dQb", 200.0);

                csPattern.AddInfoType("m_dQp", "流量ｐ", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dQp", 2000.0);

                csPattern.AddInfoType("m_dCp", "ｃ", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("m_dCp", 10.0);


                //各ピン別の入出力用パターンの生成、データの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //各入出力ピン毎に、ピンＩＤを指定して入出力のパターンを作成して登録
                //下流出力
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.OUT_PATTERN_BOTTOM, McTranInfoDefine.SINGLE_CELL_SERIAL, "下流端流出") as McTranInfoPattern;

                // One flow slot on a single-cell series, matching the layout of the kinematic-wave
                // model's upstream and lateral inputs.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_OUT_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // The file-output model gets no step time: STEP_TIME_KEY is removed from the new
                // property object rather than set, as in the other file branches.
                csPattern.RemoveInfo(McCellModelPropertyInfo.STEP_TIME_KEY);    //計算の時間間隔（秒）

                csPattern.AddInfoType("m_csOutFileNameWithPath", "出力ファイル名（パス付き）", McDefine.ValKind.VIKind_STRING);
                // Starts as an empty string, so no default output file is given, whereas the 2D
                // and 3D input models start with a relative CSV path.
                csPattern.SetInfo("m_csOutFileNameWithPath", "");   //出力ファイル名

                 //任意の１or２次元以上配列IN
                McTranInfoPattern pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY, McTranInfoDefine.D1_CELL_SERIAL, "任意入力") as McTranInfoPattern;

                // Receive pattern on IN_OUT_PATTERN_ANY with D1_CELL_SERIAL; the file-input kind
                // sends on the same pin ID and pattern kind. All three inputs here carry one slot
                // of kind VIKIND_OTHER.
                HySDataCharacteristicInCell cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意入力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "Arbitrary Unit");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddReceivePattern(pattern);

                //１次元配列変数IN
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_ONE, McTranInfoDefine.SINGLE_CELL_SERIAL, "任意入力") as McTranInfoPattern;

                // IN_OUT_PATTERN_ANY_ONE paired with a single-cell series; the file-input kind
                // sends on the same ID and kind.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意入力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "Arbitrary Unit");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddReceivePattern(pattern);

                //２次元配列変数IN
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_D2, McTranInfoDefine.D2_CELL_SERIAL, "任意入力") as McTranInfoPattern;

                // Two-dimensional receive pattern; the 2D CSV input kind sends on the same pin ID
                // IN_OUT_PATTERN_ANY_D2 with D2_CELL_SERIAL.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意入力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "Arbitrary Unit");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddReceivePattern(pattern);

                // The version is kept as a string parameter in the property set, apart from the
                // SetVersionInf text given in GetCalModelInfoList; each file branch sets it to
                // 1.1.
                csPattern.AddInfoType("sVer", "バージョン情報", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("sVer", "1.1");
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_IN_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                csPattern.AddInfoType("m_csInFileNameWithPath", "入力ファイル名（パス付き）", McDefine.ValKind.VIKind_STRING);
                // Empty default, so this model starts with no input file named.
                csPattern.SetInfo("m_csInFileNameWithPath", "");   //入力ファイル名

                //各パターンの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                // Number of data series per time row, the time column excluded per its label; the
                // default of 1 means one value per time.
                csPattern.AddInfoType("m_lSeriesNum", "入力ﾃﾞｰﾀ系列数(時刻部は除く) ある時刻に複数の情報がある場合に設定が必要", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lSeriesNum", 1);
                // 0-based index into those series; with m_lSeriesNum at 1, index 0 is the only
                // valid choice.
                csPattern.AddInfoType("m_lOutDataIdx", "出力系列番号(0相対) ある時刻に複数の情報がありかつ、ﾎﾟｲﾝﾄ時系列伝送ﾃﾞｰﾀに出力する時必要", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lOutDataIdx", 0);

                // The file-input model carries no step time either; RemoveInfo works by key, so it
                // takes out the step-time entry wherever it was placed.
                csPattern.RemoveInfo(McCellModelPropertyInfo.STEP_TIME_KEY);    //計算の時間間隔（秒）

                //シリーズ対象データを１組取得して伝送データを作成する場合
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_ONE, McTranInfoDefine.SINGLE_CELL_SERIAL, "任意出力") as McTranInfoPattern;

                // One slot of kind VIKIND_OTHER, sent as a single-cell series on
                // IN_OUT_PATTERN_ANY_ONE, the pin the file-output model receives on.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意出力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "任意");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //１次元配列変数OUT
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY, McTranInfoDefine.D1_CELL_SERIAL, "任意出力") as McTranInfoPattern;

                // One-dimensional output on IN_OUT_PATTERN_ANY with D1_CELL_SERIAL, matching the
                // file-output model's first receive pin.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意出力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "任意");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                csPattern.AddInfoType("sVer", "バージョン情報", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("sVer", "1.1");

            }



            else if (csModelKind == McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                csPattern.AddInfoType("m_csInFileNameWithPath", "入力ファイル名（パス付き）", McDefine.ValKind.VIKind_STRING);
                // Relative default path; if it is passed straight to file APIs it resolves against
                // the process's working directory.
                csPattern.SetInfo("m_csInFileNameWithPath", "..\\ModelData\\Sample\\TestDim2FileIn.csv");   //入力ファイル名

                csPattern.AddInfoType("m_lDim1", "入力データの配列１", McDefine.ValKind.VIKind_LONG);
                // 16 by 16 gives a 256-element array.
                csPattern.SetInfo("m_lDim1", 16);

                csPattern.AddInfoType("m_lDim2", "入力データの配列２", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lDim2", 16);


                // No step time for this file kind.
                csPattern.RemoveInfo(McCellModelPropertyInfo.STEP_TIME_KEY);    //計算の時間間隔（秒）

                //各パターンの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //２次元配列変数OUT
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_D2, McTranInfoDefine.D2_CELL_SERIAL, "任意出力") as McTranInfoPattern;

                // One slot of any kind on a D2 send pattern; its pin ID is the one the file-output
                // model uses for its 2D receive pin.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意出力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "任意");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                csPattern.AddInfoType("sVer", "バージョン情報", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("sVer", "1.1");

            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // Step time removed before the parameters here; the order does not matter, since
                // each entry is reached by its key.
                csPattern.RemoveInfo(McCellModelPropertyInfo.STEP_TIME_KEY);    //計算の時間間隔（秒）

                csPattern.AddInfoType("m_csOutFileNameWithPath", "出力ファイル名（パス付き）", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("m_csOutFileNameWithPath", "");   //出力ファイル名

                 //任意の３次元配列IN
                McTranInfoPattern pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_D3, McTranInfoDefine.D3_CELL_SERIAL, "任意入力") as McTranInfoPattern;

                // Receive on IN_OUT_PATTERN_ANY_D3 with D3_CELL_SERIAL, the same ID and kind the
                // 3D file-input model sends on.
                HySDataCharacteristicInCell cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意入力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "Arbitrary Unit");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddReceivePattern(pattern);

                csPattern.AddInfoType("sVer", "バージョン情報", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("sVer", "1.1");
            }
            else if (csModelKind == McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                csPattern.AddInfoType("m_csInFileNameWithPath", "入力ファイル名（パス付き）", McDefine.ValKind.VIKind_STRING);
                // Relative default path, like the 2D input model's.
                csPattern.SetInfo("m_csInFileNameWithPath", "..\\ModelData\\Sample\\TestDim3FileIn.csv");   //入力ファイル名

                csPattern.AddInfoType("m_lDim1", "入力データの配列１", McDefine.ValKind.VIKind_LONG);
                // With m_lDim2 and m_lDim3 at 2, the array is 4 by 2 by 2, 16 elements in all.
                csPattern.SetInfo("m_lDim1", 4);

                csPattern.AddInfoType("m_lDim2", "入力データの配列２", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lDim2", 2);

                csPattern.AddInfoType("m_lDim3", "入力データの配列３", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lDim3", 2);

                csPattern.RemoveInfo(McCellModelPropertyInfo.STEP_TIME_KEY);    //計算の時間間隔（秒）

                //各パターンの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //３次元配列変数OUT
                pattern = csPattern.CreateTranInforPattern(McModelSampleDefine.IN_OUT_PATTERN_ANY_D3, McTranInfoDefine.D3_CELL_SERIAL, "任意出力") as McTranInfoPattern;

                // One slot of any kind on a 3D send pattern, matching the 3D file-output model's
                // receive pin.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "任意出力", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "任意");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                csPattern.AddInfoType("sVer", "バージョン情報", McDefine.ValKind.VIKind_STRING);
                csPattern.SetInfo("sVer", "1.1");
            }


            else if (csModelKind.Equals(McModelSampleDefine.CODE_SAMPLE_MODEL_KIND))
            {
                // Uses SampleCodePropertyData, assignable to McCellModelPropertyInfo, in place of
                // the base class the other kinds use; its pins take HySID literals rather than
                // McModelSampleDefine constants.
                csPattern = new SampleCodePropertyData(csLibraryID, csModelKind);

                // 90-second step, 3600 / 90 = 40 steps per hour.
                csPattern.SetStepTime(90);    //計算の時間間隔（秒）

                //各ピン別の入出力用パターンの生成、データの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //各入出力ピン毎に、ピンＩＤを指定して入出力のパターンを作成して登録
                //１次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("LineIN"), McTranInfoDefine.D1_CELL_SERIAL, "１次元入力") as McTranInfoPattern;

                // Three slots for the 1D input: flow, stage and velocity at indexes 0 to 2.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                // This input asks for no interpolation, while the 2D input below asks for linear;
                // each receive pattern picks its own.
                pattern.SetInterpolateType(HySDefine.InterpolateType.Non);

                csPattern.AddReceivePattern(pattern);

                //２次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("AreaIN"), McTranInfoDefine.D2_CELL_SERIAL, "２次元入力") as McTranInfoPattern;

                // Two slots: rainfall at index 0, stage at index 1.
                cell = pattern.CreateCellDataCharacteristic(2);
                cell.SetDataKind(0, "雨量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_RAIN_FALL, "mm/Hour");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //１次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("LineOut"), McTranInfoDefine.D1_CELL_SERIAL, "１次元出力") as McTranInfoPattern;

                // Five slots; velocity is split into three components by direction at indexes 2, 3
                // and 4.
                cell = pattern.CreateCellDataCharacteristic(5);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速（縦断方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_LENGTH_SECTION, "m/sec");
                cell.SetDataKind(3, "流速（横断方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_WIDTH_SECTION, "m/sec");
                cell.SetDataKind(4, "流速（深さ方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_ALTITUDE, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //２次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("AreaOut"), McTranInfoDefine.D2_CELL_SERIAL, "２次元出力") as McTranInfoPattern;

                // Six slots: rainfall, flow, stage and the same three velocity components, shifted
                // one index later than in the 1D output.
                cell = pattern.CreateCellDataCharacteristic(6);
                cell.SetDataKind(0, "雨量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_RAIN_FALL, "mm/Hour");
                cell.SetDataKind(1, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(2, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(3, "流速（縦断方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_LENGTH_SECTION, "m/sec");
                cell.SetDataKind(4, "流速（横断方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_WIDTH_SECTION, "m/sec");
                cell.SetDataKind(5, "流速（深さ方向)", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY_ALTITUDE, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //単数要素の出力
                pattern = csPattern.CreateTranInforPattern(new HySID("Rain"), McTranInfoDefine.D2_CELL_SERIAL, "雨量のみ出力") as McTranInfoPattern;

                // The Rain and Stage pins each send a single slot on the 2D layout, one quantity
                // per pin.
                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "雨量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_RAIN_FALL, "mm/Hour");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //単数要素の出力
                pattern = csPattern.CreateTranInforPattern(new HySID("Stage"), McTranInfoDefine.D2_CELL_SERIAL, "水位のみ出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(1);
                cell.SetDataKind(0, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);
            }
            else if (csModelKind == McModelSampleDefine.TEST_TRANINFO_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // 60-second step, 60 steps per hour.
                csPattern.SetStepTime(60);    //計算の時間間隔（秒）

                //各ピン別の入出力用パターンの生成、データの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //各入出力ピン毎に、ピンＩＤを指定して入出力のパターンを作成して登録
                //０次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("SINGLE_CELL_SERIAL_IN"), McTranInfoDefine.SINGLE_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:０次元入力") as McTranInfoPattern;

                // From here every pattern in this branch has the same three slots, flow, stage and
                // velocity; only the pin ID and layout change. The branch covers 13 layouts, each
                // once as input with an ID ending in _IN and once as output with an ID ending in
                // _Out.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //１次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_CELL_SERIAL_IN"), McTranInfoDefine.D1_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:１次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //２次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_CELL_SERIAL_IN"), McTranInfoDefine.D2_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:２次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //３次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_CELL_SERIAL_IN"), McTranInfoDefine.D3_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:３次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);


                //１次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_GIS_SERIAL_IN"), McTranInfoDefine.D1_GIS_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿1次元入力") as McTranInfoPattern;

                // GIS series layouts begin here: the 1D one uses D1_GIS_SERIAL, while the 2D and
                // 3D ones use the GIS mesh series kinds.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //２次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_GIS_MESH_SERIAL_IN"), McTranInfoDefine.D2_GIS_MESH_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿２次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //３次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_GIS_MESH_SERIAL_IN"), McTranInfoDefine.D3_GIS_MESH_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿３次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);


                //１次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_CELL_IN"), McTranInfoDefine.D1_CELL, "ﾊﾟﾀｰﾝ例:非時系列１次元入力") as McTranInfoPattern;

                // Non-series layouts begin here; like the series inputs, they are given linear
                // interpolation.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //２次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_CELL_IN"), McTranInfoDefine.D2_CELL, "ﾊﾟﾀｰﾝ例:非時系列２次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //３次元入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_CELL_IN"), McTranInfoDefine.D3_CELL, "ﾊﾟﾀｰﾝ例:非時系列３次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);


                //１次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_GIS_IN"), McTranInfoDefine.D1_GIS, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿1次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //２次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_GIS_MESH_IN"), McTranInfoDefine.D2_GIS_MESH, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿２次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //３次元ＧＩＳ入力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_GIS_MESH_IN"), McTranInfoDefine.D3_GIS_MESH, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿３次元入力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                pattern.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csPattern.AddReceivePattern(pattern);

                //出力

                pattern = csPattern.CreateTranInforPattern(new HySID("SINGLE_CELL_SERIAL_Out"), McTranInfoDefine.SINGLE_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:０次元出力") as McTranInfoPattern;

                // Send patterns begin here, following the 13 inputs in the same layout order, with
                // no interpolation set.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //１次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_CELL_SERIAL_Out"), McTranInfoDefine.D1_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:１次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //２次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_CELL_SERIAL_Out"), McTranInfoDefine.D2_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:２次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //３次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_CELL_SERIAL_Out"), McTranInfoDefine.D3_CELL_SERIAL, "ﾊﾟﾀｰﾝ例:３次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);


                //１次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_GIS_SERIAL_Out"), McTranInfoDefine.D1_GIS_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿1次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //２次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_GIS_MESH_SERIAL_Out"), McTranInfoDefine.D2_GIS_MESH_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿２次元出力") as McTranInfoPattern;

                // The GIS generator kind sends on this same pin ID and layout, but with rainfall
                // in slot 2 where this pattern has velocity.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //３次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_GIS_MESH_SERIAL_Out"), McTranInfoDefine.D3_GIS_MESH_SERIAL, "ﾊﾟﾀｰﾝ例:ＧＩＳ＿３次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);


                //１次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_CELL_Out"), McTranInfoDefine.D1_CELL, "ﾊﾟﾀｰﾝ例:非時系列１次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //２次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_CELL_Out"), McTranInfoDefine.D2_CELL, "ﾊﾟﾀｰﾝ例:非時系列２次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //３次元出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_CELL_Out"), McTranInfoDefine.D3_CELL, "ﾊﾟﾀｰﾝ例:非時系列３次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);


                //１次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D1_GIS_Out"), McTranInfoDefine.D1_GIS, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿１次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //２次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_GIS_MESH_Out"), McTranInfoDefine.D2_GIS_MESH, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿２次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);

                //３次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D3_GIS_MESH_Out"), McTranInfoDefine.D3_GIS_MESH, "ﾊﾟﾀｰﾝ例:非時系列ＧＩＳ＿３次元出力") as McTranInfoPattern;

                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/sec");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "流速", HySDataCharacteristicInCell.DATA_KIND.VIKIND_VELOCITY, "m/sec");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);
            }


            else if (csModelKind == McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND)
            {
                csPattern = new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // 300-second step, 3600 / 300 = 12 steps per hour.
                csPattern.SetStepTime(300);    //計算の時間間隔（秒）

                csPattern.AddInfoType("m_lLatDim", "緯度方向メッシュ配列数", McDefine.ValKind.VIKind_LONG);
                // With m_lLonDim at 40, the mesh holds 30 × 40 = 1200 entries.
                csPattern.SetInfo("m_lLatDim", 30);   //緯度方向メッシュ配列数

                csPattern.AddInfoType("m_lLonDim", "経度方向メッシュ配列数", McDefine.ValKind.VIKind_LONG);
                csPattern.SetInfo("m_lLonDim", 40);   //経度方向メッシュ配列数

                csPattern.AddInfoType("dLatCenter", "中心：緯度（度）", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("dLatCenter", 35.5);   //中心：緯度（度） １０進法で以下に従う
                //1°(度)=3600″(秒)
                //1′(分)=60″(秒)
                //1′(分)=1/60°(度)
                //1″(秒)=1/60′(分)
                //1″(秒)=1/3600°(度)
                //緯線１度当たりの距離は約１１１.１４１km
                //経線１度当たりの距離は、釣合いがとれた回転楕円体の扁平率の近似計算から経度９０度位置で約１１１.６７９km

                csPattern.AddInfoType("dLonCenter", "中心：経度（度）", McDefine.ValKind.VIKind_DOUBLE);
                csPattern.SetInfo("dLonCenter", 138);   //中心：経度（度） １０進法で以下に従う
                //1°(度)=3600″(秒)
                //1′(分)=60″(秒)
                //1′(分)=1/60°(度)
                //1″(秒)=1/60′(分)
                //1″(秒)=1/3600°(度)
                //緯線１度当たりの距離は約１１１.１４１km
                //経線１度当たりの距離は、釣合いがとれた回転楕円体の扁平率の近似計算から経度９０度位置で約１１１.６７９km

                csPattern.AddInfoType("dLatWidth", "範囲：緯度方向（度）", McDefine.ValKind.VIKind_DOUBLE);
                // By the 111.141 km per degree noted above, 0.11 degrees of latitude spans about
                // 12.2 km.
                csPattern.SetInfo("dLatWidth", 0.11);   //範囲：緯度方向（度）

                csPattern.AddInfoType("dLonWidth", "範囲：経度方向（度）", McDefine.ValKind.VIKind_DOUBLE);
                // A degree of longitude shrinks on the ground roughly with the cosine of latitude;
                // at the 35.5-degree centre, cos 35.5° ≈ 0.81, so 0.12 degrees spans about 10.9
                // km.
                csPattern.SetInfo("dLonWidth", 0.12);   //範囲：経度方向（度）

                //各パターンの設置
                McTranInfoPattern pattern;
                HySDataCharacteristicInCell cell;

                //２次元ＧＩＳ出力
                pattern = csPattern.CreateTranInforPattern(new HySID("D2_GIS_MESH_SERIAL_Out"), McTranInfoDefine.D2_GIS_MESH_SERIAL, "ＧＩＳ＿２次元出力") as McTranInfoPattern;

                // Three slots: flow, stage and rainfall at indexes 0 to 2.
                cell = pattern.CreateCellDataCharacteristic(3);
                cell.SetDataKind(0, "流量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/s");
                cell.SetDataKind(1, "水位", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                cell.SetDataKind(2, "雨量", HySDataCharacteristicInCell.DATA_KIND.VIKIND_RAIN_FALL, "mm/Hour");
                pattern.SetCellDataCharacteristic(cell);

                csPattern.AddSendPattern(pattern);
            }
            // Null when the kind matched no branch; otherwise the filled property set with its
            // receive and send patterns registered.
            return csPattern;
        }
        /// <summary>
        /// 単一モデルの初期値入力クラスをライブラリの中から生成する処理
        /// </summary>
        /// <param name="csLibraryID">ライブラリＩＤ</param>
        /// <param name="csModelKind">モデルクラスのＩＤ番号</param>
        /// <returns>単一モデルのワークスペースに設置した時のフッツとボタンで開くパラメータ入力フォーム表示情報クラス</returns>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Same library check as CreateModelProperty: another library's ID returns null before
            // any kind is examined.
            if (!this.EqualFactory(csLibraryID))//指定ライブラリで無い場合、処理を抜ける
                return null;

            // Stays null for an unknown kind; the code-sample branch stores SampleCodelInitialData
            // here, which is assignable to McInitialInfo.
            McInitialInfo csModelInfo = null;

            if (csModelKind == McModelSampleDefine.KINEMATIC_WAVE_KIND)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);

                // These keys are separate from the property-set keys; each entry is read back by
                // its own string.
                csModelInfo.AddInfoType("H_Initial", "初期水位", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("H_Initial", 1.0);   //初期水位

                csModelInfo.AddInfoType("Q_Initial", "初期流量", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("Q_Initial", 0.1);   //初期流量

                csModelInfo.AddInfoType("V_Initial", "初期流速", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("V_Initial", 0.1);   //初期流速
            }
            else if (csModelKind == McModelSampleDefine.BASIN)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);

                csModelInfo.AddInfoType("m_dOutQ0", "流量初期値", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("m_dOutQ0", 0.01);
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_OUT_KIND)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);

                // Output interval of 3600 seconds, one hour; the 3D file-output branch below sets
                // the same key and value.
                csModelInfo.AddInfoType("OUTTIME_LAG", "出力時間間隔（秒）", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("OUTTIME_LAG", 3600.0);   //出力時間間隔（秒）
            }
            else if (csModelKind == McModelSampleDefine.TEST_FILE_IN_KIND)
            {
                // The input kinds, the transfer example and the GIS generator get an McInitialInfo
                // with no entries, so an empty initial-value set rather than null.
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind.Equals(McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND))
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);

                csModelInfo.AddInfoType("OUTTIME_LAG", "出力時間間隔（秒）", McDefine.ValKind.VIKind_DOUBLE);
                csModelInfo.SetInfo("OUTTIME_LAG", 3600.0);   //出力時間間隔（秒）
            }
            else if (csModelKind.Equals(McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND))
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);
            }

            else if (csModelKind.Equals(McModelSampleDefine.CODE_SAMPLE_MODEL_KIND))
            {
                // The code-sample kind gets its own initial-info class; every other kind uses
                // McInitialInfo directly.
                csModelInfo = new SampleCodelInitialData(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelSampleDefine.TEST_TRANINFO_KIND)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND)
            {
                csModelInfo = new McInitialInfo(csLibraryID, csModelKind);
            }
            // Null only when no branch matched, since each listed kind creates an object.
            return csModelInfo;
        }
        /// <summary>
        /// 計算モデルの登録情報リストを生成し、返す処理
        /// </summary>
        /// <returns>計算モデルの登録情報リスト</returns>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            // The inherited list is made anew and filled in the order below, so each call lists
            // every model once.
            m_csCalModelInforList = new HySDataLinkedList();
            // Each entry ties the factory ID, a division, a group kind, the model kind and its
            // display name together; the kind must match a branch in the Create methods, or those
            // methods return null for it.
            McModelInfo csModelInfo = null;

            //モデル情報を作成

            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                                        new HySObjectKind("CAL_SAMPLE_MODELS"),
                                        McModelSampleDefine.BASIN,
                                        McModelSampleDefine.BASIN_NAME);

            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("テスト用の流量発生モデルです。（モデルディバッグ時に用いる）出力は１地点のみ。：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetIconName("Basin");
            // Seven of the ten entries set this same relative manual path.
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");
            // Only this entry and the code-sample entry call SetLibraryDispMode(false); the other
            // eight keep McModelInfo's own setting.
            csModelInfo.SetLibraryDispMode(false);

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                                        new HySObjectKind("CAL_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                                        McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_NAME);

            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("システム開発時のディバッグ用テストＧＩＳデータ発生用モデル（２次元メッシュデータのみ）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetIconName("DefaultModel");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                                        new HySObjectKind("CAL_SAMPLE_MODELS"),
                                        McModelSampleDefine.KINEMATIC_WAVE_KIND,
                                        McModelSampleDefine.KINEMATIC_WAVE_NAME);

            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("コーディングサンプル：簡易河道モデルのサンプルです。：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetIconName("Lane");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_OUTPUT_MODEL,
                                        new HySObjectKind("OUTPUT_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_FILE_OUT_KIND,
                                        McModelSampleDefine.TEST_FILE_OUT_NAME);

            // Filed under DIVISION_OUTPUT_MODEL and group OUTPUT_SAMPLE_MODELS, as is the 3D
            // file-output entry; calculation kinds use CAL_SAMPLE_MODELS and input kinds use
            // INPUT_SAMPLE_MODELS.
            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("コーディングサンプル：ファイル出力クラス（ポイント、１次元、２次元のＣＳＶ形式、モデルディバッグ時に用いる）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");
            csModelInfo.SetIconName("csvWrite");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_INPUT_MODEL,
                                        new HySObjectKind("INPUT_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_FILE_IN_KIND,
                                        McModelSampleDefine.TEST_FILE_IN_NAME);

            // Input division, grouped with the 2D and 3D input entries under INPUT_SAMPLE_MODELS.
            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("コーディングサンプル：ファイル入力クラス（１次元変数：時系列 ＣＳＶ形式、モデルディバッグ時に用いる）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");
            csModelInfo.SetIconName("csvRead");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_INPUT_MODEL,
                                        new HySObjectKind("INPUT_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND,
                                        McModelSampleDefine.TEST_2DCSV_FILE_IN_NAME);

            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("コーディングサンプル：ファイル入力クラス（２次元変数：時系列 ＣＳＶ形式、モデルディバッグ時に用いる）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");
            csModelInfo.SetIconName("csvRead");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_OUTPUT_MODEL,
                                        new HySObjectKind("OUTPUT_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND,
                                        McModelSampleDefine.TEST_D3CSV_FILE_OUT_NAME);

            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("コーディングサンプル：ファイル出力クラス（３次元変数：時系列ＣＳＶ形式、モデルディバッグ時に用いる）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            // This entry, the 3D input entry and the code-sample entry set no manual file name.
            csModelInfo.SetIconName("csvWrite");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_INPUT_MODEL,
                                        new HySObjectKind("INPUT_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND,
                                        McModelSampleDefine.TEST_D3CSV_FILE_IN_NAME);

            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("コーディングサンプル：ファイル入力クラス（３次元変数：時系列 ＣＳＶ形式、モデルディバッグ時に用いる）：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetIconName("csvRead");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                                        new HySObjectKind("CAL_SAMPLE_MODELS"),
                                        McModelSampleDefine.TEST_TRANINFO_KIND,
                                        McModelSampleDefine.TEST_TRANINFO_NAME);

            // Added ninth: the list order is the order of the AddLast calls, not the order of the
            // kinds in McModelSampleDefine.
            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("伝送データの取り扱いを示したコーディング例です（処理は何もしない）。２個のモデル接続を直接接続してディバッガ－で動作の参考等に使用してください：コーディングサンプルなので、正式プロジェクトには使用しないで下さい。");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            csModelInfo.SetIconName("DefaultModel");
            csModelInfo.SetManualFileName(".\\Sample\\SampleModelExplanation.pdf");

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //モデル情報を作成
            csModelInfo = new McModelInfo(GetFactoryID(),
                                        McModelLibraryDefine.DIVISION_CALCULATION_MODEL,
                                        new HySObjectKind("CAL_SAMPLE_MODELS"),
                                        McModelSampleDefine.CODE_SAMPLE_MODEL_KIND,
                                        McModelSampleDefine.CODE_SAMPLE_MODEL_NAME);

            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("コーディング例です。（処理は何もしない）");
            csModelInfo.SetCreatorInf("MiteTro　モデル開発者");
            // Passes the string form of an HySString built from the icon name, where the other
            // entries pass the name directly.
            csModelInfo.SetIconName(new HySString("DefaultModel").ToString());
            csModelInfo.SetLibraryDispMode(false);

            //作成したモデルクラス情報をリストに追加
            m_csCalModelInforList.AddLast(csModelInfo);

            //作成した計算モデルの登録情報リストを戻す
            return m_csCalModelInforList;
        }
    }
}
