/*
 * Holds per-channel averages of red, green and blue, which start at zero, plus red/green and
 * blue/green values.
 */
namespace RalnoZa
{
    public class ChromatixImageProperties
    {
        public ChromatixImageProperties()
        {
            AvgR = 0.0f;
            AvgG = 0.0f;
            AvgB = 0.0f;
        }

        public float AvgR { get; set; }

        public float AvgG { get; set; }

        public float AvgB { get; set; }

        public float AvgRG { get; set; }

        public float AvgBG { get; set; }
    }
}
