/*
 * Carries a two-dimensional longitude-by-latitude mesh and its per-cell data between connected
 * elements. The mesh state comes from HySGeoDim2MeshData, and a McTranInfoCommon holds the receive
 * and send cell-data holders and the connection data. The property-info constructor, or
 * SetProperty, builds those holders from a McGeoMeshTranInfoPropertyInfo and gives each one a
 * back-reference to this instance. ResetData rebuilds the cell array and the pattern-number index
 * after the dimensions change. Clone and LatestDataCopy both go through CopyInfo, and every
 * constructor and PostDeserialize stamps the version string.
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
    /// DTの要素間で矩形の格子および格子データを遣り取りするクラス
    /// </summary>
    [Serializable()]
    public class McGeoDim2MeshTranInfo : HySGeoDim2MeshData, McTimeRecordIF, McTranInfo, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Version string of this instance, written by SetNowVersion in each constructor and again
        /// after deserialization.
        /// </summary>
        private string m_sDecodedVersion;
        /// <summary>
        /// Holds the receive and send holders and the connection data that all the accessor methods
        /// forward to. It is set to null only by the internal constructor.
        /// </summary>
        protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();

        /// <summary>
        /// Builds a minimal 1×1 CELL_DATA mesh with one value per cell, then stamps the version.
        /// </summary>
        private McGeoDim2MeshTranInfo() : base(MESH_DATA_KIND.CELL_DATA, 1, 1, 1)
        { SetNowVersion(); }


        //-------------------------------------------------------------------------

        // 引数の情報ものプロパティを格納したインスタンスを生成する
        // 但し、セルデータメモリは確保しない(メモリサイズが０)
        public McGeoDim2MeshTranInfo(McPropertyInfoRoot csPropertyInfo) :
            base(((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetKind(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLonDim(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLatDim(),
            ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetDimInMesh())
        {
            // The starting value is the property's per-cell dimension. The send pattern's
            // GetDimension takes it by ref, so the value handed to Init can come from the pattern
            // instead.
            long lDimension = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetDimInMesh();
            // The same argument is cast to both McGeoMeshTranInfoPropertyInfo and
            // McCellArrayTranInfoPropertyInfo, so an object that is not both throws
            // InvalidCastException.
            McTranInfoPattern infoPat =
                ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern()
                as McTranInfoPattern;
            if (infoPat != null)
            {
                long lLon = 0;
                long lLat = 0;
                long lAlt = 0;
                // Only lDimension is used after this call; the three axis values are discarded.
                infoPat.GetDimension(ref lLon, ref lLat, ref lAlt, ref lDimension);
            }
            long lLatDim = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLatDim();
            long lLonDim = ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLonDim();
            MESH_DATA_KIND lKind =
                ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetKind();
            // Re-initializes the mesh that the base constructor built, now with the per-cell
            // dimension that the send pattern may have changed.
            Init(lKind, lLonDim, lLatDim, lDimension, true);
            // IDマネージャデータの引渡し
            SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).
                             GetCellIDMngData());
            // 格納パターンの引き渡し
            m_csCommonInfo.CreateMcReceiveCellData((McGeoMeshTranInfoPropertyInfo)csPropertyInfo);
            // The back-reference has to be set after CreateMcReceiveCellData, because that call
            // installs a new receive holder.
            m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);
            SetNowVersion();

        }


        //-------------------------------------------------------------------------
        // 引数に指定した大きさのセルデータメモリを確保する
        public McGeoDim2MeshTranInfo
            (MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lCellDataDim)
            : base(lKind, lLonDim, lLatDim, lCellDataDim)
        { SetNowVersion(); }

        // 引数に指定した大きさのセルデータメモリを確保せ図
        // セルデータ型をゼロクリアする C1 - C3  D1 -D3
        // 共同情報をNULLとする
        internal McGeoDim2MeshTranInfo(MESH_DATA_KIND lKind, long lLonDim, long lLatDim,
                                       long lCellDataDim, bool bSW)
            : base(lKind, lLonDim, lLatDim, lCellDataDim)
        {
            m_csCellArray.NullClearCellDataKind();
            // Instances built here carry no common info, and CopyInfo checks for that and copies
            // only the mesh data.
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
            // Only the runtime type is compared. Any McGeoDim2MeshTranInfo or subclass returns
            // true whatever its sizes, and null or a 3D mesh returns false.
            bool bRet = false;
            if (csTranInfo != null)
            {
                if (csTranInfo is McGeoDim2MeshTranInfo)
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
                // With no characteristic, the new array's cell data kinds are null-cleared instead
                // of typed.
                if (cChara == null)
                {
                    // Arguments go longitude first, then latitude (as the mesh is made and read);
                    // the per-cell dimension is read from the old array before it is replaced.
                    m_csCellArray = new HySD2CellArrayData(
                        m_lLonDim, m_lLatDim, m_csCellArray.GetDataDimentionInCell());
                    m_csCellArray.NullClearCellDataKind();
                }
                else
                {
                    // The characteristic is cloned, so the new array gets its own instance rather
                    // than the one held by the array being replaced.
                    cChara = cChara.Clone();
                    m_csCellArray = new HySD2CellArrayData(
                        m_lLonDim, m_lLatDim, m_csCellArray.GetDataDimentionInCell());
                    // Next, for any kind except GRID, the pattern-number array is reallocated
                    // latitude first and filled with zeros. For example, lon 3 and lat 2 give
                    // long[2,3].
                    m_csCellArray.SetCellDataCharacteristic(cChara);
                }
            }

            // C1, C2, C3 の場合のResetを行う
            if (m_lMeshKind != MESH_DATA_KIND.GRID)
            {
                // 接続格子および接続セル数の更新により
                // Indexリストの更新を行うのが要である
                m_lPatternNo = new long[m_lLatDim, m_lLonDim];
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
            // Uses the allocating constructor with the same kind, sizes and per-cell dimension, so
            // the later copy fits cell for cell.
            McGeoDim2MeshTranInfo csInfo = new McGeoDim2MeshTranInfo(
                GetDataMeshKind(), GetLonDimension(), GetLatDimension(),
                m_csCellArray.GetDataDimentionInCell());
            // The fresh instance has a default non-null common info, so CopyInfo copies the common
            // info as well as the mesh data.
            csInfo.CopyInfo(this);
            return csInfo;
        }

        // ２つのグリッドの要素はすべて切り替わる
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            // A null argument or one of another type returns false and leaves this instance
            // unchanged.
            McGeoDim2MeshTranInfo csInfo = csOrgInfo as McGeoDim2MeshTranInfo;
            if (csInfo == null) return false;

            base.CopyData(csInfo);
            if (m_csCommonInfo != null)
            {
                // Copied only when this instance has common info; instances from the internal
                // constructor skip this step.
                m_csCommonInfo.CopyInfo(csInfo.m_csCommonInfo);
            }

            return true;
        }

        //-------------------------------------------------------------------------
        // csOrgTranInfo はキャストした情報をアサインするために設けてある
        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            // A direct cast: a non-null argument that does not implement McTimeRecordIF throws
            // InvalidCastException. Null passes through, and LatestDataCopy then returns false.
            return LatestDataCopy((McTimeRecordIF)csOrgInfo);
        }
        public virtual bool LatestDataCopy(McTimeRecordIF csOrgInfo)
        {
            bool bCopy = false;
            McGeoDim2MeshTranInfo csOrgTranInfo = csOrgInfo as McGeoDim2MeshTranInfo;
            if (csOrgTranInfo != null)
            {
                // The copy happens only when Before is true for the source's last time. Otherwise
                // nothing changes and false is returned.
                if (Before(csOrgTranInfo.GetLastTime()))
                {
                    bCopy = true;
                    // The source is already known to be this type here, so CopyInfo succeeds. The
                    // returned flag only reports that the time test passed.
                    CopyInfo(csOrgTranInfo);
                }
            }
            return bCopy;
        }

        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
        {

        }

        //-------------------------------------------------------------------------
        // ハッシュテーブルから得たプロパティー情報をオブジェクトに割り当てる
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McGeoMeshTranInfoPropertyInfo csPropInfo =
                csPropertyInfo as McGeoMeshTranInfoPropertyInfo;
            // Any other property type, or null, returns without changing anything.
            if (csPropInfo == null) return;
            McTranInfoPattern csReceivePattern =
                csPropInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
            // Keeps the existing receive holder; it is replaced only when a receive pattern is
            // present.
            McReceiveCellData csReceiveData = m_csCommonInfo.GetReceiveCellData();
            if (csReceivePattern != null)
            {
                m_csCommonInfo.CreateMcReceiveCellData(csPropInfo);
                csReceiveData = m_csCommonInfo.GetReceiveCellData();
                csReceiveData.SetInterpolateType(csReceivePattern.GetInterpolateType());
                // The interpolation type is stored on both the new holder and the common info, so
                // the two agree.
                m_csCommonInfo.SetInterpolateType(csReceivePattern.GetInterpolateType());
            }
            // The getter and back-reference go onto whichever receive holder is current, whether
            // new or existing.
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
                    // holder is built.
                    m_csCellArray.SetCellDataCharacteristic(
                        csSendPattern.GetCellDataCharacteristic());
                }

                // 伝搬情報データの設定
                m_csCommonInfo.CreateSendCellData(csPropInfo);
                McSendCellData csSendData = m_csCommonInfo.GetSendCellData();
                csSendData.SetTranInfoPattern(csSendPattern);
                csSendData.SetID(csSendPattern.GetPatternID());
                // The send holder gets the pattern, the pattern's ID as its own ID, and a
                // back-reference to this instance.
                csSendData.SetTranInfo(this);
            }
            if (m_csCellArray != null)
            {
                HySCellIDManageData csIDManageData =
                    csPropInfo.GetCellIDMngData();
                // The cell ID manager data is applied whether or not a send pattern exists.
                m_csCellArray.SetCellIDMngData(csIDManageData);
            }
        }
        //-------------------------------------------------------------------------
        // オンザフライデータを設定
        // 伝搬情報を取り込む処理はされない
        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {

        }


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
            lAlt = 0;
            // The altitude size is set to 0 and the return value is the axis count, 2.
            return 2;
        }
        // 格子で考える場合は、セル領域を返す
        public virtual HySCellArray GetLastCellArrayData()
        { return m_csCellArray; }
        
        /// <summary>
        /// The kind tag identifies this as a two-dimensional GIS mesh.
        /// </summary>
        public virtual HySObjectKind GetTranInfoKind() { return McTranInfoDefine.D2_GIS_MESH; }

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
            // Writes the fixed current version string; there is no other source for the value.
            m_sDecodedVersion = GetNowVersion();
        }
        
        public override void PostDeserialize()
        {
            base.PostDeserialize();
            
            // Any decoded version other than the current one is overwritten with the current one.
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
            
        }

        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Called once the serializer has finished the object graph, and runs the same
            // post-load step as the base class.
            PostDeserialize();
        }
    }
}
