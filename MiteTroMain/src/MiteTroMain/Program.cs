/*
 * Starts the program: it picks the configuration file name, stops when another process with the
 * same name is running, imports a pending library when a marker file exists, then builds the
 * system controller and drives it through Initialize, WakeUp and Run in that order. Each failure
 * path writes a reason line and "Abnormal End  MiteTro." to the error file and ends the process
 * with code -1. Only a full success returns 0.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using MiteTro.HYSSOP;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

namespace MiteTroMain
{
    internal static class MiteTroProgram
    {
        /// <summary>
        /// Runs the main thread in a single-threaded apartment, which Windows Forms and COM
        /// components need on their UI thread.
        /// </summary>
        [STAThread]
        private static int Main( string[] sArgs )
        {
            int           iRet         = 0;
            HySString      cConfigure   = null;

            // Default configuration file name, used unless the command line gives another one.
            cConfigure = new HySString( "MiteTro.cfg" );

            #region コマンドライン引数の処理
            // The file is replaced only when "-c" is the first argument and a second one follows;
            // "-c" alone keeps "MiteTro.cfg".
            if( (sArgs.Length > 1) && (sArgs[ 0 ] == "-c") )
            {
                // Only the second argument is taken; any further arguments are ignored.
                cConfigure = new HySString( sArgs[ 1 ] );
            }
            #endregion

            HySFile  cHySSynchroErrorFile  = new HySFile( HySEnvInf.sErorrFileName );
            // The error file is cleared before anything else, so a message written later is not
            // mixed with text from an earlier run.
            cHySSynchroErrorFile.Delete();

            // The list includes this process itself, so a count of one means no other instance is
            // running. Any process with the same executable name counts, even if it is a different
            // program.
            if( Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName ).Length <= 1)
            {
                // Makes resource lookups for user-interface text follow the user's regional
                // culture instead of the installed UI language.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;

                //==========================================================
                // ライブラリをインポートする
                HySFile cLibraryImportInfoFile = new HySFile( "..\\temp\\LibraryImportInfo" );
                // The marker file is deleted only after the import, so an import that throws
                // leaves it in place and it is tried again on the next start.
                if ( cLibraryImportInfoFile.Exist() )
                {
                    //ライブラリをインポートする
                    McStartupLibraryImport.ImportLibrary( cLibraryImportInfoFile );

                    //インポート完了したので削除する
                    cLibraryImportInfoFile.Delete();
                }
                //==========================================================


                //HySystemControllerオブジェクトを生成する
                HySSystemController cHySSystemController = new HySSystemController();

                //HySystemControllerオブジェクトのハンドル値を格納する
                cHySSystemController.SetSystemController( cHySSystemController );
                // The controller gets its own reference and the configuration name before
                // Initialize, which reads them.
                cHySSystemController.SetConfigureFileName( cConfigure );

                if( cHySSystemController.Initialize() )
                {
                    // Run is reached only when both Initialize and WakeUp return true.
                    if( cHySSystemController.WakeUp() )
                    {
                        //System_Controller制御を開始
                        cHySSystemController.Run();
                    }
                    else
                    {
                        //HySSynchroErrorFile構築
                        if( cHySSynchroErrorFile.Exist() )
                        {
                            // An existing error file is truncated. Otherwise a new one is created,
                            // so the message always starts the file.
                            cHySSynchroErrorFile.Open(
                                HySFile.OPEN_MODE.TRANCATE,
                                HySFile.READ_WRITE_MODE.WRITE,
                                HySFile.DIRECTORY_MODE.MK_DIR
                            );
                        }
                        else
                        {
                            cHySSynchroErrorFile.Open(
                                HySFile.OPEN_MODE.CREATE_NEW,
                                HySFile.READ_WRITE_MODE.WRITE,
                                HySFile.DIRECTORY_MODE.MK_DIR
                            );
                        }

                        //MiteTro異常を通知する
                        cHySSynchroErrorFile.WriteText( "Fail System WakeUp." );
                        cHySSynchroErrorFile.WriteText( "Abnormal End  MiteTro." );
                        cHySSynchroErrorFile.Close();

                        iRet = -1;
                    }
                }
                else
                {
                    //HySSynchroErrorFile構築
                    if( cHySSynchroErrorFile.Exist() )
                    {
                        cHySSynchroErrorFile.Open(
                            HySFile.OPEN_MODE.TRANCATE,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR
                        );
                    }
                    else
                    {
                        cHySSynchroErrorFile.Open(
                            HySFile.OPEN_MODE.CREATE_NEW,
                            HySFile.READ_WRITE_MODE.WRITE,
                            HySFile.DIRECTORY_MODE.MK_DIR
                        );
                    }

                    //MiteTro異常を通知する
                    cHySSynchroErrorFile.WriteText( "Fail System Initialize." );
                    cHySSynchroErrorFile.WriteText( "Abnormal End  MiteTro." );
                    cHySSynchroErrorFile.Close();

                    iRet = -1;
                }
            }
            else
            {
                if( cHySSynchroErrorFile.Exist() )
                {
                    cHySSynchroErrorFile.Open(
                        HySFile.OPEN_MODE.TRANCATE,
                        HySFile.READ_WRITE_MODE.WRITE,
                        HySFile.DIRECTORY_MODE.MK_DIR
                    );
                }
                else
                {
                    cHySSynchroErrorFile.Open(
                        HySFile.OPEN_MODE.CREATE_NEW,
                        HySFile.READ_WRITE_MODE.WRITE,
                        HySFile.DIRECTORY_MODE.MK_DIR
                    );
                }

                // Duplicate-launch message, written before the common abnormal-end line.
                cHySSynchroErrorFile.WriteText( "MiteTroの２重起動" );
                cHySSynchroErrorFile.WriteText( "Abnormal End  MiteTro." );
                cHySSynchroErrorFile.Close();

                iRet = -1;
            }

            // A nonzero result means one of the three failure paths above set -1.
            if( iRet != 0 )
            {
                // Exit ends the process with this code even if other threads are still running, so
                // the return below runs only on success.
                System.Environment.Exit( iRet );
            }

            return iRet;
        }
    }
}
