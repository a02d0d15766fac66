/*
 * Holds the atmosphere element's state: per-step gas flows, sea surface concentrations, daily sums
 * and means, and two static equilibrium concentrations shared by all instances. The constructor
 * recomputes those statics at 20.0 each time an instance is built. Clear zeroes the flows and
 * accumulators but leaves the surface concentrations. CopyInfo copies the base fields and then its
 * own, for use by Clone.
 */
using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
	/// <summary>
	/// 海モデル要素計算用情報
	/// </summary>
	[Serializable]
	public class MzOceanAtmosphereCalInfo : MzOceanModelElementCalInfo
	{
		/// <summary>
		/// 生物呼吸によるCO2の発生量
		/// </summary>
		public double m_CO2Emission ;

		/// <summary>
		/// 生物呼吸によるO2の減少量
		/// </summary>
		public double m_ReqedO2;

		/// <summary>
		/// O2余裕分
		/// </summary>
		public double m_AvailableO2 ;

		/// <summary>
		/// 海面からのO2の溶解量
		/// </summary>
		public double m_SurfaceO2FromSea ;

		/// <summary>
		/// 海面からのCO2の溶解量
		/// </summary>
		public double m_SurfaceCO2FromSea;

		/// <summary>
		/// 海中へのO2の溶解量
		/// </summary>
		public double m_Dissolve_O2intoSea ;

		/// <summary>
		/// 海中へのCO2の溶解量
		/// </summary>
		public double m_Dissolve_CO2intoSea;

		/// <summary>
		/// O2の平衡濃度
		/// </summary>
		public static double  S_O2;
		
		/// <summary>
		/// CO2の平衡濃度
		/// </summary>
		public static double S_CO2;

		/// <summary>
		/// 海中濃度
		/// </summary>
		public double m_O2inSea = 16;
		/// <summary>
		/// The starting surface concentrations are replaced by values received from the sea each
		/// step.
		/// </summary>
		public double m_CO2inSea = 2;

		/// <summary>
		/// ワークタイム
		/// </summary>
		public double m_DaySec;

		/// <summary>
		/// 受信積算値
		/// </summary>
		public double m_SumO2Emission;
		/// <summary>
		/// Running sums that Calculate adds to each step and partly carries over at each day
		/// boundary.
		/// </summary>
		public double m_SumCO2Emission;
		public double m_SumCO2Absorption;

		/// <summary>
		/// 平均化
		/// </summary>
		public double m_meanO2Emission;
		/// <summary>
		/// Per-day means, updated only when a day boundary is crossed.
		/// </summary>
		public double m_meanCO2Emission; 
		public double m_meanCO2Absorption;

		/// <summary>
		/// These statics are shared, so building any instance, Clone included, rewrites them for
		/// all instances.
		/// </summary>
		public MzOceanAtmosphereCalInfo( )
		{
			S_O2 = MzOceanModelElement.GetDisolveO2( 20.0 );
			S_CO2 = MzOceanModelElement.GetDisolveCO2( 20.0 );
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public override void Clear()
		{
			// Base fields are cleared first, then the atmosphere flows and accumulators.
			base.Clear();
			this.m_CO2Emission = 0.0;
			this.m_ReqedO2 = 0.0;
			this.m_AvailableO2 = 0.0;
			this.m_SurfaceO2FromSea = 0.0;
			this.m_SurfaceCO2FromSea =0.0;
			this.m_Dissolve_O2intoSea = 0.0;
			this.m_Dissolve_CO2intoSea =0.0;
			this.m_DaySec=0.0;

			this.m_SumO2Emission =0.0;
			this.m_SumCO2Emission=0.0;
			this.m_SumCO2Absorption=0.0;
			this.m_meanO2Emission=0.0;
			m_meanCO2Emission = 0.0;
			m_meanCO2Absorption = 0.0;
		}

		/// <summary>
		/// 計算結果情報複製処理
		/// </summary>
		/// <returns>自分のインスタンス</returns>
		public override McCalInfo Clone()
		{
			// The constructor also recomputes the static equilibrium values.
			MzOceanAtmosphereCalInfo cobj = new MzOceanAtmosphereCalInfo();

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
			base.CopyInfo(csOrgInfo);

			// The cast comes after the base copy and throws InvalidCastException for another
			// McCalInfo type.
			MzOceanAtmosphereCalInfo csOrgStruct = (MzOceanAtmosphereCalInfo)csOrgInfo;
			this.m_CO2Emission = csOrgStruct.m_CO2Emission;
			this.m_ReqedO2 = csOrgStruct.m_ReqedO2;
            this.m_AvailableO2 = csOrgStruct.m_AvailableO2;
			this.m_SurfaceCO2FromSea = csOrgStruct.m_SurfaceCO2FromSea;
			this.m_SurfaceO2FromSea = csOrgStruct.m_SurfaceO2FromSea;
			this.m_Dissolve_CO2intoSea = csOrgStruct.m_Dissolve_CO2intoSea;
			this.m_Dissolve_O2intoSea = csOrgStruct.m_Dissolve_O2intoSea;
			this.m_DaySec = csOrgStruct.m_DaySec;

			this.m_SumO2Emission = csOrgStruct.m_SumO2Emission;
			this.m_SumCO2Emission = csOrgStruct.m_SumCO2Emission;
			this.m_SumCO2Absorption= csOrgStruct.m_SumCO2Absorption;
			this.m_meanO2Emission= csOrgStruct.m_meanO2Emission;
			this.m_meanCO2Emission= csOrgStruct.m_meanCO2Emission;
			this.m_meanCO2Absorption= csOrgStruct.m_meanCO2Absorption;
			// The surface concentrations are copied here even though Clear leaves them unchanged.
			this.m_O2inSea = csOrgStruct.m_O2inSea;
			this.m_CO2inSea = csOrgStruct.m_CO2inSea;
			return true;
		}
	}
}
