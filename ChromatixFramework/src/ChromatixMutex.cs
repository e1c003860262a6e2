/*
 * Wraps a System.Threading.Mutex and tracks how many times it is currently held and which managed
 * thread last acquired it. The parameterless WaitOne polls in 1 ms attempts and calls
 * WPFUtilities.DoEvents before each attempt. WaitOne(int) makes a single timed wait instead. The
 * underlying Mutex is recursive for its owning thread, so LockCount counts nested acquisitions.
 */
using System.Threading;
using RalnoZa;

namespace ChromatixFramework
{
    public class ChromatixMutex
    {
        private Mutex m_mutex;
        private int m_threadID;
        private int m_lockCount;

        public ChromatixMutex()
        {
            m_mutex = new Mutex();
        }

        public ChromatixMutex(bool bInitialState)
        {
            m_mutex = new Mutex();
            // Passing true acquires the mutex on the constructing thread before the constructor
            // returns.
            if (bInitialState == true)
                this.WaitOne();
        }

        public virtual bool WaitOne()
        {
            bool ret = false;
            do
            {
                WPFUtilities.DoEvents();
                ret = m_mutex.WaitOne(1);
            } while (ret == false);
            // Always true here, because the loop exits only after a successful acquire.
            if (ret == true)
            {
                m_lockCount++;
                m_threadID = Thread.CurrentThread.ManagedThreadId;
            }
            return ret;
        }

        public virtual bool WaitOne(int nMS)
        {
            // On timeout this returns false and leaves the count and thread id unchanged.
            bool ret = m_mutex.WaitOne(nMS);
            if (ret == true)
            {
                m_lockCount++;
                m_threadID = Thread.CurrentThread.ManagedThreadId;
            }
            return ret;
        }

        public virtual void ReleaseMutex()
        {
            m_lockCount--;
            // ThreadID goes back to 0 only after the outermost nested release.
            if (m_lockCount == 0)
            {
                m_threadID = 0;
            }
            m_mutex.ReleaseMutex();
        }

        public int ThreadID
        {
            get
            {
                return m_threadID;
            }
        }

        public int LockCount
        {
            get
            {
                return m_lockCount;
            }
        }

        class ThreadBlockClass
        {
            public int ThreadID;
            public int LockCount;
            public ThreadBlockClass(int thread, int count)
            {
                ThreadID = thread;
                LockCount = count;
            }
        }
    }
}
