using System;
using System.Runtime.InteropServices;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
    /// <summary>An export of a model library without arguments: returns 0 on success, another code on failure.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate short McModelDLLFunc();

    /// <summary>An export of a model library taking a time in seconds: returns 0 on success.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate short McModelDLLTimeFunc(double dTime);

    /// <summary>
    /// The exports of a native model library, opened with dlopen and bound by name with dlsym.
    /// An export the library lacks stays null and is logged: ReadyCalculation, SuspendCalculation
    /// and CompleteCalculation are optional (the wrapper models skip them), the time exports are
    /// needed (see IsUsable).
    /// </summary>
    public class McModelDLLImportImpl
    {
        /// <summary>dlopen mode: resolve every symbol when the library is opened</summary>
        private const int RTLD_NOW = 2;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string sFileName, int iMode);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr csHandle, string sSymbol);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlerror();

        /// <summary>Prepares the model for the calculation (optional).</summary>
        public McModelDLLFunc ReadyCalculation { get; private set; }
        /// <summary>Gives the step time in seconds.</summary>
        public McModelDLLTimeFunc SetDeltaTime { get; private set; }
        /// <summary>Gives the target time in seconds.</summary>
        public McModelDLLTimeFunc SetTargetTime { get; private set; }
        /// <summary>1 when the model has reached the target time.</summary>
        public McModelDLLFunc IsConverged { get; private set; }
        /// <summary>Advances the model by one step.</summary>
        public McModelDLLFunc GainSimulationTime { get; private set; }
        /// <summary>Suspends the calculation (optional).</summary>
        public McModelDLLFunc SuspendCalculation { get; private set; }
        /// <summary>Ends the calculation (optional).</summary>
        public McModelDLLFunc CompleteCalculation { get; private set; }

        /// <summary>
        /// Opens the library (a path, or a name the loader searches) and binds its exports. A library
        /// that cannot be opened (missing, or built for another word size) leaves every export null;
        /// the loader's reason is logged.
        /// </summary>
        /// <param name="sDLLPath">path of the model library</param>
        protected McModelDLLImportImpl(string sDLLPath)
        {
            IntPtr csHandle = dlopen(sDLLPath, RTLD_NOW);
            if (csHandle == IntPtr.Zero)
            {
                HySLog.LogOut(HySLog.ONLINE, GetType().Name, "Load", "cannot open " + sDLLPath + ": " + Marshal.PtrToStringAnsi(dlerror()));
                return;
            }
            ReadyCalculation = Bind<McModelDLLFunc>(csHandle, sDLLPath, "ReadyCalculation", false);
            SetDeltaTime = Bind<McModelDLLTimeFunc>(csHandle, sDLLPath, "SetDeltaTime", true);
            SetTargetTime = Bind<McModelDLLTimeFunc>(csHandle, sDLLPath, "SetTargetTime", true);
            IsConverged = Bind<McModelDLLFunc>(csHandle, sDLLPath, "IsConverged", true);
            GainSimulationTime = Bind<McModelDLLFunc>(csHandle, sDLLPath, "GainSimulationTime", true);
            SuspendCalculation = Bind<McModelDLLFunc>(csHandle, sDLLPath, "SuspendCalculation", false);
            CompleteCalculation = Bind<McModelDLLFunc>(csHandle, sDLLPath, "CompleteCalculation", false);
        }

        /// <summary>
        /// True when the library is open and has the exports the wrapper models call without a
        /// check: SetDeltaTime, SetTargetTime, IsConverged and GainSimulationTime.
        /// </summary>
        public bool IsUsable()
        {
            return SetDeltaTime != null && SetTargetTime != null && IsConverged != null && GainSimulationTime != null;
        }

        /// <summary>The export as a delegate; null when the library lacks it (an error when bRequired, else a note in the log).</summary>
        private T Bind<T>(IntPtr csHandle, string sDLLPath, string sName, bool bRequired) where T : Delegate
        {
            IntPtr csFunc = dlsym(csHandle, sName);
            if (csFunc == IntPtr.Zero)
            {
                HySLog.LogOut(bRequired ? HySLog.ONLINE : HySLog.TRIAL_RUN, GetType().Name, "Load",
                    (bRequired ? "required export " : "optional export ") + sName + " not found in " + sDLLPath);
                return null;
            }
            return (T)Marshal.GetDelegateForFunctionPointer(csFunc, typeof(T));
        }
    }
}
