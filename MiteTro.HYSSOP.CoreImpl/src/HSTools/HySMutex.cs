using System.Threading;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>A lock that one thread takes with Wait and gives back with Release (any thread may release it).</summary>
    public class HySMutex
    {
        /// <summary>one free slot while nobody holds the lock</summary>
        protected SemaphoreSlim m_csSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>Blocks until the lock is free, then takes it.</summary>
        public void Wait()
        {
            m_csSemaphore.Wait();
        }

        /// <summary>Gives the lock back.</summary>
        public void Release()
        {
            m_csSemaphore.Release();
        }
    }
}
