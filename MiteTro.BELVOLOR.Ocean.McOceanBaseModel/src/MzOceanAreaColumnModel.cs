/*
 * Keeps per-layer mass totals for one ocean column and, each step, turns them into a per-layer
 * mean while clearing the accumulators. SetProperty has to run first. It binds m_OcLyrMdlInf to
 * the shared calculation info, loads the layer names and the face value, and sizes the work array.
 * Initialize then seeds m_meanAllMass from m_TotalSelfMass. Each Calculate adds m_IOP to
 * m_TotalSelfMass per layer, stores the sum as the mean and zeroes both inputs for the next step.
 * MzOceanAreaColumnModelCalInfo holds the layer names, detritus size classes and per-layer,
 * per-size IOP masses, and copies them when cloned.
 */
using System;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    public class MzOceanAreaColumnModel : MzOceanModelElement
    {
        /// <summary>
        /// Refers to the same object as m_csCalInfo after the cast in SetProperty, and is null
        /// until then, so every member that reads it depends on that call having run.
        /// </summary>
        MzOceanAreaColumnModelCalInfo m_OcLyrMdlInf;
        protected double[] m_dWorkMass;    //断面での平均値を求める場合に使用するワーク用変数

        #region コンストラクタ
        public MzOceanAreaColumnModel()
        {
        }
        #endregion

        #region 固有の機能
        /// <summary>
        /// Ignores x and y and returns this model's single calculation info, so every coordinate
        /// gets the same object.
        /// </summary>
        public MzOceanAreaColumnModelCalInfo GetOcnColumModel(long x , long y)
        {
            return m_OcLyrMdlInf;
        }
        #endregion
        #region コネクション接続有無のチェック
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf,
                                                      long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bReSult = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum ,  csInputCellData);
            return bReSult;
        }
        #endregion

        #region イニシャライズルーチン
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum,
                                           ref McReceiveCellDataIF[] csInputCellData)
        {
            bool bReSult = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
            //計算レイヤ数分　割り当てる

            for (int index = 0; index < m_OcLyrMdlInf.m_lLayerNumber; index++)
            {
                // Seeds the mean with the current self mass so m_meanAllMass holds a value before
                // the first Calculate; m_meanAllMass must already be allocated by SetLayerNum.
                m_OcLyrMdlInf.m_meanAllMass[index] = m_OcLyrMdlInf.m_TotalSelfMass[index];
            }
            return bReSult;
        }

        /// <summary>
        /// Empty overrides: nothing is received or sent through these hooks.
        /// </summary>
        protected override void ReceiveData()
        {
        }
        protected override void SendData()
        {
        }
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
                      long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                      long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            //コンピューテーションフレームスップ
            HySTime delta = m_csDltTime;
            double dSecond = delta.TotalSec();

            // 平均取得用 

            double dTemp = 0.0;
            // Per layer the mean is self mass plus IOP, e.g. 4.0 and 1.5 give 5.5; both sources
            // are then zeroed so the next step accumulates from nothing.
            for (int i = 0; i < m_OcLyrMdlInf.m_lLayerNumber; i++)
            {
                dTemp = m_OcLyrMdlInf.m_TotalSelfMass[i];
                dTemp += m_OcLyrMdlInf.m_IOP[i];
                m_OcLyrMdlInf.m_meanAllMass[i] = dTemp;
                m_OcLyrMdlInf.m_TotalSelfMass[i] = 0;
                m_OcLyrMdlInf.m_IOP[i] = 0;
            }



            return 0;
        }


        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);

     
            // After this cast m_OcLyrMdlInf and m_csCalInfo are the same object, so writes through
            // either one are shared.
            m_OcLyrMdlInf = (MzOceanAreaColumnModelCalInfo)m_csCalInfo;
            McCellModelPropertyInfo csPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            if (csPropertyInfo != null)
            {
                // Keys L0 to L6 fill indices 0 to 6, so m_sLayerName must hold at least seven
                // entries here.
                csPropertyInfo.GetInfo("L0", ref m_OcLyrMdlInf.m_sLayerName[0]);
                csPropertyInfo.GetInfo("L1", ref m_OcLyrMdlInf.m_sLayerName[1]);
                csPropertyInfo.GetInfo("L2", ref m_OcLyrMdlInf.m_sLayerName[2]);
                csPropertyInfo.GetInfo("L3", ref m_OcLyrMdlInf.m_sLayerName[3]);
                csPropertyInfo.GetInfo("L4", ref m_OcLyrMdlInf.m_sLayerName[4]);
                csPropertyInfo.GetInfo("L5", ref m_OcLyrMdlInf.m_sLayerName[5]);
                csPropertyInfo.GetInfo("L6", ref m_OcLyrMdlInf.m_sLayerName[6]);

                // dFace starts at 100.0 before the lookup; it is multiplied by 1000 and squared
                // into the static m_dFace of MzOceanModelElementCalInfo, e.g. 100 gives 100000 *
                // 100000 = 1.0e10.
                double dFace = 100.0;
                csPropertyInfo.GetInfo("m_dFace", ref dFace);
                MzOceanModelElementCalInfo.m_dFace = dFace*1000* (dFace * 1000);
            }
            // The work array gets one zeroed slot per detritus size class, and is sized even when
            // no property info was passed.
            m_dWorkMass = new double[m_OcLyrMdlInf.m_iDetritusSizeNum];
            for (int i = 0; i < m_OcLyrMdlInf.m_iDetritusSizeNum; i++)
            {
                m_dWorkMass[i] = 0;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Calculation state for one column: grid numbers, layer names, detritus size classes,
    /// per-layer IOP mass by size class and per-layer mean mass.
    /// </summary>
    [Serializable]
    public class MzOceanAreaColumnModelCalInfo : MzOceanModelElementCalInfo
    {
        public int m_iXNo;
        public int m_iYNo;
        public string[] m_sLayerName;         // Name of layers 

        public double[] m_DetritusSize;       //デトリタスサイズ
        public double[][] m_IOPMass;             //IOP　デトリタスの垂直フラックス
        public double[] m_meanAllMass;

        public int m_iDetritusSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM; //デトリタスのサイズ数
        public double m_DensityIOP = 3.0;    //デトリタスの比重

        #region コンストラクタ
        public MzOceanAreaColumnModelCalInfo()
        {
            // Names are allocated with the base layer count and indices 0 to 6 are filled, so that
            // count must be at least seven; SetLayerNum later replaces them with empty strings.
            m_sLayerName = new string[m_lLayerNumber];
            m_sLayerName[0] = "表層混合層(surface mixed layer)";
            m_sLayerName[1] = "真光層（euphotic zone)";
            m_sLayerName[2] = "透光層(disphotic zone)";
            m_sLayerName[3] = "中深層（Mesopelagic zone)";
            m_sLayerName[4] = "漸深層（Bathypelagic zone)";
            m_sLayerName[5] = "深海層（Abyssopelagic zone)";
            m_sLayerName[6] = "海底（Bottom）";
            m_DensityIOP = 3.0;    //デトリタスの比重

            m_iDetritusSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM; //デトリタスのサイズ数
            m_DetritusSize = new double[m_iDetritusSizeNum];
            // m_IOPMass is jagged, with one row per layer and one zeroed value per size class in
            // each row.
            m_IOPMass = new double[m_lLayerNumber][];            // レイヤごとに多次元配列を割り当てる
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_IOPMass[i] = new double[m_iDetritusSizeNum];
                for (int j = 0; j < m_iDetritusSizeNum; j++)
                {
                    m_IOPMass[i][j] = 0.0;
                }
            }

            // Sizes follow a 1-2-5 step per decade from 0.0001: indices 0, 1, 2 give 0.0001,
            // 0.0002, 0.0005, then Temp grows tenfold so 3, 4, 5 give 0.001, 0.002, 0.005.
            double Temp = 0.0001;
            for (int j = 0; j < m_iDetritusSizeNum; j++)
            {
                if (j % 3 == 0)
                {
                    m_DetritusSize[j] = Temp * 1.0;
                }
                else if (j % 3 == 1)
                {
                    m_DetritusSize[j] = Temp * 2.0;
                }
                else if (j % 3 == 2)
                {
                    m_DetritusSize[j] = Temp * 5.0;
                    Temp = Temp * 10.0;
                }
            }
        }
        #endregion

        #region 固有の機能
        public override void SetLayerNum(long iLayerNum)
        {
            // After the base sets m_lLayerNumber, the name and mean arrays are rebuilt to that
            // length with empty names and zero means; names read in SetProperty are lost if this
            // runs after it.
            base.SetLayerNum(iLayerNum);
            m_sLayerName = new string[m_lLayerNumber];  // レイヤ－名
            m_meanAllMass = new double[m_lLayerNumber];
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_sLayerName[i] = "";  // レイヤ－名
                m_meanAllMass[i] = 0.0;
            }

        }
        public override void Clear()
        {
            base.Clear();
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                for (int j = 0; j < m_iDetritusSizeNum; j++)
                {
                }
            }
        }
        #endregion

        #region クローン
        public override McCalInfo Clone()
        {
            // The fresh instance keeps the detritus sizes its constructor computed, and CopyInfo
            // fills in the rest.
            MzOceanAreaColumnModelCalInfo csWork = new MzOceanAreaColumnModelCalInfo();
            csWork.CopyInfo(this);
            return csWork;
        }
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // The cast runs before base.CopyInfo, so a source of another type throws
            // InvalidCastException before anything is copied.
            MzOceanAreaColumnModelCalInfo csOrgMdlInf = (MzOceanAreaColumnModelCalInfo)csOrgInfo;
            base.CopyInfo(csOrgInfo);
            m_iXNo = csOrgMdlInf.m_iXNo;
            m_iYNo = csOrgMdlInf.m_iYNo;
            // Name and IOP arrays are reallocated to the source layer count, so the copy shares no
            // arrays with the source; m_DetritusSize and m_meanAllMass are not assigned here.
            m_sLayerName = new string[csOrgMdlInf.m_lLayerNumber];
            m_DensityIOP = csOrgMdlInf.m_DensityIOP;
            m_iDetritusSizeNum = csOrgMdlInf.m_iDetritusSizeNum;
            m_IOPMass = new double[csOrgMdlInf.m_lLayerNumber][];
            for (int i = 0; i < csOrgMdlInf.m_lLayerNumber; i++)
            {
                m_sLayerName[i] = csOrgMdlInf.m_sLayerName[i];
                m_IOPMass[i] = new double[m_iDetritusSizeNum];
            }
            for (int i = 0; i < csOrgMdlInf.m_lLayerNumber; i++)
            {
                for (int j = 0; j < csOrgMdlInf.m_iDetritusSizeNum; j++)
                {
                    // Copies IOP mass value by value over every source layer and size class.
                    m_IOPMass[i][j] = csOrgMdlInf.m_IOPMass[i][j];
                }
            }
            return true;
        }
        #endregion
    }

}
