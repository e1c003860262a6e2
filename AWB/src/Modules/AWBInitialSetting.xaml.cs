/*
 * Binds the red, green and blue gain editors and the CCT editor to entries of the supplied
 * parameter.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBInitialSetting.xaml
    /// </summary>
    public partial class AWBInitialSetting : UserControl
    {
        private Parameter m_AWBInitialGainParameter;
        private Parameter m_AWBInitialCCTParameter;

        /// <summary>
        /// Binding happens only when the parameter and both its "initialGain" and "initialCCT"
        /// entries exist; if any is missing, every editor is left unbound and no error is raised.
        /// </summary>
        public AWBInitialSetting(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (null != parameter)
            {
                m_AWBInitialGainParameter = parameter["initialGain"];
                if (null != m_AWBInitialGainParameter)
                {
                    m_AWBInitialCCTParameter = parameter["initialCCT"];
                    if (null != m_AWBInitialCCTParameter)
                    {
                        // The gain children are read by position, so "initialGain" must hold at
                        // least three children, ordered red, green, blue.
                        redGain.Parameter = m_AWBInitialGainParameter.Children[0];
                        greenGain.Parameter = m_AWBInitialGainParameter.Children[1];
                        blueGain.Parameter = m_AWBInitialGainParameter.Children[2];
                        cct.Parameter = m_AWBInitialCCTParameter;
                    }
                }
            }
        }
    }
}
