/*
 * Builds the log text from the message plus optional name=value pairs and hands it to HySLog at
 * the ONLINE level.
 */
using System.Text;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>Log of the data base access classes.</summary>
    public class HySDBALog
    {
        /// <summary>
        /// Writes "class::method message (name=value, ...)" at the ONLINE level; csNameValues are
        /// name, value pairs.
        /// </summary>
        public static void WriteOnline(string sClassName, string sMethodName, string sMessage, params object[] csNameValues)
        {
            StringBuilder csText = new StringBuilder(sMessage);
            // With no pairs the message is logged as is, with no parentheses.
            if (csNameValues != null && csNameValues.Length > 0)
            {
                csText.Append(" (");
                for (int iCnt = 0; iCnt < csNameValues.Length; iCnt += 2)
                {
                    if (iCnt > 0)
                    {
                        csText.Append(", ");
                    }
                    csText.Append(csNameValues[iCnt]);
                    // An odd count leaves the last name without a value; for example
                    // "LockFilePath", "a.lock", "exception" gives "msg (LockFilePath=a.lock,
                    // exception)".
                    if (iCnt + 1 < csNameValues.Length)
                    {
                        csText.Append("=").Append(csNameValues[iCnt + 1]);
                    }
                }
                csText.Append(")");
            }
            HySLog.LogOut(HySLog.ONLINE, sClassName, sMethodName, csText.ToString());
        }
    }
}
