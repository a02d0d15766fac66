/*
 * Checks a tool project folder and an archive output path, then gathers the files to pack into a
 * HySToolExportInfo. ConvertToToolExportInfo makes both paths full and rejects a missing project
 * folder, an existing archive file, a missing or invalid output folder, and a project with no tool
 * binaries. It then calls the private collectors for binaries, icons, manuals and, when asked,
 * development sources; each builds a new list from the project folder alone. Failures are written
 * through LogOut and returned as an integer: 0 success, -1 project folder, -2 output path, -3 no
 * binaries, -999 unexpected error.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;


namespace MiteTro.HYSSOP.OptionImpl.HySToolExport
{
    /** HySToolExportInfo クラスに変換するクラス */
    public class HySToolExportInfoConverter
    {
        /** HySToolExportInfo クラスの情報を取得し, HySToolExportInfo クラスに格納 */
        public static int ConvertToToolExportInfo(HySString csProjectFolderFullPath, HySString csExportFullPath, bool bIsOutputSource, out HySToolExportInfo csExportInfo)
        {
            // Cleared first so that every non-zero return leaves the out value null. It is
            // assigned only after all checks pass.
            csExportInfo = null;

            // A relative project path is resolved against the process's current directory; for
            // example Tools\P run from C:\Work becomes C:\Work\Tools\P. Path-format errors map to
            // -1. A null argument fails on ToString and maps to -999.
            try
            {
                // フルパスかを確認 相対パスの場合はフルパスに変更
                bool bIsFullPath = Path.IsPathRooted(csProjectFolderFullPath.ToString());
                
                if (!bIsFullPath)
                {
                    csProjectFolderFullPath = new HySString(Path.GetFullPath(csProjectFolderFullPath.ToString()));
                }
                
            }
            catch (ArgumentException e)
            {
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:" + csProjectFolderFullPath.ToString() + Environment.NewLine + e.ToString());
                return -1;  //!< パスの書式が不正
            }
            catch (PathTooLongException e)
            {
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:" + csProjectFolderFullPath.ToString() + Environment.NewLine + e.ToString());
                return -1;  //!< パスの書式が不正
            }
            catch (NotSupportedException e)
            {
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:" + csProjectFolderFullPath.ToString() + Environment.NewLine + e.ToString());
                return -1;  //!< パスの書式が不正
            }
            catch (SecurityException e)
            {
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:" + csProjectFolderFullPath.ToString() + Environment.NewLine + e.ToString());
                return -1;  //!< パスの書式が不正
            }
            catch (NullReferenceException e)
            {
                // Logs the literal text null instead of calling ToString on the argument.
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:null" + Environment.NewLine + e.ToString());
                return -999;
            }
            catch (Exception e)
            {
                // This catch-all comes after the specific handlers so that path-format errors keep
                // their own code.
                LogOut("ConvertToToolExportInfo", "csProjectFolderFullPath:" + csProjectFolderFullPath.ToString() + Environment.NewLine + e.ToString());
                return -999;
            }

            // The archive path gets the same resolution, with path-format errors mapped to -2 so
            // the caller can tell which argument failed.
            try
            {
                // フルパスかを確認 相対パスの場合はフルパスに変更
                if (!Path.IsPathRooted(csExportFullPath.ToString()))
                {
                    // ExeファイルのカレントディレクトリをPCが設定している作業ディレクトリタスクバーの開始パスが適用されてるので、カレントディレクトリを、起動したディレクトリに変更しておく
                    Environment.CurrentDirectory = Directory.GetCurrentDirectory();
                    csExportFullPath = new HySString(Path.GetFullPath(csExportFullPath.ToString()));
                }
                
            }
            catch (ArgumentException e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:" + csExportFullPath.ToString() + Environment.NewLine + e.ToString());
                return -2;  //!< パスの書式が不正
            }
            catch (PathTooLongException e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:" + csExportFullPath.ToString() + Environment.NewLine + e.ToString());
                return -2;  //!< パスの書式が不正
            }
            catch (NotSupportedException e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:" + csExportFullPath.ToString() + Environment.NewLine + e.ToString());
                return -2;  //!< パスの書式が不正
            }
            catch (SecurityException e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:" + csExportFullPath.ToString() + Environment.NewLine + e.ToString());
                return -2;  //!< パスの書式が不正
            }
            catch (NullReferenceException e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:null" + Environment.NewLine + e.ToString());
                return -999;
            }
            catch (Exception e)
            {
                LogOut("ConvertToToolExportInfo", "csExportFullPath:" + csExportFullPath.ToString() + Environment.NewLine + e.ToString());
                return -999;
            }


            // プロジェクトファイルがディレクトリに存在するか
            if (!HySFileUtility.ExistDirectory(csProjectFolderFullPath))
            {
                LogOut("ConvertToToolExportInfo", "プロジェクトフォルダが存在しません。 csProjectFolderFullPath:" + csProjectFolderFullPath.ToString());
                return -1;  //!< ファイルが存在しない
            }

            // アーカイブの出力先ファイルが存在しないもしくは、出力先のフォルダが存在しているか
            if (HySFileUtility.ExistFile(csExportFullPath))
            {
                // An existing archive is refused rather than overwritten, so a re-run needs the
                // old file removed first.
                LogOut("ConvertToToolExportInfo", "アーカイブ出力先のファイルが既に存在します。 exportFolderFullPath:" + csExportFullPath.ToString());
                return -2;  //!< 出力エラー
            }

            // Takes everything before the last backslash as the output folder; for example,
            // C:\out\tool.zip gives C:\out. This relies on the full path from above containing a
            // backslash.
            HySString csExportFoldePath = new HySString(csExportFullPath.ToString().Substring(0, csExportFullPath.ToString().LastIndexOf('\\')));

            if (!HySFileUtility.ExistDirectory(csExportFoldePath))
            {
                LogOut("ConvertToToolExportInfo", "アーカイブ出力先が存在しません。 exportFolderFullPath:" + csExportFullPath.ToString());
                return -2;  //!< 出力エラー
            }

            // 与えられたアーカイブの出力先パスが有効なパスかどうか
            if (!HySFileUtility.EnableFileFullPath(csExportFullPath))
            {
                LogOut("ConvertToToolExportInfo", "アーカイブ出力先が有効ではありません。 exportFolderFullPath:" + csExportFullPath.ToString());
                return -2;  //!< 出力エラー
            }

            // 実行形式ファイルの情報を取得
            HySDataLinkedList csBinaryFullpathList = GetBinFileFullpathList(csProjectFolderFullPath);
            // Only an empty binary list fails the conversion. The icon, manual and source lists
            // below may be empty without error.
            if (csBinaryFullpathList.GetCount() == 0)
            {
                LogOut("ConvertToToolExportInfo", "ツールプロジェクト実行形式ファイル無し");
                return -3;
            }

            // ツールアイコン画像ファイル情報を取得
            HySDataLinkedList csToolIconFullpathList = GetToolIconPathList(csProjectFolderFullPath);

            // マニュアル情報を取得
            HySDataLinkedList csManualPathList = GetManualPathList(csProjectFolderFullPath);

            // Stays null when sources are not requested. The exporter never reads it in that case,
            // because it checks the stored flag first.
            HySDataLinkedList csDevSrcFullPathList = null;
            if (bIsOutputSource)
            {
                csDevSrcFullPathList = GetDevelopmentSourceFullPathList(csProjectFolderFullPath);
            }

            // ツールアーカイブ情報を格納
            HySToolExportInfo csToolExportInfo = new HySToolExportInfo(csProjectFolderFullPath, csExportFullPath, csBinaryFullpathList, csToolIconFullpathList);
            csToolExportInfo.SetOutputSourceCode(bIsOutputSource);
            csToolExportInfo.SetManualFullpathList(csManualPathList);
            csToolExportInfo.SetDevelopmentSourceFullPathList(csDevSrcFullPathList);

            csExportInfo = csToolExportInfo;

            return 0;
        }

        /** 実行形式ファイルの情報の取得 */
        private static HySDataLinkedList GetBinFileFullpathList(HySString csProjectFolderFullPath)
        {
            // Returned empty when bin\Release is missing or when no tool DLL is found in it.
            HySDataLinkedList csBinaryFullPathList = new HySDataLinkedList();

            // 32bit,64bit の設定
            string sX = "\\x86";
            if (Environment.Is64BitProcess) { sX = "\\x64"; }
            HySString csFolderPath = csProjectFolderFullPath + "\\bin\\Release\\";
            if (Directory.Exists(csFolderPath.ToString()))
            {
                // ツールの実行形式ファイル
                HySString csFilePath = (HySEnvInf.GetHomeDirectory() + "\\conf\\CMPStdExe.ini");
                // The standard executable names come from the key CMP_STD_EXE in
                // conf\CMPStdExe.ini under the home directory, as a comma-separated value.
                HySIniFile csFile = new HySIniFile(csFilePath);
                HySString csStdExe = csFile.GetValue(new HySString("CMP_STD_EXE"));
                // Trim applies to the whole value, not to each name, so names are compared exactly
                // as written between the commas.
                string[] saExeFiles = csStdExe.ToString().Trim().Split(',');

                // List<string>.Contains compares ordinally and case-sensitively. An exe whose name
                // differs from a standard one only in case is therefore still collected.
                List<string> csExeList = new List<string>(saExeFiles);

                // Releaseフォルダから実行形式ファイルを抜き出す
                HySDataLinkedList csFileList = HySFileUtility.GetFiles(csFolderPath);

                // プロジェクトフォルダの最下層フォルダ名を取得する
                //  例)C:\Work\VSToolProject\MeasurePackage
                //     $folder = "MeasurePackage"
                string sFolder = GetLowestFolder(csProjectFolderFullPath);

                // Only a tool DLL sets this. Extra executables on their own do not make the list
                // valid.
                bool bIsExistExeFile = false;
                HySDataLinkedList csZipExeFileList = new HySDataLinkedList();

                for (int i = 0; i < csFileList.GetCount(); i++)
                {
                    HySString csFileFullPath = (HySString)csFileList.GetData(i);
                    HySString csFileName = HySFileUtility.GetFileName(csFileFullPath);
                    HySString csExtension = HySFileUtility.GetExtension(csFileFullPath);
                    
                    // ファイル名に$folderつまり最下層フォルダ名を含み、且つ拡張子が.dllの場合はツールの実行形式ファイル
                    if (csFileName != null && csFileName.ToString().Contains(sFolder) && csExtension.ToString().Equals(".dll", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // A DLL counts as a tool binary when its name contains the lowest folder
                        // name as a case-sensitive substring. With folder MeasurePackage, both
                        // MeasurePackage.dll and MeasurePackage.Core.dll match. Only the extension
                        // check ignores case.
                        bIsExistExeFile = true;
                        csBinaryFullPathList.AddLast(csFileFullPath);
                    }
                    // Bins/Release直下にある実行形式ファイルが標準の実行形式ファイルに含まれていない場合に、その実行形式ファイルを格納し、出力する
                    else if (csFileName != null && !csExeList.Contains(csFileName.ToString()) && csExtension.ToString().Equals(".exe", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Executables not in the standard list are kept alongside the tool DLLs;
                        // the standard ones are left out.
                        csBinaryFullPathList.AddLast(csFileFullPath);

                    }                   

                }

                // ツールに必要な実行形式ファイルが無かった場合
                //  例) Bin/Release直下を調べた時点で、ツールの実行形式ファイル以外に想定されれる実行形式ファイルが存在しなかった
                if (!bIsExistExeFile)
                {
                    // Discards any collected executables so the caller sees an empty list and
                    // returns -3.
                    csBinaryFullPathList = new HySDataLinkedList();
                }
            }

            return csBinaryFullPathList;
        }

        /** アイコン画像情報の取得 */
        private static HySDataLinkedList GetToolIconPathList(HySString csProjectFolderFullPath)
        {
            HySDataLinkedList csToolIconFullPathList = new HySDataLinkedList();

            HySString csToolIconFilePath = null;
            try
            {
                // The configured subfolder is appended directly to the project path, so it needs
                // its own leading backslash, as the fallback has.
                csToolIconFilePath = HySEnvInf.GetEnvInf("TOOL_ICON_FILE_PATH");
            }
            catch (Exception e)
            {
                LogOut("GetToolIconPathList", "設定情報:TOOL_ICON_FILE_PATH の取得に失敗" + Environment.NewLine + e.ToString());
                // Any failure reading the setting falls back to the ToolIcon folder instead of
                // aborting the export.
                csToolIconFilePath = new HySString("\\ToolIcon\\");
            }

            if (Directory.Exists((csProjectFolderFullPath + csToolIconFilePath).ToString()))
            {
                HySDataLinkedList csFileList = HySFileUtility.GetFiles((csProjectFolderFullPath + csToolIconFilePath));

                // 取得したファイルがアイコン画像かの判定
                for (int i = 0; i < csFileList.GetCount(); i++)
                {
                    HySString csExtension = HySFileUtility.GetExtension((HySString)csFileList.GetData(i));

                    // Only .ico files are kept, with the extension compared ignoring case; other
                    // files in the folder are skipped.
                    if (csExtension != null && csExtension.ToString().Equals(".ico", StringComparison.CurrentCultureIgnoreCase))
                    {
                        csToolIconFullPathList.AddLast(csFileList.GetData(i));
                    }
                }
            }

            // Empty when the icon folder does not exist.
            return csToolIconFullPathList;
        }

        /** マニュアル情報の取得 */
        private static HySDataLinkedList GetManualPathList(HySString csProjectFolderFullpath)
        {
            HySDataLinkedList csManualPathList = new HySDataLinkedList();

            HySString csToolManualFolder = null;
            try
            {
                // Same lookup pattern as for icons, with the ToolManual folder as the fallback
                // when the setting cannot be read.
                csToolManualFolder = HySEnvInf.GetEnvInf("TOOL_MANUAL_FOLDER");
            }
            catch (Exception e)
            {
                LogOut("GetManualPathList", "設定情報:TOOL_MANUAL_PATH の取得に失敗" + Environment.NewLine + e.ToString());
                csToolManualFolder = new HySString("\\ToolManual");
            }

            if (Directory.Exists((csProjectFolderFullpath + csToolManualFolder).ToString()))
            {
                HySDataLinkedList csFileList = HySFileUtility.GetFiles((csProjectFolderFullpath + csToolManualFolder));

                // 取得したファイルを、マニュアルかを拡張子で判定してる
                for (int i = 0; i < csFileList.GetCount(); i++)
                {
                    HySString csExtension = HySFileUtility.GetExtension((HySString)csFileList.GetData(i));

                    // Only .pdf files count as manuals; an empty or missing folder gives an empty
                    // list.
                    if (csExtension != null && csExtension.ToString().Equals(".pdf", StringComparison.CurrentCultureIgnoreCase))
                    {
                        csManualPathList.AddLast(csFileList.GetData(i));
                    }
                }
            }

            return csManualPathList;
        }

        /** 開発資材のフルパスを取得 */
        private static HySDataLinkedList GetDevelopmentSourceFullPathList(HySString csProjectFolderFullpath)
        {
            // Collects each listed file of the project folder except those under bin\ or obj\.
            // Each of those two folders is added once, as a folder path, at the end if any file
            // was found below it. For example, files C:\P\a.cs and C:\P\bin\x.dll give C:\P\a.cs
            // and then C:\P\bin.
            HySDataLinkedList csDevSourcePathList = new HySDataLinkedList();

            HySDataLinkedList csFileList = HySFileUtility.GetFiles(csProjectFolderFullpath);
            HySString csFilePath = new HySString();
            bool bFindBinSrcFile = false;
            bool bFindObjSrcFile = false;

            for (int i = 0; i < csFileList.GetCount(); i++)
            {
                HySString csfilepath = (HySString)csFileList.GetData(i);

                // The prefix includes the trailing separator, so a folder such as binaries is not
                // taken for bin.
                bool bFindBin = csfilepath.ToString().StartsWith(csProjectFolderFullpath.ToString() + "\\bin\\");
                bool bFindObj = csfilepath.ToString().StartsWith(csProjectFolderFullpath.ToString() + "\\obj\\");

                if (bFindBin)
                {
                    bFindBinSrcFile = true;
                }
                else if (bFindObj)
                {
                    bFindObjSrcFile = true;
                }
                else if (!bFindBin && !bFindObj)
                {
                    csDevSourcePathList.AddLast(csFileList.GetData(i));
                }
            }

            // Appended after the files, so the folder paths come last in the list.
            if (bFindBinSrcFile)
            {
                HySString csBin = new HySString(csProjectFolderFullpath.ToString() + "\\bin");
                csDevSourcePathList.AddLast(csBin);
            }

            if (bFindObjSrcFile)
            {
                HySString csObj = new HySString(csProjectFolderFullpath.ToString() + "\\obj");
                csDevSourcePathList.AddLast(csObj);
            }

            return csDevSourcePathList;
        }

        /** csProjectFolderFullPath の最下層フォルダ名を取得する */
        private static string GetLowestFolder(HySString csProjectFolderFullPath)
        {
            // 例)csProjectFolderFullPath = C:\Work\VSToolProject\MeasurePackage\
            
            string sProject = csProjectFolderFullPath.ToString();
            // Splitting on backslash leaves an empty last element when the path ends with one, so
            // the element before it is taken. C:\Work\VSToolProject\MeasurePackage\ and the same
            // path without the trailing backslash both yield MeasurePackage.
            string[] saProject = sProject.Split('\\');

            // sFolder = "MeasurePackage"
            string sFolder = "";
            if (saProject[saProject.Length - 1] == "")
            {
                sFolder = saProject[saProject.Length - 2];
            }
            else
            {
                sFolder = saProject[saProject.Length - 1];
            }

            return sFolder;
        }

        /** 本クラスのエラーログを格納 */
        public static void LogOut(string sMethodName, string sMessage)
        {
            // Prefixes the class name so that log lines show which converter step failed.
            HySToolExportProgram.ErrorLOG("HySToolExportInfoConverter." + sMethodName, sMessage);
        }
    }
}
