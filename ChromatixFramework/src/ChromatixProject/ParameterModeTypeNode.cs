using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Support class used by ParameterConfigFileNode and ParameterUIControlNode that contains
    /// a ParameterMode type (LightType, CameraType, etc.) and a use count for each.
    /// </summary>
    public class ParameterModeTypeNode
    {
        /// <summary>
        /// Set the parameter mode type (ie HFStudio1, FSStudio2, TLFluorescent, ...)
        /// </summary>
        private ParameterConfig.EntryType m_mode;
        /// <summary>
        /// Set number of places in parameter data used by entry above.
        /// </summary>
        private uint m_count;

        /// <summary>
        /// Parameterized constructor - includes the parameter mode type as an argument.
        /// </summary>
        public ParameterModeTypeNode(ParameterConfig.EntryType mode)
        {
            m_mode = mode;
            // Starts at one because a node is created for the first place that uses this mode, so
            // a fresh node already counts that use.
            m_count = 1;
        }

        public void AddCount()
        {
            ++m_count;
        }
        public void DecCount()
        {
            // Count is unsigned, so the check stops a decrement at zero from wrapping to
            // uint.MaxValue; extra calls leave it at zero.
            if (m_count > 0)
                --m_count;
        }

        public ParameterConfig.EntryType Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }
        public uint Count
        {
            get { return m_count; }
            // This setter bypasses the zero floor and the AddCount path, so any value can be
            // written directly.
            set { m_count = value; }
        }

    }
}
