using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Model;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Property and initial-value helpers of the sample factory: each adds the keys that the
    /// ocean models (MzOceanModelElement, MzCashflowModelElement, MzOceanHumanAct) read.
    /// </summary>
    public partial class MzOceanSmplFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// Stores the excretion ratio (share of eaten mass excreted) and the excretion size
        /// (ratio to the individual size).
        /// </summary>
        protected virtual void SetEexcretion(ref McCellModelPropertyInfo csPrptyDt, double dEexcretionRatio, double dEexcretionSize)
        {
            csPrptyDt.AddInfoType("m_dEexcretionRatio", "排出率：摂食量に対する比", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dEexcretionRatio", dEexcretionRatio);

            csPrptyDt.AddInfoType("m_dEexcretionSize", "排出物の大きさ：個体の大きさに対する比", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dEexcretionSize", dEexcretionSize);
        }

        /// <summary>
        /// Stores the death ratio per day (share of own mass).
        /// </summary>
        protected virtual void SetDeath(ref McCellModelPropertyInfo csPrptyDt, double dDeathRatio)
        {
            csPrptyDt.AddInfoType("m_dDeathRatio", "1日当たりの死亡率", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dDeathRatio", dDeathRatio);
        }

        /// <summary>
        /// Stores the interval of a human action in days (the models turn it into seconds).
        /// </summary>
        protected virtual void SetHumanActionSpanTime(ref McCellModelPropertyInfo csPrptyDt, string sLabel, double dDays)
        {
            csPrptyDt.AddInfoType("m_HmnActTimeSpan", sLabel, ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_HmnActTimeSpan", dDays);
        }

        /// <summary>
        /// Stores the CO2 emission of a human action in kg per day.
        /// </summary>
        protected virtual void SetHumanActionCO2Emission(ref McCellModelPropertyInfo csPrptyDt, string sLabel, double dKgPerDay)
        {
            csPrptyDt.AddInfoType("m_HmnCO2EmissionDay", sLabel, ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_HmnCO2EmissionDay", dKgPerDay);
        }

        /// <summary>
        /// Stores the direct contribution ratio of a human action to the product (0 to 1).
        /// </summary>
        protected virtual void SetHumanActionValue(ref McCellModelPropertyInfo csPrptyDt, string sLabel, double dRatio)
        {
            csPrptyDt.AddInfoType("m_ContributionRatioForProduct", sLabel, ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_ContributionRatioForProduct", dRatio);
        }

        /// <summary>
        /// Stores the initial mass of the seven layers, surface to seabed, as TotalMass_L0 to
        /// TotalMass_L6 (the keys MzOceanModelElement.InitMass reads); the arguments are taken in
        /// that order.
        /// </summary>
        protected virtual void SetInitMass(ref McInitialInfo csIniDt
            , double dAnimalCellPocketMax
            , double dAnimalBuffMax
            , double dAnimalMassMax
            , double dAnimalCellPocketMin
            , double dAnimalBuffMin
            , double dAnimalMassMin
            , double dAnimalOrderBalanceMax)
        {
            double[] dMass = { dAnimalCellPocketMax, dAnimalBuffMax, dAnimalMassMax, dAnimalCellPocketMin, dAnimalBuffMin, dAnimalMassMin, dAnimalOrderBalanceMax };
            string[] sLayer = { "海面表層", "真光層", "透光層", "中深層", "漸深層", "深海層", "海底" };
            for (int i = 0; i < dMass.Length; i++)
            {
                csIniDt.AddInfoType("TotalMass_L" + i, sLayer[i] + "：初期存在量", ValKind.DOUBLE);
                csIniDt.SetInfo("TotalMass_L" + i, dMass[i]);
            }
        }

        /// <summary>
        /// Stores the initial facility value and its depreciation rate.
        /// </summary>
        protected virtual void SetHumanInitFacility(ref McInitialInfo csIniDt, double dFacility, double dDepreciationRate, string sLabel)
        {
            csIniDt.AddInfoType("m_Facility", sLabel, ValKind.DOUBLE);
            csIniDt.SetInfo("m_Facility", dFacility);
            csIniDt.AddInfoType("m_DepreciationRate", sLabel + "：減価償却率", ValKind.DOUBLE);
            csIniDt.SetInfo("m_DepreciationRate", dDepreciationRate);
        }

        /// <summary>
        /// Stores the initial capital stock and the initial cash.
        /// </summary>
        protected virtual void SetHumanInitCapital(ref McInitialInfo csIniDt, double dCapitalStock, double dChash, string sLabel)
        {
            csIniDt.AddInfoType("m_CapitalStock", sLabel, ValKind.DOUBLE);
            csIniDt.SetInfo("m_CapitalStock", dCapitalStock);
            csIniDt.AddInfoType("m_Chash", sLabel + "：現金", ValKind.DOUBLE);
            csIniDt.SetInfo("m_Chash", dChash);
        }

        /// <summary>
        /// Stores the initial debt and its interest rate.
        /// </summary>
        protected virtual void SetHumanInitDebt(ref McInitialInfo csIniDt, double dDebt, double dInterestRate, string sLabel)
        {
            csIniDt.AddInfoType("m_Debt", sLabel, ValKind.DOUBLE);
            csIniDt.SetInfo("m_Debt", dDebt);
            csIniDt.AddInfoType("m_DebtInterestRate", sLabel + "：金利", ValKind.DOUBLE);
            csIniDt.SetInfo("m_DebtInterestRate", dInterestRate);
        }

        /// <summary>
        /// Stores the initial credit (money lent) and its interest rate.
        /// </summary>
        protected virtual void SetHumanInitCredit(ref McInitialInfo csIniDt, double dCredit, double dInterestRate, string sLabel)
        {
            csIniDt.AddInfoType("m_Credit", sLabel, ValKind.DOUBLE);
            csIniDt.SetInfo("m_Credit", dCredit);
            csIniDt.AddInfoType("m_CreditInterestRate", sLabel + "：金利", ValKind.DOUBLE);
            csIniDt.SetInfo("m_CreditInterestRate", dInterestRate);
        }

        /// <summary>
        /// Stores the first order: its cash amount, the unit cost, the number of orders placed and
        /// the estimated cost.
        /// </summary>
        protected virtual void SetHumanInitorder(ref McInitialInfo csIniDt, double dNextDealingChash, double dNowUnitCost, double dOrdersPlaced, double dEstimatedCost, string sLabel)
        {
            csIniDt.AddInfoType("m_dNextDealingChash", sLabel, ValKind.DOUBLE);
            csIniDt.SetInfo("m_dNextDealingChash", dNextDealingChash);
            csIniDt.AddInfoType("m_dNowUnitCost", sLabel + "：単価", ValKind.DOUBLE);
            csIniDt.SetInfo("m_dNowUnitCost", dNowUnitCost);
            csIniDt.AddInfoType("m_OrdersPlaced", sLabel + "：発注数", ValKind.DOUBLE);
            csIniDt.SetInfo("m_OrdersPlaced", dOrdersPlaced);
            csIniDt.AddInfoType("m_EstimatedCost", sLabel + "：見積額", ValKind.DOUBLE);
            csIniDt.SetInfo("m_EstimatedCost", dEstimatedCost);
        }
    }
}
