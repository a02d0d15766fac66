using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// Zip expander (DotNetZip). Entry names are given and taken backslash separated (bin\Tool.dll).
    /// Failures come as the library's exceptions (ZipException, FileNotFoundException).
    /// </summary>
    public class HySDotNetZipExpander : HySExpander, IDisposable, HySRoot
    {
        private readonly HySString m_csArchiveFileFullPath;   //!< zip file
        private ZipFile m_csZipFile = null;                     //!< set by Read
        /// <summary>new name given by ChangeFileName -> entry name in the zip</summary>
        private Dictionary<string, string> m_csNewNameTable = new Dictionary<string, string>();
        /// <summary>names chosen by AddTargetEntry, in order</summary>
        private List<string> m_csTargetList = new List<string>();

        public HySDotNetZipExpander(HySString csArchiveFileFullPath)
        {
            m_csArchiveFileFullPath = csArchiveFileFullPath;
        }

        /// <summary>Names of all entries (HySString), backslash separated; a folder entry ends with a backslash.</summary>
        public List<HySStringRoot> GetAllEntryName()
        {
            List<HySStringRoot> csNameList = new List<HySStringRoot>();
            using (ZipFile csZip = ZipFile.Read(m_csArchiveFileFullPath.ToString()))
            {
                foreach (ZipEntry csEntry in csZip)
                {
                    csNameList.Add(new HySString(csEntry.FileName.Replace('/', '\\')));
                }
            }
            return csNameList;
        }

        /// <summary>Opens the zip for EditExpand; 0 when done.</summary>
        public long Read()
        {
            Dispose();
            m_csZipFile = ZipFile.Read(m_csArchiveFileFullPath.ToString());
            return 0;
        }

        /// <summary>Gives the entry csEntryName the name csNewName, used by AddTargetEntry and EditExpand.</summary>
        public void ChangeFileName(HySStringRoot csEntryName, HySStringRoot csNewName)
        {
            m_csNewNameTable[csNewName.ToString()] = csEntryName.ToString();
        }

        /// <summary>Chooses the entry, by its name or by a name given with ChangeFileName.</summary>
        public void AddTargetEntry(HySStringRoot csEntryName)
        {
            m_csTargetList.Add(csEntryName.ToString());
        }

        /// <summary>
        /// Writes each chosen entry to csRootPath\name (files replaced, folders made); the name may
        /// lead out of csRootPath (..\) when it was given so with ChangeFileName. Needs Read first.
        /// </summary>
        public void EditExpand(HySStringRoot csRootPath)
        {
            foreach (string sTarget in m_csTargetList)
            {
                string sEntryName;
                if (!m_csNewNameTable.TryGetValue(sTarget, out sEntryName))
                {
                    sEntryName = sTarget;
                }
                ZipEntry csEntry = m_csZipFile[sEntryName.Replace('\\', '/')];
                string sOutPath = csRootPath.ToString() + HySFileUtility.SEPARATOR + sTarget.TrimEnd('\\');
                if (csEntry.IsDirectory)
                {
                    Directory.CreateDirectory(sOutPath);
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sOutPath));
                    using (FileStream csStream = new FileStream(sOutPath, FileMode.Create, FileAccess.Write))
                    {
                        csEntry.Extract(csStream);
                    }
                }
            }
        }

        /// <summary>Closes the zip opened by Read.</summary>
        public void Dispose()
        {
            if (m_csZipFile != null)
            {
                m_csZipFile.Dispose();
                m_csZipFile = null;
            }
        }
    }
}
