using System.Collections.Generic;
using System.IO;
using System.Text;
using Ionic.Zip;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// Zip archiver (DotNetZip). Entry names are stored with '/' (zip form) and in UTF-8 when they are
    /// not plain ASCII. Failures come as the library's exceptions (ZipException, FileNotFoundException,
    /// UnauthorizedAccessException).
    /// </summary>
    public class HySDotNetZipArchiver : HySArchiver, HySRoot
    {
        /// <summary>(entry name, file or folder full path) in the order added</summary>
        private List<KeyValuePair<HySStringRoot, HySStringRoot>> m_csEntryList = new List<KeyValuePair<HySStringRoot, HySStringRoot>>();

        /// <summary>Adds entries: Key the entry name, Value the full path of a file, or of a folder for an empty folder entry.</summary>
        public void AddEntry(List<KeyValuePair<HySStringRoot, HySStringRoot>> csEntryList)
        {
            m_csEntryList.AddRange(csEntryList);
        }

        /// <summary>Writes the zip file (replacing one of the same name) with the entries added so far.</summary>
        public void Archive(HySStringRoot csArchiveFileFullPath)
        {
            using (ZipFile csZip = new ZipFile())
            {
                csZip.AlternateEncoding = Encoding.UTF8;
                csZip.AlternateEncodingUsage = ZipOption.AsNecessary;
                foreach (KeyValuePair<HySStringRoot, HySStringRoot> csEntry in m_csEntryList)
                {
                    string sEntryName = csEntry.Key.ToString().Replace('\\', '/');
                    string sFullPath = csEntry.Value.ToString();
                    if (Directory.Exists(sFullPath))
                    {
                        csZip.AddDirectoryByName(sEntryName);
                    }
                    else
                    {
                        // Added under the entry's folder, then renamed when the entry's file name differs.
                        int iSlash = sEntryName.LastIndexOf('/');
                        ZipEntry csZipEntry = csZip.AddFile(sFullPath, iSlash < 0 ? "" : sEntryName.Substring(0, iSlash));
                        if (csZipEntry.FileName != sEntryName)
                        {
                            csZipEntry.FileName = sEntryName;
                        }
                    }
                }
                csZip.Save(csArchiveFileFullPath.ToString());
            }
        }
    }
}
