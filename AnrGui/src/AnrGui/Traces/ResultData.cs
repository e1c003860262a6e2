/*
 * Reads one labelled value from a pixel's parsed result buffer for a given pass. The label's
 * position is resolved once from the cell location in the constructor, and CalcResult indexes each
 * fetched buffer with it.
 */
using DataModel.ISPCode;

namespace AnrGui.Traces
{
    public class ResultData
    {
        private readonly PixelParserResults m_results;
        public string Name { get; }
        private readonly int m_index;

        public ResultData(PixelParserResults results, CellLocation location)
        {
            m_results = results;
            Name = location.Name;
            m_index = m_results.GetLabelIndex(location);
        }

        public int CalcResult(Pass pass, int x, int y)
        {
            return m_results.GetDataBuffer(pass, x, y)[m_index];
        }
    }
}
