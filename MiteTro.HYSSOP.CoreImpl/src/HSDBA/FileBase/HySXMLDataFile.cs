/*
 * Wraps one XML data file so that changes pass through a lock, a temporary file and a commit step.
 * GetRootNode reads the file. GetRootNodeForUpdate or CreateRoot, followed by CreateElement, build
 * a document in a writer aimed at the data path plus ".tmp". Save writes that temporary file and
 * records CommitSave, Delete records CommitDelete, and Commit runs whichever was recorded last;
 * these three refuse to work without the lock. CommitSave moves the current file aside to ".old",
 * moves the temporary file into place, then removes the old copy.
 */
using System;
using System.IO;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    public class HySXMLDataFile
    {
        /// <summary>
        /// Signature of the deferred commit action; false means the commit failed.
        /// </summary>
        private delegate bool CommitProc();

        private string m_csDataFilePath;

        private HySXmlReader m_csXmlReader;
        private HySXmlWriter m_csXmlWriter;
        /// <summary>
        /// Root of the document being edited in the writer; once set, CreateRoot and
        /// GetRootNodeForUpdate both return this same node.
        /// </summary>
        private HySXmlNode m_csRootNodeForUpdate;

        /// <summary>
        /// Non-null only while this instance holds the lock; Save, Delete and Commit return false
        /// when it is null.
        /// </summary>
        private HySDBALockFile m_csLockFile;

        private const string TMP_FILE_EXTENSION = ".tmp";
        private const string OLD_FILE_EXTENSION = ".old";

        /// <summary>
        /// Set by Save or Delete, the later call replacing the earlier one; Commit runs it but does
        /// not clear it, and only Unlock resets it.
        /// </summary>
        private CommitProc m_csCommitProc;

        private const string m_csMyClassName = "HySXMLDataFile";

        /// <summary>
        /// Keeps instances from being created without a data file path.
        /// </summary>
        private HySXMLDataFile()
        {
        }

        public HySXMLDataFile(string csDataFilePath)
        {
            m_csDataFilePath = csDataFilePath;
        }

        public bool Lock()
        {
            // A second Lock on the same instance fails instead of nesting.
            if (m_csLockFile != null)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Lock", "already locked",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            HySDBALockFile csLockFile;

            csLockFile = new HySDBALockFile();
            // The field is assigned only after a successful lock, so a failed attempt leaves the
            // instance unlocked.
            if (csLockFile.Lock(m_csDataFilePath, HySDBALockFile.LockMode.FOR_MODIFY) == false)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Lock", "HySDBALockFile.Lock() error", 
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }
            m_csLockFile = csLockFile;
            return true;
        }

        /// <summary>
        /// Drops the cached reader and writer so the next access rereads the file, along with the
        /// pending commit action and the root node for update.
        /// </summary>
        public void Unlock()
        {
            // Calling Unlock while not locked is allowed; only the cached state below is cleared.
            if (m_csLockFile != null)
            {
                m_csLockFile.UnLock();
                m_csLockFile = null;
            }

            m_csXmlReader = null;
            m_csXmlWriter = null;
            m_csRootNodeForUpdate = null;
            m_csCommitProc = null;

            string csOldFilePath;
            string csTmpFilePath;

            csOldFilePath = m_csDataFilePath + OLD_FILE_EXTENSION;
            csTmpFilePath = m_csDataFilePath + TMP_FILE_EXTENSION;

            // Leftover working files are reported but not removed; for example, a ".tmp" remains
            // when Save ran without Commit, and a ".old" remains when the cleanup delete in
            // CommitSave failed.
            foreach (var csFilePath in new string[] { csOldFilePath, csTmpFilePath })
            {
                if (File.Exists(csFilePath))
                {
                    HySDBALog.WriteOnline(
                            m_csMyClassName, "Unlock", "warning: working file remained",
                            "FilePath", csFilePath
                        );
                }
            }
        }

        public bool Save()
        {
            if (m_csLockFile == null)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Save", "not locked",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // The writer exists only after CreateRoot or GetRootNodeForUpdate has created it, so
            // Save without either one fails.
            if (m_csXmlWriter == null)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Save", "no data to save",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // The writer targets the ".tmp" path, so this writes only the temporary file; the data
            // file itself changes at Commit.
            if (m_csXmlWriter.Save() == false)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Save", "XML save error",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // Replaces any Delete recorded earlier in the same lock.
            m_csCommitProc = CommitSave;

            return true;
        }

        public bool Delete()
        {
            if (m_csLockFile == null)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Delete", "not locked", 
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // Fails at once when there is nothing to delete; the file is not touched until Commit.
            if (File.Exists(m_csDataFilePath) == false)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Delete", "data file not exists", 
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            m_csCommitProc = CommitDelete;

            return true;
        }

        public bool Commit()
        {
            if (m_csLockFile == null)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "Commit", "not locked",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // With no recorded action, Commit succeeds without doing anything.
            if (m_csCommitProc != null)
            {
                if (m_csCommitProc() == false)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Commit", "commit error");
                    return false;
                }
            }

            return true;
        }

        private bool CommitSave()
        {
            string csOldFilePath;
            string csTmpFilePath;

            csOldFilePath = m_csDataFilePath + OLD_FILE_EXTENSION;
            csTmpFilePath = m_csDataFilePath + TMP_FILE_EXTENSION;

            // The temporary file written by Save must exist, or there is nothing to put in place.
            if (File.Exists(csTmpFilePath) == false)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "CommitSave", "data not saved",
                        "DataFilePath", m_csDataFilePath
                    );
                return false;
            }

            // Phase 1 moves the current file aside; when a leftover ".old" already exists,
            // FileReplace is used in place of FileMove to put the current file over it.
            if (File.Exists(m_csDataFilePath))
            {
                try
                {
                    if (File.Exists(csOldFilePath))
                    {
                        HySDBAFileIOWrapper.FileReplace(m_csDataFilePath, csOldFilePath, null);
                    }
                    else
                    {
                        HySDBAFileIOWrapper.FileMove(m_csDataFilePath, csOldFilePath);
                    }
                }
                catch (Exception e)
                {
                    HySDBALog.WriteOnline(
                            m_csMyClassName, "CommitSave", "commit phase1 error",
                            "DataFilePath", m_csDataFilePath, "exception", e
                        );
                    return false;
                }
            }

            // Phase 2: if this fails after phase 1 succeeded, the previous content is left in
            // ".old" and nothing is at the data path.
            try
            {
                HySDBAFileIOWrapper.FileMove(csTmpFilePath, m_csDataFilePath);
            }
            catch (Exception e)
            {
                HySDBALog.WriteOnline(
                        m_csMyClassName, "CommitSave", "commit phase2 error",
                        "DataFilePath", m_csDataFilePath, "exception", e
                   );
                return false;
            }

            // A failure to remove ".old" is only logged; the commit still reports success, and
            // Unlock later warns about the leftover file.
            if (File.Exists(csOldFilePath))
            {
                try
                {
                    HySDBAFileIOWrapper.FileDelete(csOldFilePath);
                }
                catch (Exception e)
                {
                    HySDBALog.WriteOnline(
                            m_csMyClassName, "CommitSave", "warning: cleanup error",
                            "DataFilePath", m_csDataFilePath, "exception", e
                        );
                }
            }

            return true;
        }

        private bool CommitDelete()
        {
            string csTmpFilePath;

            csTmpFilePath = m_csDataFilePath + TMP_FILE_EXTENSION;

            // Any temporary file from an earlier Save is discarded first; a failure here is only
            // logged.
            if (File.Exists(csTmpFilePath))
            {
                try
                {
                    HySDBAFileIOWrapper.FileDelete(csTmpFilePath);
                }
                catch (Exception e)
                {
                    HySDBALog.WriteOnline(
                            m_csMyClassName, "CommitDelete", "warining: tmp file delete error",
                            "filepath", csTmpFilePath, "exception", e
                        );
                }
            }

            // A data file that is already gone counts as a successful delete.
            if (File.Exists(m_csDataFilePath))
            {
                try
                {
                    HySDBAFileIOWrapper.FileDelete(m_csDataFilePath);
                }
                catch (Exception e)
                {
                    HySDBALog.WriteOnline(
                            m_csMyClassName, "CommitDelete", "data file delete error",
                            "filepath", m_csDataFilePath, "exception", e
                        );
                    return false;
                }
            }

            return true;
        }

        public HySXmlNode GetRootNode()
        {
            // The reader is created once and cached, so later calls return the file as it was on
            // first read until Unlock clears it; returns null when the file is absent and no
            // reader exists.
            if ((m_csXmlReader == null) && (File.Exists(m_csDataFilePath)))
            {
                m_csXmlReader = new HySXmlReader(m_csDataFilePath);
            }
            if (m_csXmlReader != null)
            {
                return m_csXmlReader.GetRootNode();
            }
            return null;
        }

        public HySXmlNode CreateRoot(string csNodeName)
        {
            // The first call creates the writer on the ".tmp" path and a new root. Later calls
            // with the same name return that node, while a different name is logged and yields
            // null.
            if (m_csRootNodeForUpdate == null)
            {
                if (m_csXmlWriter == null)
                {
                    string csWriteFilePath;

                    csWriteFilePath = m_csDataFilePath + TMP_FILE_EXTENSION;
                    m_csXmlWriter = new HySXmlWriter(csWriteFilePath);
                }
                m_csRootNodeForUpdate = m_csXmlWriter.CreateRoot(csNodeName);
            }
            else if (csNodeName != m_csRootNodeForUpdate.GetName())
            {
                HySDBALog.WriteOnline(
                    m_csMyClassName, "CreateRoot", "root name unmatch", 
                    "original", m_csRootNodeForUpdate.GetName(),
                    "specified", csNodeName
                );
                return null;
            }
            return m_csRootNodeForUpdate;
        }

        /// <summary>
        /// Requires a writer already created by CreateRoot or GetRootNodeForUpdate; otherwise the
        /// null writer causes a NullReferenceException.
        /// </summary>
        public HySXmlNode CreateElement(string csNodeName)
        {
            return m_csXmlWriter.CreateElement(csNodeName);
        }

        public HySXmlNode GetRootNodeForUpdate()
        {
            if (m_csRootNodeForUpdate == null)
            {
                // A missing data file returns null before any reader or writer is created.
                if (File.Exists(m_csDataFilePath) == false)
                {
                    return null;
                }

                if (m_csXmlReader == null)
                {
                    m_csXmlReader = new HySXmlReader(m_csDataFilePath);
                }

                if (m_csXmlWriter == null)
                {
                    string csWriteFilePath;

                    csWriteFilePath = m_csDataFilePath + TMP_FILE_EXTENSION;
                    m_csXmlWriter = new HySXmlWriter(csWriteFilePath);
                }

                HySXmlNode csReadNode;
                csReadNode = m_csXmlReader.GetRootNode();
                if (csReadNode != null)
                {
                    // Copies the root read from the data file into the writer's document, so edits
                    // go to the temporary file; if the file has no root, the field stays null even
                    // though a writer now exists.
                    m_csRootNodeForUpdate = m_csXmlWriter.ImportRootNode(csReadNode, true);
                }
            }
            return m_csRootNodeForUpdate;
        }

        /// <summary>
        /// 子ノード（１つだけが前提条件）を返す
        /// （１つも含まれない場合はNULLを返す）
        /// </summary>
        public static HySXmlNode GetSingleChildNode(HySXmlNode csParentNode, string csChildNodeName)
        {
            HySXmlNodeList csChildNodeList;

            // When several children match, only the first is returned and the rest are ignored.
            csChildNodeList = csParentNode.GetChildNodeListByTagName(csChildNodeName);
            if ((csChildNodeList != null) && (csChildNodeList.GetCount() > 0))
            {
                return csChildNodeList.GetNode(0);
            }
            return null;
        }

        /// <summary>
        /// 指定したノード名を持つ子ノードのリストを返す
        /// （１つも含まれない場合はNULLを返す）
        /// </summary>
        public static HySXmlNodeList GetChildNodeList(HySXmlNode csParentNode, string csChildNodeName)
        {
            HySXmlNodeList csChildNodeList;

            csChildNodeList = csParentNode.GetChildNodeListByTagName(csChildNodeName);
            // An empty list is turned into null, so callers check for null rather than for a count
            // of zero.
            if ((csChildNodeList != null) && (csChildNodeList.GetCount() > 0))
            {
                return csChildNodeList;
            }
            return null;
        }

        public string GetDataFilePath()
        {
            return m_csDataFilePath;
        }
    }
}
