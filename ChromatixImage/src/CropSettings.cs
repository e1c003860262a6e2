namespace RalnoZa
{
    /// <summary>
    /// Margins, in pixels, cut from each side of an image before it is shown.
    /// </summary>
    public struct CropSettings
    {
        public CropSettings(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }

        public int Top { get; }

        public int Right { get; }

        public int Bottom { get; }
    }
}
