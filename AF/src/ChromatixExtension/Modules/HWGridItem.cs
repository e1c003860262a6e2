namespace ChromatixExtension.Modules
{
    /// <summary>
    /// This class will provide the hardware grid items structure
    /// which will be used to configure the hardware grid combo box
    /// </summary>
    public class HWGridItem
    {
        private int m_gridCount;
        /// <summary>
        /// Held as a fraction of the total, not a percent. Name scales it by 100.
        /// </summary>
        private float m_percentage;

        /// <summary>
        /// Constructor for a hardware grid item
        /// </summary>
        /// <param name="gridCount">current hw grid</param>
        /// <param name="percentage">percentage of total</param>
        /// <param name="coverage">coverage size with current grid</param>
        /// <param name="cell">cell size with current grid</param>
        /// <param name="cellPercentage">percentage of sensor width</param>
        public HWGridItem(int gridCount, float percentage, int coverage, int cell, float cellPercentage)
        {
            m_gridCount = gridCount;
            m_percentage = percentage;
            CoverageSize = coverage;
            CellSize = cell;
            CellPercentage = cellPercentage;
        }

        /// <summary>
        /// Name attribute that will be displayed
        /// </summary>
        public string Name
        {
            get
            {
                // Fraction times 100 is cast to int, which truncates toward zero. A count of 8
                // with 0.129 shows as "8 (12%)", not 13%.
                return m_gridCount.ToString() + " (" + ((int)(m_percentage * 100)).ToString() + "%)";
            }
        }
        /// <summary>
        /// number of hw grids, which is the data that should be set
        /// </summary>
        public int Data
        {
            get
            {
                // Only the grid count is returned as the selected value; coverage and cell figures
                // travel as separate properties.
                return m_gridCount;
            }
        }
        /// <summary>
        /// coverage size
        /// </summary>
        public int CoverageSize { get;}
        /// <summary>
        /// cell size
        /// </summary>
        public int CellSize { get; }
        /// <summary>
        /// cell percentage from sensor width
        /// </summary>
        public float CellPercentage { get; }  
    }
}
