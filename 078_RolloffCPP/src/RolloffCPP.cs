using System;

namespace RolloffCPP
{
    public class RolloffCPP : IDisposable
    {
        public float[] r_gainf;
        public float[] gr_gainf;
        public float[] gb_gainf;
        public float[] b_gainf;
        /// <summary>
        /// All four tables share one length; size zero gives empty tables.
        /// </summary>
        public RolloffCPP(uint size)
        {
            r_gainf = new float[size];
            gr_gainf = new float[size];
            gb_gainf = new float[size];
            b_gainf = new float[size];
        }

        private void ReleaseTables()
        {
            // After disposal all four tables are null, so later element access throws
            // NullReferenceException.
            r_gainf = null;
            gr_gainf = null;
            gb_gainf = null;
            b_gainf = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseTables();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
