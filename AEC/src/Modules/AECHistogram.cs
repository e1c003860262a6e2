using System;
using System.Linq;
using System.Windows.Controls;
using ChromatixFramework;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// The AEC histogram panel: the histogram settings of the metering block (its children whose
    /// name contains "hist", or the whole block when it has none) in a parameter grid.
    /// </summary>
    public class AECHistogram : UserControl
    {
        private readonly ParameterDataGrid m_Grid = new ParameterDataGrid();

        public AECHistogram(Parameter metering)
        {
            if (metering != null)
            {
                Parameter histogram = metering.Children.FirstOrDefault(x => x.Name.IndexOf("hist", StringComparison.OrdinalIgnoreCase) >= 0);
                m_Grid.Parameter = histogram ?? metering;
            }
            Content = m_Grid;
        }

        /// <summary>
        /// The host's ISP service, set by the AEC view.
        /// </summary>
        public IISPService ISP { get; set; }

        public void clearAECHistogram()
        {
            m_Grid.Parameter = null;
            ISP = null;
        }
    }
}
