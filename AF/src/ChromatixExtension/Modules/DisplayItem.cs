namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Class configured to include the itemms that will be stored
    /// into a combocombo box for the margin of a center/focus ROI
    /// </summary>
    public class DisplayItem
    {
        //field for the items
        private int m_value;
        /// <summary>
        /// Fraction of sensor width, so 0.25 means 25%.
        /// </summary>
        private float m_percentage;

        /// <summary>
        /// Constructor for a combox item for the margin combo
        /// </summary>
        /// <param name="value">Margin value</param>
        /// <param name="percentage">percentage of sensor width</param>
        public DisplayItem(int value, float percentage)
        {
            m_value = value;
            m_percentage = percentage;
        }

        /// <summary>
        /// Name attribute that will be displayed indicating the value and percentage
        /// from the overall width
        /// </summary>
        public string Name
        {
            get
            {
                // Truncates rather than rounds: value 4 with 0.0999 shows "4 (9%)".
                return m_value.ToString() + " (" + ((int)(m_percentage*100)).ToString() + "%)";
            }
        }

        /// <summary>
        /// Getter for the value/data stored by this item
        /// </summary>
        public int Data
        {
            get
            {
                return m_value;
            }
        }
    }
}
