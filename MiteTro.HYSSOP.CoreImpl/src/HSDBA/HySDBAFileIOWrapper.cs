using System.IO;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>File operations of the data base classes (they throw on failure).</summary>
    public class HySDBAFileIOWrapper
    {
        /// <summary>Deletes the file (nothing when it does not exist).</summary>
        public static void FileDelete(string sFilePath)
        {
            File.Delete(sFilePath);
        }

        /// <summary>Moves (renames) sFrom to sTo; sTo must not exist.</summary>
        public static void FileMove(string sFrom, string sTo)
        {
            File.Move(sFrom, sTo);
        }

        /// <summary>Replaces sTo by sFrom; the old sTo goes to sBackup unless it is null.</summary>
        public static void FileReplace(string sFrom, string sTo, string sBackup)
        {
            File.Replace(sFrom, sTo, sBackup);
        }
    }
}
