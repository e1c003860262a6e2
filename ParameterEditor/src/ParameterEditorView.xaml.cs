/*
 * Shows a camera parameter scenario as a tree, and lets the user edit the selected parameter
 * either in a plain data grid with an info table or in a trigger-points editor. The constructor
 * loads a dataset resource from the XAML and hooks the trigger editor's button. OnCreate and
 * OnSessionChanged push the session's scenario into the tree; in post-filtering or blending
 * pipelines, a tabbed pair of trees replaces it. Selecting a tree item clears the dataset tables
 * and routes the parameter to one editor. A trigger-editor button click loads that parameter into
 * a second grid, whose value changes refresh the editor.
 */
using System;
using RalnoZa;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using ChromatixFramework;
using System.Data;


namespace ChromatixExtension
{
    /// <summary>
    /// Interaction logic for ParameterEditorView.xaml
    /// </summary>
    public partial class ParameterEditorView : ChromatixView, System.ComponentModel.INotifyPropertyChanged
    {
        private DataView m_DataGridNode;
        private DataView m_ParameterInfoNode;

        private ParameterScenario m_ParameterScenario;

        private ParameterDataSet m_DataSet;

        private RalnoZa.Parameter m_SourceNodeForCopy;
        private RalnoZa.Parameter m_SelectedTriggerNode;

        public ParameterEditorView()
            : base()
        {
            this.InitializeComponent();

            // The tab pair stays hidden until UpdateParameterScenario finds a post-filtering or
            // blending pipeline.
            this.tabControlMFNRSelection.Visibility = Visibility.Hidden;
            // XAML bindings resolve against this view's own members, which PropertyChanged
            // reports.
            this.DataContext = this;

            m_SourceNodeForCopy = null;
            m_SelectedTriggerNode = null;

            // FindResource throws if the XAML declares no "DataSet" resource, so the tables below
            // always come from that shared instance.
            m_DataSet = (ParameterDataSet)this.FindResource("DataSet");
            m_DataGridNode = m_DataSet.ParameterDataGridTable.DefaultView;
            m_ParameterInfoNode = m_DataSet.ParameterInfoGridTable.DefaultView;

            this.TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;
        }

        /// <summary>
        /// Called by the framework after the view is created and added to the view hierarchy
        /// </summary>
        public override void OnCreate()
        {
            OnSessionChanged(Service.Session);            
        }

        public override void OnSessionChanged(ISessionService session)
        {
            if (Service.Session != null)
            {
                // Only the current project scenario's ParameterScenario reaches the tree.
                UpdateParameterScenario(Service.Session.CurrentProjectScenario.ParameterScenario);
            }
            else
            {
                // With a null scenario, UpdateParameterScenario does nothing, so the previous
                // scenario and grids stay on screen.
                UpdateParameterScenario(null);
            }
        }

        private void UpdateParameterScenario(ParameterScenario ps)
        {
            if (ps != null)
            {
                m_ParameterScenario = ps;
                // The null check comes first so that the short-circuit stops the two later
                // GetPipelineManager calls when there is no manager.
                if (ChromatixMain.Instance.GetPipelineManager() != null &&
                    (ChromatixMain.Instance.GetPipelineManager().IsCurrentPostFilteringScenario() ||
                     ChromatixMain.Instance.GetPipelineManager().IsCurrentBlendingScenario()))
                {
                    this.tabControlMFNRSelection.Visibility = Visibility.Visible;
                    this.ParameterTreeDataGrid.Visibility = Visibility.Hidden;
                    ParameterTreeDataGridPostFilter.Scenario = ChromatixMain.Instance.GetPipelineManager().GetPostFilteringScenario().ParameterScenario;
                    ParameterTreeDataGridBlend.Scenario = ChromatixMain.Instance.GetPipelineManager().GetBlendingScenario().ParameterScenario;
                }
                else
                {
                    this.tabControlMFNRSelection.Visibility = Visibility.Hidden;
                    this.ParameterTreeDataGrid.Visibility = Visibility.Visible;
                    ParameterTreeDataGrid.Scenario = ps;

                }

                // Clears the grid so that a parameter from the previous scenario is not left
                // editable.
                this.ParameterDataGrid.Parameter = null;
            }

        }

        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter parameter)
        {
            // Removing before adding means clicking the same parameter twice still leaves only one
            // handler from this view on it.
            parameter.ValueChanged -= Parameter_ValueChanged;
            TriggerPointsDataGrid.Parameter = parameter;
            m_SelectedTriggerNode = parameter;
            parameter.ValueChanged += Parameter_ValueChanged;
        }

        private void Parameter_ValueChanged(object sender, Parameter parameter)
        {
            // Edits made in TriggerPointsDataGrid raise ValueChanged, and this redraws the editor
            // to match.
            this.TriggerPointsEditor.Refresh();
        }

        // Clears the data tables and shows the selected parameter in the matching editor.
        private void ParameterTreeDataGrid_SelectedItemChanged(object sender, Parameter parameter)
        {
            // Clearing first keeps info rows from piling up across selections; a null selection
            // leaves both tables empty.
            m_DataSet.ParameterDataGridTable.Clear();
            m_DataSet.ParameterInfoGridTable.Clear();
            
            if (parameter != null)
            {
                if (IsTriggerPointsEditorToBeActivated(parameter))
                {
                    this.ParameterDataGrid.Visibility = Visibility.Collapsed;
                    this.TriggerPointsEditor.Visibility = Visibility.Visible;

                    this.ParameterInfoGrid.Visibility = Visibility.Collapsed;
                    this.TriggerPointsDataGrid.Visibility = Visibility.Visible;

                    this.TriggerPointsEditor.Parameter = parameter;
                }
                else
                {
                    this.TriggerPointsEditor.Visibility = Visibility.Collapsed;
                    this.ParameterDataGrid.Visibility = Visibility.Visible;

                    this.ParameterInfoGrid.Visibility = Visibility.Visible;
                    this.TriggerPointsDataGrid.Visibility = Visibility.Collapsed;

                    this.ParameterDataGrid.Parameter = parameter;

                    // Null values add no row, so a parameter with no notes shows four rows.
                    AddParameterInfoDataTableValue("Description:", parameter.Description);
                    AddParameterInfoDataTableValue("Range:", parameter.Range);
                    AddParameterInfoDataTableValue("Bit Depth:", parameter.BitDepth);
                    AddParameterInfoDataTableValue("Length:", parameter.Length);
                    AddParameterInfoDataTableValue("Additional Notes:", parameter.Notes);
                }
            }
        }

        private void ParameterDataGrid_ButtonClicked(object sender, Parameter parameter)
        {
            // Only the main tree is reselected, not the post-filter or blend trees.
            this.ParameterTreeDataGrid.Selection = parameter;
        }

        // True only for core parameters whose set is not selected by lux index (the 3A group)
        private Boolean IsTriggerPointsEditorToBeActivated(Parameter parameter)
        {
            Boolean isTriggerPointsBeActivated = false;

            ParameterSet parameterSet;

            if (parameter.IsCoreParameter)
            {
                isTriggerPointsBeActivated = true;

                // If the module has no set, the result stays true.
                parameterSet = m_ParameterScenario.FindSet(parameter.Module);
                if (parameterSet != null)
                {
                    if (parameterSet.Selector.Group == ParameterConfig.SelectorGroup._3A)
                    {
                        isTriggerPointsBeActivated = false;
                    }
                }
            }

            return isTriggerPointsBeActivated;
        }

        private void AddParameterInfoDataTableValue(string Name, object Value)
        {
            if (Value != null)
            {
                // The table receives text only, through Value.ToString().
                m_DataSet.ParameterInfoGridTable.AddParameterInfoGridTableRow(Name, Value.ToString());
            }
        }
        
        public void NotifyPropertyChanged(String propName)
        {
            // With no subscribers, the event is null and nothing is raised.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
