using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MiteTro.Stubs.GisViewer
{
    /// <summary>
    /// Takes the place of the external GIS viewer the GIS screens talk to: listens on 127.0.0.1 at
    /// the port given (else DIOVISTA_PORT of ..\conf\DioVista.ini, else 12345), appends every line
    /// received ("BASEMAP", "OPEN &lt;kml file&gt;", …) to the record file (default
    /// ..\temp\GisViewerStub.txt) and ends on the line "QUIT".
    /// Usage: mono GisViewerStub.exe [record file] [port]; prints "ready" once listening.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string sRecord = args.Length > 0 ? args[0] : Path.Combine("..", "temp", "GisViewerStub.txt");
            int iPort = args.Length > 1 ? int.Parse(args[1]) : SettingPort();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sRecord)));
            TcpListener csListener = new TcpListener(IPAddress.Loopback, iPort);
            csListener.Start();
            Console.WriteLine("ready");
            Console.Out.Flush();
            while (true)
            {
                using (TcpClient csClient = csListener.AcceptTcpClient())
                using (StreamReader csReader = new StreamReader(csClient.GetStream(), Encoding.UTF8))
                {
                    string sLine;
                    while ((sLine = csReader.ReadLine()) != null)
                    {
                        if (sLine == "QUIT")
                        {
                            csListener.Stop();
                            return 0;
                        }
                        File.AppendAllText(sRecord, sLine + "\n");
                    }
                }
            }
        }

        private static int SettingPort()
        {
            string sIni = Path.Combine("..", "conf", "DioVista.ini");
            if (File.Exists(sIni))
            {
                foreach (string sLine in File.ReadAllLines(sIni))
                {
                    int iPort;
                    if (sLine.StartsWith("DIOVISTA_PORT=") && int.TryParse(sLine.Substring(14).Trim(), out iPort))
                    {
                        return iPort;
                    }
                }
            }
            return 12345;
        }
    }
}
