/*
 * Sets up the environment from MiteTro.cfg, runs McLibraryCui with the arguments, reports a
 * nonzero result on standard error, then terminates the environment and returns that result as the
 * exit code.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Tools.Belvolor
{
    /// <summary>Entry point of belvolor.exe (started from bin\): see McLibraryCui.</summary>
    public class McLibraryCuiProgram
    {
        private static int Main(string[] saArgs)
        {
            HySEnvInf csEnv = new HySEnvInf(new HySString("MiteTro.cfg"));
            csEnv.Initialize();
            int iResult = McLibraryCui.Run(saArgs);
            if (iResult != 0)
            {
                // The message repeats the full argument list, so the failing command can be read
                // from stderr.
                Console.Error.WriteLine("belvolor " + string.Join(" ", saArgs) + ": error " + iResult);
            }
            HySEnvInf.Terminate();
            return iResult;
        }
    }
}
