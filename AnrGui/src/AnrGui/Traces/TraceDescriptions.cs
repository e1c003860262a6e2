/*
 * Two predefined chroma-packed trace descriptions: an unsigned 8-bit trace with one label and a
 * signed 8-bit trace with two labels.
 */
namespace AnrGui.Traces
{
    internal static class TraceDescriptions
    {
        public static TraceDescription CYLPF_AVG_Y = new TraceDescription("CYLPF_AVG_Y", "ipu_cylpf_avg_y", new[] { "YAvgThr" }, ElementType.UINT8, PackagingType.CHROMA);
        public static TraceDescription CYLPF_AVG_UV = new TraceDescription("CYLPF_AVG_UV", "ipu_cylpf_avg_uv_char", new[] { "UAvgThr", "VAvgThr" }, ElementType.INT8, PackagingType.CHROMA);
    }
}
