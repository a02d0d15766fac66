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

namespace MiteTro.Tests
{
    /// <summary>
    /// A model library's factory made as the program makes it: every library has a class of the same
    /// name, MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE, found in its own assembly.
    /// </summary>
    internal static class TestLibrary
    {
        public static McModelFactory CreateFactory(string sAssemblyName)
        {
            System.Type csType = System.Reflection.Assembly.Load(sAssemblyName).GetType("MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE", true);
            return ((BELVOLOR_MODEL_FACTORY_CREATOR)System.Activator.CreateInstance(csType)).CreateFactory();
        }
    }
}
