/*
 * Holds two get-only values the empty constructor leaves at defaults.
 */
namespace AnrGui.Traces
{
    public class RefDataStruct
    {
        public bool IsImageRefernce { get; }

        public int TranslationFunc { get; }

        public RefDataStruct()
        {
        }
    }
}
