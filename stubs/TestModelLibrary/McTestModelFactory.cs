using System.Collections.Generic;
using System.Threading;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.Stubs.TestModelLibrary
{
    /// <summary>
    /// Model factory of the test library (ID Test.ModelLibrary): kind Source sends, on each output,
    /// its simulation time at the end of each step times its property FACTOR (1 until set), after
    /// waiting SLEEP_MS milliseconds (0 until set); kind Sink records, at the start of each step, its
    /// simulation time and the value of its first input. Transfer data: single-cell time series and
    /// 1-D cell array series (D1_CELL_SERIAL, for the standard library's CSV output).
    /// </summary>
    public class McTestModelFactory : McBasicModelFactoryBase
    {
        public static readonly HySID LIBRARY_ID = new HySID("Test.ModelLibrary");
        public static readonly HySObjectKind SOURCE = new HySObjectKind("Source");
        public static readonly HySObjectKind SINK = new HySObjectKind("Sink");

        public override HySID CreateFactoryID()
        {
            return LIBRARY_ID;
        }

        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            if (SOURCE.Equals(csModelKind))
            {
                return new McTestSource();
            }
            if (SINK.Equals(csModelKind))
            {
                return new McTestSink();
            }
            return null;
        }

        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            return new McTestCalInfo();
        }

        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            McCellModelPropertyInfo csProperty = new McCellModelPropertyInfo(LIBRARY_ID, csModelKind);
            if (SOURCE.Equals(csModelKind))
            {
                csProperty.AddInfoType("FACTOR", "factor", McDefine.ValKind.DOUBLE);
                csProperty.SetInfo("FACTOR", 1.0);
                csProperty.AddInfoType("SLEEP_MS", "wait per step (ms)", McDefine.ValKind.DOUBLE);
                csProperty.SetInfo("SLEEP_MS", 0.0);
            }
            return csProperty;
        }

        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        public override McTranInfo CreateTransData(HySID csLibraryID, HySObjectKind csTransDataKind, McPropertyInfoRoot csPropertyInfo, HySID csTransDataID)
        {
            if (McTranInfoDefine.D1_CELL_SERIAL.Equals(csTransDataKind))
            {
                McTimeSeriesD1CellArrayTranInfo csD1Tran = new McTimeSeriesD1CellArrayTranInfo(csPropertyInfo);
                csD1Tran.SetProperty(csPropertyInfo);
                return csD1Tran;
            }
            if (!McTranInfoDefine.SINGLE_CELL_SERIAL.Equals(csTransDataKind))
            {
                return null;
            }
            McTimeSeriesSingleCellTranInfo csTran = new McTimeSeriesSingleCellTranInfo(csPropertyInfo);
            csTran.SetProperty(csPropertyInfo);
            return csTran;
        }

        public override HySDataLinkedList GetCalModelInfoList()
        {
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(new McModelInfo(LIBRARY_ID, new HySObjectKind("Test"), SOURCE, new HySString("Source")));
            csList.AddLast(new McModelInfo(LIBRARY_ID, new HySObjectKind("Test"), SINK, new HySString("Sink")));
            return csList;
        }
    }

    /// <summary>Calculation info of the test models (nothing of its own).</summary>
    public class McTestCalInfo : McCalInfo
    {
        public override McCalInfo Clone() { return new McTestCalInfo(); }
        public override bool CopyInfo(McCalInfo csOrgInfo) { return true; }
    }

    /// <summary>Base of the test models: takes any connection.</summary>
    public abstract class McTestModel : McBasicCalculateModelBase
    {
        protected McTestModel() { SetCalInfo(new McTestCalInfo()); }
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData) { return true; }
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData) { return true; }
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return 0; }
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData) { return 0; }
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo) { return true; }
    }

    /// <summary>Sends its simulation time times FACTOR on every output (waiting SLEEP_MS first).</summary>
    public class McTestSource : McTestModel
    {
        protected double m_dFactor = 1.0;
        protected double m_dSleepMs = 0.0;

        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            McPropertyInfo csProperty = csCellMdlPropertyInfo as McPropertyInfo;
            if (csProperty != null)
            {
                csProperty.GetInfo("FACTOR", ref m_dFactor);
                csProperty.GetInfo("SLEEP_MS", ref m_dSleepMs);
            }
            return true;
        }

        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            if (m_dSleepMs > 0)
            {
                Thread.Sleep((int)m_dSleepMs);
            }
            for (long i = 0; i < lOutputDataNum; i++)
            {
                csOutputCellData[i].PrepareSendCellD1()[0].m_dData[0] = m_csSimTime.GetTime() * m_dFactor;
            }
            return 0;
        }
    }

    /// <summary>
    /// Records, at the start of each step, its simulation time and the value of its first input, in
    /// Received under its element ID (a new initialisation starts the record again).
    /// </summary>
    public class McTestSink : McTestModel
    {
        public static readonly Dictionary<string, List<double[]>> Received = new Dictionary<string, List<double[]>>();

        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            lock (Received)
            {
                Received[m_csElement.GetID().ToString()] = new List<double[]>();
            }
            return true;
        }

        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            HySCellData csCell = csInputCellData[0].GetInterpolatedCellD1()[0];
            lock (Received)
            {
                Received[m_csElement.GetID().ToString()].Add(new[] { m_csSimTime.GetTime(), csInputCellData[0].Data(csCell, 0) });
            }
            return 0;
        }
    }
}
