/*
 * Numbers nine grid placements row by row from 1, top-left to bottom-right; Default is 0.
 */
namespace ChromatixFramework
{
    public enum ChartPosition
    {
        Default = 0,
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9
    }
}
