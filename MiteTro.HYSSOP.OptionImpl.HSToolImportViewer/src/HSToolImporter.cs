/*
 * Imports an add-in tool from a zip archive into the home directory. Import lists the entries and
 * rejects archives with no bin\*.dll entry. CreateTarget keeps bin, ToolIcon and ToolManual
 * entries at their paths, redirects VsToolProject entries under ..\Source\HYSSOP\AddInSysTools\
 * and skips any entry with a ".." segment; the archive is then expanded into the home directory.
 * MakeImportFileInfo loads the dlls to find a tool name and writes an install XML listing the
 * files and directories. m_archiveFileFullPath is set by Import and read by MakeImportFileInfo, so
 * those private steps depend on Import having run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using MiteTro.HYSSOP._SYSTEM_;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSToolImportViewer
{
    /// ツールのインポートを行うクラス
    public class HSToolImporter
    {
        // ツールインストール用XML
        public static readonly string xml_TOOLS    = "tools";
        /// <summary>
        /// Install XML layout: a "tools" root holding one "tool" element with dll, name and package
        /// attributes, plus "filepath" children whose name attribute holds a kind prefix and an
        /// absolute path.
        /// </summary>
        public static readonly string xml_TOOL     = "tool";
        public static readonly string xml_DLL      = "dll";
        public static readonly string xml_NAME     = "name";
        public static readonly string xml_PACKAGE  = "package";
        public static readonly string xml_FILEPATH = "filepath";
        /// <summary>
        /// Prepended to each filepath name: "[F]" marks an extracted file, "[D]" a directory to
        /// create.
        /// </summary>
        private static readonly string TOOL_KIND_FILE = "[F]";
        private static readonly string TOOL_KIND_DIR = "[D]";

        // 処理結果コード
        private const int ERR_NORMAL        = 0;
        /// <summary>
        /// Returned by Import; GetErrorMessage has text for the three access and support codes
        /// only.
        /// </summary>
        private const int ERR_FILE_ACCESS   = -1;
        private const int ERR_FILE_NOT_FIND = -2;
        private const int ERR_NOT_SUPPORT   = -3;
        private const int ERR_IMPORT        = -4;

        /// <summary>
        /// Written into the XML as the package attribute.
        /// </summary>
        private HySString m_archiveFileFullPath;

        /// IO: ツールのインポートを行うメソッド
        /// archiveFileFullPath AddIn圧縮ファイル名
        /// 戻り値 正常時:0,異常時:負
        public int Import(HySString archiveFileFullPath)
        {
            m_archiveFileFullPath = archiveFileFullPath;

            try
            {
                // 圧縮ファイルから目次を作成する
                HySExpander zipData = new HySDotNetZipExpander(archiveFileFullPath);
                List<HySStringRoot> entryList  = zipData.GetAllEntryName();
                // Both this method and IsSupportArchive log a rejected archive, so one rejection
                // writes two lines.
                if (!IsSupportArchive(archiveFileFullPath, entryList))
                {
                    HSToolImportViewerProgram.ErrorLOG("HSToolImporter.Import", "archiveFileFullPath:" + archiveFileFullPath.ToString());
                    return ERR_NOT_SUPPORT;     // 対応外のアーカイブ
                }

                // Keys are relative directory paths that CreateTarget collects from VsToolProject
                // entries; each becomes one "[D]" entry.
                Hashtable csEntryDir = new Hashtable();
                // 展開
                zipData.Read();
                // ファイル名の変更を行う
                entryList = CreateTarget(entryList, ref zipData, ref csEntryDir);
                // ファイルの読み込み→HySSOPフォルダーに書き出し
                HySString csRootPath = HySEnvInf.GetHomeDirectory();
                zipData.EditExpand(csRootPath);

                // 入力ファイル情報の作成ツールロードのためにインストール情報XMLを作成する
                if (MakeImportFileInfo(entryList, csEntryDir) != 0)               
                {
                    return ERR_IMPORT;
                }
            }
            catch (ZipException ex)
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.Import", "アーカイブ展開処理で例外発生:" + ex.ToString() + "archiveFileFullPath:" + archiveFileFullPath.ToString());
                return ERR_FILE_ACCESS;             // アーカイブ展開処理で例外発生
            }
            catch (System.IO.FileNotFoundException ex)
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.Import", "アーカイブ展開処理で例外発生:" + ex.ToString() + "archiveFileFullPath:" + archiveFileFullPath.ToString());
                return ERR_FILE_NOT_FIND;           // アーカイブ展開処理で例外発生
            }

            return ERR_NORMAL;
        }

        /// IN : 処理結果コード
        /// 戻り値 エラーメッセージ
        public HySString GetErrorMessage(int errorCode)
        {
            string errorMessage = "";

            switch (errorCode)
            {
                case ERR_FILE_ACCESS:
                    errorMessage = "ファイルにアクセスしようとして異常が発生しました。";
                    break;
                case ERR_FILE_NOT_FIND:
                    errorMessage = "ディスク上に存在しないファイルにアクセスしようとして失敗しました。";
                    break;
                case ERR_NOT_SUPPORT:
                    errorMessage = "指定されたアーカイブはサポート対象外のファイルです。";
                    break;
                // ERR_NORMAL, ERR_IMPORT and unknown codes give an empty message.
                default:
                    break;
            }

            HySString csErrorMessage = new HySString(errorMessage);

            return csErrorMessage;
        }

        /// アーカイブがサポート対象かを判定するメソッド
        /// archiveFileFullPath AddIn圧縮ファイル名
        /// 戻り値 対象:true,対象外:false
        private bool IsSupportArchive(HySString archiveFileFullPath, List<HySStringRoot> entryList)
        {
            bool isExistDll = false;

            // Matching is case-sensitive and requires a backslash, so "bin/a.dll" or "BIN\A.DLL"
            // does not count.
            for (int i = 0; i < entryList.Count; i++)
            {
                HySString entryFilePath = (HySString)entryList[i];
                if ((entryFilePath.ToString().StartsWith("bin\\"))
                && (entryFilePath.ToString().EndsWith(".dll")))
                {
                    isExistDll = true;
                    break;
                }
            }

            // アーカイブにbin\以下にdllファイルが存在しない場合は対象外とする
            if (!isExistDll)
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.IsSupportArchive", "アーカイブに実行形式ファイルが含まれていません。 archiveFileFullPath:" + archiveFileFullPath.ToString());
                return false;
            }

            return true;
        }

        /// インポートファイル情報を作成するメソッド
        /// entryList インポート対象ファイルのリスト
        /// 戻り値 正常時:0,異常時:負
        private long MakeImportFileInfo(List<HySStringRoot> entryList, Hashtable csEntryDir)
        {
            // Stays -2 when the entry list has no bin dll.
            long nResult = -2;
            HySString csDllName = new HySString("");
            HySString csTmpDir = HySEnvInf.GetHomeDirectory();

            // 運用形態に依存して、dllファイルが変化する可能性を含めたチェック
            HySString toolName = null;
            // Tries each bin dll in list order and stops at the first one for which GetToolName
            // returns true. If none does, the last bin dll checked is used and the tool name falls
            // back to the dll name.
            for (int i = 0; i < entryList.Count; i++)
            {
                HySString sFileline = (HySString)entryList[i];
                if ((sFileline.ToString().StartsWith("bin\\")) && (sFileline.ToString().EndsWith(".dll")))
                {
                    csDllName.SetString(sFileline);
                    // Drops the four-character "bin\" prefix, so "bin\Foo.dll" becomes "Foo.dll".
                    csDllName.Remove(0, 4);
                    
                    // GetToolName receives the stripped name, which Assembly.LoadFrom treats as a
                    // relative path.
                    if (GetToolName(csDllName, out toolName))
                    {
                        break;
                    }
                }
            }

            // An empty name here means no bin dll entry was present.
            if (csDllName.Equal(new HySString("")) == false)
            {
                nResult = WriteImportFileInfo(csDllName, toolName, m_archiveFileFullPath, entryList, csEntryDir);
            }
            else
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.MakeImportFileInfo", "Dll名取得失敗");
            }

            return nResult;
        }

        /// IN: csDllName Dll名
        /// IN: csPackageName パッケージ名
        /// 戻り値 正常時:0,異常時:-1
        /// 入力ファイルのインストール情報の作成
        private long WriteImportFileInfo(HySString csDllName, HySString csToolName, HySString csPackageName, List<HySStringRoot> entryList, Hashtable csEntryDir)
        {
            long nResult = 0;

            HySXmlNode rootNode = null;
            HySXmlNode parentNode = null;
            HySXmlNode xmlNode = null;

            try
            {
                HySString sTmp = csDllName.Clone();
                // ".dll" is replaced by ".xml" on a clone, so Foo.dll gives
                // home\SystemData\AddinTools\Foo.xml.
                HySString csXmlPath = HySEnvInf.GetHomeDirectory() + "\\SystemData\\AddinTools\\" + sTmp.Replace(".dll", ".xml");

                HySXmlWriter csXmlWriter = new HySXmlWriter(csXmlPath);
                rootNode = csXmlWriter.CreateRoot(xml_TOOLS);

                parentNode = csXmlWriter.CreateElement(xml_TOOL);

                parentNode.SetAttribute(xml_DLL, csDllName.ToString());
                parentNode.SetAttribute(xml_NAME, csToolName.ToString());
                parentNode.SetAttribute(xml_PACKAGE, csPackageName.ToString());

                for (int i = 0; i < entryList.Count; i++)
                {
                    xmlNode = HySXmlNode.CreateElement(xml_FILEPATH, csXmlWriter);
                    // One file entry per selected archive entry, e.g. "[F]" + home +
                    // "\bin\Foo.dll".
                    xmlNode.SetAttribute(xml_NAME, TOOL_KIND_FILE + HySEnvInf.GetHomeDirectory().ToString() + "\\" + entryList[i].ToString());
                    parentNode.AppendChild(xmlNode);
                }

                // エントリ情報にディレクトリ作成指示を加える
                foreach (string pathString in csEntryDir.Keys)
                {
                    xmlNode = HySXmlNode.CreateElement(xml_FILEPATH, csXmlWriter);
                    xmlNode.SetAttribute(xml_NAME, TOOL_KIND_DIR + HySEnvInf.GetHomeDirectory().ToString() + "\\" + pathString);
                    parentNode.AppendChild(xmlNode);
                }

                rootNode.AppendChild(parentNode);

                // A false Save and any exception inside the try both give -1.
                if (!csXmlWriter.Save())
                {
                    HSToolImportViewerProgram.ErrorLOG("HSToolImporter.WriteImportFileInfo", "ツールインストール情報保存失敗");
                    nResult = -1;
                }
            }
            catch
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.WriteImportFileInfo", "ツールインストール情報保存失敗");
                nResult = -1;
            }

            return nResult;
        }

        /// IN: csDllName Dll名
        /// IN: csToolName OUT ツール名
        /// 戻り値: 成功 true, 失敗 false
        /// ツール情報のインストールファクトリからツール名を取得
        private bool GetToolName(HySString csDllName, out HySString csToolName)
        {
            bool bResult = false;
            // Defaults the tool name to the dll name; it keeps that value unless the factory
            // returns tool information.
            csToolName = csDllName;

            Assembly asm = null;
            Module module = null;
            Type type = null;
            string className, name_space;
            HySFactory factory = null;

            try
            {
                //Assemblyの取得
                asm = Assembly.LoadFrom(csDllName.ToString());
                //Moduleの取得
                module = asm.GetModule(csDllName.ToString());
                if (module != null)
                {
                    //ファクトリクリエータクラスのFullName文字列取得
                    className = "HYSSOP_USRVIEWERJOB_FACTORY_CREATOR_IMPLE";
                    name_space = "MiteTro.HYSSOP._SYSTEM_";

                    //typeの取得
                    type = module.GetType(name_space + "." + className);
                    if (type != null)
                    {
                        HYSSOP_USRVIEWERJOB_FACTORY_CREATOR csFactoryCreator = null;

                        try
                        {
                            csFactoryCreator = (HYSSOP_USRVIEWERJOB_FACTORY_CREATOR)Activator.CreateInstance(type);
                        }
                        catch
                        {
                            HSToolImportViewerProgram.ErrorLOG("HSToolImporter.GetToolName", "ファクトリクリエータインスタンス生成異常");
                        }

                        if (csFactoryCreator != null)
                        {
                            // Success is set as soon as the creator instance exists, even if the
                            // later factory or tool-info steps fail. In that case the loop in
                            // MakeImportFileInfo still stops, with the dll name as the tool name.
                            bResult = true;

                            factory = csFactoryCreator.CreateFactory();
                            if (factory != null)
                            {
                                // If this cast throws, the outer catch logs and returns bResult,
                                // which is already true.
                                HySUserToolInfoData toolInfo = ((HySDotNetAddInBaseJobFactory)factory).CreateToolInf();
                                if (toolInfo != null)
                                {
                                    csToolName = toolInfo.GetToolName();
                                    toolInfo = null;
                                }
                                else
                                {
                                    HSToolImportViewerProgram.ErrorLOG("HSToolImporter.GetToolName", "ツール情報取得失敗");
                                }
                            }
                            else
                            {
                                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.GetToolName", "ファクトリクラス生成異常");
                            }
                            csFactoryCreator = null;
                        }
                    }
                    module = null;
                }
            }
            catch
            {
                HSToolImportViewerProgram.ErrorLOG("HSToolImporter.GetToolName", "アセンブリ情報取得失敗");
                return bResult;
            }

            return bResult;
        }

        /// 展開対象エントリの選択とファイル名の変更
        /// entryList アーカイブのエントリ一覧
        /// csZipData 展開オブジェクト
        /// csEntryDir 作成するディレクトリを登録するハッシュテーブル
        /// 戻り値 インポート対象ファイルのリスト
        public static List<HySStringRoot> CreateTarget(List<HySStringRoot> entryList,
                                                          ref HySExpander csZipData,
                                                          ref Hashtable csEntryDir)
        {
            List<HySStringRoot> entryNameList = new List<HySStringRoot>();

            for (int i = 0; i < entryList.Count; i++)
            {
                HySString entryFilePath = (HySString)entryList[i];
                // Entries that have a ".." path segment are logged and left out of both the list
                // and the expansion targets.
                if (HasParentSegment(entryFilePath.ToString()))
                {
                    HSToolImportViewerProgram.ErrorLOG("HSToolImporter.CreateTarget", "展開対象外のエントリ:" + entryFilePath.ToString());
                    continue;
                }
                // Prefix tests are case-sensitive and expect backslash separators; entries
                // matching none of the four prefixes are not extracted.
                bool bin = entryFilePath.ToString().StartsWith("bin\\");
                bool icon = entryFilePath.ToString().StartsWith("ToolIcon\\");
                bool manual = entryFilePath.ToString().StartsWith("ToolManual\\");
                bool project = entryFilePath.ToString().StartsWith("VsToolProject\\");

                // Kept at their archive-relative path and registered for expansion.
                if (bin || icon || manual)
                {
                    // プロジェクトインポートに必要なファイルの抽出
                    // ハッシュテーブルにAddする必要はない
                    entryNameList.Add(entryFilePath);
                    csZipData.AddTargetEntry(entryFilePath);
                }
                else if (project)
                {
                    // ビュワー開発プロジェクトをインポート
                    int nIndex = entryFilePath.IndexOf("\\");
                    // いったん先頭のグループを除外して、ファイル名の抜粋を行う
                    if (nIndex > 1)
                    {
                        HySString tmpOut = new HySString();
                        entryFilePath.Substring(nIndex + 1, ref tmpOut);

                        HySString tmpTrgetFilePath = new HySString("..\\Source\\HYSSOP\\AddInSysTools\\") + tmpOut;
                        // パスで、出力強制を行う
                        csZipData.ChangeFileName(entryFilePath, tmpTrgetFilePath);
                        // 展開対象として登録
                        csZipData.AddTargetEntry(tmpTrgetFilePath);

                        // ファイル名に含まれているディレクトリ名を取得する
                        nIndex = tmpOut.IndexOf("\\");
                        // A file directly under VsToolProject (tmpOut "x.sln", no backslash,
                        // IndexOf -1) records no directory. A one-character first folder
                        // ("A\b.cs", nIndex 1) is also skipped.
                        if (nIndex > 1)
                        {
                            // "Proj\a.cs" yields the key "..\Source\HYSSOP\AddInSysTools\Proj".
                            string csFname = "..\\Source\\HYSSOP\\AddInSysTools\\" + tmpOut.ToString().Substring(0, nIndex);

                            // 取得できたディレクトリ名は、ハッシュテーブルに保存
                            if (csEntryDir.Contains(csFname) == false)
                            {
                                csEntryDir.Add(csFname, new HySString(csFname));
                            }
                        }
                    }
                }
            }

            return entryNameList;
        }

        /// エントリ名に親ディレクトリ参照が含まれるかを判定するメソッド
        /// entryPath エントリ名
        /// 戻り値 含まれる:true,含まれない:false
        private static bool HasParentSegment(string entryPath)
        {
            // Splits on both separator kinds and trims each segment, so "a\ ..\b" counts as a
            // match but "..." does not.
            foreach (string segment in entryPath.Split('\\', '/'))
            {
                if (segment.Trim() == "..")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
