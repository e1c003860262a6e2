namespace RalnoZa
{
    /// <summary>
    /// Defines the ROI transform operations.
    /// </summary>
    public enum ImageRotate
    {
        /// <summary>
        /// None is the default; each further value adds a quarter turn.
        /// </summary>
        None,
        Rotate90,
        Rotate180,
        Rotate270,
        Rotate0 = None,
        CW = Rotate90,
        CWW = Rotate180,
        CCW = Rotate270
    }
}
