/*
 * Rendering modes: plain channels first, then BINARY and WEIGHT variants for each criterion,
 * ending with a color-ID map.
 */
namespace AnrGui.CNR
{
    public enum ViewMode
    {
        RGB,
        LUMA,
        ANGLES,
        CHROM_RADIUS,
        CHROM_U_ADD_V,
        SAT_RADIUS,
        SAT_U_ADD_V,
        LUMA_BINARY,
        ANGLE_BINARY,
        RADIUS_BINARY,
        SAT_BINARY,
        TOTAL_BINARY,
        LUMA_WEIGHT,
        ANGLE_WEIGHT,
        RADIUS_WEIGHT,
        SAT_WEIGHT,
        TOTAL_WEIGHT,
        COLOR_IDS_MAP
    }
}
