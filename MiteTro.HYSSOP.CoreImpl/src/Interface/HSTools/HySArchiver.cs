using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSTools
{
    /// <summary>Makes an archive file from entries given as (entry name, file or folder full path).</summary>
    public interface HySArchiver
    {
        /// <summary>
        /// Adds entries: Key is the entry name in the archive (backslash separated, e.g. bin\Tool.dll),
        /// Value the full path of the file, or of a folder, which gives an empty folder entry.
        /// </summary>
        void AddEntry(List<KeyValuePair<HySStringRoot, HySStringRoot>> csEntryList);

        /// <summary>Writes the archive file with the entries added so far.</summary>
        void Archive(HySStringRoot csArchiveFileFullPath);
    }
}
