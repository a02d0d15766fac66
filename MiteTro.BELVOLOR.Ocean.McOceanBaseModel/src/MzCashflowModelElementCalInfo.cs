/*
 * Holds one element's money and material balances for a buyer–seller cash flow, plus human-model
 * O2 and CO2 figures, and the per-step arithmetic that moves them. One exchange moves goods
 * against cash. ProductBuyerCalDealling commits cash toward an order, and ProductBuyerReceive adds
 * the delivered materials. ProductSellerReceive banks incoming cash and order value, and
 * ProductSellerCalDealling turns that order value into product, capped by capability. A second
 * pair settles claims: BuyerReceiveOutcom and BuyerCalClaimedPayment on the paying side,
 * SellerReceivePayment and SellerCalClaimedPayment on the receiving side. CalConstCost applies
 * depreciation, debt interest and drift cost for a step of dActDay days.
 */
using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
	/// <summary>
	/// 海モデル要素計算用情報
	/// </summary>
	[Serializable]
	public class MzCashflowModelElementCalInfo : McInterCnnctModelCalInfo
	{
		/// <summary>
		/// 固定資産
		/// </summary>
		public double m_Facility = 100;
		/// <summary>
		/// 固定資産減価償却率
		/// </summary>
		public double m_DepreciationRate = 0.03;
		/// <summary>
		/// 資本金
		/// </summary>
		public double m_CapitalStock = 0;
		/// <summary>
		/// 現金
		/// </summary>
		public double m_Chash = 100;
		/// <summary>
		/// 借金
		/// </summary>
		public double m_Debt = 100;
		/// <summary>
		/// 借金利息
		/// </summary>
		public double m_DebtInterestRate = 0.03;
		/// <summary>
		/// 貸し
		/// </summary>
		public double m_Credit = 0;
		/// <summary>
		/// 貸し利息
		/// </summary>
		public double m_CreditInterestRate = 0.03;

		/// <summary>
		/// 輸送機能
		/// </summary>
		public double m_NonMaterial_Val = 0;
		/// <summary>
		///ドリフトコスト
		/// </summary>
		public double m_DriftCost = 0;
		/// <summary>
		///利益
		/// </summary>
		public double m_Benefit = 0;
		/// <summary>
		/// デフォルトフラグ
		/// </summary>
		public int Default_FLG = 0;
		
		/// <summary>
		/// 物質
		/// </summary>
		public double m_Materials = 0;
		/// <summary>
		/// Replaced, not averaged, by each ProductBuyerReceive call; it prices delivered materials
		/// against m_dNextDealingChash.
		/// </summary>
		public double m_MaterialsUnitCost =0;

		/// <summary>
		/// Running order balance: ProductBuyerCalDealling adds each order, and ProductBuyerReceive
		/// subtracts the value of goods delivered.
		/// </summary>
		public double m_dNextDealingChash =0;//次の動かす現金

		public double m_dProduct =0;
		/// <summary>
		/// Cost per product unit; ProductSellerCalDealling divides pending order value by it, so
		/// the default of 1 makes value and units equal.
		/// </summary>
		public double m_dPrductUnitCost = 1;
		/// <summary>
		/// Upper limit on m_dProduct in one ProductSellerCalDealling call.
		/// </summary>
		public double m_dFeedCapability =0;
		/// <summary>
		/// Cash actually committed in the current ProductBuyerCalDealling call, never more than
		/// m_Chash at that moment.
		/// </summary>
		public double m_dDealingChash =0;

		/// <summary>
		/// 供給対価
		/// </summary>
		public double m_dProductNextOrder =0;
		/// <summary>
		/// Set to the latest payment by SellerReceivePayment.
		/// </summary>
		public double m_dNowUnitPlace =0;
		/// <summary>
		/// 発注した注文。
		/// </summary>
		public double m_OrdersPlaced = 0;
		/// <summary>
		/// 今回の支払い
		/// </summary>
		public double m_Payment = 0;
		/// <summary>
		/// 未会計の請求
		/// </summary>
		public double m_Claimed = 0;

		/// <summary>
		/// 推定費用
		/// </summary>
		public double m_EstimatedCost = 0;

		/// <summary>
		/// 生産物への寄与率
		/// </summary>
		public double m_ContributionRatioForProduct = 1;	//1: 寄与あり 0: 寄与なし

		/// <summary>
		/// 人モデル更新周期
		/// </summary>
		public double m_HmnActTimeSpan = MzOceanBaseDefine.ONEDAY_SEC;		//s
		/// <summary>
		/// 人モデル更新阻止時間
		/// </summary>
		public double m_WorkTime = 0.0;					//s

		/// <summary>
		/// 人モデルO2使用量
		/// </summary>
		public double m_HmnReqO2 = 0.0;					//mg/s
		/// <summary>
		/// 人モデルO2受入量
		/// </summary>
		public double m_HmnRcvO2 = 0.0;					//mg/s
		/// <summary>
		/// 人モデルCO2発生量
		/// </summary>
		public double m_HmnCO2Emission = 0.0;			//mg/s
		/// <summary>
		/// 人モデルCO2発生量
		/// </summary>
		public double m_HmnCO2EmissionDay = 0.0;		//g/day

		/// <summary>
		/// 初期化
		/// </summary>
		public virtual void Clear()
		{
			//持続モデル---固定資産
			this.m_Facility = 0.0;
			//モデルの資本金
			this.m_CapitalStock = 0.0;

			//モデルの所有する現金
			this.m_Chash = 0.0;
			//モデルが持ってる負債
			this.m_Debt = 0.0;
			//モデルが外部に貸したお金
			this.m_Credit = 0.0;
			//モデルの消費額
			this.m_NonMaterial_Val = 0.0;
			//モデルの利益
			this.m_Benefit = 0.0;
			//モデルの時間当たり恒常費用
			this.m_DriftCost = 0.0;
			//モデルのデフォルトフラグ
			this.Default_FLG = 0;
			//モデルの購入調整用の現金
			this.m_dDealingChash = 0.0;	
			//モデルの次の現金
			this.m_dNextDealingChash = this.m_dDealingChash;
			//materialzの初期化
			this.m_Materials = 0.0;
			
			//モデルの供給能力
			this.m_dFeedCapability = 0.0;	
			//モデルの供給量(購入量)
			this.m_dProduct = 0.0;
			//次の時間ステップの供給可能量を調整用
			this.m_dProductNextOrder = 0.0;
			//モデルの供給物の実効単価(内部使用のみ)
			this.m_dNowUnitPlace = 0.0;
			//モデルの発注額
			this.m_OrdersPlaced = 0.0;
			//モデルの推定費用
			this.m_EstimatedCost = 0.0;
			//モデルの支払額
			this.m_Payment = 0.0;
			//モデルの請求額
			this.m_Claimed = 0.0;
		}

		/// <summary>
		/// 計算結果情報複製処理
		/// </summary>
		/// <returns>自分のインスタンス</returns>
		public override McCalInfo Clone()
		{
			// The new instance starts from the field initializers, and CopyInfo then overwrites
			// the fields it copies.
			MzCashflowModelElementCalInfo cobj = new MzCashflowModelElementCalInfo();

			cobj.CopyInfo(this);

			return cobj;
		}

		/// <summary>
		/// 計算結果情報複製処理
		/// </summary>
		/// <param name="csOrgInfo">コピー元の計算結果情報</param>
		/// <returns>成否</returns>
		public override bool CopyInfo(McCalInfo csOrgInfo)
		{
			// The cast throws InvalidCastException if the source is a different McCalInfo type.
			MzCashflowModelElementCalInfo csOrgStruct = (MzCashflowModelElementCalInfo)csOrgInfo;
			
			base.CopyInfo( csOrgInfo );
			this.m_Facility = csOrgStruct.m_Facility;
			this.m_DepreciationRate = csOrgStruct.m_DepreciationRate;
			this.m_CapitalStock = csOrgStruct.m_CapitalStock;

			this.m_Chash = csOrgStruct.m_Chash;
			this.m_Debt = csOrgStruct.m_Debt;
			this.m_DebtInterestRate = csOrgStruct.m_DebtInterestRate;
			this.m_Credit = csOrgStruct.m_Credit;
			this.m_CreditInterestRate = csOrgStruct.m_CreditInterestRate;

			this.m_NonMaterial_Val = csOrgStruct.m_NonMaterial_Val;
			this.m_DriftCost = csOrgStruct.m_DriftCost;
			this.m_Benefit = csOrgStruct.m_Benefit;
			this.Default_FLG = csOrgStruct.Default_FLG;
			
			this.m_Materials = csOrgStruct.m_Materials;
			this.m_MaterialsUnitCost = csOrgStruct.m_MaterialsUnitCost;

			
			this.m_dProduct = csOrgStruct.m_dProduct;
			this.m_dPrductUnitCost = csOrgStruct.m_dPrductUnitCost;
			this.m_dFeedCapability = csOrgStruct.m_dFeedCapability;
			this.m_dDealingChash = csOrgStruct.m_dDealingChash;
			this.m_dNextDealingChash = csOrgStruct.m_dNextDealingChash;
			this.m_dProductNextOrder = csOrgStruct.m_dProductNextOrder;
			this.m_OrdersPlaced = csOrgStruct.m_OrdersPlaced;
			this.m_EstimatedCost = csOrgStruct.m_EstimatedCost;
			this.m_Payment = csOrgStruct.m_Payment;
			this.m_Claimed = csOrgStruct.m_Claimed;

			this.m_ContributionRatioForProduct	= csOrgStruct.m_ContributionRatioForProduct;
			this.m_HmnActTimeSpan				= csOrgStruct.m_HmnActTimeSpan;
			this.m_WorkTime						= csOrgStruct.m_WorkTime;
			this.m_HmnReqO2						= csOrgStruct.m_HmnReqO2;
			this.m_HmnRcvO2						= csOrgStruct.m_HmnRcvO2;
			this.m_HmnCO2Emission				= csOrgStruct.m_HmnCO2Emission;
			this.m_HmnCO2EmissionDay			= csOrgStruct.m_HmnCO2EmissionDay;

			return true;
		}

		//計算開始呼び出し
		public virtual void CalStart()
		{

		}
		//現金を消費
		public virtual void CalConstCost( double dActDay, double dDriftCost )
		{
		// Straight-line share of the annual rate per day; e.g. 100 with rate 0.03 over 1 day
		// becomes 100 × (1 − 0.03/365.25) ≈ 99.9918.
		m_Facility *= (1.0 - m_DepreciationRate / 365.25* dActDay );

		double TimeUsedCash = 0.0;

		// Interest charged to cash uses the per-day share of the annual rate, scaled by the step
		// length in days over 365.25.
		TimeUsedCash += m_Debt *  m_DebtInterestRate / 365.25 * dActDay;
		// The same interest also shrinks the debt; e.g. debt 100 at 0.03 for 1 day costs ≈0.00821
		// cash and leaves ≈99.99179 debt.
		m_Debt *= (1.0 - m_DebtInterestRate / 365.25 * dActDay );

		// The drift cost is taken as given for the step and is not scaled by dActDay.
		m_DriftCost = dDriftCost;
		TimeUsedCash += m_DriftCost; 

		// There is no floor here, so cash can fall below zero.
		m_Chash -= TimeUsedCash;
		}

		//購入物を一時備える。
		public virtual void ProductBuyerReceive( double dProduct, double UnitCost, double dCapability )
		{
			// Materials accumulate across calls, while the capability and unit cost are replaced.
			this.m_Materials += dProduct;
			this.m_MaterialsUnitCost = UnitCost;
			this.m_dFeedCapability = dCapability;
			this.m_dNextDealingChash -= dProduct * this.m_MaterialsUnitCost;
		}

		//利用購入量を決める。
		public virtual void ProductBuyerCalDealling(double dOrder )
		{
			// The full order enters the pending balance before any cash cap; e.g. cash 30 and
			// order 50 give m_dDealingChash 30, cash 0, and +50 to m_dNextDealingChash.
			this.m_dNextDealingChash += dOrder;
			this.m_dDealingChash = dOrder;

			if( this.m_Chash < this.m_dDealingChash )
			{
				this.m_dDealingChash = this.m_Chash;
			}

			this.m_Chash -= m_dDealingChash;
		}

		//購入額を一時備える。
		public virtual void ProductSellerReceive(double dCash, double dOrder)
		{
			// Cash is credited at once, while order value waits in m_dProductNextOrder until
			// ProductSellerCalDealling converts it.
			this.m_Chash += dCash;

			this.m_dProductNextOrder += dOrder;
		}

		//供給量を決める。
		public virtual void ProductSellerCalDealling( double dUsedMaterials )
		{
			// Materials used are removed and floored at zero.
			m_Materials -= dUsedMaterials;
			if( m_Materials<0.0 )
			{
				m_Materials =0.0;	//座礁
			}

			// The 1e-16 keeps the division finite when the unit cost is 0. E.g. order 50, unit
			// cost 2 and capability 20 give 25, capped to 20, which leaves 50 − 40 = 10 pending.
			m_dProduct = m_dProductNextOrder / (m_dPrductUnitCost + 1e-16);
			//生産量の限界
			if( m_dFeedCapability < m_dProduct ) m_dProduct = m_dFeedCapability ;

			// Only the value of what was produced is removed; the rest carries to the next step,
			// floored at zero.
			m_dProductNextOrder -= m_dProduct*m_dPrductUnitCost;
			if( m_dProductNextOrder<0.0 ) m_dProductNextOrder = 0.0;
		}

		//請求を備える。
		public virtual void BuyerReceiveOutcom(double dClaimed, double EstCost, double ContributeionRk)
		{
			// Claims and estimated cost accumulate until paid; only the claim times
			// ContributeionRk counts toward m_NonMaterial_Val.
			this.m_Claimed += dClaimed;
			this.m_EstimatedCost += EstCost;
			this.m_NonMaterial_Val += dClaimed*ContributeionRk;
		}

		//支払い量を決める
		public virtual void BuyerCalClaimedPayment()
		{
			//支出を決める
			if (m_Chash > m_Claimed) {
				// The whole claim is paid only when cash strictly exceeds it. Otherwise all cash
				// is paid, or nothing if cash is negative; e.g. cash 40 and claim 60 pay 40,
				// leaving claim 20 and cash 0.
				this.m_Payment = m_Claimed;
			} else {
				this.m_Payment = Math.Max(m_Chash, 0.0);
			}
			// Overwritten with the accumulated estimate, not added to it.
			this.m_OrdersPlaced = m_EstimatedCost;
			this.m_Claimed -= m_Payment;
			// Claims are floored at zero.
			if (m_Claimed < 0) m_Claimed = 0;	//外から買えるため0となる
			this.m_Chash -= m_Payment;
		}

		//発注額を取得し、支払い額を備える。
		public virtual void SellerReceivePayment(double dOrder, double dPayment)
		{
			// A new order raises both the expected total and the open claim, while the payment
			// value is replaced rather than summed.
			this.m_OrdersPlaced += dOrder;
			this.m_Claimed += dOrder;

			this.m_Payment = dPayment;
			this.m_dNowUnitPlace = dPayment;
		}

		//残額確認
		public virtual void SellerCalClaimedPayment()
		{
			// Settlement: the claim drops by the payment, whatever remains unpaid is taken off
			// m_OrdersPlaced, and both are floored at zero.
			m_Claimed -= this.m_Payment;
			if( m_Claimed<0.0 ) m_Claimed = 0.0;
			/// 販売者の見込み残高をへらす
			m_OrdersPlaced -= m_Claimed;
			if( m_OrdersPlaced<0.0 ) m_OrdersPlaced= 0.0 ;

			// The payment becomes cash and is then reset, so a repeated call adds nothing.
			this.m_Chash += this.m_Payment;

			/// 明示的に実施
			this.m_Payment = 0.0;
		}
	}
}
