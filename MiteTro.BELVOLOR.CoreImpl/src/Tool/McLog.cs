using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Tool
{
    /// <summary>Debug log of the model network: one line per call, written through HySLog at DEBUG level.</summary>
    public static class McLog
    {
        /// <summary>kind of a record written by the system (element, group) rather than by a model</summary>
        public static readonly string SYSTEM = "SYSTEM";

        /// <summary>Writes "[time] element kind title: message" (time is the simulation time in seconds).</summary>
        public static void DebugOut(HySTime csTime, HySIdentifier csID, string sKind, string sTitle, string sMessage)
        {
            string sTime = (csTime == null) ? "-" : csTime.GetTime().ToString();
            string sID = (csID == null) ? "-" : csID.ToString();
            HySLog.LogOut(HySLog.DEBUG, "McLog", "[" + sTime + "] " + sID + " " + sKind + " " + sTitle + ": " + sMessage);
        }

        /// <summary>Writes "class::method: message".</summary>
        public static void DebugOut(string sClassName, string sMethodName, string sMessage)
        {
            HySLog.LogOut(HySLog.DEBUG, sClassName, sMethodName, sMessage);
        }
    }
}
