/*
 * Runs the executor once no other process of the same name remains, polling before giving up; a
 * suite-list failure or any exception sets exit code 1.
 */
using System;
using System.Diagnostics;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor;

namespace MiteTro.HYSSOP.OptionImpl.HSTools.HSExecutor
{
    public class HysExcecutorMainProgram
    {
        [STAThread]
        public static void Main(string[] sArgs)
        {
            try
            {
                for (int attempt = 0; attempt < 100; attempt++)
                {
                    // The count includes this process, so one means it is alone; after 100 waits
                    // of 300 ms, about 30 seconds, Main returns without calling Work.
                    if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length <= 1)
                    {
                        HySExcecutor hysEx = new HySExcecutor();
                        if (hysEx.MakeSuiteList(sArgs) != HySDefine.RTN_OK)
                        {
                            Environment.ExitCode = 1;
                        }
                        hysEx.Work();
                        break;
                    }

                    Thread.Sleep(300);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                Environment.ExitCode = 1;
            }
        }
    }
}
