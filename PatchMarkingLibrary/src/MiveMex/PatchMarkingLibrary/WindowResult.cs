namespace MiveMex.PatchMarkingLibrary
{
    /// <summary>
    /// Values are explicit, so casts to and from int stay stable; ok is 0 and is the default value.
    /// </summary>
    public enum WindowResult
    {
        /// <summary>
        /// OK
        /// </summary>
        ok = 0,
        /// <summary>
        /// Cancel
        /// </summary>
        cancel = 1,
        /// <summary>
        /// Repeat the process again
        /// </summary>
        retry = 2,
        /// <summary>
        /// Failed
        /// </summary>
        failed = 3

    }
}
