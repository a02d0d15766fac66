/*
 * Handles the viewer's system menu commands and the system exit event. MenuCallBack picks a branch
 * by callback number: exit or system change, window layout, help files, the project website, the
 * about box and the launch of external tools. An exit request becomes a shutdown event posted to
 * the viewer. When a CMND_EXIT_SYSTEM event reaches EventCallback, it starts HSExecutor.exe on the
 * same ..\temp\exit.xml that a system change writes, then closes the Windows Forms application.
 * Initialize sets m_bWorkFlg and Terminate clears it, and ExitOK reports false while it is set.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
    /// System系操作対象の.NET用Viewerジョブクラス
	/// </summary>
	internal class HySDotNetViewerSystemJob : HySDotNetViewerJob
	{
        // ：ダイアログ定義
        private static readonly String MSGBOX_TITLE =
            HysMessage.GetString("HYS_MSG_TITLE_MITETRO");
        /// <summary>
        /// Shown instead of exiting when an exit is asked for while the viewer's calculation flag
        /// is set.
        /// </summary>
        private static readonly String MSGBOX_MSG_WARNING_SIMULATION_EXECUTE =
            HysMessage.GetString("HYS_MSG_WARNING_SIMULATION_EXECUTE");
        /// <summary>
        /// Asked when the project is not saved; the No button is the default.
        /// </summary>
        private static readonly String MSGBOX_MSG_QUESTION_CONFILM_END =
            HysMessage.GetString("HYS_MSG_QUESTION_CONFILM_END");

        /// <summary>作業中フラグ</summary>
        protected bool m_bWorkFlg;
        /// <summary>バージョン情報ダイアログ</summary>
        private HySDotNetAboutBox m_csAboutBox;
        /// <summary>起動引数</summary>
        protected string m_sArguments;

		/// <summary>
        /// COMMON SYSTEMジョブクラスのコントラクタ
		/// </summary>	
		public HySDotNetViewerSystemJob()
		{			
			// The same sim kind is used as the target of the shutdown event that MenuCallBack
			// posts.
			m_csSimKindID = HySDefine.COMMON_SYS_BUSIPROCEDURE;
			// The table maps key strings to screens and the key list holds those keys in order;
			// Terminate reads the first m_lScreenNum entries of the list, so the count must not
			// exceed the list length.
			m_csScreenTbl = new Hashtable();
			m_lScreenNum = 0;
			m_csScreenKeyList = new ArrayList();
            // When the setting exists, the startup arguments become "-c " plus the file name, e.g.
            // "sys2.xml" gives "-c sys2.xml"; otherwise m_sArguments stays null.
            HySString sCmndArgument = HySEnvInf.GetEnvInf(new HySString("SYSTEM_CHANGE_CONFIG_FILENAME"));
            if (sCmndArgument !=null )
            {
                m_sArguments = "-c " + sCmndArgument.ToString();
			}
		}

        

		/// <summary>
		/// メニューコールバック
		/// </summary>
		/// <param name="lCallBackNo">コールバック番号</param>
		/// <param name="bCheckOnOff">チェックオンオフ</param>
		/// <returns>リターンコード</returns>
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
		{
			// Return codes: 0 when handled (also when an exit is refused during a calculation or a
			// launched file is missing), 10 when the user declines to exit, -1 for an unknown
			// callback number.
			long lRet = 0L;
            if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_EXIT)
            {
                HySDotNetViewer ViewerRef = (HySDotNetViewer)m_csViewer;
                // During a calculation only the warning is shown; no event is posted and 0 is
                // returned.
                if (ViewerRef.GetCalculationFlg())
                {
                    MessageBox.Show(MSGBOX_MSG_WARNING_SIMULATION_EXECUTE,
                             MSGBOX_TITLE,
                             MessageBoxButtons.OK, 
                             MessageBoxIcon.Warning);
                }
                else
                {
                    // プロジェクト保存済
                    if (ViewerRef.CheckProjectSaved())
                    {
                        // The shutdown request goes to the business procedure object of the common
                        // system sim kind; the viewer handles it after this call returns.
                        HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SHUTDOWN_SYSTEM);
                        csEvent.SetToSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
                        m_csViewer.PutEvent(csEvent);
                    }
                    // 未保存
                    else
                    {
                        // With Button2 as default, pressing Enter answers No and keeps the system
                        // running.
                        DialogResult Result = MessageBox.Show(MSGBOX_MSG_QUESTION_CONFILM_END,
                                                    MSGBOX_TITLE,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2);
                        if (Result == DialogResult.Yes)
                        {
                            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SHUTDOWN_SYSTEM);
                            csEvent.SetToSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
                            m_csViewer.PutEvent(csEvent);
                        }
                        else
                        {
                            // 10 tells the caller that the user cancelled the exit.
                            lRet = 10L;
                        }
                    }
                }
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_CHANGE)
            {
                // exit.xml is written relative to the current working directory, before the exit
                // checks run. The nested exit call can still refuse or be cancelled, and its
                // return code is discarded, so this branch returns 0.
                HySExcecutor csExecutor = new HySExcecutor();
                csExecutor.WriteXML(new HySString("..\\temp\\exit.xml"));
                MenuCallBack(HySDotNetViewerDefine.SYSTEM_EXIT, false);
            }
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_MODEL_GENERATOER)
			{
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_TOOL_CTL_JPRIVER_PROC)
            {
                HySString sStartProgFileName;
                // The path is the home directory joined to a relative path from the environment
                // settings. If no file is there, nothing starts.
                sStartProgFileName = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("JPR_JPRIVERPATH_PROC"));

                // 存在チェック
                if (new HySFile(sStartProgFileName).Exist())
                {
                    ProcessStartInfo StartProcess = new ProcessStartInfo();

                    // 作業フォルダ取得
                    DirectoryInfo di = Directory.GetParent(sStartProgFileName.ToString());

                    // Here the joined path is used as it is, while the data-edit and tool branches
                    // below pass it through Path.GetFullPath first.
                    StartProcess.FileName = sStartProgFileName.ToString();
                    // The working directory is set to the program's own folder, so relative paths
                    // inside the program resolve there.
                    StartProcess.WorkingDirectory = di.ToString();

                    Process.Start(StartProcess);
                }
            }
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_INITIATE)
			{
                HySDotNetViewer ViewerRef = (HySDotNetViewer)m_csViewer;
                ViewerRef.InitiateAllScreen();
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_DISP_PILE)
			{
                HySDotNetViewer ViewerRef = (HySDotNetViewer)m_csViewer;
                // Screens are put back to normal size before the MDI children are cascaded.
                ViewerRef.NormalizeAllScreen();
                ViewerRef.GetMainForm().LayoutMdi(MdiLayout.Cascade);
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_DISP_PRJ_FORM)
			{
                HySDotNetViewer ViewerRef = (HySDotNetViewer)m_csViewer;
                // The first form owned by the main form is shown or hidden to match the menu check
                // state; which form sits at index 0 depends on the order the owner received its
                // forms.
                if (bCheckOnOff == false)
				{
					ViewerRef.GetMainForm().OwnedForms[0].Hide();
				}
                else
				{
					ViewerRef.GetMainForm().OwnedForms[0].Show();
				}
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_DISP_LIB_FORM)
			{
				HySDotNetViewer ViewerRef=(HySDotNetViewer)m_csViewer;
				if(bCheckOnOff==false)
				{
					// Same as the branch above, using the second owned form.
					ViewerRef.GetMainForm().OwnedForms[1].Hide();
				}
				else
				{
					ViewerRef.GetMainForm().OwnedForms[1].Show();
				}

			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_HELP_INTERFACE_MANUAL)
			{
				HySString sDllFileName=HySEnvInf.GetEnvInf(new HySString("HELPFILENAME"));
				// The help path is home + "\help\" + culture directory + file name with no
				// separator added, e.g. "C:\app" + "\help\" + "ja\" + "if.chm" gives
				// "C:\app\help\ja\if.chm". A new Control serves only as the parent of the help
				// window.
				Help.ShowHelp(new Control(),HySEnvInf.GetHomeDirectory().ToString()+"\\help\\"+HySEnvInf.GetCultureDirectory().ToString()+sDllFileName.ToString());
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_HELP_OPERATION_MANUAL)
			{
				HySString sFile=HySEnvInf.GetEnvInf(new HySString("OPERATION_MANUAL_FILENAME"));
				Help.ShowHelp(new Control(),HySEnvInf.GetHomeDirectory().ToString()+"\\help\\"+HySEnvInf.GetCultureDirectory().ToString()+sFile.ToString());
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_HELP_MD_TUTORIAL)
			{
				HySString sFile=HySEnvInf.GetEnvInf(new HySString("MD_TUTORIAL_FILENAME"));
				Help.ShowHelp(new Control(),HySEnvInf.GetHomeDirectory().ToString()+"\\help\\"+HySEnvInf.GetCultureDirectory().ToString()+sFile.ToString());
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_HELP_MG_TUTORIAL)
			{
				HySString sFile=HySEnvInf.GetEnvInf(new HySString("MG_TUTORIAL_FILENAME"));
				Help.ShowHelp(new Control(),HySEnvInf.GetHomeDirectory().ToString()+"\\help\\"+HySEnvInf.GetCultureDirectory().ToString()+sFile.ToString());
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_HELP_PDE_USERS_MANUAL)
			{
				HySString sFile=HySEnvInf.GetEnvInf(new HySString("PDE_USERS_MANUAL_FILENAME"));
				Help.ShowHelp(new Control(),HySEnvInf.GetHomeDirectory().ToString()+"\\help\\"+HySEnvInf.GetCultureDirectory().ToString()+sFile.ToString());
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_MITETRO_WEBSITE)
			{
				HySString sURL=HySEnvInf.GetEnvInf(new HySString("MITETRO_URL"));
				// The setting's value is passed straight to Process.Start.
				System.Diagnostics.Process.Start(sURL.ToString());
			}
            else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_WINDOW_VERSION)
			{
                // The about box is created on first use and reused later; ShowDialog blocks until
                // it is closed.
                if (m_csAboutBox == null)
                {
                    m_csAboutBox = new HySDotNetAboutBox();
                }
                m_csAboutBox.ShowDialog();
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_DATAEDIT_TOOL_DICON)
			{
				// The same launch pattern as the tool branches below: join the home and setting
				// paths, check that the file exists, then start it from its own folder.
				HySString sPath = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("HS_DICONTAINER_PATH"));

				// 存在チェック
				if (new HySFile(sPath).Exist())
				{
					ProcessStartInfo StartProcess = new ProcessStartInfo();

					// 作業フォルダ取得
					DirectoryInfo di = Directory.GetParent(sPath.ToString());

					// The full path in the platform's form: Mono takes a program's folder (where its DLLs
					// are looked for) from the last '/' of the path it was started with.
					StartProcess.FileName = Path.GetFullPath(sPath.ToString());
					StartProcess.WorkingDirectory = di.ToString();

					Process.Start(StartProcess);
				}
			}
			else if (lCallBackNo == HySDotNetViewerDefine.SYSTEM_DATAEDIT_TOOL_MENU)
			{
				// Launches the program named by HS_HSMENUEDIDOR_PATH in the same way.
				HySString sPath = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("HS_HSMENUEDIDOR_PATH"));

				// 存在チェック
				if (new HySFile(sPath).Exist())
				{
					ProcessStartInfo StartProcess = new ProcessStartInfo();

					// 作業フォルダ取得
					DirectoryInfo di = Directory.GetParent(sPath.ToString());

					StartProcess.FileName = Path.GetFullPath(sPath.ToString());
					StartProcess.WorkingDirectory = di.ToString();

					Process.Start(StartProcess);
				}
			}
			else if (lCallBackNo == HySDotNetViewerDefine.HYSTOOLINSTALL_DISP_SCREEN)
			{
				// Launches the program named by HS_HSPACKAGEIMPORT_PATH in the same way.
				HySString sPath = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("HS_HSPACKAGEIMPORT_PATH"));

				// 存在チェック
				if (new HySFile(sPath).Exist())
				{
					ProcessStartInfo StartProcess = new ProcessStartInfo();

					// 作業フォルダ取得
					DirectoryInfo di = Directory.GetParent(sPath.ToString());

					StartProcess.FileName = Path.GetFullPath(sPath.ToString());
					StartProcess.WorkingDirectory = di.ToString();

					Process.Start(StartProcess);
				}
			}
			else if (lCallBackNo == HySDotNetViewerDefine.HYSTOOLEXPORT_DISP_SCREEN)
			{
				// Launches the program named by HS_HSTOOLEXPORT_PATH in the same way.
				HySString sPath = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("HS_HSTOOLEXPORT_PATH"));

				// 存在チェック
				if (new HySFile(sPath).Exist())
				{
					ProcessStartInfo StartProcess = new ProcessStartInfo();

					// 作業フォルダ取得
					DirectoryInfo di = Directory.GetParent(sPath.ToString());

					StartProcess.FileName = Path.GetFullPath(sPath.ToString());
					StartProcess.WorkingDirectory = di.ToString();

					Process.Start(StartProcess);
				}
			}
			else if (lCallBackNo == HySDotNetViewerDefine.HYSTOOLDEL_DISP_SCREEN)
			{
				// Launches the program named by HS_HSTOOLDELETE_PATH in the same way.
				HySString sPath = HySEnvInf.GetHomeDirectory() + HySEnvInf.GetEnvInf(new HySString("HS_HSTOOLDELETE_PATH"));

				// 存在チェック
				if (new HySFile(sPath).Exist())
				{
					ProcessStartInfo StartProcess = new ProcessStartInfo();

					// 作業フォルダ取得
					DirectoryInfo di = Directory.GetParent(sPath.ToString());

					StartProcess.FileName = Path.GetFullPath(sPath.ToString());
					StartProcess.WorkingDirectory = di.ToString();

					Process.Start(StartProcess);
				}
			}
			else
			{
				lRet = -1L;
			}
			return lRet;
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		/// <returns></returns>
		public override Boolean Initialize()
		{
			// Marks the job as working, so ExitOK returns false until Terminate runs.
			m_bWorkFlg = true;
			return true;
		}

		/// <summary>
		/// 終了
		/// </summary>
		/// <returns></returns>
		public override Boolean Terminate()
		{
			// Clearing the flag first lets ExitOK return true after this call.
			m_bWorkFlg = false;
			HySString csKey;
			HySScreen csScreen=null;
			// The 1-based counter is turned into a 0-based list index. Keys with no screen in the
			// table are skipped. Setting csScreen to null clears only the local variable; the
			// table keeps its entries.
			for(long lCnt=1;lCnt <= m_lScreenNum;lCnt++)
			{
				csKey=(HySString)m_csScreenKeyList[(int)(lCnt-1)];
				csScreen=(HySScreen)m_csScreenTbl[csKey.ToString()];
				
				if(csScreen!=null)
				{
					csScreen.Terminate();
					csScreen=null;
				}
			}
			return true;
		}
		
		/// <summary>
		/// 終了可能フラグを取得する
		/// </summary>
		/// <returns></returns>
		public override Boolean ExitOK()
		{
			// The flag is false before Initialize as well, so ExitOK returns true then too.
			if(m_bWorkFlg)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// イベントコールバック
		/// </summary>
		/// <param name="csEvent">イベントオブジェクト</param>
		/// <returns>リターンコード</returns>
		public override Boolean EventCallback(HySSysEvent csEvent)
		{
			Boolean iRet=false;
			if(((HySEventObject)csEvent).GetEventNo () == HySEventObject.CMND_EXIT_SYSTEM)
			{
                try
				{
                    // UseShellExecute must be false for standard output to be redirected. The
                    // output is never read and the process is not waited for. The relative
                    // FileName and the relative exit.xml path both depend on the current
                    // directory.
                    var process = new Process()
                    {
                        StartInfo =
                        {
                            RedirectStandardOutput = true,
                            CreateNoWindow = true,
                            UseShellExecute = false,
                            FileName = "HSExecutor.exe",
                            Arguments = "-c \"..\\temp\\exit.xml\""
                        }
                    };
                    // Any failure to start is caught and ignored, so the application still exits.
                    process.Start();
				}
				catch
				{
				}

                // Closes the application's message loops whether or not the executor started. True
                // is returned only for CMND_EXIT_SYSTEM; all other events give false.
                Application.Exit();
				iRet=true;
			}
			return iRet;
		}
	}
}
