// STAND-IN, not part of the product. The debug agent (part 021, HySDebugDefaultAgent) sends its
// data to an add-in of the development environment, a host program that is not in this repository.
// This small program takes its place: it opens the IPC port the agent connects to ("addin" by
// default), publishes HySIpcRemoteService there, and appends each item it receives to a record
// file as one line "kind<TAB>length<TAB>base64 of the bytes". It prints "ready" once the port is
// open and exits when its standard input closes.
//
//     mono DebugAddinHost.exe <record file> [port name]
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using MiteTro.HYSSOP.OptionImpl.HSCommunicationTool.HyssopDotNetIpcTool;

namespace MiteTro.Stubs.DebugAddinHost
{
    /// <summary>Receiving side of HySIpcRemoteService: records what arrives.</summary>
    public class RecordingRemoteService : HySIpcRemoteService
    {
        public static string RecordFile;
        private static readonly object m_csLock = new object();

        public override void SendData(String csKind, Byte[] csData)
        {
            lock (m_csLock)
            {
                File.AppendAllText(RecordFile, csKind + "\t" + csData.Length + "\t" + Convert.ToBase64String(csData) + "\n");
            }
        }

        /// <summary>Lives as long as the host.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DebugAddinHost.exe <record file> [port name]");
                return 2;
            }
            RecordingRemoteService.RecordFile = args[0];
            string sPortName = args.Length > 1 ? args[1] : "addin";

            ChannelServices.RegisterChannel(new IpcServerChannel(sPortName), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RecordingRemoteService), typeof(HySIpcRemoteService).Name, WellKnownObjectMode.Singleton);
            Console.WriteLine("ready");
            Console.Out.Flush();

            while (Console.In.ReadLine() != null)
            {
            }
            return 0;
        }
    }
}
