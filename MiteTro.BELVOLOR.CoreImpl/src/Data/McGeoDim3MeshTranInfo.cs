/*
 * Carries a three-dimensional longitude-by-latitude-by-altitude mesh and its per-cell data between
 * connected elements. The mesh state comes from HySGeoDim3MeshData, while a McTranInfoCommon holds
 * the receive and send holders and the connection data. The property-info constructor or
 * SetProperty fills those holders from a McGeoMeshTranInfoPropertyInfo and points each back at
 * this instance. ResetData rebuilds the cell array and the pattern-number index after sizes
 * change. Clone and LatestDataCopy both funnel into CopyInfo, and the version string is stamped at
 * construction and restored after deserialization.
 */
using System;
using System.Runtime.Serialization;

using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;

using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;

using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// DTの要素間で立方体の格子および格子データを遣り取りするクラス
    /// </summary>
    [Serializable()]
    public class McGeoDim3MeshTranInfo : HySGeoDim3MeshData, McTimeRecordIF, McTranInfo, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Version string of this instance, set by SetNowVersion in every constructor and again in
        /// PostDeserialize.
        /// </summary>
        private string m_sDecodedVersion;
        /// <summary>
        /// The target of all the connection and holder accessors. Only the internal constructor
        /// leaves it null.
        /// </summary>
        protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();

        /// <summary>
        /// Builds a minimal 1×1×1 CELL_DATA mesh holding one value per cell, then stamps the
        /// version.
        /// </summary>
        private McGeoDim3MeshTranInfo() : base(MESH_DATA_KIND.CELL_DATA, 1, 1, 1, 1) { SetNowVersion(); }


        //-------------------------------------------------------------------------

        // 引数の情報ものプロパティを格納したインスタンスを生成する
        // 但し、セルデータメモリは確保しない(メモリサイズが０)
        public McGeoDim3MeshTranInfo(McPropertyInfoRoot csPropertyInfo) :
            base(((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetKind(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLonDim(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLatDim(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetAltDim(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetDimInMesh())
        {
            // Starts from the property's per-cell dimension. The send pattern's GetDimension
            // receives it by ref, so Init may get the pattern's value instead.
            long lDimension = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetDimInMesh();
            // The argument must be both McGeoMeshTranInfoPropertyInfo and
            // McCellArrayTranInfoPropertyInfo; otherwise these direct casts throw
            // InvalidCastException.
            McTranInfoPattern infoPat =
                ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern()
                as McTranInfoPattern;
            if (infoPat != null)
            {
                long lLon = 0;
                long lLat = 0;
                long lAlt = 0;
                // Of the four outputs, only lDimension is used; the axis sizes are ignored.
                infoPat.GetDimension(ref lLon, ref lLat, ref lAlt, ref lDimension);
            }
            long lLatDim = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLatDim();
            long lLonDim = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLonDim();
            long lAltDim = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetAltDim();
            MESH_DATA_KIND lKind =
                ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetKind();
            // Re-initializes the mesh that the base constructor created, using the per-cell
            // dimension that may have been changed above.
            Init(lKind, lLonDim, lLatDim, lAltDim, lDimension, true);
            // IDマネージャデータの引渡し
            SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).
                             GetCellIDMngData());
            // 格納パターンの引き渡し
            m_csCommonInfo.CreateMcReceiveCellData((McGeoMeshTranInfoPropertyInfo)csPropertyInfo);
            // This must follow CreateMcReceiveCellData, since that call replaces the receive
            // holder that gets the back-reference.
            m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);
            SetNowVersion();
        }


        //-------------------------------------------------------------------------
        // 引数に指定した大きさのセルデータメモリを確保する
        protected McGeoDim3MeshTranInfo
            (MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lAltDim, long lCellDataDim)
            : base(lKind, lLonDim, lLatDim, lAltDim, lCellDataDim)
        { SetNowVersion(); }

        // 引数に指定した大きさのセルデータメモリを確保せず
        // セルデータ型をゼロクリアする C1 - C3  D1 -D3
        // 共同情報をNULLとする
        internal McGeoDim3MeshTranInfo(MESH_DATA_KIND lKind, long lLonDim, long lLatDim,
                                       long lAltDim, long lCellDataDim, bool bSW)
            : base(lKind, lLonDim, lLatDim, lAltDim, lCellDataDim)
        {
            m_csCellArray.NullClearCellDataKind();
            // With no common info, CopyInfo copies only the mesh data into instances built here.
            m_csCommonInfo = null;
            SetNowVersion();
        }


        //-------------------------------------------------------------------------

        // 保持セルデータの型情報の設定
        public override void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            // Transfromer側のBoundaryCellの型情報を取得する際に用いる
            base.SetCellDataCharacteristic(csCellChara);

            // Transfromer側のCustomCellの型情報を取得する際に用いる
            m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
        }

        //-------------------------------------------------------------------------

        // 引数に指定した情報とメッシュの種類が
        // 同じかどうかを判定する
        // 格納次元は考慮しない
        public virtual bool SameKind(McTranInfo csTranInfo)
        {
            // Compares the runtime type only. Any McGeoDim3MeshTranInfo or subclass matches
            // regardless of size, and null or a 2D mesh does not.
            bool bRet = false;
            if (csTranInfo != null)
            {
                if (csTranInfo is McGeoDim3MeshTranInfo)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        //-------------------------------------------------------------------------

        // Meshの情報を変える前に、新しいTranInfoから接続部を生成し
        // 情報を受け渡しているところで、データ情報部のリセットが必要であり
        // そのために、その情報を整合的に更新する
        public virtual void ResetData()
        {
            // C2, D2, C3, D3 の場合のResetを行う
            if (m_lMeshKind != MESH_DATA_KIND.NONE_CELL_DATA)
            {
                // 揮発領域データであり、固有の型を持っていることがある
                // そのためのデータ取得
                HySDataCharacteristicInCell cChara =
                    m_csCellArray.GetCellDataCharacteristic();
                // Without a characteristic, the new array's cell data kinds are null-cleared.
                if (cChara == null)
                {
                    // Arguments go longitude, latitude, altitude (as the mesh is made and read); the
                    // old per-cell dimension is kept.
                    m_csCellArray = new HySD3CellArrayData(
                        m_lLonDim, m_lLatDim, m_lAltDim, m_csCellArray.GetDataDimentionInCell());
                    m_csCellArray.NullClearCellDataKind();
                }
                else
                {
                    // The clone gives the new array its own characteristic instead of sharing the
                    // old array's.
                    cChara = cChara.Clone();
                    m_csCellArray = new HySD3CellArrayData(
                        m_lLonDim, m_lLatDim, m_lAltDim, m_csCellArray.GetDataDimentionInCell());
                    // After this, for any kind except GRID, the pattern-number array is
                    // reallocated altitude, latitude, longitude order and zero-filled. For
                    // example, lon 3, lat 2 and alt 4 give long[4,2,3].
                    m_csCellArray.SetCellDataCharacteristic(cChara);
                }
            }

            // C1, C2, C3 の場合のResetを行う
            if (m_lMeshKind != MESH_DATA_KIND.GRID)
            {
                // 接続格子および接続セル数の更新により
                // Indexリストの更新を行うのが要である
                m_lPatternNo = new long[m_lAltDim, m_lLatDim, m_lLonDim];
            }
        }
        //-------------------------------------------------------------------------
        // 格子情報およびデータ配列を格納する自身のコピーを作成する
        // セルの格納データのサイズに限らず同じサイズで作成する
        // IDマネージャデータの参照コピーも行う
        // 共同情報のコピーも行う
        // 揮発領域の型情報をコピーする
        public virtual McTranInfo Clone()
        {
            // Goes through the protected allocating constructor with the same kind, three sizes
            // and per-cell dimension, so the copy lines up cell for cell.
            McGeoDim3MeshTranInfo csInfo = new McGeoDim3MeshTranInfo(
                GetDataMeshKind(), GetLonDimension(), GetLatDimension(), GetAltDimension(),
                m_csCellArray.GetDataDimentionInCell());

            // The new instance starts with a default non-null common info, so CopyInfo copies that
            // too.
            csInfo.CopyInfo(this);
            return csInfo;
        }

        // ２つのグリッドの要素はすべて切り替わる
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            // A null argument or one of another type returns false without touching this instance.
            McGeoDim3MeshTranInfo csInfo = csOrgInfo as McGeoDim3MeshTranInfo;
            if (csInfo == null) return false;

            base.CopyData(csInfo);
            if (m_csCommonInfo != null)
            {
                // Skipped for instances whose common info is null.
                m_csCommonInfo.CopyInfo(csInfo.m_csCommonInfo);
            }

            return true;
        }
        //-------------------------------------------------------------------------
        // csOrgTranInfo はキャストした情報をアサインするために設けてある
        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            // A non-null argument that lacks McTimeRecordIF throws InvalidCastException here. Null
            // reaches LatestDataCopy and yields false.
            return LatestDataCopy((McTimeRecordIF)csOrgInfo);
        }
        public virtual bool LatestDataCopy(McTimeRecordIF csOrgInfo)
        {
            bool bCopy = false;
            McGeoDim3MeshTranInfo csOrgTranInfo = csOrgInfo as McGeoDim3MeshTranInfo;
            if (csOrgTranInfo != null)
            {
                // Copies only when Before is true for the source's last time. Otherwise the method
                // returns false and changes nothing.
                if (Before(csOrgTranInfo.GetLastTime()))
                {
                    bCopy = true;
                    // The type check above guarantees that CopyInfo succeeds, so the flag reflects
                    // only the time test.
                    CopyInfo(csOrgTranInfo);
                }
            }
            return bCopy;
        }

        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran) { }

        //-------------------------------------------------------------------------
        // ハッシュテーブルから得たプロパティー情報をオブジェクトに割り当てる
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McGeoMeshTranInfoPropertyInfo csPropInfo =
                csPropertyInfo as McGeoMeshTranInfoPropertyInfo;
            // Returns early on null or any other property type.
            if (csPropInfo == null) return;
            McTranInfoPattern csReceivePattern =
                csPropInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
            // The current receive holder is reused unless a receive pattern causes a new one to be
            // created.
            McReceiveCellData csReceiveData = m_csCommonInfo.GetReceiveCellData();
            if (csReceivePattern != null)
            {
                m_csCommonInfo.CreateMcReceiveCellData(csPropInfo);
                csReceiveData = m_csCommonInfo.GetReceiveCellData();
                csReceiveData.SetInterpolateType(csReceivePattern.GetInterpolateType());
                // The holder and the common info receive the same interpolation type.
                m_csCommonInfo.SetInterpolateType(csReceivePattern.GetInterpolateType());
            }
            // Applies to whichever receive holder is current after the branch above.
            csReceiveData.SetCellDataGetter(csPropInfo.GetCellDataGetter());
            csReceiveData.SetTranInfo(this);
            McTranInfoPattern csSendPattern =
                csPropInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            if (csSendPattern != null)
            {
                // 揮発領域型格納のための型情報生成
                if (m_csCellArray != null)
                {
                    // The send pattern's characteristic types the cell array before the send
                    // holder is created.
                    m_csCellArray.SetCellDataCharacteristic(
                        csSendPattern.GetCellDataCharacteristic());
                }

                // 伝搬情報データの設定
                m_csCommonInfo.CreateSendCellData(csPropInfo);
                McSendCellData csSendData = m_csCommonInfo.GetSendCellData();
                csSendData.SetTranInfoPattern(csSendPattern);
                csSendData.SetID(csSendPattern.GetPatternID());
                // The send holder receives the pattern, uses the pattern ID as its ID, and points
                // back at this instance.
                csSendData.SetTranInfo(this);
            }
            if (m_csCellArray != null)
            {
                HySCellIDManageData csIDManageData =
                    csPropInfo.GetCellIDMngData();
                // The cell ID manager data is set even when there is no send pattern.
                m_csCellArray.SetCellIDMngData(csIDManageData);
            }
        }
        //-------------------------------------------------------------------------
        // オンザフライデータを設定
        // 伝搬情報を取り込む処理はされない
        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo) { }


        //-------------------------------------------------------------------------
        // 共同情報管理インスタンスを用いた場合のアクセス系を作る

        // 通信関係の格納場所を与える
        public virtual McTranCommonCellDataIF GetCommonInf() { return m_csCommonInfo; }
        // 送受信データの授受部の要素のIDを返す
        public virtual HySID GetConnectionID() { return m_csCommonInfo.GetConnectionID(); }
        public virtual HySString GetConnectionName() { return m_csCommonInfo.GetConnectionName(); }
        public virtual HySID GetUpperElementID() { return m_csCommonInfo.GetUpperElementID(); }
        public virtual HySID GetLowerElementID() { return m_csCommonInfo.GetLowerElementID(); }
        // 送受信に使用する要素のポインターを返す
        public virtual McElement GetUpperElement() { return m_csCommonInfo.GetUpperElement(); }
        public virtual McElement GetLowerElement() { return m_csCommonInfo.GetLowerElement(); }
        // 送受信に使用する格納クラスを与える
        public virtual McReceiveCellDataIF GetReceiveCellData()
        { return m_csCommonInfo.GetReceiveCellData(); }
        public virtual McSendCellDataIF GetSendCellData()
        { return m_csCommonInfo.GetSendCellData(); }

        //-------------------------------------------------------------------------
        // 思考の対象となるところのデータの次元を返す(格子はセルで考える、要素法ならノードと要素)
        public virtual long GetDimension(ref long lLon, ref long lLat, ref long lAlt)
        {
            lLon = GetLonDimension();
            lLat = GetLatDimension();
            lAlt = GetAltDimension();
            // All three axis sizes come from the mesh, and the return value is the axis count, 3.
            return 3;
        }
        // 格子で考える場合は、セル領域を返す
        public virtual HySCellArray GetLastCellArrayData() { return m_csCellArray; }

        /// <summary>
        /// The kind tag identifies this as a three-dimensional GIS mesh.
        /// </summary>
        public virtual HySObjectKind GetTranInfoKind() { return McTranInfoDefine.D3_GIS_MESH; }

        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        public string GetNowVersion()
        {
            return "1.00";
        }

        public void SetNowVersion()
        {
            // Stores the fixed current version string.
            m_sDecodedVersion = GetNowVersion();
        }

        public override void PostDeserialize()
        {
            base.PostDeserialize();
            
            // A decoded version that differs from the current one is replaced by it.
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
            
        }

        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Runs after the serializer has rebuilt the whole object graph, and delegates to
            // PostDeserialize.
            PostDeserialize();
        }
    }
}
