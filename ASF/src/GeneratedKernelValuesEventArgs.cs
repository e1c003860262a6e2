namespace ASF
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Carries the kernel values to be saved
    /// </summary>
    public class GeneratedKernelValuesEventArgs : EventArgs
    {
        /// <summary>
        /// Ten taps in slider order, kernel0 first.
        /// </summary>
        public int[] KernelValues { get; set; }
    }
}
