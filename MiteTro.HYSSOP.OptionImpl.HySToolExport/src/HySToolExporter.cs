/*
 * Writes the archive described by a HySToolExportInfo. Export builds a list of pairs whose key is
 * the name inside the archive and whose value is the source path. It hands them to a
 * HySDotNetZipArchiver and archives to the stored output path. CreateTargetEntry fills the list in
 * a fixed order: binaries, icons, manuals, then development sources when the info's flag is set.
 * It uses two CreateTargetEntrySub overloads that cut a base folder off each path. On a zip,
 * access or missing-file exception, any file at the output path is deleted and a negative code is
 * returned.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSTools;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MiteTro.HYSSOP.Interface.HSData;


namespace MiteTro.HYSSOP.OptionImpl.HySToolExport
{
    /** HySToolExportInfo の情報を元に、アーカイブファイルを作成するアーカイバ */
    public class HySToolExporter
    {
        /** HySToolExportInfo の情報を元に、アーカイブファイルを生成 */
        public static int Export(HySToolExportInfo csExportInfo)
        {
            HySString csArchiveFillFullPath = null;
            try
            {
                // 圧縮するファイルのエントリーを作る
                List<KeyValuePair<HySStringRoot, HySStringRoot>> saEntryList = CreateTargetEntry(csExportInfo);

                // アーカイバを作り、エントリを追加して保存
                HySArchiver csArchiver = new HySDotNetZipArchiver();
                // All entries are added before Archive is called with the output path.
                csArchiver.AddEntry(saEntryList);

                csArchiveFillFullPath = csExportInfo.GetArchiveFileFullpath();
                csArchiver.Archive(csArchiveFillFullPath);
            }
            catch (ZipException e)
            {
                // Removes any archive file at the output path so that a failed run leaves no
                // partial archive. Zip and access errors return -4 and a missing source file
                // returns -5; other exceptions are not caught here.
                DeleteFile(csArchiveFillFullPath);
                HySToolExportProgram.ErrorLOG("HySToolExporter.Export", "アーカイブ出力処理で例外発生:" + e.ToString() + " csArchiveFillFullPath:" + csArchiveFillFullPath.ToString());
                return -4;
            }
            catch (UnauthorizedAccessException e)
            {
                DeleteFile(csArchiveFillFullPath);
                HySToolExportProgram.ErrorLOG("HySToolExporter.Export", "アーカイブ出力処理で例外発生:" + e.ToString() + " csArchiveFillFullPath:" + csArchiveFillFullPath.ToString());
                return -4;
            }
            catch (FileNotFoundException e)
            {
                DeleteFile(csArchiveFillFullPath);
                HySToolExportProgram.ErrorLOG("HySToolExporter.Export", "アーカイブ出力処理で例外発生:" + e.ToString() + " csArchiveFillFullPath:" + csArchiveFillFullPath.ToString());
                return -5;
            }
            
            return 0;
        }

        /** アーカイバに渡すエントリーの配列(saEntryList)を準備する関数 */
        private static List<KeyValuePair<HySStringRoot, HySStringRoot>> CreateTargetEntry(HySToolExportInfo csExportInfo)
        {
            List<KeyValuePair<HySStringRoot, HySStringRoot>> saEntryList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();

            HySString csProjectFolderPath = csExportInfo.GetProjectFolderFullpath();

            // 32bit,64bit の設定
            string sX = "\\x86";
            if (Environment.Is64BitProcess) { sX = "\\x64"; }

            ////////////////////////////////
            // ツールの実行形式ファイルをエントリに追加
            HySDataLinkedList csBinaryFullpathList = csExportInfo.GetBinaryFullpathList();
            // Binary entries are named relative to bin\Release and placed under a bin folder, so
            // C:\P\bin\Release\Tool.dll becomes bin\Tool.dll.
            HySString csFolderPath = csProjectFolderPath + new HySString("\\bin\\Release");

            List<KeyValuePair<HySStringRoot, HySStringRoot>> csProjectExeEntryList = CreateTargetEntrySub(csFolderPath, csBinaryFullpathList, new HySString("bin"));
            saEntryList.AddRange(csProjectExeEntryList);

            ////////////////////////////////
            // アイコン画像をエントリに追加
            HySDataLinkedList csToolIconFullpathList = csExportInfo.GetToolIconFullpathList();
            // Icons keep their path relative to the project folder, for example ToolIcon\Tool.ico,
            // with no added top folder.
            List<KeyValuePair<HySStringRoot, HySStringRoot>> csToolIconEntryList = CreateTargetEntrySub(csProjectFolderPath, csToolIconFullpathList);
            saEntryList.AddRange(csToolIconEntryList);

            ////////////////////////////////
            // マニュアルをエントリに追加
            HySDataLinkedList csManualPathList = csExportInfo.GetManualFullPathList();
            // Manual entries follow the same rule as icons.
            csToolIconEntryList = CreateTargetEntrySub(csProjectFolderPath, csManualPathList);
            saEntryList.AddRange(csToolIconEntryList);

            ////////////////////////////////
            // 開発資材をエントリに追加
            if (csExportInfo.GetOutputSourceCode())
            {
                // VsToolProject 配下にプロジェクトの最下層フォルダ名でエントリを作る
                //  例) VsToolProject\MeasurePackage

                string sProject = csProjectFolderPath.ToString();
                // Same lowest-folder rule as the converter's GetLowestFolder, so a trailing
                // backslash on the project path does not yield an empty name.
                string[] saProject = sProject.Split('\\');

                string sFolder = "";
                if (saProject[saProject.Length - 1] == "")
                {
                    sFolder = saProject[saProject.Length - 2];
                }
                else
                {
                    sFolder = saProject[saProject.Length - 1];
                }

                HySDataLinkedList csDevSrcFullPathList = csExportInfo.GetDevelopmentSourceFullPathList();
                // Source entries go under VsToolProject and the lowest folder name. For example,
                // C:\P\src\a.cs becomes VsToolProject\P\src\a.cs, and the bin and obj folder paths
                // from the converter become VsToolProject\P\bin and VsToolProject\P\obj.
                List<KeyValuePair<HySStringRoot, HySStringRoot>> csToolDevSourceEntryList = CreateTargetEntrySub(csProjectFolderPath, csDevSrcFullPathList, new HySString("VsToolProject\\" + sFolder));
                saEntryList.AddRange(csToolDevSourceEntryList);
            }

            return saEntryList;

        }

        /** プロジェクトフォルダからの相対パスをエントリ名としてエントリを作る */
        private static List<KeyValuePair<HySStringRoot , HySStringRoot>> CreateTargetEntrySub(HySString csProjectFolderFullpath, HySDataLinkedList csFileList)
        {
            // archiveファイルに渡すエントリーの型を宣言
            List<KeyValuePair<HySStringRoot , HySStringRoot>> saEntryList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();

            // Each path must begin with the project folder plus one separator, since Remove drops
            // exactly that many characters. The list is read by index, and its cursor is not
            // touched.
            HySString crtEntryName = new HySString();
            HySString crtFileFullPath = new HySString();

            // 出力ファイルのリストを回す
            for (int i = 0; i < csFileList.GetCount(); i++)
            { 
                // 現在のインデックスが指しているファイルのフルパスを取り出す
                crtFileFullPath = (HySString)csFileList.GetData(i);

                // ファイルのフルパスからエントリ名に変換する
                //  例) 出力ファイル(フルパス) = C:\Work\VSToolProject\MeasurePackage\ToolIcon\MeasurePackage.ico
                //  プロジェクトフォルダ(フルパス) = C:\Work\VSToolProject\MeasurePackage
                //  エントリ名(相対パス) = ToolIcon\MeasurePackage.ico
                //  エントリ名(相対パス) = 出力ファイル(フルパス) - プロジェクトフォルダ(フルパス)
                crtEntryName = new HySString(crtFileFullPath.ToString().Remove(0, csProjectFolderFullpath.ToString().Length + 1));

                // Keyがエントリー、Valueがファイルのフルパスにしてる。
                KeyValuePair<HySStringRoot, HySStringRoot> toolExeEntry = new KeyValuePair<HySStringRoot , HySStringRoot>(crtEntryName, crtFileFullPath);
                // エントリーに格納
                saEntryList.Add(toolExeEntry);
            }
            return saEntryList;
        }

        /** 実行形式ファイル、VSToolProjectをエントリに追加する */
        // csEntryRootFolderFullPath: Key(Entry) に格納する Value(File)の基準ディレクトリを指定する
        // csEntryTopFolderName: Entry の最上層フォルダ名を指定する
        private static List<KeyValuePair<HySStringRoot, HySStringRoot>> CreateTargetEntrySub(HySString csEntryRootFolderFullPath, HySDataLinkedList csFileFullPathList, HySString csEntryTopFolderName)
        {
            // The removed length is the base folder plus one for the separator. Base
            // C:\P\bin\Release has 16 characters, so 17 are removed from
            // C:\P\bin\Release\Tool.dll, leaving Tool.dll, which then becomes bin\Tool.dll. Remove
            // is applied to a clone, and the path read from the list is stored as the value.
            List<KeyValuePair<HySStringRoot, HySStringRoot>> saEntryList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();

            // リストのカーソルを最初に持っていく
            csFileFullPathList.SetCursorFirst();

            // The cursor is reset first so that iteration starts at the head wherever earlier
            // calls left it. Each pass reads the current item and then advances, so the loop count
            // and the cursor stay in step.
            for (long i = 0; i < csFileFullPathList.GetCount(); i++)
            {
                // リストの現在のカーソルが持っているフルパスを取る
                HySString csFileFullPath = (HySString)csFileFullPathList.GetCursorData();

                // フルパスを複製し、基準ディレクトリより下の部分を取り出す
                HySString csEntryFileName = csFileFullPath.Clone().Remove(0, csEntryRootFolderFullPath.GetLength() + 1);

                // Entry の最上層フォルダ名を追加する
                csEntryFileName = csEntryTopFolderName + new HySString("\\") + csEntryFileName;

                // ファイルのEntry名とフルパスを格納
                KeyValuePair<HySStringRoot , HySStringRoot> toolIconEntry = new KeyValuePair<HySStringRoot , HySStringRoot>(csEntryFileName, csFileFullPath);
                // Entryのリストに追加して格納
                saEntryList.Add(toolIconEntry);

                // リストのカーソルを次に合わせる
                csFileFullPathList.MoveCursorNext();
            }

            return saEntryList;
        }

        /** 指定したファイルの削除 */
        private static void DeleteFile(HySString csFileFullPath)
        {
            // Deletes only when the file exists, so a failure before anything was written leaves
            // nothing to remove and this does nothing.
            bool bIsExitArchive = HySFileUtility.ExistFile(csFileFullPath);

            if (bIsExitArchive)
            {
                HySFileUtility.Delete(csFileFullPath);
            }
        }
    }
}
