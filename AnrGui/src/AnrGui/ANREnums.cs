/*
 * Shared small types for the AnrGui views. They cover color slot indices and their change
 * callback, grid and mouse modes, slider config keys, and IColorMap, a contract exposing luma,
 * angle and radius ranges plus redraw.
 */
namespace AnrGui
{
    public enum ColorIndex
    {
        /// <summary>
        /// The explicit 0 fixes these members at values 0 through 4.
        /// </summary>
        Color0 = 0,
        Color1,
        Color2,
        Color3,
        Color4
    }
    public delegate void ColorIndexChangedEventHandler(ColorIndex colorIndex);
    enum GridType
    {
        FLAT,
        EDGE
    }
    public interface IColorMap {
        byte LUMA { get; set; }
        double ANGLE_START { get; set; }
        double ANGLE_END { get; set; }
        double RADIUS_START { get; set; }
        double RADIUS_END { get; set; }
        void redraw();
    }
    enum MouseMoveAction {
        None,
        Panning
    }
    public enum SlidersConfigKeys
    {
        close3,
        INACTIVE,
        far,
        der2_close3,
        NONEXIST,
        distant
    }   
}
