using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSTools
{
    /// <summary>
    /// Expands chosen entries of an archive file: GetAllEntryName lists them, Read opens the archive,
    /// AddTargetEntry (after ChangeFileName for a new name) chooses them, EditExpand writes them out.
    /// </summary>
    public interface HySExpander
    {
        /// <summary>Names of all entries, backslash separated (a folder entry ends with a backslash).</summary>
        List<HySStringRoot> GetAllEntryName();

        /// <summary>Opens the archive for expansion; 0 when done.</summary>
        long Read();

        /// <summary>Gives the entry csEntryName the name csNewName, under which it is chosen and written.</summary>
        void ChangeFileName(HySStringRoot csEntryName, HySStringRoot csNewName);

        /// <summary>Chooses the entry (by its name, or by the new name given with ChangeFileName) to be expanded.</summary>
        void AddTargetEntry(HySStringRoot csEntryName);

        /// <summary>Writes the chosen entries under the folder csRootPath, keeping their relative paths.</summary>
        void EditExpand(HySStringRoot csRootPath);
    }
}
