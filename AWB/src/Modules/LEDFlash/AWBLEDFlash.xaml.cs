/*
 * Hosts four LED flash tuning views chosen from a list. Each view is built on its first selection
 * from a child of the AWB parameter, cached in a field, and placed alone in gridTuning. Later
 * selections reuse the cached view, and the title is updated for every selection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using RalnoZa;
using ChromatixExtension;
using ChromatixExtension.Modules.LEDFlash;

namespace ChromatixExtension.Modules.LEDFlash
{
    /// <summary>
    /// Interaction logic for AWBLEDFlash.xaml
    /// </summary>
    public partial class AWBLEDFlash : UserControl
    {
        /// <summary>
        /// Stays null when the constructor gets a null parameter, and the selection handler then
        /// does nothing.
        /// </summary>
        private Parameter m_AWBParameter;
        private FlashDecision m_FlashDecision;
        private FlashReferencePoints m_FlashReferencePoints;
        private FlashGainAdjust m_FlashGainAdjust;
        private FlashWeightVector m_FlashWeightVector;

        public AWBLEDFlash(Parameter parameter)
        {
            this.InitializeComponent();
            this.DataContext = this;

            if (null != parameter)
            {
                m_AWBParameter = parameter;
            }
        }

        #region Properties

        /// <summary>
        /// These strings must match the comparisons in listViewModules_SelectionChanged exactly; a
        /// new list is returned on each read.
        /// </summary>
        public List<String> LEDFlashModules
        {
            get
            {
                return new List<string>()
                {
                    "Flash Reference Points",
                    "Flash Weight Vector",
                    "Flash Decision",
                    "Flash Gain Adjust"              
                };
            }
        }
        #endregion

        #region Events
        private void listViewModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected, so no view is shown.
            if (0 <= listViewModules.SelectedIndex && null != m_AWBParameter)
            {
                if ("Flash Reference Points" == (listViewModules.SelectedItem as string))
                {
                    // Flash Reference Points
                    panelTuning.Title = (listViewModules.SelectedItem as string) + ": Parameter Tuning";
                    // Creating the view only once means that switching back to it shows the same
                    // instance instead of building a new one.
                    if (null == m_FlashReferencePoints)
                    {
                        m_FlashReferencePoints = new FlashReferencePoints(m_AWBParameter["flashRefPtV1"]);
                    }
                    // Clearing first keeps only the selected view in the grid.
                    gridTuning.Children.Clear();
                    gridTuning.Children.Add(m_FlashReferencePoints);
                }
                else if ("Flash Weight Vector" == (listViewModules.SelectedItem as string))
                {
                    // Flash Weight Vector
                    panelTuning.Title = (listViewModules.SelectedItem as string) + ": Parameter Tuning";
                    if (null == m_FlashWeightVector)
                    {
                        m_FlashWeightVector = new FlashWeightVector(m_AWBParameter["flashWV1"]);
                    }
                    gridTuning.Children.Clear();
                    gridTuning.Children.Add(m_FlashWeightVector);
                }
                else if ("Flash Decision" == (listViewModules.SelectedItem as string))
                {
                    // Flash Decision
                    panelTuning.Title = (listViewModules.SelectedItem as string) + ": Parameter Tuning";
                    if (null == m_FlashDecision)
                    {
                        m_FlashDecision = new FlashDecision(m_AWBParameter["flashDecV1"]);
                    }
                    gridTuning.Children.Clear();
                    gridTuning.Children.Add(m_FlashDecision);
                }
                else if ("Flash Gain Adjust" == (listViewModules.SelectedItem as string))
                {
                    // Flash Gain Adjust
                    panelTuning.Title = (listViewModules.SelectedItem as string) + ": Parameter Tuning";
                    if (null == m_FlashGainAdjust)
                    {
                        m_FlashGainAdjust = new FlashGainAdjust(m_AWBParameter["flashDecV1"]);
                    }
                    gridTuning.Children.Clear();
                    gridTuning.Children.Add(m_FlashGainAdjust);
                }
            }
        }
        #endregion
    }
}
