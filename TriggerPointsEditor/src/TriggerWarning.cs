/*
 * Lists the warning kinds a trigger point tile can carry; the editor resets a tile to None when
 * its value changes.
 */
namespace RalnoZa
{
    public enum TriggerWarning
    {
        None,
        Overlap,
        StartAndEndMismatch,
        Monotonicity,
        Duplicate
    }
}
