/*
 * Shows the luma target trigger table. The constructor reads the luxLumaTargetZone parameter from
 * the AEC parameter tree and hands it to the LumaTargetTrigger control with two column titles.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using ChromatixExtension.TriggerTuning;
using System.Collections.Generic;
using RALNOZA.WPF.Controls;
using ChromatixExtension.Modules.AutoTune;

namespace ChromatixExtension.Modules
{
    public partial class AECLumaTarget : UserControl
    {

        #region Constructors

        public AECLumaTarget(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;
            // Without a parameter the trigger control is left uninitialized.
            if(parameter != null)
                ParseAECData(parameter);
        }        

        #endregion
        #region Properties
        /// <summary>
        /// Gets the list of column titles for the trigger grid.
        /// </summary>
        public List<string> TitleStrings
        {
            get
            {
                // A new list on each read; ParseAECData assigns it as the trigger grid's column
                // titles.
                return new List<string>() { "Trigger", "Data" };
            }
        }
        #endregion
        #region Methods

        public void ParseAECData(Parameter parameter)
        {
            // Walks metering, mtrLumaTarget and luxLumaTarget by index, then searches for
            // luxLumaTargetZone; when nothing is found the control is left as is.
            Parameter AECLumaTargetParam = parameter["metering"]["mtrLumaTarget"]["luxLumaTarget"].Find("luxLumaTargetZone");
            if (AECLumaTargetParam != null)
            {
                // Initialize is called only after both the titles and the Parameter are assigned.
                LumaTargetTrigger.Title = TitleStrings;
                LumaTargetTrigger.Parameter = AECLumaTargetParam;
                LumaTargetTrigger.Initialize();
            }
        }

        public void clearAECLumaTarget()
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the user clicks on some node of the tree view.
        /// </summary>
        /// <param name="selection"></param>
        private void LumaTargetTrigger_SelectionClick(AECTriggerNode selection)
        {
        }
        #endregion
    }
}
