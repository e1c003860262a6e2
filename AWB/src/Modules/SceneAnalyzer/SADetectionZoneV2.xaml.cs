/*
 * Lets the user edit a detection-zone parameter through a trigger tree grid and a set of bound
 * editors. The constructor stores the parameter, configures the grid with three column layouts and
 * binds editors to entries under "zoneConfigData". It then initializes the grid. The deepest
 * layout pairs the trigger column with a vertex column tied to the zone-type entry and a data
 * column labelled "Weight". Changing the zone-type selector raises AWBZoneTypeChanged. Clear
 * unbinds the editors but keeps the stored parameter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using static ChromatixExtension.AWBCommon;
using RalnoZa;
using ChromatixExtension.TriggerTuning;

namespace ChromatixExtension.Modules.SceneAnalyzer
{
    public partial class SADetectionZoneV2 : UserControl
    {
        Parameter m_DetectionZoneV2Parameter;

        /// <summary>
        /// Carries no arguments, so handlers must read the zone type themselves.
        /// </summary>
        public delegate void AWBZoneTypeChangedEventHandler();

        /// <summary>
        /// Browsable(true) shows the event in the designer's property window.
        /// </summary>
        [Browsable(true)]
        public event AWBZoneTypeChangedEventHandler AWBZoneTypeChanged;

        public SADetectionZoneV2(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_DetectionZoneV2Parameter = parameter;
                awbTriggerGrid.ConfigurationData = SADetectionZoneV2Configuration;
                awbTriggerGrid.AWBModuleType = AWBModuleType.General; 

                PopulateControls();
                awbTriggerGrid.Initialize();
            }
        }

        private AWBTriggerTreeViewConfiguration SADetectionZoneV2Configuration
        {
            get
            {
                AWBTriggerTreeViewConfiguration config = new AWBTriggerTreeViewConfiguration();
                AWBTriggerTreeViewControlColumn vertices = AWBTriggerTreeViewColumnDefaults.Instance.DefaultVertex;
                // Binds the vertex column to the zone-type entry, the same parameter the zoneType
                // editor edits.
                vertices.AWBZoneType = m_DetectionZoneV2Parameter["zoneConfigData"]["zoneType"];
                AWBTriggerTreeViewControlColumn data = AWBTriggerTreeViewColumnDefaults.Instance.DefaultData;
                // The data column shows one child, named "Weight".
                data.ChildNames = new List<string>() { "Weight" };

                config.Parameter = TriggerParameter;
                config.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                        }
                    );
                config.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger
                        }
                    );
                // Third layout: trigger, vertices and weight together.
                config.Items.Add(
                    new List<AWBTriggerTreeViewControlColumn>
                        {
                            AWBTriggerTreeViewColumnDefaults.Instance.DefaultTrigger,
                            vertices,
                            data
                        }
                    );

                return config;
            }
        }

        public Parameter TriggerParameter
        {
            get { return m_DetectionZoneV2Parameter.Find("triggerData"); }
        }

        private void zoneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check skips the call when no handler is attached, which would otherwise
            // throw.
            if (AWBZoneTypeChanged != null)
            {
                AWBZoneTypeChanged();
            }
        }


        private void PopulateControls()
        {
            zoneDescription.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["Description"];
            zoneGroup.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["groupID"];
            zoneType.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["zoneType"];
            firstTriggerLevel.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["triggerCtrlType"][0];//always lux index
            // Forced to "Lux Idx" and disabled after binding, so the user cannot choose another
            // type for this level.
            firstTriggerLevel.SelectedItem = "Lux Idx";
            firstTriggerLevel.IsEnabled = false;
            secondTriggerLevel.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["triggerCtrlType"][1];//always lux index
            secondTriggerLevel.SelectedItem = "Lux Idx";
            secondTriggerLevel.IsEnabled = false;
            // Only the third level stays user-selectable.
            thirdTriggerLevel.Parameter = m_DetectionZoneV2Parameter["zoneConfigData"]["triggerCtrlType"][2];
        }

        /// <summary>
        /// The parameter field and grid are left as they are; only the six editors are unbound.
        /// </summary>
        public void Clear()
        {
            zoneDescription.Parameter = null;
            zoneGroup.Parameter = null;
            zoneType.Parameter = null;
            firstTriggerLevel.Parameter = null;
            secondTriggerLevel.Parameter = null;
            thirdTriggerLevel.Parameter = null;
        }
    }
}
