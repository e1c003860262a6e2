namespace RalnoZa
{
    /// <summary>
    /// Defines the ROI transform operations.
    /// </summary>
    public enum ImageFlip
    {
        /// <summary>
        /// Explicit values; None is 0 and is the default for an unset field.
        /// </summary>
        None = 0,
        Horizontal = 1,
        Vertical = 2
    }
}
