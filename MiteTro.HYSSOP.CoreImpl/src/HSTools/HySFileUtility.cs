using System;
using System.IO;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// File and path helpers for the Windows-style paths of the code (backslash separated). Paths it
    /// returns are built with SEPARATOR, so they compare with paths the callers build.
    /// </summary>
    public class HySFileUtility : HySRoot
    {
        /// <summary>Path separator of the paths the code builds.</summary>
        public const char SEPARATOR = '\\';

        /// <summary>Characters a Windows file name cannot hold (besides control characters).</summary>
        private static readonly char[] INVALID_FILE_NAME_CHARS = { '"', '<', '>', '|', ':', '*', '?' };

        /// <summary>A path typed or chosen by the user in the code's form: blanks around it removed, '/' made SEPARATOR.</summary>
        public static string FormatPath(string sPath)
        {
            return sPath.Trim().Replace('/', SEPARATOR);
        }

        /// <summary>True when the file exists.</summary>
        public static bool ExistFile(HySString csFileFullPath)
        {
            return File.Exists(csFileFullPath.ToString());
        }

        /// <summary>True when the folder exists.</summary>
        public static bool ExistDirectory(HySString csFolderFullPath)
        {
            return Directory.Exists(csFolderFullPath.ToString());
        }

        /// <summary>Deletes the file.</summary>
        public static void Delete(HySString csFileFullPath)
        {
            File.Delete(csFileFullPath.ToString());
        }

        /// <summary>
        /// Full paths (HySString) of all files in the folder and its subfolders, each folder's files
        /// first (by name), then its subfolders. A trailing separator of csFolderFullPath is ignored.
        /// </summary>
        public static HySDataLinkedList GetFiles(HySString csFolderFullPath)
        {
            HySDataLinkedList csFileList = new HySDataLinkedList();
            AddFiles(csFolderFullPath.ToString().TrimEnd(SEPARATOR, '/'), csFileList);
            return csFileList;
        }

        private static void AddFiles(string sFolder, HySDataLinkedList csFileList)
        {
            string[] saFiles = Directory.GetFiles(sFolder);
            Array.Sort(saFiles, StringComparer.OrdinalIgnoreCase);
            foreach (string sFile in saFiles)
            {
                csFileList.AddLast(new HySString(sFolder + SEPARATOR + LastElement(sFile)));
            }
            string[] saFolders = Directory.GetDirectories(sFolder);
            Array.Sort(saFolders, StringComparer.OrdinalIgnoreCase);
            foreach (string sSubFolder in saFolders)
            {
                AddFiles(sFolder + SEPARATOR + LastElement(sSubFolder), csFileList);
            }
        }

        /// <summary>File name part of the path (after the last '\' or '/'); null for a null path.</summary>
        public static HySString GetFileName(HySString csFileFullPath)
        {
            if ((object)csFileFullPath == null)
            {
                return null;
            }
            return new HySString(LastElement(csFileFullPath.ToString()));
        }

        /// <summary>Extension of the file name with its dot (".dll"), or empty; null for a null path.</summary>
        public static HySString GetExtension(HySString csFileFullPath)
        {
            HySString csFileName = GetFileName(csFileFullPath);
            if ((object)csFileName == null)
            {
                return null;
            }
            string sName = csFileName.ToString();
            int iDot = sName.LastIndexOf('.');
            return new HySString(iDot < 0 || iDot == sName.Length - 1 ? "" : sName.Substring(iDot));
        }

        /// <summary>
        /// True when the path can name a file: it is rooted, its file name is not blank and holds no
        /// character a Windows file name cannot have, and the path holds no invalid path character.
        /// </summary>
        public static bool EnableFileFullPath(HySString csFileFullPath)
        {
            string sPath = csFileFullPath.ToString();
            string sName = LastElement(sPath);
            if (sPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || !Path.IsPathRooted(sPath) || sName.Trim().Length == 0)
            {
                return false;
            }
            foreach (char cChar in sName)
            {
                if (cChar < ' ' || Array.IndexOf(INVALID_FILE_NAME_CHARS, cChar) >= 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static string LastElement(string sPath)
        {
            return sPath.Substring(sPath.LastIndexOfAny(new char[] { SEPARATOR, '/' }) + 1);
        }
    }
}
