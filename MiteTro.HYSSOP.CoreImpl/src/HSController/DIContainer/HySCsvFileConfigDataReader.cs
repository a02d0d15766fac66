/*
 * Loads configuration entries from a Shift_JIS text file, one comma-separated entry per line.
 * ConfigDataLoad opens the file, skips empty lines and passes each other line to ReadFromList,
 * which ignores lines starting with '#' and adds the first four columns as an entry. A missing or
 * unreadable file is logged, and the entries read so far, possibly none, are returned instead of
 * an exception.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System;
using System.Text;
using System.IO;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{

    /// <summary>
    /// CSV形式のコンフィグ情報リーダー実装クラスです。
    /// </summary>
    public class HySCsvFileConfigDataReader : HySConfigDataReader
    {

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="csDataPath">取得対象のパス</param>
        /// <param name="csFileName">ファイル名</param>
        public HySCsvFileConfigDataReader(HySString csDataPath, HySString csFileName)
        {
            // The path must end in a separator, because the two strings are joined directly when
            // the file is opened.
            this.m_csDataPath = csDataPath.ToString();
            this.m_csFileName = csFileName.ToString();
        }

        /// <inheritdoc/>
        public override HySConfigData ConfigDataLoad()
        {
            HySConfigData csConfigData = new HySConfigData();
            StreamReader csFStreamReader = null;

            try
            {
                // ファイルを開く
                csFStreamReader = new StreamReader(m_csDataPath + m_csFileName, Encoding.GetEncoding("Shift_JIS"));
                String strLine;

                // Reading stops at end of file; empty lines are skipped.
                while ((strLine = csFStreamReader.ReadLine()) != null)
                {
                    // Checking for a non-empty line here also lets ReadFromList read the first
                    // character without an index error.
                    if (HasValue(strLine))
                    {
                        ReadFromList(csConfigData, strLine);
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                // A missing file is logged at trial-run level and the empty configuration is still
                // returned.
                HySLog.LogOut(HySLog.TRIAL_RUN, m_csFileName + "==>" + e.ToString());
            }
            catch (IOException e)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, m_csFileName + "==>" + e.ToString());
            }
            finally
            {
                if (csFStreamReader != null)
                {
                    // Closing in finally releases the file even when reading stops on an
                    // exception.
                    csFStreamReader.Close();
                }
            }

            return csConfigData;
        }

        /// <summary>
        /// ファイルから情報を取得する
        /// </summary>
        /// <param name="csConfigData">コンフィグ情報</param>
        /// <param name="csLineList">ロードした1行</param>
        private void ReadFromList(HySConfigData csConfigData, String csLineList)
        {
            String[] strList = csLineList.Split(',');

            // Lines whose first character is '#' are treated as comments and produce no entry.
            if (csLineList[0] != '#')
            {
                long i = 0;
                String strKey = null;
                String strID = null;

                String strPkgName = null;
                String strClsName = null;
                String strKindName = null;

                foreach (String str in strList)
                {

                    // Columns map by position: 0 is the ID, 1 the package, 2 the class and 3 the
                    // kind; further columns are ignored and missing ones stay null.
                    switch (i)
                    {
                        case 0:
                            strID = str;
                            break;
                        case 1:
                            strPkgName = str;
                            break;
                        case 2:
                            strClsName = str;
                            strKey = str;
                            break;
                        case 3:
                            strKindName = str;
                            break;
                        default:
                            break;
                    }
                    i++;
                }

                // The key is rebuilt from package, class and kind, so the line K1,pkg,Cls,kindA
                // gives the key pkg_Cls_kindA; a null part adds an empty string.
                strKey = strPkgName + "_" + strClsName + "_" + strKindName;

                // Following AddConfigData's parameter order, the ID column is stored as the
                // factory kind and the fourth column as the dll name.
                csConfigData.AddConfigData(strKey, strID, strPkgName, strClsName, strKindName);
            }
        }

        /// <summary>
        /// 値がある場合にTRUE を返します。
        /// </summary>
        /// <param name="csStr">文字列</param>
        /// <returns>null でも空でもない場合にTRUE</returns>
        private bool HasValue(String csStr)
        {
            return csStr != null && csStr.Length > 0;
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        private string m_csFileName;

        /// <summary>
        /// データを取得するパス
        /// </summary>
        private string m_csDataPath;
    }
}
