/*
 * Holds the per-layer state and rate settings of one ocean column element: layer thicknesses,
 * per-layer mass, gas and nutrient arrays, and scalar coefficients. SetLayerNum is where this
 * class allocates and resets every per-layer array. The constructor, CopyInfo and the shown
 * subclass all go through it, so each array's length equals m_lLayerNumber afterwards. Clear
 * zeroes values without resizing, and Clone builds a fresh instance and fills it through CopyInfo.
 */
using System;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// The class is serializable, so its instance fields form the serialized state; m_dFace is
    /// static and is not part of it.
    /// </summary>
    [Serializable]
    public class MzOceanModelElementCalInfo : McInterCnnctModelCalInfo
    {

        /// <summary>
        /// This field is static, so one value is shared by all instances, and CopyInfo does not
        /// copy it.
        /// </summary>
        public static double m_dFace = 400E6;
        public long m_XLonCellPosNo;
        public long m_YLatCellPosNo;

        /// <summary>
        /// The default is 7; the constructor and SetLayerNum set this value, and it sizes every
        /// per-layer array.
        /// </summary>
        public long m_lLayerNumber = 7;     // 深さ方向の層数

        /// <summary>
        /// SetLayerNum resets this to 6000 on every call, so a depth set earlier is lost unless it
        /// is set again afterwards, as CopyInfo does.
        /// </summary>
        public double m_dDepth = 6000;     // 洋深

        /// <summary>
        /// 層の厚さ
        /// </summary>
        public double[] m_dLayerLength;

        /// <summary>
        /// 総餌利用重量
        /// </summary>
        public double[] m_TotalEatenMass;

        /// <summary>
        /// 個体のサイズ
        /// </summary>
        public double m_dSelfSize = 1.0;

        /// <summary>
        /// 個体の重量
        /// </summary>
        public double m_dSelfWeight = 1.0;

        /// <summary>
        /// 自重量
        /// </summary>
        public double [] m_TotalSelfMass;

        /// <summary>
        /// 食物重量
        /// </summary>
        public double []m_TotalFoodMass;

        /// <summary>
        /// 総捕食要求重量
        /// </summary>
        public double []m_TotalReqedPredationMass;

        /// <summary>
        /// 餌要求量（0：上→下、1：下→上
        /// </summary>
        public double[] m_dCapturedMass;      // 要求捕食重量 下位層から捕食の要求が伝えられる

        public double[] m_ReqFoodMass;      // 要求捕食重量

        /// <summary>
        /// 餌利用重量
        /// </summary>
        public double[] m_EatenMass;

        /// <summary>
        /// 排出重量密度
        /// </summary>
        public double[] m_dExcretionDencity;

        /// <summary>
        /// 排出重量
        /// </summary>
        public double[] m_ExcretionMass;

        /// <summary>
        /// 死骸重量
        /// </summary>
        public double[] m_Death;

        /// <summary>
        /// 呼吸酸素要求行量
        /// </summary>
        public double[] m_ReqO2;


        /// <summary>
        /// 酸素消費量
        /// </summary>
        public double[] m_O2;
        /// <summary>
        /// CO2発生量
        /// </summary>
        public double[] m_CO2;
        /// <summary>
        /// ガス１発生量
        /// </summary>
        public double[] m_Gass1;

        /// <summary>
        /// ガス２発生量
        /// </summary>
        public double[] m_Gass2;

        /// <summary>
        /// N消費量
        /// </summary>
        public double[] m_N;

        /// <summary>
        /// P消費量
        /// </summary>
        public double[] m_P;

        /// <summary>
        /// Si消費量
        /// </summary>
        public double[] m_Si;

        /// <summary>
        /// Fe消費量
        /// </summary>
        public double[] m_Fe;

        /// <summary>
        /// C消費量
        /// </summary>
        public double[] m_C;

        /// <summary>
        /// POM消費量
        /// </summary>
        public double[] m_POM;

        /// <summary>
        /// DOM消費量
        /// </summary>
        public double[] m_DOM;

        /// <summary>
        /// IOP消費量
        /// </summary>
        public double[] m_IOP;

        /// <summary>
        /// みかけ比重
        /// </summary>
        public double m_dBulkDensity = 1.1;

        /// <summary>
        /// 捕食効率
        /// </summary>
        public double m_dEatK = 0.3;

        /// <summary>
        /// 代謝率
        /// </summary>
        public double m_dMetabolismK = 0.02;
        /// <summary>
        /// 増殖率
        /// </summary>
        public double m_dMaxProliferation = 0.2;

        /// <summary>
        /// 変換率
        /// </summary>
        public double m_dEexcretionRatio = 0.95;


        /// <summary>
        /// 排泄率
        /// </summary>
        public double m_dEexcretionSize = 0.1;

        /// <summary>
        /// 排泄時の比重
        /// </summary>
        public double m_dIncDctyRatio = 1.03;

        /// <summary>
        /// 捕食率
        /// </summary>
        public double m_CapturedRatio = 0.1;

        public double m_O2AbsRatio = 0.016;      //酸素吸収率

        /// <summary>
        /// CO2発生率
        /// </summary>
        public double m_CO2GenRatio = 0.028;

        /// <summary>
        /// 死骸発生率
        /// </summary>
        public double m_dDeathRatio = 0.001;




        /// <summary>
        /// Runs the virtual SetLayerNum, so a subclass override executes here before the subclass
        /// constructor body; the assignments below repeat what SetLayerNum(7) already set.
        /// </summary>
        public MzOceanModelElementCalInfo()
        {
            SetLayerNum(7);

            m_dDepth = 6000;// 洋深

            m_dLayerLength[0] = 15;
            m_dLayerLength[1] = 85;
            m_dLayerLength[2] = 100;; 
            m_dLayerLength[3] = 800; 
            m_dLayerLength[4] = 2000;     
            // Layer 5 fills the rest of the column: 15+85+100+800+2000 = 3000, and adding 2999 and
            // the 1 of layer 6 gives 6000, the depth.
            m_dLayerLength[5] = m_dDepth - 3000 - 1;
            m_dLayerLength[6] = 1;

        }

        public virtual void SetLayerNum(long iLayerNum)
        {
            m_lLayerNumber = iLayerNum;

            m_dDepth = 6000;// 洋深
            // Every layer starts 1 thick; with fewer than 7 layers nothing else changes, so 3
            // layers get lengths 1, 1, 1.
            m_dLayerLength = new double[m_lLayerNumber];
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_dLayerLength[i] = 1;
            }

            // With 7 or more layers, the first six get the fixed profile and the last layer gets
            // 1. The layers in between stay 1, so 9 layers add up to 6002.
            if (m_lLayerNumber >= 7)
            {
                m_dLayerLength[0] = 15;
                m_dLayerLength[1] = 85;
                m_dLayerLength[2] = 100; 
                m_dLayerLength[3] = 800; 
                m_dLayerLength[4] = 2000;     
                m_dLayerLength[5] = m_dDepth - 3000 - 1;
                m_dLayerLength[iLayerNum-1] = 1;
            }


            // Fresh arrays start at zero; the loop below sets the same zeros explicitly and gives
            // each layer an excretion density of 1.03.
            m_TotalEatenMass = new double[m_lLayerNumber];
            m_TotalSelfMass = new double[m_lLayerNumber];

            m_TotalFoodMass = new double[m_lLayerNumber];
            m_TotalReqedPredationMass = new double[m_lLayerNumber];
            m_ReqFoodMass = new double[m_lLayerNumber];
            m_EatenMass = new double[m_lLayerNumber];
            m_ExcretionMass = new double[m_lLayerNumber];
            m_dCapturedMass = new double[m_lLayerNumber];
            m_Death = new double[m_lLayerNumber];

            m_dExcretionDencity = new double[m_lLayerNumber];
            m_O2 = new double[m_lLayerNumber];
            m_ReqO2 = new double[m_lLayerNumber];
            m_CO2 = new double[m_lLayerNumber];
            m_Gass1 = new double[m_lLayerNumber];
            m_Gass2 = new double[m_lLayerNumber];
            m_N = new double[m_lLayerNumber];
            m_P = new double[m_lLayerNumber];
            m_Si = new double[m_lLayerNumber];
            m_Fe = new double[m_lLayerNumber];
            m_C = new double[m_lLayerNumber];
            m_POM = new double[m_lLayerNumber];
            m_DOM = new double[m_lLayerNumber];
            m_IOP = new double[m_lLayerNumber];

            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_TotalEatenMass[i] = 0;
                m_TotalSelfMass[i] = 0;
                m_TotalFoodMass[i] = 0;
                m_TotalReqedPredationMass[i] = 0;

                m_EatenMass[i] = 0;
                m_ExcretionMass[i] = 0;
                m_Death[i] = 0;
                m_dExcretionDencity[i] = 1.03;
                m_O2[i] = 0;
                m_ReqO2[i] = 0;
                m_CO2[i] = 0;
                m_Gass1[i] = 0;
                m_Gass2[i] = 0;

                m_N[i] = 0;
                m_P[i] = 0;
                m_Si[i] = 0;
                m_Fe[i] = 0;
                m_C[i] = 0;
                m_POM[i] = 0;
                m_DOM[i] = 0;
                m_IOP[i] = 0;
            }
        }

        /// <summary>
        /// Zeroes all per-layer quantities and sets excretion density back to 1.03. Layer count,
        /// thicknesses, depth and scalar coefficients are kept.
        /// </summary>
        public virtual void Clear()
        {
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_TotalEatenMass[i] = 0;
                m_TotalSelfMass[i] = 0;
                m_TotalFoodMass[i] = 0;
                m_TotalReqedPredationMass[i] = 0;

                m_ReqFoodMass[i] = 0;
                m_EatenMass[i] = 0;
                m_dCapturedMass[i] = 0;
                m_ExcretionMass[i] = 0;
                m_Death[i] = 0;
                m_dExcretionDencity[i] = 1.03;
                m_O2[i] = 0;
                m_ReqO2[i] = 0;
                m_CO2[i] = 0;
                m_Gass1[i] = 0;
                m_Gass2[i] = 0;

                m_N[i] = 0;
                m_P[i] = 0;
                m_Si[i] = 0;
                m_Fe[i] = 0;
                m_C[i] = 0;
                m_POM[i] = 0;
                m_DOM[i] = 0;
                m_IOP[i] = 0;
            }
        }

        /// <summary>
        /// This always creates the base type, so a subclass needs its own Clone to get an instance
        /// of its own type.
        /// </summary>
        public override McCalInfo Clone()
        {
            MzOceanModelElementCalInfo csCalculatInfXBBY = new MzOceanModelElementCalInfo();
            csCalculatInfXBBY.CopyInfo(this);

            return csCalculatInfXBBY;
        }

        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            // Throws InvalidCastException for a source that is not this type or a subclass.
            MzOceanModelElementCalInfo csMdlCalInfo = (MzOceanModelElementCalInfo)csOrgInfo;

            // Resizes to the source's layer count and resets everything first, so no value from
            // the old state survives in the per-layer arrays.
            SetLayerNum(csMdlCalInfo.m_lLayerNumber);
            for (int l = 0; l < csMdlCalInfo.m_lLayerNumber; l++)
            {
                // Cell position is copied inside the layer loop, so a source with zero layers
                // leaves it unchanged.
                m_XLonCellPosNo = csMdlCalInfo.m_XLonCellPosNo;
                m_YLatCellPosNo = csMdlCalInfo.m_YLatCellPosNo;

                m_TotalEatenMass[l] = csMdlCalInfo.m_TotalEatenMass[l];
                m_TotalSelfMass[l] = csMdlCalInfo.m_TotalSelfMass[l];
                m_TotalFoodMass[l] = csMdlCalInfo.m_TotalFoodMass[l];
                m_TotalReqedPredationMass[l] = csMdlCalInfo.m_TotalReqedPredationMass[l];

                m_ReqFoodMass[l] = csMdlCalInfo.m_ReqFoodMass[l];
                m_EatenMass[l] = csMdlCalInfo.m_EatenMass[l];
                m_dCapturedMass[l] = csMdlCalInfo.m_dCapturedMass[l];
                m_ExcretionMass[l] = csMdlCalInfo.m_ExcretionMass[l];
                m_dExcretionDencity[l] = csMdlCalInfo.m_dExcretionDencity[l];
                m_Death[l] = csMdlCalInfo.m_Death[l];
                m_O2[l] = csMdlCalInfo.m_O2[l];
                m_ReqO2[l] = csMdlCalInfo.m_ReqO2[l];
                m_CO2[l] = csMdlCalInfo.m_CO2[l];
                m_Gass1[l] = csMdlCalInfo.m_Gass1[l];
                m_Gass2[l] = csMdlCalInfo.m_Gass2[l];

                m_N[l] = csMdlCalInfo.m_N[l];
                m_P[l] = csMdlCalInfo.m_P[l];
                m_Si[l] = csMdlCalInfo.m_Si[l];
                m_Fe[l] = csMdlCalInfo.m_Fe[l];
                m_C[l] = csMdlCalInfo.m_C[l];
                m_POM[l] = csMdlCalInfo.m_POM[l];
                m_DOM[l] = csMdlCalInfo.m_DOM[l];
                m_IOP[l] = csMdlCalInfo.m_IOP[l];

                // Thicknesses are taken from the source, replacing the profile that SetLayerNum
                // built.
                m_dLayerLength[l] = csMdlCalInfo.m_dLayerLength[l];
            }

            // Depth is copied after SetLayerNum reset it to 6000. Only these scalars are copied;
            // bulk density and the metabolism, capture, O2, CO2 and death ratios keep this
            // instance's values, which are the defaults after Clone.
            this.m_dDepth = csMdlCalInfo.m_dDepth;
            this.m_dSelfSize = csMdlCalInfo.m_dSelfSize;
            this.m_dSelfWeight = csMdlCalInfo.m_dSelfWeight;
            this.m_dEatK = csMdlCalInfo.m_dEatK;
            this.m_dIncDctyRatio = csMdlCalInfo.m_dIncDctyRatio;
            this.m_dMaxProliferation = csMdlCalInfo.m_dMaxProliferation;
            this.m_dEexcretionRatio = csMdlCalInfo.m_dEexcretionRatio;
            this.m_dEexcretionSize = csMdlCalInfo.m_dEexcretionSize;

            return true;
        }
    }
}
