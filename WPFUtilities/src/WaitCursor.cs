/*
 * Sets the application-wide wait cursor on construction and restores the previous override on
 * Dispose, so nested uses unwind in reverse order.
 */
using System;
using System.Windows.Input;
namespace RalnoZa
{
    public class WaitCursor : IDisposable
    {
        private Cursor m_original;
        public WaitCursor()
        {            
           m_original = (Mouse.OverrideCursor);
           Mouse.OverrideCursor =  (Cursors.Wait);            
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = m_original;
        }       
    }
}
