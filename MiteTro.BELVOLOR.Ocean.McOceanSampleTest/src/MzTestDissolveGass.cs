/*
 * Models one ocean element that trades dissolved O2 and CO2 with linked elements layer by layer,
 * keeping its state in a MzTestDissolveGassCalInfo that SetProperty takes from the base
 * calculation info and Initialize fills from initial O2 and CO2 totals. On receive it gathers each
 * partner's per-layer CO2 request on the phytoplankton link and O2 request on the breathing link,
 * adds the gases those partners hand back, and turns each request into that partner's share of the
 * layer total. On send it hands out the available gas by those shares, and Calculate sets
 * available CO2 to the summed request. A gas-dissolve link exchanges surface-layer values in cell
 * 0. SetProperty must run before Initialize, which clears the object SetProperty assigns.
 */
using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{    /// <summary>
     /// Vg[YWFȉ̏𖞂MzOcVf̂B
     /// <li>{̈ꎮŋLq
     /// </summary>
    public class MzTestDissolveGass : MzOceanModelElement
    {
        //GXg]O
        private MzTestDissolveGassCalInfo m_OcLyrMdlInf;

        //ԌA玞̉ɒIR2̎܂̐ݒ
        protected McPatternRdvSndTranInfoPair m_csRcvPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>
        /// ReceivePhytoCO2Absorption and SendPhytoCO2Absorption both use this pair, reading its
        /// receive array and writing its send array, so a partner's request and its delivery share
        /// the same index i.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndPhytoCO2Cnnct = new McPatternRdvSndTranInfoPair();

        //fgK]
        protected McPatternRdvSndTranInfoPair m_csRcvGassDissolveCnnct = new McPatternRdvSndTranInfoPair();
        /// <summary>
        /// Assigned together with the gas-dissolve pair in CheckReceiveDataConnection; the
        /// gas-dissolve routines read and write through m_csRcvGassDissolveCnnct's own receive and
        /// send arrays.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndDmyCnnct = new McPatternRdvSndTranInfoPair();

        // RXgN^
        public MzTestDissolveGass()
            : base()
        {
        }

        /// API꓾ܓ{䕔iɓVԏ𐶐邽߁Ao1̂̂Ƃε悢̂ł͂ƍlB
        // CO2欱ȂƂlA]
        public MzTestDissolveGassCalInfo GetDslvGasCalInfo( long x, long y )
        {
            //Testł̂ŃAN}̉ɂ܂ܑƂ
            return m_OcLyrMdlInf;
        }
        
                                        /// VXebhݒ֐
                                        /// <li>{䕔iƂɕJԂ֐B
                                        /// <li>Vẽpg[ݒ肷B
                                        /// <param name="lInputDataNum">z[uCD͂f[^
                                        /// <param name="cInputCellData">z[uCD͂f[^
                                        /// <returns>[ItX@0:s
     protected override bool CheckReceiveDataConnection( ref McStructErrorInfo csErrorInf, long lInputDataNum,
        McReceiveCellDataIF[] csInputCellData )
    {
        // The base check runs first and its result is what this method returns; rebinding the two
        // connection pairs below does not change that result.
        bool bRct = base.CheckReceiveDataConnection( ref csErrorInf, lInputDataNum, csInputCellData );

        //ϐڑ
        //ԌA玞̉ɒIR2̎܂̐ݒ
        ( m_csRcvPhytoCO2Cnnct, m_csSndPhytoCO2Cnnct ) = PrepareRcvSndPattern( MzOceanBaseDefine.CO2_ABSORPTION );

        //fgK]
        ( m_csRcvGassDissolveCnnct, m_csSndDmyCnnct ) = PrepareRcvSndPattern( MzOceanBaseDefine.GASS_DISSOLVE );

        return bRct;
    }

                                        /// ̂ɂĈĈꌅh̎ݒ肷B
                                        /// <li>CGL[p[(from GUIBATCH)
                                        /// <li>{䕔iƂɕJԂ֐B
                                        /// <li>{䕔ȉݒ肷B
                                        /// <param name="lInputDataNum">z[uCD͂f[^
                                        /// <param name="cInputCellData">z[uCD͂f[^
                                        /// <returns>[ItX@0:s
        protected override bool Initialize( ref McPropertyInfoRoot csInitialData, long lInputDataNum,
                    ref McReceiveCellDataIF[] csInputCellData )
        {
            //GXgV
            m_OcLyrMdlInf.Clear();

            //̏t
            bool bRct = base.Initialize( ref csInitialData, lInputDataNum, ref csInputCellData );

            // m_OcLyrMdlInf is cleared above, so SetProperty must already have assigned it. Only
            // initial data of type McInitialInfo fills the gas amounts; with any other type the
            // cleared zeros stay and the base result is still returned.
            McInitialInfo csInitialInfo = csInitialData as McInitialInfo;
            if( csInitialInfo != null )
            {
                // Each GetInfo below writes one key into the layer slot picked by the SEA_LAYER
                // index, keys L0 to L6 in the order SEA, LU, LD, L1, L2, L3, L4.
                m_OcLyrMdlInf.m_DaySec = 0;
                //̒QX𓾂
                csInitialInfo.GetInfo( "O2_TotalMass_L0", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.SEA] );
                csInitialInfo.GetInfo( "O2_TotalMass_L1", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.LU] );
                csInitialInfo.GetInfo( "O2_TotalMass_L2", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.LD] );
                csInitialInfo.GetInfo( "O2_TotalMass_L3", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.L1] );
                csInitialInfo.GetInfo( "O2_TotalMass_L4", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.L2] );
                csInitialInfo.GetInfo( "O2_TotalMass_L5", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.L3] );
                csInitialInfo.GetInfo( "O2_TotalMass_L6", ref m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.L4] );

                //̒QX𓾂
                csInitialInfo.GetInfo( "CO2_TotalMass_L0", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.SEA] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L1", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.LU] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L2", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.LD] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L3", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.L1] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L4", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.L2] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L5", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.L3] );
                csInitialInfo.GetInfo( "CO2_TotalMass_L6", ref m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.L4] );

                // Surface values copy the SEA-layer totals just read; SendGassDissolve sends them
                // in slots 2 and 3, and later changes to m_O2 or m_CO2 are not carried into them.
                m_OcLyrMdlInf.m_SurfaceO2 = m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.SEA];
                m_OcLyrMdlInf.m_SurfaceCO2 = m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.SEA];

                //܂̏ݒ音ꏊpɉɂ܂܂肩Ǝv̂łSς
                for( int i = 0; i < m_OcLyrMdlInf.m_lLayerNumber; i++ )
                {
                    // Available amounts start equal to the initial totals. AvailableO2 is not
                    // changed again in this class, so breathing sends split this starting O2,
                    // while Calculate overwrites AvailableCO2.
                    m_OcLyrMdlInf.m_AvailableCO2[i] = m_OcLyrMdlInf.m_CO2[i];
                    m_OcLyrMdlInf.m_AvailableO2[i] = m_OcLyrMdlInf.m_O2[i];
                }

                //ԌA玞̉ɒIR2̎܂̐ݒ
                for( int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++ )
                {
                    // Every partner and layer starts with a send ratio of 1, so a send made before
                    // the receive routines recompute the ratios passes the full available amount
                    // to each partner rather than zero.
                    for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                    {
                        m_csSndPhytoCO2Cnnct.m_dSendRatioData[i][j] = 1;
                    }
                }
                // The breathing link, whose pair comes from the base class, gets the same starting
                // ratio of 1 per partner and layer.
                for( int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++ )
                {
                    for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                    {
                        m_csSndBreathingCnnct.m_dSendRatioData[i][j] = 1;
                    }
                }
            }
            return bRct;
        }

                                        /// f[^捞M֐B
                                        /// <li>{䕔iƂɕJԂ֐B
                                        /// <li>epqޕʂɎMf[^B
        protected override void ReceiveData()
        {
            //ԌA玞̉ɒIR2̎܂̎捞
            ReceivePhytoCO2Absorption();

            //~R2̎捞
            ReceiveBREATHING();

            //S]XΕ捞
            ReceiveGassDissolve();
        }

                                        /// f[^MMBbhB
                                        /// <li>{䕔iƂɕJԂBMf[^Ƃ̎BoCf[^̊i[{䕔iɈڂsB
        protected override void SendData()
        {
            //ԌA玞̉ɒIR2̎܂̑M
            SendPhytoCO2Absorption();

            //~R2̎܂̑M
            SendBREATHING();

            //gK]
            SendGassDissolve();

            // Debug output runs after the three transfers, so it reports O2, CO2 and the mean
            // emission values as they stand once the sends are done.
            SendDEBUG();
        }

        //ԌA玞̉ɒIR2̎܂̎M
        protected virtual void ReceivePhytoCO2Absorption()
        {
            // Each layer's total request starts at 1e-08 instead of 0 so the share division below
            // stays finite: with no requests at all a share is 0 / 1e-08 = 0.
            for( int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++ )
            {
                m_OcLyrMdlInf.m_ReqedCO2[i] = 1e-08;
            }

            for( int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++ )
            {
                // A null from GetInterpolatedCellD1 skips this partner for the step; its stored
                // request keeps the value from an earlier step and is not added to the layer
                // total.
                HySCellData[] oInterpolatedData = m_csSndPhytoCO2Cnnct.m_csRcvInfArry[( i )].GetInterpolatedCellD1();
                if( oInterpolatedData != null )
                {
                    for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                    {
                        // Slot 0 is O2 the partner hands back; it is added to the base info's m_O2
                        // and tallied in SumO2Emission.
                        m_csOcnBacedlInf.m_O2[j] += oInterpolatedData[j].m_dData[0];
                        // ԌA玞́AԌv̂݌v悤ɁA̒̔IR2Ěv
                        m_OcLyrMdlInf.m_SumO2Emission[j] += oInterpolatedData[j].m_dData[0];
                        // Slot 1 is this partner's CO2 request for the layer; it is stored per
                        // partner and summed into the layer total used for the shares.
                        m_csSndPhytoCO2Cnnct.m_dRcvRatioData[i][j] = oInterpolatedData[j].m_dData[1];
                        m_OcLyrMdlInf.m_ReqedCO2[j] += oInterpolatedData[j].m_dData[1];
                    }
                }
            }
            // Each share is the partner's request over the layer total; requests 3 and 1 give a
            // total of 4.00000001 and shares of about 0.75 and 0.25, summing just under 1.
            for( int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++ )
            {
                for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                {
                    // v_
                    m_csSndPhytoCO2Cnnct.m_dSendRatioData[i][j] = m_csSndPhytoCO2Cnnct.m_dRcvRatioData[i][j] / m_OcLyrMdlInf.m_ReqedCO2[j];
                }
            }
        }

        //ԌA玞̉ɒIR2̎܂̑M
        protected virtual void SendPhytoCO2Absorption()
        {
            // õZTCYQ(Y,X) ԋpGriឿ\
            HySCellData[] oSendSendBaseData = null;

            // Partner i gets AvailableCO2[j] times its share, so 10 available with shares 0.75 and
            // 0.25 sends about 7.5 and 2.5; each amount sent is subtracted from SumCO2Emission.
            for( int i = 0; i < m_csSndPhytoCO2Cnnct.m_RcvInfNum; i++ )
            {
                //GO[`FbMzɏԏ𐶗pZX擾
                oSendSendBaseData = m_csSndPhytoCO2Cnnct.m_csSndInfArry[( i )].PrepareSendCellD1();
                // A null cell array ends the loop, so partners after this one get nothing written
                // this step.
                if( oSendSendBaseData == null )
                {
                    break;
                }

                // oa悵
                for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                {
                    // ̒Q_ AvailableCO2 ɑ
                    oSendSendBaseData[j].m_dData[0] = m_OcLyrMdlInf.m_AvailableCO2[( j )] * m_csSndPhytoCO2Cnnct.m_dSendRatioData[( i )][( j )];
                    // ԌA玞́AԌv̂݌v悤ɁA̒̔IR2Ěv
                    m_OcLyrMdlInf.m_SumCO2Emission[j] -= oSendSendBaseData[j].m_dData[0];
                }
            }
        }

        //fgK]
        protected virtual void ReceiveGassDissolve()
        {
            for( int i = 0; i < m_csRcvGassDissolveCnnct.m_RcvInfNum; i++ )
            {
                // Only cell 0 is read; its O2, CO2 and Gass1 values are added to the SEA layer,
                // summed over every partner that delivered data, and a null delivery is skipped.
                HySCellData[] oInterpolatedData = m_csRcvGassDissolveCnnct.m_csRcvInfArry[( i )].GetInterpolatedCellD1();
                if( oInterpolatedData != null )
                {
                    m_OcLyrMdlInf.m_O2[(int)MzOceanBaseDefine.SEA_LAYER.SEA] += oInterpolatedData[0].m_dData[0];
                    m_OcLyrMdlInf.m_CO2[(int)MzOceanBaseDefine.SEA_LAYER.SEA] += oInterpolatedData[0].m_dData[1];
                    m_OcLyrMdlInf.m_Gass1[( int )MzOceanBaseDefine.SEA_LAYER.SEA] += oInterpolatedData[0].m_dData[2];
                }
            }
        }

        //gK]
        protected virtual void SendGassDissolve()
        {
            // õZTCYQ(Y,X) ԋpGriឿ\
            HySCellData[] oSendSendBaseData = null;

            // Writes through the send array of the same pair the receive side reads. Each partner
            // gets the same four values in cell 0: the two emission scalars in slots 0 and 1 and
            // the surface totals from Initialize in slots 2 and 3. A null cell array stops the
            // loop.
            for( int i = 0; i < m_csRcvGassDissolveCnnct.m_RcvInfNum; i++ )
            {
                //O[`FbMzɏԏ𐶗pZX擾
                oSendSendBaseData = m_csRcvGassDissolveCnnct.m_csSndInfArry[( i )].PrepareSendCellD1();
                if( oSendSendBaseData == null )
                {
                    break;
                }

                // oa悵
                oSendSendBaseData[0].m_dData[0] = m_OcLyrMdlInf.m_Emission_O2;
                oSendSendBaseData[0].m_dData[1] = m_OcLyrMdlInf.m_Emission_CO2;
                oSendSendBaseData[0].m_dData[2] = m_OcLyrMdlInf.m_SurfaceO2;
                oSendSendBaseData[0].m_dData[3] = m_OcLyrMdlInf.m_SurfaceCO2;
            }
        }

        //~R2̎܂̎捞
        protected override void ReceiveBREATHING()
        {
            for( int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++ )
            {
                // Same 1e-08 seed as the CO2 request, so the O2 share division below never divides
                // by zero.
                m_OcLyrMdlInf.m_ReqedO2[i] = 1e-08;
            }
            for( int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++ )
            {
                HySCellData[] oInterpolatedData = m_csSndBreathingCnnct.m_csRcvInfArry[( i )].GetInterpolatedCellD1();
                if( oInterpolatedData != null )
                {
                    for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                    {
                        // Slot 0 is the partner's O2 request; slots 1 to 3 are CO2, Gass1 and
                        // Gass2 it hands back, added to the base info, with CO2 also tallied in
                        // SumCO2Emission.
                        m_OcLyrMdlInf.m_ReqedO2[j] += oInterpolatedData[j].m_dData[0];
                        m_csSndBreathingCnnct.m_dRcvRatioData[i][j] = oInterpolatedData[j].m_dData[0];
                        m_csOcnBacedlInf.m_CO2[j] += oInterpolatedData[j].m_dData[1];
                        // ԌA玞́AԌv̂݌v悤ɁA̒̔IR2Ěv
                        m_OcLyrMdlInf.m_SumCO2Emission[j] += oInterpolatedData[j].m_dData[1];
                        m_csOcnBacedlInf.m_Gass1[j] += oInterpolatedData[j].m_dData[2];
                        m_csOcnBacedlInf.m_Gass2[j] += oInterpolatedData[j].m_dData[3];
                    }
                }
            }
            for( int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++ )
            {
                for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                {
                    // Partner i's share of the layer's O2; a partner whose delivery was null this
                    // step keeps its earlier request as the numerator while the total leaves it
                    // out.
                    m_csSndBreathingCnnct.m_dSendRatioData[i][j] = m_csSndBreathingCnnct.m_dRcvRatioData[i][j] / m_OcLyrMdlInf.m_ReqedO2[j];
                }
            }
        }
        //~R2̎܂Ă̑M
        protected override void SendBREATHING()
        {
            // õZTCYQ(Y,X) ԋpGriឿ\
            HySCellData[] oSendSendBaseData = null;

            for( int i = 0; i < m_csSndBreathingCnnct.m_RcvInfNum; i++ )
            {
                //GO[`FbMzɏԏ𐶗pZX擾
                oSendSendBaseData = m_csSndBreathingCnnct.m_csSndInfArry[( i )].PrepareSendCellD1();
                if( oSendSendBaseData == null )
                {
                    // A null cell array ends the loop, so later breathing partners receive nothing
                    // this step.
                    break;
                }

                // oa悵
                for( int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++ )
                {
                    // O2 sent is the available O2 times the share, so 8 available with two equal
                    // requests gives each partner just under 4; the sent amount is subtracted from
                    // SumO2Emission.
                    oSendSendBaseData[j].m_dData[0] = m_OcLyrMdlInf.m_AvailableO2[j] * m_csSndBreathingCnnct.m_dSendRatioData[i][j];
                    // ԌA玞́AԌv̂݌v悤ɁA̒̔IR2Ěv
                    m_OcLyrMdlInf.m_SumO2Emission[j] -= oSendSendBaseData[j].m_dData[0];
                }
            }
        }
        //DEBUG
        protected virtual void SendDEBUG()
        {
            // m_csDebugSendCnnct comes from the base class; each debug partner gets per-layer O2,
            // CO2 and the two mean emission values, and a null cell array stops the loop.
            for( int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++ )
            {
                // oa悵
                HySCellData[] oSendSendBaseData = m_csDebugSendCnnct.m_csSndInfArry[( i )].PrepareSendCellD1();
                if( oSendSendBaseData == null )
                {
                    break;
                }

                // This loop is bounded by m_OcLyrMdlInf's layer count, while the transfer loops
                // use m_csOcnBacedlInf's, so the prepared cell array must hold at least this many
                // cells.
                for( int j = 0; j < m_OcLyrMdlInf.m_lLayerNumber; j++ )
                {
                    oSendSendBaseData[j].m_dData[0] = m_OcLyrMdlInf.m_O2[j];
                    oSendSendBaseData[j].m_dData[1] = m_OcLyrMdlInf.m_CO2[j];
                    oSendSendBaseData[j].m_dData[2] = m_OcLyrMdlInf.m_meanO2Emission[j];
                    oSendSendBaseData[j].m_dData[3] = m_OcLyrMdlInf.m_meanCO2Emission[j];
                }
            }
        }

        /// mbVwB{䕔îɔƂƂ킸Ăяov[`܂łB
        /// @<li>͂MZłMND͂MŜMBoĚf[^͑M̏oD
        /// @<param name="lOnlyReceveDataNum">݂͂f[^z̗vf
        /// @<param name="csOnlyReceiveCellD1Data">݂͂f[^z
        /// @<param name="lOnlySendDataNum">oݐp[^z̗vf
        /// @<param name="csOnlySendCellD1Data">oݐp[^z
     protected override long Calculate(long lOnlyReceveDataNum, 
         ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
        long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
        long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData )
    {
        //ԌA玞̉ɒIR2̎܂̍vZ

        // tő̗

        //ԌA玞̉ɒIR2̎܂的́AOȂH󂳂ɂ
        for( int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++ )
        {
            // Available CO2 becomes the summed request, seed included, so a following
            // phytoplankton send gives each partner its own request: 4.00000001 times 3 /
            // 4.00000001 is 3.
            m_OcLyrMdlInf.m_AvailableCO2[i] = m_OcLyrMdlInf.m_ReqedCO2[i];
        }

        // Returns 0 whatever the arguments; none of the passed connection arrays are read here.
        return 0;
    }

        //BPN
        //[σpP[VF΃IuWFNƔr҂p[^
        public override bool SetProperty( McCellModelPropertyIF csCellMdlPropertyInfo )
        {
            base.SetProperty( csCellMdlPropertyInfo );
            // LXgpKv.

            // m_OcLyrMdlInf x[X́AMcCalInfo^̃IuWFNBOocLyrMdlInfICCB
            m_OcLyrMdlInf = ( MzTestDissolveGassCalInfo )m_csCalInfo;

            // The cast above throws InvalidCastException unless m_csCalInfo is a
            // MzTestDissolveGassCalInfo, and it has to happen before Initialize uses
            // m_OcLyrMdlInf.
            McCellModelPropertyInfo csCellModelPropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;
            // Only a McCellModelPropertyInfo fills the stream arrays: keys O2_L0 to O2_L5 go to
            // StreamInO2 and CO2_L0 to CO2_L5 to StreamOutCO2, and the fixed indexes 0 to 5 need
            // at least six layers from SetLayerNum.
            if( csCellModelPropertyInfo != null )
            {
                // [σ̃pP[VƂȂFΖ
                csCellModelPropertyInfo.GetInfo( "O2_L0", ref m_OcLyrMdlInf.m_StreamInO2[0] );
                csCellModelPropertyInfo.GetInfo( "O2_L1", ref m_OcLyrMdlInf.m_StreamInO2[1] );
                csCellModelPropertyInfo.GetInfo( "O2_L2", ref m_OcLyrMdlInf.m_StreamInO2[2] );
                csCellModelPropertyInfo.GetInfo( "O2_L3", ref m_OcLyrMdlInf.m_StreamInO2[3] );
                csCellModelPropertyInfo.GetInfo( "O2_L4", ref m_OcLyrMdlInf.m_StreamInO2[4] );
                csCellModelPropertyInfo.GetInfo( "O2_L5", ref m_OcLyrMdlInf.m_StreamInO2[5] );
                csCellModelPropertyInfo.GetInfo( "CO2_L0", ref m_OcLyrMdlInf.m_StreamOutCO2[0] );
                csCellModelPropertyInfo.GetInfo( "CO2_L1", ref m_OcLyrMdlInf.m_StreamOutCO2[1] );
                csCellModelPropertyInfo.GetInfo( "CO2_L2", ref m_OcLyrMdlInf.m_StreamOutCO2[2] );
                csCellModelPropertyInfo.GetInfo( "CO2_L3", ref m_OcLyrMdlInf.m_StreamOutCO2[3] );
                csCellModelPropertyInfo.GetInfo( "CO2_L4", ref m_OcLyrMdlInf.m_StreamOutCO2[4] );
                csCellModelPropertyInfo.GetInfo( "CO2_L5", ref m_OcLyrMdlInf.m_StreamOutCO2[5] );
            }

            // Returns true whatever the base SetProperty returned.
            return true;
        }
    }

    /// vŽIvWFNg
    [Serializable]
    public class MzTestDissolveGassCalInfo : MzOceanModelElementCalInfo
    {
        //////////////////////////////////////
        //ԌA玞̉ɒIR2̎܂
        public double[] m_ReqedCO2;
        /// <summary>
        /// Reqed arrays hold the summed partner requests plus the 1e-08 seed; Available arrays hold
        /// the amounts split among partners on send.
        /// </summary>
        public double[] m_AvailableCO2;
        public double[] m_ReqedO2;
        public double[] m_AvailableO2;
        /// <summary>
        /// The surface totals and the two emission scalars below are what SendGassDissolve passes
        /// in cell 0.
        /// </summary>
        public double m_SurfaceCO2;
        public double m_SurfaceO2;
        //ԌvȊŎI
        public double m_Emission_CO2;
        public double m_Emission_O2;

        //////////////////////////////////////
        //sŕςȂ
        //CO
        public static double S_O2;
        //CO2
        public static double S_CO2;

        //{[σpP[VF{x[XZKƂAݒlļsȂ
        //̒QXێ(RcgP)mo{䕔ɂ͎gpȂn
        public double[] m_StreamInO2;
        //̒QXێ(RcgP)
        public double[] m_StreamOutCO2;

        //ƃuƂ̎
        public double m_DaySec;

        //ԌA玞́AԌ26sڂ̃GS[͗pA1R^CXςBĂȂ܂܂B
        public double[] m_SumO2Emission;
        /// <summary>
        /// Sum arrays accumulate gas received minus gas sent per layer across steps, and are reset
        /// only by Clear and SetLayerNum.
        /// </summary>
        public double[] m_SumCO2Emission;
        /// <summary>
        /// Mean arrays are zeroed, copied and sent to debug partners; SendDEBUG reports them in
        /// slots 2 and 3.
        /// </summary>
        public double[] m_meanO2Emission;
        public double[] m_meanCO2Emission;

        /// R/fXgN^
        public MzTestDissolveGassCalInfo()
            : base()
        {
            // Every construction, Clone included, overwrites the static S_O2 and S_CO2 shared by
            // all instances, computing them with argument 20.
            S_O2 = MzOceanModelElement.GetDisolveO2( 20 );
            S_CO2 = MzOceanModelElement.GetDisolveCO2( 20 );
        }

        /// NAoB
        public override void Clear()
        {
            // Scalars and per-layer working arrays are zeroed while m_DaySec and the stream arrays
            // keep their values; the arrays must already exist, so SetLayerNum has to run first.
            base.Clear();
            m_SurfaceO2 = 0;
            m_SurfaceCO2 = 0;
            m_Emission_O2 = 0;
            m_Emission_CO2 = 0;
            for( int i = 0; i < m_lLayerNumber; i++ )
            {
                m_ReqedCO2[i] = 0;
                m_AvailableCO2[i] = 0;
                m_ReqedO2[i] = 0;
                m_AvailableO2[i] = 0;
                m_meanO2Emission[i] = 0;
                m_SumO2Emission[i] = 0;
                m_meanCO2Emission[i] = 0;
                m_SumCO2Emission[i] = 0;
            }
        }

        /// CD[͘CD
        /// m_lLayerNum łݒ肳f[^ĂΑz̗̗vf数錾Đݒ肷
        public override void SetLayerNum( long iLayerNum )
        {
            // Arrays below are sized from m_lLayerNumber after the base call; calling this again
            // replaces every array and drops its old contents.
            base.SetLayerNum( iLayerNum );
            m_ReqedCO2 = new double[m_lLayerNumber];
            m_AvailableCO2 = new double[m_lLayerNumber];

            m_ReqedO2 = new double[m_lLayerNumber];
            m_AvailableO2 = new double[m_lLayerNumber];

            m_meanO2Emission = new double[m_lLayerNumber];
            m_SumO2Emission = new double[m_lLayerNumber];
            m_meanCO2Emission = new double[m_lLayerNumber];
            m_SumCO2Emission = new double[m_lLayerNumber];

            //{[σpP[VF΃z̗vf
            m_StreamInO2 = new double[m_lLayerNumber];
            // The stream arrays are allocated here too, but the zeroing loop below covers only the
            // working arrays.
            m_StreamOutCO2 = new double[m_lLayerNumber];

            ////////////////////////////////////
            //NA
            for( int i = 0; i < m_lLayerNumber; i++ )
            {
                m_ReqedCO2[i] = 0;
                m_AvailableCO2[i] = 0;
                m_ReqedO2[i] = 0;
                m_AvailableO2[i] = 0;
                m_meanO2Emission[i] = 0;
                m_SumO2Emission[i] = 0;
                m_meanCO2Emission[i] = 0;
                m_SumCO2Emission[i] = 0;
            }
        }

        /// [CO[e[VOZbh̓C^tF[Xɂ
        /// <returns>V_[f[
        public override McCalInfo Clone()
        {
            //̂̐VăCX^XɃfȃo𖄂߂
            MzTestDissolveGassCalInfo newInfo = new MzTestDissolveGassCalInfo();

            //쐬VCXgɑfʂ
            newInfo.CopyInfo( this );

            //̕Ԃ
            return newInfo;
        }

        /// [CO[e[VOZbȟN
        /// <param name="csOrgInfo">obNAbvs
        /// <returns>IGn_0:ُIғ΁0:ғ
        public override bool CopyInfo( McCalInfo csOrgInfo )
        {
            //eNX̃bhR[UhȂƂ͏}Ă
            base.CopyInfo( csOrgInfo );

            //gLXgɃLXg
            MzTestDissolveGassCalInfo orgInfo = ( MzTestDissolveGassCalInfo )csOrgInfo;

            //o^[Ɍ
            m_SurfaceCO2 = orgInfo.m_SurfaceCO2;
            // The cast above throws InvalidCastException for a source of any other McCalInfo type;
            // scalars are copied before the per-layer loop.
            m_SurfaceO2 = orgInfo.m_SurfaceO2;

            m_Emission_CO2 = orgInfo.m_Emission_CO2;
            m_Emission_O2 = orgInfo.m_Emission_O2;


            // The bound is this object's layer count, so the source's arrays must hold at least
            // that many entries; m_DaySec is assigned inside the loop, so with zero layers it is
            // not copied.
            for( int i = 0; i < m_lLayerNumber; i++ )
            {
                m_ReqedCO2[i] = orgInfo.m_ReqedCO2[i];
                m_AvailableCO2[i] = orgInfo.m_AvailableCO2[i];
                m_ReqedO2[i] = orgInfo.m_ReqedO2[i];
                m_AvailableO2[i] = orgInfo.m_AvailableO2[i];
                m_DaySec = orgInfo.m_DaySec;
                m_SumO2Emission[i] = orgInfo.m_SumO2Emission[i];
                m_SumCO2Emission[i] = orgInfo.m_SumCO2Emission[i];
                m_meanO2Emission[i] = orgInfo.m_meanO2Emission[i];
                m_meanCO2Emission[i] = orgInfo.m_meanCO2Emission[i];

                //{[σpP[VF΃NAg͕s
                m_StreamInO2[i] = orgInfo.m_StreamInO2[i];
                // Stream arrays are copied as well, so a clone carries the property values
                // SetProperty read; the method then returns true unconditionally.
                m_StreamOutCO2[i] = orgInfo.m_StreamOutCO2[i];
            }

            //I!
            return true;
        }
    }
}
