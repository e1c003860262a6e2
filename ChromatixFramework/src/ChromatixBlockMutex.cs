/*
 * Lets two groups of callers take turns: any number of holders can share one block at a time, and
 * a caller asking for the other block waits until that block has no holders left. A ChromatixMutex
 * guards the per-block holder counts. The first holder of a block takes that block's semaphore and
 * the last holder to leave releases it, so waiters on the other block sleep on that semaphore.
 * Each WaitBlock must be paired with a ReleaseBlock for the same block index.
 */
using System;
using System.Threading;

namespace ChromatixFramework
{

    /// <summary>
    /// Lock with two blocks: any number of holders may share one block,
    /// while the other block has to wait until it is released.
    /// </summary>
    public class ChromatixBlockMutex
    {
        public const int BLOCK_ONE = 0;
        public const int BLOCK_TWO = 1;

        const int BLOCKS = 2;
 
        ChromatixMutex m_mainMutex;
        int[] m_locks;
        Semaphore[] m_semaphores;

        public ChromatixBlockMutex()
        {
            m_mainMutex = new ChromatixMutex();

            m_semaphores = new Semaphore[BLOCKS];
            m_locks = new int[BLOCKS];
            for (int n = 0; n < BLOCKS; n++)
            {
                m_semaphores[n] = new Semaphore(1, 1);
                m_locks[n] = 0;
            }
        }

        public virtual void WaitBlock(int block)
        {
            if (block >= 0 && block < BLOCKS)
            {
                // Maps each block to its opposite: block 0 gives other 1, and block 1 gives other
                // 0.
                int other = BLOCKS - 1 - block;
                bool wait = false;
                do
                {
                    m_mainMutex.WaitOne();
                    // check if other blocks are lock us
                    if (m_locks[other] == 0)
                    {
                        // get the semaphore for this block
                        m_locks[block]++;
                        // Only the 0 to 1 transition takes the semaphore, so later holders of the
                        // same block join without blocking.
                        if (m_locks[block] == 1)
                        {
                            m_semaphores[block].WaitOne();
                        }
                        m_mainMutex.ReleaseMutex();
                        wait = false;
                    }
                    else
                    {
                        // the other block is in use. we need to block
                        m_mainMutex.ReleaseMutex();
                        // Sleeps until the other block's last holder releases its semaphore, then
                        // hands it straight back so the semaphore stays free. The loop then
                        // retries, because the other block may have been taken again in the
                        // meantime.
                        m_semaphores[other].WaitOne();
                        m_semaphores[other].Release();
                        wait = true;
                    }
                } while (wait);
            }
            else
            {
                throw new Exception("ChromatixBlockMutex.WaitBlock called with invalid block number");
            }
        }

        public virtual void ReleaseBlock(int block)
        {
            if (block >= 0 && block < BLOCKS)
            {
                m_mainMutex.WaitOne();
                m_locks[block]--;
                // The last holder frees the semaphore, which wakes callers waiting for the
                // opposite block.
                if (m_locks[block] == 0)
                {
                    m_semaphores[block].Release();
                }
                else if (m_locks[block] < 0)
                {
                    throw new Exception("ChromatixBlockMutex.ReleaseBlock called too many times");
                }
                m_mainMutex.ReleaseMutex();
            }
            else
            {
                throw new Exception("ChromatixBlockMutex.ReleaseBlock called with invalid block number");
            }
        }
    }
}
