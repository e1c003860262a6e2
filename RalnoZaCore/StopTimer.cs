using System.Diagnostics;

namespace RalnoZa
{
    /// <summary>
    /// Measures the time of one operation for the progress and log messages.
    /// </summary>
    public class StopTimer
    {
        readonly Stopwatch m_watch = new Stopwatch();

        public void Start() { m_watch.Start(); }
        public void Stop() { m_watch.Stop(); }
        public void Restart() { m_watch.Restart(); }

        /// <summary>
        /// The elapsed time as h:mm:ss.fff.
        /// </summary>
        public string ElapsedTimeString()
        {
            return m_watch.Elapsed.ToString(@"h\:mm\:ss\.fff");
        }
    }
}
