/*
 * Compares a derivative value with a threshold value, both read from parsed trace results at one
 * pass and pixel, and records the outcome as a relation string for display.
 */
using DataModel.ISPCode;

namespace AnrGui.Traces
{
    public class DecisionLine
    {
        private readonly ResultData m_resultsDeriv;
        /// <summary>
        /// Set by KernelDecisionCell.AddDecision to this line's one-based position.
        /// </summary>
        public int Index { get; internal set; }
        public string DerivName { get { return m_resultsDeriv.Name; } }
        public int DerivVal { get; private set; }
        public string Relation { get; set; }
        private readonly ResultData m_resultsThresh;
        public int ThreshVal { get; private set; }
        public string ThreshName { get { return m_resultsThresh.Name; } }

        public DecisionLine(ResultData resultsDeriv, ResultData resultsThresh)
        {
            m_resultsDeriv = resultsDeriv;
            m_resultsThresh = resultsThresh;
        }

        /// <summary>
        /// Stores both values for display; for example DerivVal 10 and ThreshVal 12 return true
        /// with "&lt;", while 12 and 12 return false with "&gt;=".
        /// </summary>
        public bool Calc(Pass pass, int x, int y)
        {
            DerivVal = m_resultsDeriv.CalcResult(pass, x, y);
            ThreshVal = m_resultsThresh.CalcResult(pass, x, y);
            bool yes = ThreshVal > DerivVal;
            Relation = yes ? "<" : ">=";

            return yes;
        }
    }
}
