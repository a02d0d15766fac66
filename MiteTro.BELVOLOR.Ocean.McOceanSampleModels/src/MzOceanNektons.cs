/*
 * Nekton cell built on the zooplankton model: it reuses the breathing, predation and excretion
 * steps. It also adds up each step's eaten mass as inflow and logs a mass-balance check after
 * sending.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

public class MzOceanNektons : MzOceanZpoplanktons
{
	private MzOceanNektonsCalInfo m_NktnInf;

	protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
	{
		return base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
	}

	protected override void SendDEBUG()
	{
		for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
		{
			HySCellData[] csCellData = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
			if (csCellData == null)
			{
				break;
			}
			// Writes one cell per layer, so the debug buffer needs at least m_lLayerNumber cells.
			for (int j = 0; j < m_NktnInf.m_lLayerNumber; j++)
			{
				csCellData[j].m_dData[0] = m_NktnInf.m_TotalSelfMass[j];
				csCellData[j].m_dData[1] = m_NktnInf.m_O2[j];
				csCellData[j].m_dData[2] = m_NktnInf.m_CO2[j];
			}
		}
	}

	protected override void ReceiveData()
	{
		ClearAllCalValue();
		ReceiveBREATHING();
		ReceiveReqPREDATION();
		ReceivePREDATION();
		// Reset before summing so that d_TotalIN holds only this step's eaten mass across all
		// layers.
		m_NktnInf.d_TotalIN = 0.0;
		for (int i = 0; i < m_NktnInf.m_lLayerNumber; i++)
		{
			m_NktnInf.d_TotalIN += m_NktnInf.m_EatenMass[i];
		}
	}

	protected override void SendData()
	{
		SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 0.1, 0.005);
		SendReqPREDATION(m_NktnInf.m_ReqFoodMass);
		SendBREATHING();
		SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);
		SendDEBUG();
		// This is zero when mass is conserved: for example, a total going from 10 to 12 with an
		// inflow of 3 and an outflow of 1 gives 2 - 2 = 0.
		double dBalance = m_NktnInf.d_NowTotalMass - m_NktnInf.d_PreTotalMass - (m_NktnInf.d_TotalIN - m_NktnInf.d_TotalOUT);
		McLog.DebugOut("MzOceanNektons", "SendData", "ネクトン総量チェック:" + dBalance + " = " + (m_NktnInf.d_NowTotalMass - m_NktnInf.d_PreTotalMass) + " - " + (m_NktnInf.d_TotalIN - m_NktnInf.d_TotalOUT));
	}

	public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
	{
		// m_csCalInfo is read before the base call, so it must already be a MzOceanNektonsCalInfo,
		// and the field is already set while base.SetProperty runs.
		m_NktnInf = (MzOceanNektonsCalInfo)m_csCalInfo;
		base.SetProperty(csCellMdlPropertyInfo);
		return true;
	}
}
