using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace MiteTro.HYSSOP.OptionImpl.HSCommunicationTool.HyssopDotNetIpcTool
{
    /// <summary>
    /// Sets up .NET Remoting IPC ports of this process (under Mono on Linux an IPC port is the
    /// Unix socket of the port name in the temp folder).
    /// </summary>
    public static class HySIpcServiceRegister
    {
        /// <summary>
        /// Creates the client port to the IPC port csPortName: registers an IPC client channel and
        /// makes "new csRemoteType()" give a proxy of the object the server publishes as
        /// "ipc://csPortName/csRemoteType.Name". Nothing is connected until the first call.
        /// </summary>
        /// <param name="csPortName">IPC port name of the server</param>
        /// <param name="csRemoteType">remote type (a MarshalByRefObject)</param>
        public static void CreateClientPort(String csPortName, Type csRemoteType)
        {
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            RemotingConfiguration.RegisterWellKnownClientType(csRemoteType, "ipc://" + csPortName + "/" + csRemoteType.Name);
        }
    }
}
