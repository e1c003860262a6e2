/*
 * Holds one statistic result, converting fixed-point values with bppq fractional bits to floats
 * together with the pass window.
 */
using AnrTfCore;
using DataModel.ISPCode;

namespace TfGui
{
    public class TfBaseFunctionRes
    {
        public float Current { get; }
        public float Min { get; }
        public float Max { get; }
        public float Median { get; }
        public bool Enabled { get; set; }
        public POI ResWindow { get; }
        
        public TfBaseFunctionRes(POI passWindow, StatRes derive, int current, int bppq)
        {
            ResWindow = passWindow;
            // The divisor is 2^bppq. For example, bppq = 4 and current = 40 give e = 16 and
            // Current = 2.5. Meaningful bppq values are 0 to 30.
            var e = 1 << bppq;
            Current = current / (float)e;
            Min = derive.Min / (float)e;
            Max = derive.Max / (float)e;
            Median = derive.Median / (float)e;
        }

        public override string ToString() =>
            $"Current: {Current}, Min: {Min}, Max: {Max}, Median: {Median}\nwindow: {ResWindow}";
    }
}
