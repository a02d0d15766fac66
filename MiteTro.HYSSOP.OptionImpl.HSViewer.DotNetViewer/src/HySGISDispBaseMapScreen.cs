using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// The GIS base map, drawn by the external GIS viewer that conf\DioVista.ini names
    /// (DIOVISTA_PATH, appended to home when it starts with '\'; DIOVISTA_HOST, DIOVISTA_PORT).
    /// The GIS screens send it one line a command over TCP: "BASEMAP" (show the base map), "OPEN
    /// &lt;kml file&gt;" (draw a file on it). Showing the base map starts the viewer when none answers.
    /// </summary>
    public class HySGISDispBaseMapScreen : HySDispScreenBase
    {
        /// <summary>how long a started GIS viewer is waited for (ms)</summary>
        protected const int START_WAIT_MS = 10000;

        /// <summary>The base map screen (its ID is set by the GIS job).</summary>
        public HySGISDispBaseMapScreen() : base(HySDefine.DISP_FORM_GIS_BASEMAP, new HySID(HySDefine.DISP_FORM_GIS_BASEMAP.GetString()))
        {
        }

        /// <summary>Shows the base map, starting the GIS viewer when it does not answer.</summary>
        public override void ShowScreen()
        {
            base.ShowScreen();
            if (Send("BASEMAP"))
            {
                return;
            }
            HySString csPath = ReadSetting("DIOVISTA_PATH");
            if (csPath == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySGISDispBaseMapScreen", "ShowScreen", "DIOVISTA_PATH not set");
                return;
            }
            string sPath = csPath.ToString().StartsWith("\\") ? HySEnvInf.GetHomeDirectory().ToString() + csPath.ToString() : csPath.ToString();
            try
            {
                Process.Start(sPath);
            }
            catch (Exception csExp)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySGISDispBaseMapScreen", "ShowScreen", "GIS viewer not started: " + csExp.Message);
                return;
            }
            for (int iWait = 0; iWait < START_WAIT_MS; iWait += 200)
            {
                Thread.Sleep(200);
                if (Send("BASEMAP"))
                {
                    return;
                }
            }
        }

        /// <summary>Events of the display business procedure need nothing here.</summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            return false;
        }

        /// <summary>A value of conf\DioVista.ini, null when missing.</summary>
        protected static HySString ReadSetting(string sKey)
        {
            return new HySIniFile(HySEnvInf.GetHomeDirectory() + "\\conf\\DioVista.ini").GetValue(new HySString(sKey));
        }

        /// <summary>Sends one command line to the GIS viewer; false when it does not answer.</summary>
        public static bool SendToGISViewer(string sCommand)
        {
            HySString csHost = ReadSetting("DIOVISTA_HOST");
            HySString csPort = ReadSetting("DIOVISTA_PORT");
            int iPort;
            if (csHost == null || csPort == null || !int.TryParse(csPort.ToString(), out iPort))
            {
                return false;
            }
            try
            {
                using (TcpClient csClient = new TcpClient(csHost.ToString(), iPort))
                using (StreamWriter csWriter = new StreamWriter(csClient.GetStream(), new UTF8Encoding(false)))
                {
                    csWriter.Write(sCommand + "\n");
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
