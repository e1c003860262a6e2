namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Center Grid Item class that will hold the structure
    /// for the center grid combo box items
    /// </summary>
    public class CenterGridItem
    {
        private int m_marginCount;
        private float m_marginCountPercentage;

        /// <summary>
        /// Constructor that will configure data to be dipslayed into the combo
        /// box
        /// </summary>
        /// <param name="gridCount">grid count for ROI</param>
        /// <param name="gridCountPercentage">Percentage of G column count</param>
        /// <param name="marginCount">margin count for ROI</param>
        /// <param name="marginPercentage">percentage of sensor width</param>
        /// <param name="cellSize">ROI cell size</param>
        /// <param name="cellSizePercentage">percentage of sensor height</param>
        public CenterGridItem(int gridCount, float gridCountPercentage, int marginCount, float marginPercentage, int cellSize, float cellSizePercentage)
        {
            m_marginCount = marginCount;
            // A fraction of sensor width, not a percent. Name multiplies it by 100.
            m_marginCountPercentage = marginPercentage;
            // Grid and cell values are kept for callers but never appear in Name.
            GridCount = gridCount;
            GridPercentage = gridCountPercentage;
            CellSize = cellSize;
            CellSizePercentage = cellSizePercentage;
        }

        /// <summary>
        /// Name atttribute that will help setting the content for the 
        /// combo box item
        /// </summary>
        public string Name
        {
            get
            {
                // The label shows the margin count, not the grid count. The share is truncated, so
                // a count of 3 with 0.258 reads "3 (25%)".
                return m_marginCount.ToString() + " (" + ((int)(m_marginCountPercentage*100)).ToString() + "%)";
            }
        }

        /// <summary>
        /// Data that is stored into the item, which is the margin count,
        /// this is the data that will be used when user have selected a value
        /// from the combo box
        /// </summary>
        public int Data
        {
            get
            {
                // The combo box selection yields only the margin count, so grid count and cell
                // size must be read from their own properties.
                return m_marginCount;
            }
        }
        /// <summary>
        /// Grid count for ROI
        /// </summary>
        public int GridCount { get; }
        /// <summary>
        /// Grod count percentage of G column count
        /// </summary>
        public float GridPercentage { get; }
        /// <summary>
        /// Cell size for ROI
        /// </summary>
        public int CellSize { get; }
        /// <summary>
        /// Cell size percentage of sensor height
        /// </summary>
        public float CellSizePercentage { get; }
    }
}
