namespace AEScanTest
{
    /// <summary>
    /// Test types of the test type box; the order is the index UpdateChart switches on.
    /// </summary>
    public static class ParameterStrings
    {
        public static string[] values = { "System Delay Analysis", "Toggle Test Analysis", "Gain Sweep Test Analysis", "Exposure Time Sweep Test Analysis" };
    }

    /// <summary>
    /// Plots of each test type (values1 to values4), numbered as the report numbers them.
    /// </summary>
    public static class PlotsStrings
    {
        public static string[] values1 = { "1.Gain Sweep", "2.Exposure Time Sweep" };
        public static string[] values2 = { "3.Summary", "4.Test Setup(w/ Delay)", "5.Luma(w/ Delay)", "6.Test Setup(w/o Delay)", "7.Luma(w/o Delay)" };
        public static string[] values3 = { "8.Summary", "9.Test Data(w/ Delay)", "10.Linearity(w/ Delay)" };
        public static string[] values4 = { "11.Summary", "12.Test Data(w/ Delay)", "13.Linearity(w/ Delay)" };
    }

    /// <summary>
    /// System delay in frames; index + 1 is the delay, up to the 6 frames the delay test tries.
    /// </summary>
    public static class DelayFrameStrings
    {
        public static string[] values = { "1", "2", "3", "4", "5", "6" };
    }

    /// <summary>
    /// Windows camera types: index 0 runs AECScanFFC.bat, the other AECScanRFC.bat.
    /// </summary>
    public static class CameraType
    {
        public static string[] values = { "FFC", "RFC" };
    }
}
