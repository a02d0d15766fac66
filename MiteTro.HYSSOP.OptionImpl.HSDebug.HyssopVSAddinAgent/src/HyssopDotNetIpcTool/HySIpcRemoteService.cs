using System;

namespace MiteTro.HYSSOP.OptionImpl.HSCommunicationTool.HyssopDotNetIpcTool
{
    /// <summary>
    /// Remote service of the debugging tool's IPC port. After HySIpcServiceRegister.CreateClientPort
    /// a new instance is a proxy, and SendData runs in the receiving process, which publishes a
    /// class derived from this one that overrides SendData.
    /// </summary>
    public class HySIpcRemoteService : MarshalByRefObject
    {
        /// <summary>
        /// Sends one item of data to the receiving process.
        /// </summary>
        /// <param name="csKind">kind of data (e.g. "environment_info", "monitor_data")</param>
        /// <param name="csData">serialized data</param>
        /// <exception cref="InvalidOperationException">no client port was created, so this
        /// instance is local and there is nobody to send to</exception>
        public virtual void SendData(String csKind, Byte[] csData)
        {
            throw new InvalidOperationException("No IPC client port for " + GetType().Name + " (HySIpcServiceRegister.CreateClientPort was not called or failed)");
        }
    }
}
