using System.Runtime.InteropServices;

namespace RalnoZa
{
    /// <summary>
    /// The mouse pointer as the system sees it, outside any window: its position in screen
    /// pixels (not divided by the DPI scale).
    /// </summary>
    public static class GlobalMouseHook
    {
        [StructLayout(LayoutKind.Sequential)]
        struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GetCursorPos(out POINT point);

        public static System.Windows.Point Position
        {
            get
            {
                POINT point;
                GetCursorPos(out point);
                return new System.Windows.Point(point.X, point.Y);
            }
        }
    }
}
