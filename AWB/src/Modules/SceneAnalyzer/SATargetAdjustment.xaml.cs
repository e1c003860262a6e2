/*
 * Lets the user edit a target-adjustment parameter: the constructor stores it and gives the
 * trigger grid two column layouts from its "triggerData" subtree, trigger only and then trigger
 * plus data. It initializes the grid and binds the target-point-type and two trigger-type editors
 * to "commonData". Clear drops the parameter and unbinds the editors.
 */
using System.Collections.Generic;
using System.Windows.Controls;

using RalnoZa;
using static ChromatixExtension.AWBCommon;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.SceneAnalyzer
{
    public partial class SATargetAdjustment : UserControl
    {
        private Parameter m_TargetAdjustmentParameter;

        public SATargetAdjustment(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                // Must precede the next line, since the configuration getter reads
                // TriggerParameter from this field.
                m_TargetAdjustmentParameter = parameter;
                awbTriggerGrid.ConfigurationData = TargetAdjustmentConfiguration;
                awbTriggerGrid.AWBModuleType = AWBModuleType.General; 

                awbTriggerGrid.Initialize();
                PopulateControls();
            }
        }

        /// <summary>
        /// Returns a fresh configuration on each read; the nested initializer adds both layouts to
        /// the existing Items collection.
        /// </summary>
        private AWBTriggerTreeViewConfiguration TargetAdjustmentConfiguration
        {
            get
            {
                return new AWBTriggerTreeViewConfiguration()
                {
                    Parameter = TriggerParameter,
                    Items =
                    {
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                        },
                        new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultData
                        }
                    }
                };
            }
        }

        public Parameter TriggerParameter
        {
            get { return m_TargetAdjustmentParameter.Find("triggerData"); }
        }
        
        private void PopulateControls()
        {
            targetPointType.Parameter = m_TargetAdjustmentParameter["commonData"]["attribute"];
            firstTriggerLevel.Parameter = m_TargetAdjustmentParameter["commonData"]["triggerType"][0];
            secondTriggerLevel.Parameter = m_TargetAdjustmentParameter["commonData"]["triggerType"][1];
        }

        public void Clear()
        {
            if (m_TargetAdjustmentParameter != null)
            {
                m_TargetAdjustmentParameter = null;
            }

            // The editors are unbound even when the constructor was given null and never bound
            // them.
            targetPointType.Parameter = null;
            firstTriggerLevel.Parameter = null;
            secondTriggerLevel.Parameter = null;
        }
    }
}
