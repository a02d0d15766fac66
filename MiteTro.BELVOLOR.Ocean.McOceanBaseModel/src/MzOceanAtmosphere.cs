/*
 * Models an atmosphere layer that trades O2 and CO2 with connected emitters and the sea surface.
 * ReceiveData sums each emitter's CO2 output and O2 demand and records each emitter's share of the
 * total demand. It also sums the gas released by the sea and reads the surface concentrations.
 * Calculate grants all demanded O2 and sets dissolution into the sea from the gap between the
 * equilibrium and surface concentrations over the step. It also accumulates daily sums and
 * averages them each time a full day has passed. SendData returns O2 by each emitter's share,
 * splits dissolution equally over the sea connections, and publishes the daily means.
 * m_OcLyrMdlInf, which Initialize and every step method read, is assigned only in SetProperty.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.CoreImpl.Data;


namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// 大気　図面上の大気層
    /// </summary>
    public class MzOceanAtmosphere : MzOceanModelElement
	{
		/// <summary>
		/// この計算モデル計算用情報
		/// </summary>
		private MzOceanAtmosphereCalInfo m_OcLyrMdlInf;

		/// <summary>
		/// O2発生量受信時の中途データ
		/// </summary>
		private double[ ] m_dWorkO2Emission;

		/// <summary>
		/// CO2発生量受信時の中途データ
		/// </summary>
		private double[ ] m_dWorkCO2Emission;



		/// <summary>
		/// この計算モデルの計算用情報を取得する
		/// </summary>
		/// <returns>計算用情報</returns>
		public MzOceanAtmosphereCalInfo GetOcnMdlCalInfo()
		{
			return( this.m_OcLyrMdlInf );
		}

			
		/// <summary>
		/// CO2発生量受信
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csRcvCO2EmissionCnnct = 
					new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// CO2発生量送信受信
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csSndCO2DmyCnnct = 
					new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// 受信結果受信
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csRcvDmyCnnct = 
					new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// 受信結果送信
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csSndGassDissolveCnnct = 
					new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// 実行時研究支援
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csSndResearchCO2Cnnct = 
					new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MzOceanAtmosphere()
		{
		}

		/*******************/
		/* インタフェース */
		/*******************/
		/**********************/
		/* マルチエージェント */
		/**********************/
		/// <summary>
		/// 入力データの解析
		/// </summary>
		/// <param name="csErrorInf">エラー情報構造体</param>
		/// <param name="lInputDataNum">入力データ数（入力セル数）</param>
		/// <param name="csInputCellData">入力データ（入力セル情報抽象データ）</param>
		/// <returns>成否</returns>
		protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
		{
			bool bRet;
			// The base class is set up first; the connection pairs below are then looked up by
			// their data-type keys.
			bRet = base.CheckReceiveDataConnection( ref csErrorInf, lInputDataNum, csInputCellData );

			(this.m_csRcvCO2EmissionCnnct, this.m_csSndCO2DmyCnnct) = PrepareRcvSndPattern( MzOceanBaseDefine.CO2_EMISSION );
			(this.m_csRcvDmyCnnct, this.m_csSndGassDissolveCnnct) = PrepareRcvSndPattern( MzOceanBaseDefine.GASS_DISSOLVE );
			// Only a send side is used for the research data.
			this.m_csSndResearchCO2Cnnct=PrepareSndPattern( MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION );

			// Both work arrays are sized to the number of gas-dissolve receivers.
			this.m_dWorkO2Emission = new double[this.m_csSndGassDissolveCnnct.m_RcvInfNum];
			this.m_dWorkCO2Emission = new double[this.m_csSndGassDissolveCnnct.m_RcvInfNum];

			return( bRet );
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="csInitialData">初期化処理用データ（コピー先）</param>
		/// <param name="lInputDataNum">入力データ数（入力セル数）</param>
		/// <param name="csInputCellData">入力データ（入力セル情報抽象データ）</param>
		/// <returns>成否</returns>
		protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
		{
			bool bRet;
			bRet = base.Initialize( ref csInitialData, lInputDataNum, ref csInputCellData );
			
			// With initial data, dissolution is seeded from solubility at 20.0 times the first
			// layer length. This gives SendDissolveGass values before Calculate has run.
			if( csInitialData is McInitialInfo )
			{
				//初期値の計算準備
				this.m_OcLyrMdlInf.m_Dissolve_O2intoSea=MzOceanModelElement.GetDisolveO2( 20.0 ) * m_OcLyrMdlInf.m_dLayerLength[0];
				this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea=MzOceanModelElement.GetDisolveCO2( 20.0 ) * m_OcLyrMdlInf.m_dLayerLength[0];
			}

			return( bRet );
		}

		/// <summary>
		/// データ受信処理
		/// </summary>
		protected override void ReceiveData()
		{
			// Emissions are received before the sea data.
			this.ReceiveCO2Emission();
			ReceiveDissolveGass( );
		}

		/// <summary>
		/// データ送信処理
		/// </summary>
		protected override void SendData()
		{
			// Sends go out in the order O2, dissolution, research means, then debug.
			this.SendO2Consumption();
			SendDissolveGass( );
			SendResearchCO2();
			SendDEBUG();
		}

		/// <summary>
		/// CO2発生量受信処理
		/// </summary>
		protected virtual void ReceiveCO2Emission()
		{
			// Totals are reset so they hold only this step's receipts.
			this.m_OcLyrMdlInf.m_CO2Emission = 0.0;
			this.m_OcLyrMdlInf.m_ReqedO2 = 0.0;
			for( int i = 0 ; i < this.m_csRcvCO2EmissionCnnct.m_RcvInfNum ; i++ )
			{
				// If no data arrives from a sender, it is skipped and its ratio slot keeps its
				// previous value.
				HySCellData[ ] csCellData = this.m_csRcvCO2EmissionCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();		//遅れデータ受理

				if( ! (null == csCellData) )
				{
					this.m_OcLyrMdlInf.m_CO2Emission += csCellData[0].m_dData[0];
					// The 1e-16 per sender keeps every share and the total above zero. E.g.
					// demands 3 and 1 give a total of about 4, with shares 0.75 and 0.25.
					this.m_OcLyrMdlInf.m_ReqedO2 += csCellData[0].m_dData[1] + 1e-16;			//発生可能量
					this.m_csRcvCO2EmissionCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[1] + 1e-16;
				}
			}
			// Each sender's fraction of total O2 demand, which SendO2Consumption uses to split
			// m_AvailableO2.
			for( int i = 0 ; i < this.m_csRcvCO2EmissionCnnct.m_RcvInfNum ; i++ ) 
			{
				//比計算
				this.m_csRcvCO2EmissionCnnct.m_dSendRatioData[i][0] = ( this.m_OcLyrMdlInf.m_ReqedO2 > 0.0 ) ? this.m_csRcvCO2EmissionCnnct.m_dRcvRatioData[i][0] / this.m_OcLyrMdlInf.m_ReqedO2 : 0.0 ;
			}
		}

		/// <summary>
		/// O2消費量送信
		/// </summary>
		protected virtual void SendO2Consumption()
		{
			HySCellData[ ] csRcvCellData = null;
			for( int i = 0 ; i < this.m_csRcvCO2EmissionCnnct.m_RcvInfNum ; i++ )		
			{
				// Because Calculate sets m_AvailableO2 to m_ReqedO2, each emitter gets back its
				// own demand; e.g. 4 × 0.75 = 3.
				csRcvCellData = this.m_csRcvCO2EmissionCnnct.m_csSndInfArry[i].PrepareSendCellD1();

				if ( null == csRcvCellData )
				{
					// Sending stops at the first slot with no buffer, so later connections are not
					// written.
					break;
				}

				csRcvCellData[0].m_dData[0] = 
					this.m_OcLyrMdlInf.m_AvailableO2 * this.m_csRcvCO2EmissionCnnct.m_dSendRatioData[i][0] ;
			}
		}

		/// <summary>
		/// O2溶解量、CO2溶解量受信処理
		/// </summary>
		protected virtual void ReceiveDissolveGass()
		{
			// Flows are summed over connections, but each concentration is overwritten, so the
			// last connection with data sets it.
			this.m_OcLyrMdlInf.m_SurfaceO2FromSea = 0.0;
			this.m_OcLyrMdlInf.m_SurfaceCO2FromSea = 0.0;
			for ( int i = 0 ; i < this.m_csSndGassDissolveCnnct.m_RcvInfNum ; i++ )		
			{
				HySCellData[ ] csCellData = this.m_csSndGassDissolveCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();		//遅れデータ受理

				if( ! (null == csCellData) )
				{
					this.m_OcLyrMdlInf.m_SurfaceO2FromSea += csCellData[0].m_dData[0];	
					this.m_OcLyrMdlInf.m_O2inSea = csCellData[0].m_dData[2]  ;		//海表層の濃度
					
					this.m_OcLyrMdlInf.m_SurfaceCO2FromSea += csCellData[0].m_dData[1];	
					this.m_OcLyrMdlInf.m_CO2inSea = csCellData[0].m_dData[3]  ;		//海表層の濃度
				}
			}
		}

		/// <summary>
		/// O2溶解量、CO2溶解量送信処理
		/// </summary>
		protected virtual void SendDissolveGass()
		{
			HySCellData[ ] csRcvCellData = null;

			// Returning here when there are no connections also avoids the division by zero below.
			if( this.m_csSndGassDissolveCnnct.m_RcvInfNum == 0 )
			{
				return ;
			}

			// Equal share per connection; e.g. two connections with dissolution 10 get 5 each.
			double dVTemp =  1.0/ this.m_csSndGassDissolveCnnct.m_RcvInfNum ;
			for( int i = 0 ; i < this.m_csSndGassDissolveCnnct.m_RcvInfNum ; i++ )		
			{
				csRcvCellData = this.m_csSndGassDissolveCnnct.m_csSndInfArry[i].PrepareSendCellD1();

				if ( null == csRcvCellData )
				{
					break;
				}
				
				csRcvCellData[0].m_dData[0]= dVTemp * this.m_OcLyrMdlInf.m_Dissolve_O2intoSea ;
				csRcvCellData[0].m_dData[1]= dVTemp * this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea ;
			}
		}

		/// <summary>
		/// 実行時研究支援送信処理
		/// </summary>
		protected virtual void SendResearchCO2()
		{
			
			HySCellData[ ] cswkCellData;
			for( int i = 0 ; i < this.m_csSndResearchCO2Cnnct.m_RcvInfNum ; i++ ) 
			{
				cswkCellData = this.m_csSndResearchCO2Cnnct.m_csSndInfArry[i].PrepareSendCellD1();
				if ( cswkCellData == null )
				{
					break;
				}
				
				// Sends the daily means from Calculate, which stay at their last values between
				// day boundaries.
				cswkCellData[0].m_dData[0] = this.m_OcLyrMdlInf.m_meanCO2Absorption;
				cswkCellData[0].m_dData[1] = this.m_OcLyrMdlInf.m_meanCO2Emission;
				cswkCellData[0].m_dData[2] = this.m_OcLyrMdlInf.m_meanO2Emission;
			}

		}

		/// <summary>
		/// Writes the same two daily means into every layer cell of each debug connection;
		/// m_csDebugSendCnnct comes from the base class.
		/// </summary>
		protected virtual void SendDEBUG()
		{
			for( int i = 0; i<this.m_csDebugSendCnnct.m_RcvInfNum; i++ )
			{
				HySCellData[] csCellData =  this.m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
				if ( null == csCellData )
				{
					break;
				}

				for( int j =0; j<this.m_OcLyrMdlInf.m_lLayerNumber ;j++ )
				{
					csCellData[j].m_dData[0] =m_OcLyrMdlInf.m_meanO2Emission ;
					csCellData[j].m_dData[1] = m_OcLyrMdlInf.m_meanCO2Emission;
				}
			}
		}

		/// <summary>
		/// 計算
		/// </summary>
		/// <param name="lOnlyReceveDataNum">データ受信データ数</param>
		/// <param name="csOnlyReceiveCellData">データ受信データ情報</param>
		/// <param name="lOnlySendDataNum">データ送信データ数</param>
		/// <param name="csOnlySelDataCellData">データ送信データ情報</param>
		/// <param name="lRcvSndDataNum">データ送受信データ数</param>
		/// <param name="csRcvSndCelDataCellData">データ送受信データ情報</param>
		/// <returns>代入先</returns>
		protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, 
			                              long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
		{
			// Step length in days, which scales the dissolution flux.
			double dTimeDay = this.m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;

			// All demanded O2 is granted, so the returns in SendO2Consumption equal the demands.
			this.m_OcLyrMdlInf.m_AvailableO2 = this.m_OcLyrMdlInf.m_ReqedO2;

			//aquaの式提案
 			this.m_OcLyrMdlInf.m_Dissolve_O2intoSea = dTimeDay * ( 
				 MzOceanAtmosphereCalInfo.S_O2 - 
				 this.m_OcLyrMdlInf.m_O2inSea  
				 );

			//できてるとする
			if( this.m_OcLyrMdlInf.m_Dissolve_O2intoSea < 0 ) {
				// A negative value, where the surface is above equilibrium, is clamped, so gas
				// never flows back through this term.
				this.m_OcLyrMdlInf.m_Dissolve_O2intoSea = 0.0;
			}

			// Same rule as for O2: days × (equilibrium − surface concentration); e.g. 0.5 days
			// with a gap of 0.4 gives 0.2.
			this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea = dTimeDay * ( 
				 MzOceanAtmosphereCalInfo.S_CO2 - 
				 this.m_OcLyrMdlInf.m_CO2inSea  
				 );

			//できてるとする
			if( this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea < 0 ) {
				this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea = 0.0;
			}


			/// 面積解決
			GetOceanAreaColumnCalInfo( );


			//平均値計算
			m_OcLyrMdlInf.m_SumO2Emission -= this.m_OcLyrMdlInf.m_AvailableO2 /  MzOceanModelElementCalInfo.m_dFace; 
			// O2 demand, divided by the shared m_dFace, counts as a loss and CO2 emission as a
			// gain. Both are added to the running daily sums.
			this.m_OcLyrMdlInf.m_SumCO2Emission +=  this.m_OcLyrMdlInf.m_CO2Emission  /  MzOceanModelElementCalInfo.m_dFace; 

			// Gas released by the sea adds to the sums, and dissolution into the sea below
			// subtracts from them.
			this.m_OcLyrMdlInf.m_SumO2Emission += this.m_OcLyrMdlInf.m_SurfaceO2FromSea; 
			this.m_OcLyrMdlInf.m_SumCO2Emission += this.m_OcLyrMdlInf.m_SurfaceCO2FromSea; 

			m_OcLyrMdlInf.m_SumO2Emission -= this.m_OcLyrMdlInf.m_Dissolve_O2intoSea; 
			this.m_OcLyrMdlInf.m_SumCO2Emission -= this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea; 

			// Only dissolved CO2 counts toward absorption.
			this.m_OcLyrMdlInf.m_SumCO2Absorption +=  this.m_OcLyrMdlInf.m_Dissolve_CO2intoSea; 

			
      		this.m_OcLyrMdlInf.m_DaySec += m_csDltTime.TotalSec();
		    
			// Once a day or more has accumulated, each sum is scaled to a per-day mean. The
			// overrun fraction of the sum is kept and one day is removed from the counter. E.g. at
			// 1.25 days the mean is sum / 1.25 and 0.25 × sum carries over.
			if( this.m_OcLyrMdlInf.m_DaySec >=  MzOceanBaseDefine.ONEDAY_SEC ) {
				//データ平均化
				m_OcLyrMdlInf.m_meanO2Emission =  this.m_OcLyrMdlInf.m_SumO2Emission * MzOceanBaseDefine.ONEDAY_SEC / this.m_OcLyrMdlInf.m_DaySec;
				m_OcLyrMdlInf.m_meanCO2Emission = this.m_OcLyrMdlInf.m_SumCO2Emission * MzOceanBaseDefine.ONEDAY_SEC / this.m_OcLyrMdlInf.m_DaySec;
				m_OcLyrMdlInf.m_meanCO2Absorption = this.m_OcLyrMdlInf.m_SumCO2Absorption* MzOceanBaseDefine.ONEDAY_SEC /  this.m_OcLyrMdlInf.m_DaySec;
				
				m_OcLyrMdlInf.m_SumO2Emission *= (this.m_OcLyrMdlInf.m_DaySec - MzOceanBaseDefine.ONEDAY_SEC) /MzOceanBaseDefine.ONEDAY_SEC  ;
				m_OcLyrMdlInf.m_SumCO2Emission *= (this.m_OcLyrMdlInf.m_DaySec - MzOceanBaseDefine.ONEDAY_SEC)  /MzOceanBaseDefine.ONEDAY_SEC ; 
				m_OcLyrMdlInf.m_SumCO2Absorption *= (this.m_OcLyrMdlInf.m_DaySec - MzOceanBaseDefine.ONEDAY_SEC)  /MzOceanBaseDefine.ONEDAY_SEC ;

				this.m_OcLyrMdlInf.m_DaySec -= MzOceanBaseDefine.ONEDAY_SEC;
			}

			// Always returns 0.
			return( 0 );
		}

		/// <summary>
		/// 物性値設定
		/// </summary>
		/// <param name="csCellMdlPropertyInfo">物性値一括設定対象データ</param>
		/// <returns>成否</returns>
		public override bool SetProperty( McCellModelPropertyIF csCellMdlPropertyInfo )
		{
			//親の処理
			base.SetProperty( csCellMdlPropertyInfo );

			//派生計算情報作成
			this.m_OcLyrMdlInf = (MzOceanAtmosphereCalInfo)this.m_csCalInfo;

			return( true );
		}
	}
}
