using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.Tests
{
    /// <summary>An element that only answers who it is, for models tested on their own.</summary>
    internal class TestElement : McElement
    {
        public HySIdentifier GetID() { return new HySID("E1"); }
        public string GetOwnerProjectID() { return "P1"; }
        public McDefine.DataFusionTiming GetDataFusionTiming() { return McDefine.DataFusionTiming.ASYNCHRONOUS; }
        public McCalModel GetCalModel() { return null; }
        public void SetTargetTime(HySTime csTgtTime) { }
        public void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime) { }
        public bool IsConverged() { return true; }
        public long Calculate() { return 0; }
        public void GainSimulationTime() { }
        public long DataFusion() { return 0; }
        public McCmnElementOutData CreateOutData() { return null; }
        public bool FileOUT(HySDataRoot csData) { return false; }
        public bool FileIN(HySDataRoot csData) { return false; }
    }
}
