using System;
using System.IO;
using System.Threading;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>
    /// Lock of one data base file, held through the lock file "&lt;file&gt;.lock": readers share it,
    /// a modifier holds it alone. Lock waits while the other kind holds it (up to LOCK_TIMEOUT_MSEC).
    /// </summary>
    public class HySDBALockFile
    {
        /// <summary>Lock modes.</summary>
        public enum LockMode
        {
            /// <summary>shared with other readers</summary>
            FOR_READONLY,
            /// <summary>exclusive</summary>
            FOR_MODIFY,
        }

        /// <summary>extension of the lock file</summary>
        public const string LOCK_FILE_EXTENSION = ".lock";
        /// <summary>longest wait for a lock</summary>
        public const int LOCK_TIMEOUT_MSEC = 30000;
        /// <summary>interval of the retries</summary>
        private const int LOCK_RETRY_MSEC = 100;

        /// <summary>the open lock file while locked</summary>
        private FileStream m_csLockStream;
        /// <summary>path of the lock file</summary>
        private string m_sLockFilePath;

        private const string m_csMyClassName = "HySDBALockFile";

        /// <summary>Locks sFilePath in eMode; false when already locked by this instance or on time-out.</summary>
        public bool Lock(string sFilePath, LockMode eMode)
        {
            if (m_csLockStream != null)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "Lock", "already locked", "LockFilePath", m_sLockFilePath);
                return false;
            }
            string sLockFilePath = sFilePath + LOCK_FILE_EXTENSION;
            FileAccess eAccess = (eMode == LockMode.FOR_MODIFY) ? FileAccess.ReadWrite : FileAccess.Read;
            FileShare eShare = (eMode == LockMode.FOR_MODIFY) ? FileShare.None : FileShare.Read;
            for (int iWait = 0; ; iWait += LOCK_RETRY_MSEC)
            {
                try
                {
                    string sDir = Path.GetDirectoryName(sLockFilePath);
                    if (!string.IsNullOrEmpty(sDir))
                    {
                        Directory.CreateDirectory(sDir);
                    }
                    m_csLockStream = new FileStream(sLockFilePath, FileMode.OpenOrCreate, eAccess, eShare);
                    m_sLockFilePath = sLockFilePath;
                    return true;
                }
                catch (IOException e)
                {
                    if (iWait >= LOCK_TIMEOUT_MSEC)
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "Lock", "lock timeout", "LockFilePath", sLockFilePath, "exception", e.Message);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Lock", "lock error", "LockFilePath", sLockFilePath, "exception", e);
                    return false;
                }
                Thread.Sleep(LOCK_RETRY_MSEC);
            }
        }

        /// <summary>Releases the lock; the lock file is removed when no one else holds it.</summary>
        public void UnLock()
        {
            if (m_csLockStream == null)
            {
                return;
            }
            m_csLockStream.Close();
            m_csLockStream = null;
            try
            {
                using (new FileStream(m_sLockFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.DeleteOnClose)) { }
            }
            catch (IOException)
            {
                // still held by another instance (or already removed): it stays
            }
            m_sLockFilePath = null;
        }
    }
}
