namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Exit codes of the library command line tool (belvolor.exe) for a library export (-a); 0 is
    /// success. SYNTAX_COMMAND, FAILURE_ZIP_WRITE and FAILURE_ACCESS_FILE share their numbers with
    /// the import's codes (3, 7, 8) that McStartupLibraryImport maps to the same messages.
    /// </summary>
    public enum McCLibrariyExportErrCode
    {
        /// <summary>an option the tool does not know</summary>
        INVALID_OPTION = 1,
        /// <summary>the zip path is not a usable file path, or its folder does not exist</summary>
        INVALIDPATH_ARCHIVE_FILE = 2,
        /// <summary>wrong command (no -a / -i, or missing arguments)</summary>
        SYNTAX_COMMAND = 3,
        /// <summary>the project's bin\Release holds no library DLL (named after the project folder)</summary>
        NOT_FOUND_BIN_FILE = 4,
        /// <summary>no model icon file</summary>
        NOT_FOUND_ICON_FILE = 5,
        /// <summary>the project folder does not exist</summary>
        INVALIDPATH_PRJFOLDER = 6,
        /// <summary>the zip could not be written</summary>
        FAILURE_ZIP_WRITE = 7,
        /// <summary>a file could not be read or written</summary>
        FAILURE_ACCESS_FILE = 8,
        /// <summary>the property project folder does not exist</summary>
        INVALIDPATH_PRPTYPRJ_FOLDER = 11,
        /// <summary>the property project's bin\Release holds no DLL named after its folder</summary>
        NOT_FOUND_PRPTYPRJ_BIN_FILE = 12,
    }
}
