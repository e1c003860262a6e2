/*
 * Collects six derivative statistics and three average thresholds that callers fill in, along with
 * the window the object was built for. The constructor fixes the window for the object's lifetime
 * through the readonly field and zeroes the thresholds. The statistics stay null until they are
 * assigned.
 */
using AnrTfCore;
using DataModel.ISPCode;

namespace AnrGui
{
    public class AnrBaseFunctionRes
    {
        public StatRes LumaYDeriv;
        public StatRes LumaUDeriv;
        public StatRes LumaVDeriv;
        public StatRes ChromaYDeriv;
        public StatRes ChromaUDeriv;
        public StatRes ChromaVDeriv;
        public float yAvgThr;
        public float uAvgThr;
        public float vAvgThr;
        public readonly POI m_resWindow;


 

        public AnrBaseFunctionRes(POI passWindow)
        {
            yAvgThr = 0;
            uAvgThr = 0;
            vAvgThr = 0;
            m_resWindow = passWindow;
        }

        /// <summary>
        /// Null statistics concatenate as empty text, so this works on a freshly built object.
        /// Newlines are written only after the three thresholds; everything else is appended in
        /// field order with just its label.
        /// </summary>
        public override string ToString()
        {
            string str = "yAvgThr: " + yAvgThr +
                         "\nuAvgThr: " + uAvgThr +
                         "\nvAvgThr: " + vAvgThr + "\n" +
                         "LumaYDeriv: " + LumaYDeriv;
            str += "LumaUDeriv: " + LumaUDeriv;
            str += "LumaVDeriv: " + LumaVDeriv;
            str += "ChromaYDeriv: " + ChromaYDeriv;
            str += "ChromaUDeriv: " + ChromaUDeriv;
            str += "ChromaVDeriv: " + ChromaVDeriv;
            str += "resWindow: " + m_resWindow;
            return str;
        }
    }
}
