namespace ChromatixHost
{
    /// <summary>
    /// One row of a power level's table in LedTuning (the LED1, LED2, R/G, B/G and Flux columns).
    /// </summary>
    public class User
    {
        public double LED1 { get; set; }
        public double LED2 { get; set; }
        public double rg { get; set; }
        public double bg { get; set; }
        public double Flux { get; set; }
    }
}
