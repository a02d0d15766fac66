/*
 * Implements a sample forecast model that only moves data through the framework's transfer
 * structures and logs what passes, without a real computation. The two connection checks walk the
 * receive and send descriptors and copy each one's sizes into the shared m_csCalData object; for
 * GIS mesh kinds they also read or write the latitude/longitude corners and the altitude range.
 * Calculate sums data index 0 of the received cells and logs the total. DataFusion increments a
 * persistent call counter and fills every outgoing cell with values built from that counter and
 * the cell's position. SetProperty must run first, because it binds m_csCalData, which every check
 * and step writes through. Both checks write the same size fields, so the loops in Calculate and
 * DataFusion use whatever sizes the last described entry left there.
 */
using System;

using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// 入出力データ構造体入力(計算を実行せずデータのやり取りのみを実施する)サンプルモデルクラス
    /// </summary>
    public class TranInfoInOutSampleModel : McForecastModelBase
    {
        /// <summary>
        /// 入出力を扱うサンプルモデルの場合はメンバに計算データ(タスクの周期、呼出し回数等)を持つため
        /// SetProperty時に計算クラスのデータを扱いやすくするためにローカルメンバに落とし込む。
        /// </summary>
        private TranInfoInOutSampleCalInfo m_csCalData = null; 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TranInfoInOutSampleModel()
        {
        }

        /// <summary>
        /// 入力データ構造体接続情報チェック
        /// 受信接続するモデルが受信仕様としてサポートしているRcvTranInfoの値をチェックする。
        /// また、モデルアイデンティファイル(model_identifine_file)の
        /// 受信接続不可能ステータスの値から接続可能かを調べ、データ送信側モデルとの接続可否を返却する。
        /// </summary>
        /// <param name="csErrorInf">入力データチェック結果格納用エラー情報構造体<br/>
        /// 例外の発生要因を格納するため、入力データのエラーチェック内で例外が発生した場合は必ず値を格納して例外を返すように実装する。<br/>
        /// </param>
        /// <param name="lInputDataNum">受信データ個数<br/>
        /// 入力データ構造体配列数<br/>
        /// csInputCellData配列数<br/>
        /// </param>
        /// <param name="csInputCellData">入力データ配列先頭アドレス<br/>
        /// 本モデルの受信データ情報(定周期イベントで呼び出した場合、
        /// センダからのRCV呼び出しにより呼び出した場合)を格納する。<br/>
        /// </param>
        /// <returns>接続チェック結果格納<br/>
        /// 受信接続に対象データが存在する場合はｔｒｕｅ<br/>
        /// 対象のデータが存在しない場合はｆａｌｓｅ<br/>
        /// </returns>
        protected override bool ReceiveConnectionCheck
            (ref McStructErrorInfo csErrorInf,
            long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            // The result is never changed below, so the method returns true on every path that
            // finishes, and csErrorInf is left untouched.
            bool blCheckResult = true;
            // Each receive descriptor is handled on its own, and each pass overwrites the same
            // fields of m_csCalData, so after the loop those fields describe the last descriptor.
            // With lInputDataNum of 0 nothing is read and m_csCalData keeps its earlier values.
            // lInputDataNum must not exceed csInputCellData.Length, or the indexing throws.
            for (long lcnt = 0; lcnt < lInputDataNum; lcnt++)
            {
                //---------------------------------------------------------------------------
                // 入力データの情報を取得
                //---------------------------------------------------------------------------
                McModelCellCorrespondenceInf corresp = csInputCellData[lcnt].GetCellIDData() as McModelCellCorrespondenceInf;
                // The receive pattern ID selects a branch below. The as-cast on the line above
                // yields null when the cell ID data is of another type, and only the
                // D1_CELL_SERIAL_IN branch looks at that result.
                HySID csRcvPatternID = csInputCellData[lcnt].GetReceivePatternID();
                // The pattern chain and the kind chain after it are separate tests, so an entry
                // whose pattern matches none of these IDs still has its sizes and location read
                // below. Every pattern branch here except D1_CELL_SERIAL_IN is empty.
                if (csRcvPatternID.Equals(new HySID("SINGLE_CELL_SERIAL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D1_CELL_SERIAL_IN")))
                {
                    // A null correspondence, whether the cell ID object is missing or of another
                    // type, skips the index walk.
                    if (corresp != null)
                    {
                        // Filled by reference from GetCellIdxInf and then used as the loop bound,
                        // so the returned array must hold at least this many entries.
                        long lMaxCellNum = 0;
                        McModelCellCorrespondenceInf.McCellIdxInf[] cellIdxinf = corresp.GetCellIdxInf(ref lMaxCellNum);
                        // Walks each upper/lower index pair. For example, with lMaxCellNum of 3
                        // the loop reads cellIdxinf[0] to cellIdxinf[2], and with 0 it does
                        // nothing.
                        for (long lLoop = 0; lLoop < lMaxCellNum; lLoop++)
                        {
                            // The dimension-1 indexes of the upper and lower model cell for this
                            // pair are read into locals scoped to this one iteration.
                            long lUpperModelCellIndexDim1 = cellIdxinf[lLoop].m_lUpperModelCellIndexDim1;
                            long lLowerModelCellIndexDim1 = cellIdxinf[lLoop].m_lLowerModelCellIndexDim1;
                        }
                    }
                }
                else if (csRcvPatternID.Equals(new HySID("D2_CELL_SERIAL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D3_CELL_SERIAL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D1_GIS_SERIAL_IN")))
                {

                }
                else if (csRcvPatternID.Equals(new HySID("D2_GIS_MESH_SERIAL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D3_GIS_MESH_SERIAL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D1_CELL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D2_CELL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D3_CELL_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D1_GIS_IN")))
                {

                }
                else if (csRcvPatternID.Equals(new HySID("D2_GIS_MESH_IN")))
                {
                }
                else if (csRcvPatternID.Equals(new HySID("D3_GIS_MESH_IN")))
                {
                }

                // 入力情報からf_dataで使う変数へ設定を行う
                m_csCalData.m_lDimNum = csInputCellData[lcnt].GetDimension(ref m_csCalData.m_lDim1, ref m_csCalData.m_lDim2, ref m_csCalData.m_lDim3, ref m_csCalData.m_lDataDimInCell);
                // GetDimension on the line above has already written m_lDim1, m_lDim2, m_lDim3 and
                // m_lDataDimInCell for every kind. Only the GIS mesh kinds below add more, and the
                // cell kinds and one-dimensional GIS kinds need nothing further here.
                if (McTranInfoDefine.D1_CELL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_CELL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D3_CELL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D1_GIS.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                    // For a 2-D GIS mesh, m_lDimNum is replaced by the mesh dimension count, and
                    // m_lKind, m_lDimLon, m_lDimLat and m_lDimAlt are filled. DataFusion later
                    // loops over m_lDimLon and m_lDimLat, not m_lDim1 and m_lDim2, for the mesh
                    // kinds.
                    m_csCalData.m_lDimNum = csInputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // 出力データの緯度経度情報を取得(D2/D3のみ)
                    csInputCellData[lcnt].GetLocation(ref m_csCalData.dRcvSWLat, ref m_csCalData.dRcvSWLon, ref m_csCalData.dRcvNELat, ref m_csCalData.dRcvNELon);
                }
                else if (McTranInfoDefine.D3_GIS_MESH.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                    // The 3-D mesh case reads the same mesh sizes and corner coordinates as the
                    // 2-D case, then also the upper and lower altitude into dRcvUpAlt and
                    // dRcvLwAlt.
                    m_csCalData.m_lDimNum = csInputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // 出力データの緯度経度情報を取得(D2/D3のみ)
                    csInputCellData[lcnt].GetLocation(ref m_csCalData.dRcvSWLat, ref m_csCalData.dRcvSWLon, ref m_csCalData.dRcvNELat, ref m_csCalData.dRcvNELon);
                    // 出力データの高度情報を取得(D3のみ)
                    csInputCellData[lcnt].GetAltitude(ref m_csCalData.dRcvUpAlt, ref m_csCalData.dRcvLwAlt);
                }
                else if (McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D1_CELL_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_CELL_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D3_CELL_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D1_GIS_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                    // The serial 2-D mesh is handled exactly like the plain 2-D mesh: mesh sizes
                    // and the south-west and north-east corners are copied into m_csCalData.
                    m_csCalData.m_lDimNum = csInputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // 出力データの緯度経度情報を取得(D2/D3のみ)
                    csInputCellData[lcnt].GetLocation(ref m_csCalData.dRcvSWLat, ref m_csCalData.dRcvSWLon, ref m_csCalData.dRcvNELat, ref m_csCalData.dRcvNELon);
                }
                else if (McTranInfoDefine.D3_GIS_MESH_SERIAL.Equals(csInputCellData[lcnt].GetTranInfoKind()))
                {
                    // Same as the plain 3-D mesh case: the sizes, corner coordinates and altitude
                    // range are all taken from the sender's description.
                    m_csCalData.m_lDimNum = csInputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // 出力データの緯度経度情報を取得(D2/D3のみ)
                    csInputCellData[lcnt].GetLocation(ref m_csCalData.dRcvSWLat, ref m_csCalData.dRcvSWLon, ref m_csCalData.dRcvNELat, ref m_csCalData.dRcvNELon);
                    // 出力データの高度情報を取得(D3のみ)
                    csInputCellData[lcnt].GetAltitude(ref m_csCalData.dRcvUpAlt, ref m_csCalData.dRcvLwAlt);
                }
            }
            // Always true here, so this check never returns false for any receive connection.
            return blCheckResult;
        }

        /// <summary>
        /// 出力データ構造体接続情報チェック
        /// 送信接続するモデルが送信仕様としてサポートしているSndTranInfoの値をチェックする。
        /// また、モデルアイデンティファイル(model_identifine_file)の
        /// 送信接続不可能ステータスの値から接続可能かを調べ、データ受信側モデルとの接続可否を返却する。
        /// </summary>
        /// <param name="csErrorInf">入力データチェック結果格納用エラー情報構造体<br/>
        /// 例外の発生要因を格納するため、出力データのエラーチェック内で例外が発生した場合は必ず値を格納して例外を返すように実装する。<br/>
        ///</param>
        /// <param name="lOutputDataNum">送信データ個数<br/>
        /// 出力データ構造体配列数<br/>
        /// csOutputCellData配列数<br/>
        ///</param>
        /// <param name="csOutputCellData">出力データ配列先頭アドレス<br/>
        /// 本モデルの出力データ情報(定周期イベントで呼び出した場合、センダからのRCV呼び出しにより呼び出した場合)を格納する。<br/>
        /// </param>
        /// <returns>接続チェック結果格納</returns>
        protected override bool SendConnectionCheck
            (ref McStructErrorInfo csErrorInf,
            long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            // As in the receive check, the result stays true and csErrorInf is not written.
            bool blCheckResult = true;
            // Each send descriptor is processed in turn. A later descriptor overwrites the sizes
            // left by an earlier one, and also those left by ReceiveConnectionCheck, because both
            // checks write the same m_csCalData fields.
            for (long lcnt = 0; lcnt < lOutputDataNum; lcnt++)
            {
                //---------------------------------------------------------------------------
                // 出力データの形状を取得
                //---------------------------------------------------------------------------
                HySID csSndPatternID;
                // Every pattern branch below is empty, so a matching ID and an unknown one both
                // lead straight to the dimension read that follows.
                csSndPatternID = csOutputCellData[lcnt].GetSendPatternID();

                if (csSndPatternID.Equals(new HySID("SINGLE_CELL_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D1_CELL_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D2_CELL_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D3_CELL_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D1_GIS_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D2_GIS_MESH_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D3_GIS_MESH_SERIAL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D1_CELL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D2_CELL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D3_CELL_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D1_GIS_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D2_GIS_MESH_Out")))
                {
                }
                else if (csSndPatternID.Equals(new HySID("D3_GIS_MESH_Out")))
                {
                }

                // 出力データの情報を取得
                m_csCalData.m_lDimNum = csOutputCellData[lcnt].GetDimension(ref m_csCalData.m_lDim1, ref m_csCalData.m_lDim2, ref m_csCalData.m_lDim3, ref m_csCalData.m_lDataDimInCell);
                HySObjectKind csKind = csOutputCellData[lcnt].GetTranInfoKind();
                // The send sizes come from GetDimension just above. The kind then decides whether
                // buffers are allocated or location and altitude are pushed to the sender.
                if (McTranInfoDefine.D1_CELL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D2_CELL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D3_CELL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D1_GIS.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // For a 1-D GIS output, the per-cell buffers get m_lDim1 entries and the two
                    // edge arrays get one more. With m_lDim1 of 4, m_dDistance holds 4 values and
                    // m_dCellLat holds 5. Each call replaces earlier arrays with new zero-filled
                    // ones.
                    m_csCalData.m_dDistance = new double[m_csCalData.m_lDim1];               // 計算セル値保存領域
                    // The latitude and longitude edge arrays are one longer than the cell arrays,
                    // while m_dSpecificLat and m_dSpecificLon match the cell count.
                    m_csCalData.m_dCellLat = new double[m_csCalData.m_lDim1 + 1];            // 緯度(上端)
                    m_csCalData.m_dCellLon = new double[m_csCalData.m_lDim1 + 1];            // 経度(左端)
                    m_csCalData.m_dSpecificLat = new double[m_csCalData.m_lDim1];            // 緯度
                    m_csCalData.m_dSpecificLon = new double[m_csCalData.m_lDim1];            // 経度
                }
                else if (McTranInfoDefine.D2_GIS_MESH.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // 出力データの緯度経度情報を設定(D2/D3のみ)
                    m_csCalData.m_lDimNum = csOutputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // Unlike the receive side, this direction pushes values out: the corners held
                    // in dSndSWLat, dSndSWLon, dSndNELat and dSndNELon are handed to the send
                    // descriptor, so whatever those fields hold at this point is what the receiver
                    // sees.
                    csOutputCellData[lcnt].SetLocation(m_csCalData.dSndSWLat, m_csCalData.dSndSWLon, m_csCalData.dSndNELat, m_csCalData.dSndNELon);
                }
                else if (McTranInfoDefine.D3_GIS_MESH.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // 出力データの緯度経度情報を設定(D2/D3のみ)
                    m_csCalData.m_lDimNum = csOutputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // The 3-D mesh output sets both the corner coordinates and the altitude range
                    // dSndUpAlt/dSndLwAlt on the sender.
                    csOutputCellData[lcnt].SetLocation(m_csCalData.dSndSWLat, m_csCalData.dSndSWLon, m_csCalData.dSndNELat, m_csCalData.dSndNELon);
                    // 出力データの高度情報を設定(D3のみ)
                    csOutputCellData[lcnt].SetAltitude(m_csCalData.dSndUpAlt, m_csCalData.dSndLwAlt);
                }
                else if (McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D1_CELL_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D2_CELL_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D3_CELL_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {

                }
                else if (McTranInfoDefine.D1_GIS_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // The serial 1-D GIS output allocates the same buffers as the plain 1-D GIS
                    // case, sized from the m_lDim1 just read by GetDimension.
                    m_csCalData.m_dDistance = new double[m_csCalData.m_lDim1];               // 計算セル値保存領域
                    m_csCalData.m_dCellLat = new double[m_csCalData.m_lDim1 + 1];            // 緯度(上端)
                    m_csCalData.m_dCellLon = new double[m_csCalData.m_lDim1 + 1];            // 経度(左端)
                    m_csCalData.m_dSpecificLat = new double[m_csCalData.m_lDim1];            // 緯度
                    m_csCalData.m_dSpecificLon = new double[m_csCalData.m_lDim1];            // 経度
                }
                else if (McTranInfoDefine.D2_GIS_MESH_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // 出力データの緯度経度情報を設定(D2/D3のみ)
                    m_csCalData.m_lDimNum = csOutputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // Same push of corner coordinates as the plain 2-D mesh output.
                    csOutputCellData[lcnt].SetLocation(m_csCalData.dSndSWLat, m_csCalData.dSndSWLon, m_csCalData.dSndNELat, m_csCalData.dSndNELon);
                }
                else if (McTranInfoDefine.D3_GIS_MESH_SERIAL.Equals(csOutputCellData[lcnt].GetTranInfoKind()))
                {
                    // 出力データの緯度経度情報を設定(D2/D3のみ)
                    m_csCalData.m_lDimNum = csOutputCellData[lcnt].GetGISMeshDimension(ref m_csCalData.m_lKind, ref m_csCalData.m_lDimLon, ref m_csCalData.m_lDimLat, ref m_csCalData.m_lDimAlt, ref m_csCalData.m_lDataDimInCell);
                    // Same as the plain 3-D mesh output: sizes are read, then the corners and
                    // altitude range are written.
                    csOutputCellData[lcnt].SetLocation(m_csCalData.dSndSWLat, m_csCalData.dSndSWLon, m_csCalData.dSndNELat, m_csCalData.dSndNELon);
                    // 出力データの高度情報を設定(D3のみ)
                    csOutputCellData[lcnt].SetAltitude(m_csCalData.dSndUpAlt, m_csCalData.dSndLwAlt);
                }
            }
            // Returns true on every completed path.
            return blCheckResult;
        }

        /// <summary>
        /// モデル初期化処理
        /// </summary>
        /// <param name="csInitialData">プロパティ情報<br/>
        /// このモデルの動作に関わるようなデータが格納されている。<br/>
        /// </param>
        /// <param name="lInputDataNum">入力データ構造体配列数<br/>
        /// csInputCellData配列数<br/>
        /// </param>
        /// <param name="csInputCellData">入力データ配列先頭アドレス<br/>
        /// 入力データ情報(定周期イベントで呼び出した場合、センダからのRCV呼び出しにより呼び出した場合)<br/>
        /// </param>
        /// <returns>処理が終了時には、trueを返却する。側でfalseが返却されると、simulatorを終了する。<br/>
        /// </returns>
        protected override bool Initialize
            (ref McPropertyInfoRoot csInitialData,
            long lInputDataNum,
            ref McReceiveCellDataIF[] csInputCellData)
        {
            // 定周期モデルのローカルなinitial情報を取得
            McInitialInfo csMcInit = csInitialData as McInitialInfo;
            // The property data is accepted only as McInitialInfo, and any other type gives null.
            // In either case nothing is read from it.
            if (csMcInit != null)
            {
            }
            // Initialization has no failing path, so this method never asks the simulator to stop.
            return true;
        }

        /// <summary>
        /// 計算処理<br/>
        ///   下記制御をタスクの周期に合わせて実行する。<br/>
        ///
        ///   1.Declaration       ：計算縁データの宣言<br/>
        ///   2.Data Input        ：データ受信<br/>
        ///   3.Data Refer        ：配列へのデータコピー<br/>
        ///   4.Mode Switch       ：設定されたモードの格納<br/>
        ///   5.Time Setting      ：モデル時刻の更新<br/>
        ///   6.Data Calculation  ：演算実施<br/>
        ///   7.Data Error Process： 演算結果が正常であるかを判断し、正常な場合は送信Verを更新する。<br/>
        ///   8.Data Output       ：送信Verが更新されていた場合に更新し、送信Verを増加する<br/>
        ///   9.Status Giveback    ：セミマニュアルステップの終了を連絡<br/>
        /// </summary>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">入力データ配列先頭アドレス</param>
        /// <returns>0：正常<br/>
        ///          1以上：異常(異常終了を行うべきエラー)<br/>
        ///         -1以下：異常(モデル停止を伴わない軽微なエラーの場合に出力する。量が多いとあふれるので注意する。)<br/>
        /// </returns>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            #region "継承フィールド"
            // One array per dimensionality receives the interpolated cells of the current input.
            // Each is reassigned for every matching input and nothing is kept between calls.
            HySCellData[] csCellData = null;                // D1データ格納
            HySCellData[,] csCellDatad2 = null;             // D2データ格納
            HySCellData[,,] csCellDatad3 = null;            // D3データ格納
            // Data index 0 is the one value per cell that is summed into dTotalued for every
            // handled kind.
            long lDataIdx = 0;                              // 使用データ列番号
            #endregion

            // Shared first-dimension loop index, reset by each branch's for statement.
            long lCnt = 0;                          // ループカウンタ
            // Used as a data index rather than a count: it picks the second value (index 1) of the
            // first cell for dMaxUe1in1dt.
            long lHeatGenerationCnt = 1;            // 発熱量数(<5一番)
            // Starts at 0 on each call and collects across all inputs, so the logged value is the
            // sum for this step only.
            double dTotalued = 0;                   // データが入力される度に積算してロギングする 
            // Each handled input overwrites this with index 1 of its first cell, so after the loop
            // it holds the value from the last such input.
            double dMaxUe1in1dt = 0;                // 制御周期1周期分の最大値
            HySCellData csVariableCell = null;

            //-----------------------------------------------------------------------
            // 入力カウント数回数繰り返し、受信したセルデータ配列分ループする
            //-----------------------------------------------------------------------
            for (long lInputCntNum = 0; lInputCntNum < lInputDataNum; lInputCntNum++)
            {
                HySObjectKind csKind = csInputCellData[lInputCntNum].GetTranInfoKind();
                McTranInfo csTranInfo = csInputCellData[lInputCntNum].GetTranInfo();
                //---------------------------------------------------------------------------
                // データ転送情報のKINDを元に入力データを取得し、入力データから演算を行う領域にデータをコピーする。
                //---------------------------------------------------------------------------
                if (McTranInfoDefine.D1_CELL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // The first cell is read on its own: its index-0 value is added to the total
                    // and its index-1 value is kept in dMaxUe1in1dt, before the whole array is
                    // walked.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    // The full 1-D array is fetched next. Its length can differ from m_lDim1,
                    // which came from the connection checks.
                    csCellData = csInputCellData[lInputCntNum].GetInterpolatedCellD1();
                    // The loop bound is the size stored by the connection checks, and the guard
                    // below stops reads at the array's real length. Example: m_lDim1 of 5 with 3
                    // received cells adds cells 0 to 2 and skips indexes 3 and 4.
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        // Indexes at or past csCellData.Length are skipped rather than read.
                        if (lCnt < csCellData.Length)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellData[lCnt], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D2_CELL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // The 2-D case mirrors 1-D: the cell at (0,0) is read separately, then every
                    // cell in the m_lDim1 by m_lDim2 range is summed.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad2 = csInputCellData[lInputCntNum].GetInterpolatedCellD2();
                    // Unlike the 1-D case there is no length guard, so m_lDim1 and m_lDim2 must
                    // not exceed the received array's dimensions or the indexing throws. Example:
                    // sizes 2 and 2 sum (0,0), (0,1), (1,0) and (1,1); with index-0 values 1, 2, 3
                    // and 4, plus a separate first-cell read that also yields 1, this input adds
                    // 11.
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad2[lCnt, lCntj], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D3_CELL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // The 3-D case keeps the same order: cell (0,0,0) is read alone, then every
                    // cell within m_lDim1 by m_lDim2 by m_lDim3 is summed.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad3 = csInputCellData[lInputCntNum].GetInterpolatedCellD3();
                    // There is no guard here either, so all three stored sizes must fit the
                    // received array. A 2 by 2 by 2 range adds eight values on top of the separate
                    // first-cell read.
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad3[lCnt, lCntj, lCntk], lDataIdx);
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.D1_GIS.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // 1-D GIS inputs fall into the empty branch just above and add nothing. The
                    // 2-D mesh is read and summed exactly like D2_CELL, bounded by m_lDim1 and
                    // m_lDim2 from GetDimension rather than by the mesh sizes m_lDimLon and
                    // m_lDimLat.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad2 = csInputCellData[lInputCntNum].GetInterpolatedCellD2();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad2[lCnt, lCntj], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D3_GIS_MESH.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // A 3-D mesh input is summed like D3_CELL, over m_lDim1, m_lDim2 and m_lDim3.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad3 = csInputCellData[lInputCntNum].GetInterpolatedCellD3();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad3[lCnt, lCntj, lCntk], lDataIdx);
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // For a single serial cell, the receive pattern's per-cell characteristic is
                    // queried for how many data values each cell carries.
                    McTranInfoPatternPropertyIF csTranInfoPattern = csInputCellData[lInputCntNum].GetReceiveTranInfoPattern();
                    HySDataCharacteristicInCell csVariableTranSerialPatternSerial = csTranInfoPattern.GetCellDataCharacteristic();
                    long lCount = csVariableTranSerialPatternSerial.GetDataNumber();
                    // Each value's data kind and unit name are fetched into fresh strings on every
                    // iteration and are not kept after the loop. A count of 0 skips the loop.
                    for (long i = 0; i < lCount; i++)
                    {
                        string strDataKind = "";
                        string strUnitKind = "";
                        csVariableTranSerialPatternSerial.GetDataKind(i, ref strDataKind, ref strUnitKind);
                    }
                    // Only the first cell's index-0 value is added. Unlike the other kinds, this
                    // one leaves dMaxUe1in1dt alone and walks no array.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                }
                else if (McTranInfoDefine.D1_CELL_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // The serial 1-D kind repeats the plain D1_CELL steps, including the length
                    // guard.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellData = csInputCellData[lInputCntNum].GetInterpolatedCellD1();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        // Keeps lCnt inside the received array when m_lDim1 is larger than it.
                        if (lCnt < csCellData.Length)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellData[lCnt], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D2_CELL_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // Serial 2-D repeats D2_CELL, with the same unguarded m_lDim1 by m_lDim2
                    // range.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad2 = csInputCellData[lInputCntNum].GetInterpolatedCellD2();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad2[lCnt, lCntj], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D3_CELL_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // Serial 3-D repeats D3_CELL, with the same unguarded three-size range.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad3 = csInputCellData[lInputCntNum].GetInterpolatedCellD3();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad3[lCnt, lCntj, lCntk], lDataIdx);
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.D1_GIS_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // This kind reads its separate cell at (1,2) instead of the origin, so the
                    // received mesh needs at least 2 entries in the first dimension and 3 in the
                    // second. DataFusion seeds the same position for this kind.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(1, 2);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    // The array walk still starts at (0,0) and covers m_lDim1 by m_lDim2, so
                    // position (1,2) also falls inside the loop once those sizes reach 2 and 3.
                    csCellDatad2 = csInputCellData[lInputCntNum].GetInterpolatedCellD2();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad2[lCnt, lCntj], lDataIdx);
                        }
                    }
                }
                else if (McTranInfoDefine.D3_GIS_MESH_SERIAL.Equals(csInputCellData[lInputCntNum].GetTranInfoKind()))
                {
                    // The serial 3-D mesh is summed like D3_GIS_MESH. An input whose kind matches
                    // none of these tests is skipped and adds nothing.
                    csVariableCell = csInputCellData[lInputCntNum].GetInterpolatedCell(0, 0, 0);
                    dTotalued += csInputCellData[lInputCntNum].Data(csVariableCell, lDataIdx);
                    dMaxUe1in1dt = csInputCellData[lInputCntNum].Data(csVariableCell, lHeatGenerationCnt);
                    csCellDatad3 = csInputCellData[lInputCntNum].GetInterpolatedCellD3();
                    for (lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                dTotalued += csInputCellData[lInputCntNum].Data(csCellDatad3[lCnt, lCntj, lCntk], lDataIdx);
                            }
                        }
                    }
                }
            }

            // ログ出力
            if (lInputDataNum > 0)
            {
                // When there is at least one input, the resource prefix followed by the total is
                // logged; for example, a total of 11 is written as the prefix and then 11. With no
                // inputs nothing is logged, and the step still succeeds.
                string strTemp = Properties.Resources.STATEMENT_INPUT + dTotalued.ToString();
                McLog.DebugOut(GetSimulationTime(), GetID(), "TranInfoInOutSampleModel", "Calculate", strTemp);
            }
            // 0 means a normal step, and this method has no path that returns any other code.
            return 0;
        }

        /// <summary>
        /// モデルデータ取り纏め処理<br/>計算過程を取り出してくる。<br/>
        ///   下記制御をタスクの周期に合わせて実行する。<br/>
        ///
        ///   1.Declaration       ：計算縁データの宣言<br/>
        ///   2.Data Input        ：データ受信<br/>
        ///   3.Data Refer        ：配列へのデータコピー<br/>
        ///   4.Mode Switch       ：設定されたモードの格納<br/>
        ///   5.Time Setting      ：モデル時刻の更新<br/>
        ///   6.Data Calculation  ：演算実施<br/>
        ///   7.Data Error Process： 演算結果が正常であるかを判断し、正常な場合は送信Verを更新する。<br/>
        ///   8.Data Output       ：送信Verが更新されていた場合に更新し、送信Verを増加する<br/>
        ///   9.Status Giveback    ：セミマニュアルステップの終了を連絡<br/>
        /// </summary>
        /// <param name="lOutputDataNum">出力データ数(送信データ構造体配列数csDataTranInfo配列数)</param>
        /// <param name="csOutputCellData">出力データ配列先頭アドレス</param>
        /// <returns>0：正常<br/>
        ///          1以上：異常(異常終了を行うべきエラー)<br/>
        ///         -1以下：異常(モデル停止を伴わない軽微なエラーの場合に出力する。量が多いとあふれるので注意する。)<br/>
        /// </returns>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            // dTtlCnt lives in m_csCalData, so it persists between calls: the first call writes
            // values based on 1, the second on 2. It grows even when lOutputDataNum is 0.
            m_csCalData.dTtlCnt += 1.0d;            // Number of DataFusion executions
            #region "継承フィールド"
            // Scratch references to the send arrays handed out by PrepareSendCellD1, D2 and D3.
            // Each is reassigned for every matching output.
            HySCellData[] csCellData = null;                // D1データ格納
            HySCellData[,] csCellDatad2 = null;             // D2データ格納
            HySCellData[,,] csCellDatad3 = null;            // D3データ格納
            #endregion

            //---------------------------------------------------------------------------
            // 出力カウント数回数繰り返し、受信したセルデータ配列分ループする
            //---------------------------------------------------------------------------
            for (long lOutputCntNum = 0; lOutputCntNum < lOutputDataNum; lOutputCntNum++)
            {
                HySObjectKind csKind = csOutputCellData[lOutputCntNum].GetTranInfoKind();
                McTranInfo csTranInfo = csOutputCellData[lOutputCntNum].GetTranInfo();
                // Most output kinds first seed one element with counter-based values and then loop
                // over the stored sizes, rewriting every cell in range, including the seeded one.
                if (McTranInfoDefine.D1_CELL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The 1-D send array must hold at least one cell, and each cell at least three
                    // data slots, because indexes 0, 1 and 2 are written.
                    csCellData = csOutputCellData[lOutputCntNum].PrepareSendCellD1();
                    // These seed values survive only when m_lDim1 is 0, because otherwise the loop
                    // rewrites cell 0. With dTtlCnt of 2, the seeds 2, 4 and 6 become 2, 6 and 0
                    // after the loop.
                    csCellData[0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellData[0].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellData[0].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                    double dVvalue = 0;
                    // dVvalue numbers the cells in loop order, starting at 0.
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        // The index-0 value is the cell position plus the call count, so cell 3 on
                        // the second call gets 5.
                        csCellData[lCnt].m_dData[0] = lCnt + m_csCalData.dTtlCnt;
                        // The cosine argument grows with the cell position, so the full factor
                        // (dTtlCnt + 1) * 2 applies at cell 0, where the cosine is 1. On the first
                        // call cell 0 gets 4.
                        csCellData[lCnt].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * lCnt);
                        csCellData[lCnt].m_dData[2] = dVvalue;
                        dVvalue += 1.0d;
                    }
                }
                else if (McTranInfoDefine.D2_CELL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The 2-D cell output uses the same scheme, with the position taken as the sum
                    // of the two indexes.
                    csCellDatad2 = csOutputCellData[lOutputCntNum].PrepareSendCellD2();
                    csCellDatad2[0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad2[0, 0].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellDatad2[0, 0].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            // Cells whose two indexes have the same sum share their index-0 and
                            // index-1 values: (0,1) and (1,0) both get 1 + dTtlCnt.
                            csCellDatad2[lCnt, lCntj].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                            csCellDatad2[lCnt, lCntj].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj));
                            // dVvalue runs row by row with the second index innermost, so with
                            // m_lDim2 of 3 cell (1,0) gets 3.
                            csCellDatad2[lCnt, lCntj].m_dData[2] = dVvalue;
                            dVvalue += 1.0d;
                        }
                    }
                }
                else if (McTranInfoDefine.D3_CELL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The 3-D cell output seeds the origin with multipliers 9 and 81 instead of 2
                    // and 3. As in the other cases, the loop rewrites those seeds whenever all
                    // three sizes are at least 1.
                    csCellDatad3 = csOutputCellData[lOutputCntNum].PrepareSendCellD3();
                    csCellDatad3[0, 0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad3[0, 0, 0].m_dData[1] = m_csCalData.dTtlCnt * 9.0d;
                    csCellDatad3[0, 0, 0].m_dData[2] = m_csCalData.dTtlCnt * 81.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                // Index 0 uses only the first two indexes while the cosine term
                                // uses all three, so cells that differ only in the third index
                                // share their index-0 value.
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj + lCntk));
                                // The third index is innermost, so with m_lDim2 of 2 and m_lDim3
                                // of 2, cell (1,0,0) gets 4.
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[2] = dVvalue;
                                dVvalue += 1.0d;
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.D1_GIS.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // 1-D GIS outputs fall into the empty branch above and get no PrepareSend call
                    // and no values. For the 2-D mesh, the loop bounds are m_lDimLon and
                    // m_lDimLat, which only the GIS mesh branches of the connection checks set.
                    csCellDatad2 = csOutputCellData[lOutputCntNum].PrepareSendCellD2();
                    csCellDatad2[0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad2[0, 0].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellDatad2[0, 0].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                    double dVvalue = 0;
                    // The send array is indexed longitude first and latitude second, and must be
                    // at least m_lDimLon by m_lDimLat.
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDimLon; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDimLat; lCntj++)
                        {
                            csCellDatad2[lCnt, lCntj].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                            csCellDatad2[lCnt, lCntj].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj));
                            csCellDatad2[lCnt, lCntj].m_dData[2] = dVvalue;
                            dVvalue += 1.0d;
                        }
                    }
                }
                else if (McTranInfoDefine.D3_GIS_MESH.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The 3-D mesh output loops over the longitude, latitude and altitude sizes,
                    // with the same 9 and 81 seed multipliers as D3_CELL.
                    csCellDatad3 = csOutputCellData[lOutputCntNum].PrepareSendCellD3();
                    csCellDatad3[0, 0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad3[0, 0, 0].m_dData[1] = m_csCalData.dTtlCnt * 9.0d;
                    csCellDatad3[0, 0, 0].m_dData[2] = m_csCalData.dTtlCnt * 81.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDimLon; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDimLat; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDimAlt; lCntk++)
                            {
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj + lCntk));
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[2] = dVvalue;
                                dVvalue += 1.0d;
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // A single serial cell gets only the seeds and no loop, so the seeds are what
                    // is sent: the third call sends 3, 6 and 9.
                    csCellData = csOutputCellData[lOutputCntNum].PrepareSendCellD1();
                    csCellData[0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellData[0].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellData[0].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                }
                else if (McTranInfoDefine.D1_CELL_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The serial 1-D output is identical to the plain D1_CELL case.
                    csCellData = csOutputCellData[lOutputCntNum].PrepareSendCellD1();
                    csCellData[0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellData[0].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellData[0].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        csCellData[lCnt].m_dData[0] = lCnt + m_csCalData.dTtlCnt;
                        csCellData[lCnt].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * lCnt);
                        csCellData[lCnt].m_dData[2] = dVvalue;
                        dVvalue += 1.0d;
                    }
                }
                else if (McTranInfoDefine.D2_CELL_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The serial 2-D output matches D2_CELL except that its origin seeds use
                    // multipliers 9 and 81. The loop overwrites them when both sizes are at least
                    // 1.
                    csCellDatad2 = csOutputCellData[lOutputCntNum].PrepareSendCellD2();
                    csCellDatad2[0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad2[0, 0].m_dData[1] = m_csCalData.dTtlCnt * 9.0d;
                    csCellDatad2[0, 0].m_dData[2] = m_csCalData.dTtlCnt * 81.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            csCellDatad2[lCnt, lCntj].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                            csCellDatad2[lCnt, lCntj].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj));
                            csCellDatad2[lCnt, lCntj].m_dData[2] = dVvalue;
                            dVvalue += 1.0d;
                        }
                    }
                }
                else if (McTranInfoDefine.D3_CELL_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The serial 3-D output is identical to D3_CELL.
                    csCellDatad3 = csOutputCellData[lOutputCntNum].PrepareSendCellD3();
                    csCellDatad3[0, 0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad3[0, 0, 0].m_dData[1] = m_csCalData.dTtlCnt * 9.0d;
                    csCellDatad3[0, 0, 0].m_dData[2] = m_csCalData.dTtlCnt * 81.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDim1; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDim2; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDim3; lCntk++)
                            {
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj + lCntk));
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[2] = dVvalue;
                                dVvalue += 1.0d;
                            }
                        }
                    }
                }
                else if (McTranInfoDefine.D1_GIS_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                }
                else if (McTranInfoDefine.D2_GIS_MESH_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The serial 2-D mesh output seeds position (1,2) instead of the origin, so
                    // the prepared array needs at least 2 by 3 cells. This is the same position
                    // Calculate reads separately for this kind.
                    csCellDatad2 = csOutputCellData[lOutputCntNum].PrepareSendCellD2();
                    csCellDatad2[1, 2].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad2[1, 2].m_dData[1] = m_csCalData.dTtlCnt * 2.0d;
                    csCellDatad2[1, 2].m_dData[2] = m_csCalData.dTtlCnt * 3.0d;
                    double dVvalue = 0;
                    // The loop overwrites the (1,2) seed once m_lDimLon is at least 2 and
                    // m_lDimLat at least 3. With dTtlCnt of 1, cell (1,2) then holds 4 at index 0.
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDimLon; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDimLat; lCntj++)
                        {
                            csCellDatad2[lCnt, lCntj].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                            csCellDatad2[lCnt, lCntj].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj));
                            csCellDatad2[lCnt, lCntj].m_dData[2] = dVvalue;
                            dVvalue += 1.0d;
                        }
                    }
                }
                else if (McTranInfoDefine.D3_GIS_MESH_SERIAL.Equals(csOutputCellData[lOutputCntNum].GetTranInfoKind()))
                {
                    // The serial 3-D mesh output matches D3_GIS_MESH. An output whose kind matches
                    // none of these tests gets no PrepareSend call and no values.
                    csCellDatad3 = csOutputCellData[lOutputCntNum].PrepareSendCellD3();
                    csCellDatad3[0, 0, 0].m_dData[0] = m_csCalData.dTtlCnt;
                    csCellDatad3[0, 0, 0].m_dData[1] = m_csCalData.dTtlCnt * 9.0d;
                    csCellDatad3[0, 0, 0].m_dData[2] = m_csCalData.dTtlCnt * 81.0d;
                    double dVvalue = 0;
                    for (long lCnt = 0; lCnt < m_csCalData.m_lDimLon; lCnt++)
                    {
                        for (long lCntj = 0; lCntj < m_csCalData.m_lDimLat; lCntj++)
                        {
                            for (long lCntk = 0; lCntk < m_csCalData.m_lDimAlt; lCntk++)
                            {
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[0] = lCnt + lCntj + m_csCalData.dTtlCnt;
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[1] = (m_csCalData.dTtlCnt + 1.0d) * 2.0d * Math.Cos(3.14 * 2.0d / 360.0d * (lCnt + lCntj + lCntk));
                                csCellDatad3[lCnt, lCntj, lCntk].m_dData[2] = dVvalue;
                                dVvalue += 1.0d;
                            }
                        }
                    }
                }
            }

            // ログ出力
            if (lOutputDataNum > 0)
            {
                // The log line carries the call counter, not any cell value, and is written only
                // when there is at least one output.
                string strTemp = Properties.Resources.STATEMENT_OUTPUT + m_csCalData.dTtlCnt.ToString();
                McLog.DebugOut(GetSimulationTime(), GetID(), "TranInfoInOutSampleModel", "DataFusion", strTemp);
            }
            // Always 0, the normal result.
            return 0;
        }

        /// <summary>
        /// プロパティセット処理呼出
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">セルで使用するモデルのプロパティ情報</param>
        /// <returns>true：成功、false：失敗</returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // Always returned as true, because neither cast below reports failure through the
            // return value.
            bool bRet = true;
            // Binds the typed view onto the inherited m_csCalInfo. This must happen before the
            // connection checks, Calculate or DataFusion, all of which write through m_csCalData.
            // The explicit cast throws if m_csCalInfo holds another type, and a null m_csCalInfo
            // leaves m_csCalData null.
            m_csCalData = (TranInfoInOutSampleCalInfo)m_csCalInfo;
            // Only McCellModelPropertyInfo carries the step time; any other property type leaves
            // m_csDltTime as it was.
            McCellModelPropertyInfo csPropInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropInfo != null)
            {
                // ModelTaskのScheduler情報をModelBaseへコピー
                m_csDltTime = new HySTime(csPropInfo.GetStepTime());
            }
            return bRet;
        }

        /// <summary>
        /// モデル計算準備処理
        /// </summary>
        /// <returns>false:ほかに伝える必要の無いエラー null,trueを返却</returns>
        public override bool ReadyCalculation()
        {
            // There is nothing to prepare, so preparation always succeeds.
            return true;
        }

        /// <summary>
        /// モデル計算一時停止処理
        /// </summary>
        /// <returns>false:ほかに伝える必要の無いエラー true:Readyからの再開が可能 エラー発生時は異常終了扱い</returns>
        public override bool SuspendCalculation()
        {
            // There is no state to pause, and returning true reports that a restart from Ready is
            // possible.
            return true;
        }

        /// <summary>
        /// モデル計算完了処理
        /// </summary>
        /// <returns>false:ほかに伝える必要の無いエラー null,trueを返却</returns>
        public override bool CompleteCalculation()
        {
            // There are no results to finalize, so completion always succeeds.
            return true;
        }

        /// <summary>
        /// 入力データが発生した際の実行モデル側でのステップタイム変更処理(任意で使用を選択可能)
        /// 本APIを実装しない場合および空実装の場合は入力データに応じたステップ時間変更を行わないことを意味する。
        /// </summary>
        public override void ChangeDeltaTimeAutomatically()
        {
        }
    }
}
