/*
 * Edits one detection zone through a WPF panel. The zone's zoneConfigData fields are bound to the
 * description, group, zone type and two trigger level boxes, and its "triggerData" child feeds a
 * trigger list grid. The grid's first column is tied to the first trigger control type and its
 * box, and the second column shows "vertex" children laid out by zone type. The constructor stores
 * the parameter, configures and initializes the grid, and then redraws the grid on every change.
 * Zone type selections are passed on through an event that carries no arguments.
 */
using System;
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
    public partial class SADetectionZone : UserControl
    {
        /// <summary>
        /// Root parameter this panel edits; stays null when the constructor is given null.
        /// </summary>
        Parameter m_DetectionZoneParameter;

        public delegate void AWBZoneTypeChangedEventHandler();

        [Browsable(true)]
        public event AWBZoneTypeChangedEventHandler AWBZoneTypeChanged;

        public SADetectionZone(Parameter parameter)
        {
            InitializeComponent();
            DataContext = this;

            if (parameter != null)
            {
                m_DetectionZoneParameter = parameter;
                // The configuration reads m_DetectionZoneParameter, so the parameter must be
                // stored on the line above before this runs.
                awbTriggerGrid.ConfigurationData = DetectionZoneConfiguration;
                awbTriggerGrid.AWBModuleType = AWBModuleType.General; 

                // Controls are bound before the grid is initialized.
                PopulateControls();
                awbTriggerGrid.Initialize();
                // Any change under the zone parameter redraws the grid so its titles and vertex
                // columns stay current.
                m_DetectionZoneParameter.Modified += DetectionZoneParameter_Modified;
            }
        }

        public Parameter TriggerParameter
        {
            // This dereferences the stored parameter, so it works only when the constructor
            // received a non-null parameter.
            get { return m_DetectionZoneParameter.Find("triggerData"); }
        }

        AWBTriggerListControlConfiguration DetectionZoneConfiguration
        {
            get
            {
                // A new configuration is built on each read. triggerCtrlType[0] here is the same
                // entry that PopulateControls binds to firstTriggerLevel. The second column's
                // title follows zoneType and has no control attached.
                return new AWBTriggerListControlConfiguration()
                {
                    Parameter = TriggerParameter,
                    FirstColumn =
                    {
                        TitleUpdate = new TitleUpdate(m_DetectionZoneParameter["zoneConfigData"]["triggerCtrlType"][0], firstTriggerLevel)
                    },
                    SecondColumn =
                    {
                        AWBNodeType = AWBNodeType.Vertex, 
                        AWBZoneType = m_DetectionZoneParameter["zoneConfigData"]["zoneType"], 
                        ChildNames = new List<string>() { "vertex" }, 
                        TitleUpdate = new TitleUpdate(m_DetectionZoneParameter["zoneConfigData"]["zoneType"], null)
                    }
                };
            }
        }

        private void DetectionZoneParameter_Modified(object sender, EventArgs e)
        {
            awbTriggerGrid.Refresh();
        }

        /// <summary>
        /// Passes zone type changes on to listeners; the event carries no arguments, so handlers
        /// must read the new type themselves.
        /// </summary>
        private void zoneType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The event is null when nothing has subscribed, so this check skips the call in that
            // case.
            if (AWBZoneTypeChanged != null)
            {
                AWBZoneTypeChanged();
            }
        }

        private void PopulateControls()
        {
            zoneDescription.Parameter = m_DetectionZoneParameter["zoneConfigData"]["Description"];
            zoneGroup.Parameter = m_DetectionZoneParameter["zoneConfigData"]["groupID"];
            zoneType.Parameter = m_DetectionZoneParameter["zoneConfigData"]["zoneType"];
            firstTriggerLevel.Parameter = m_DetectionZoneParameter["zoneConfigData"]["triggerCtrlType"][0];
            secondTriggerLevel.Parameter = m_DetectionZoneParameter["zoneConfigData"]["triggerCtrlType"][1];
        }

        /// <summary>
        /// Unbinds the controls only; the Modified subscription stays attached.
        /// </summary>
        public void Clear()
        {
            // m_DetectionZoneParameter is kept, so TriggerParameter still resolves after Clear.
            zoneDescription.Parameter = null;
            zoneGroup.Parameter = null;
            zoneType.Parameter = null;
            firstTriggerLevel.Parameter = null;
            secondTriggerLevel.Parameter = null;
        }
    }
}
