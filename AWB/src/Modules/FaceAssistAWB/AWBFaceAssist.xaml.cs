/*
 * A WPF user control that edits a face-assist AWB parameter tree. The constructor hands three
 * simple child parameters to their editors and fills three list views: one with a fixed set of
 * tuning module names, and two from the children of the "confidenceLevel" and
 * "skinTypeInterpWeight" arrays. Selecting a row in any list clears the shared detail grid, puts
 * an editor for the chosen node in it, sets the panel title and unselects the other two lists, so
 * only one selection drives the grid at a time. When either array changes its count, that list is
 * rebuilt and its selection cleared.
 */
using System.Linq;
using RalnoZa;



namespace ChromatixExtension.Modules.FaceAssistAWB
{
   /// <summary>
   /// Interaction logic for AWBFaceAssist.xaml
   /// </summary>
   public partial class AWBFaceAssist : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
   {
      /// <summary>
      /// Root parameter given to the constructor; it stays null when the constructor gets null, and
      /// then no list is filled and no editor is bound.
      /// </summary>
      Parameter m_FaceAssistAWBParameter = null;
      /// <summary>
      /// -1 matches the ListView SelectedIndex value for "nothing selected".
      /// </summary>
      private int m_ConfidenceLevelsListViewIndex = -1;
      private int m_InterpolationWeightsListViewIndex = -1;
      private Parameter m_InterpolationWeights = null;
      private Parameter m_ConfidenceLevels = null;

      #region Constructors

      public AWBFaceAssist(Parameter parameter)
      {
         InitializeComponent();
         // The control is its own DataContext, so bindings on it resolve against the properties
         // below.
         this.DataContext = this;
         if (parameter != null)
         {
            m_FaceAssistAWBParameter = parameter;

            // The moduleID editor is bound to the nested "subModuleID" node under "moduleID", not
            // to "moduleID" itself.
            this.moduleID.Parameter = m_FaceAssistAWBParameter["moduleID"]["subModuleID"];
            this.enable.Parameter = m_FaceAssistAWBParameter["enableFlag"];
            this.weight.Parameter = m_FaceAssistAWBParameter["faceAssistSAWeight"];

            // Assigning through the properties rather than the fields also subscribes the
            // ArrayCountChanged handlers.
            this.ConfidenceLevels = m_FaceAssistAWBParameter.Find("confidenceLevel");
            this.InterpolationWeights = m_FaceAssistAWBParameter.Find("skinTypeInterpWeight");

            // These calls come after the property assignments because the two array populate
            // methods do nothing while their field is null.
            PopulateTuningModulesListView();
            PopulateConfidenceLevelsListView();
            PopulateInterpolationWeightsListView();
         }
      }

      #endregion Constructors

      public Parameter InterpolationWeights
      {
         get { return m_InterpolationWeights; }

         set
         {
            m_InterpolationWeights = value;

            if (m_InterpolationWeights != null)
            {
               // Removing before adding keeps a single handler when the same parameter is assigned
               // again.
               m_InterpolationWeights.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(InterpolationWeights_ArrayCountChanged);
               m_InterpolationWeights.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(InterpolationWeights_ArrayCountChanged);
            }

            OnPropertyChanged("InterpolationWeights");
         }
      }

      public Parameter ConfidenceLevels
      {
         get { return m_ConfidenceLevels; }

         set
         {
            m_ConfidenceLevels = value;

            if (m_ConfidenceLevels != null)
            {
               m_ConfidenceLevels.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(ConfidenceLevels_ArrayCountChanged);
               m_ConfidenceLevels.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(ConfidenceLevels_ArrayCountChanged);
            }

            OnPropertyChanged("ConfidenceLevels");
         }
      }

      public int ConfidenceLevelsListViewIndex
      {
         get { return m_ConfidenceLevelsListViewIndex; }
         set { m_ConfidenceLevelsListViewIndex = value; OnPropertyChanged("ConfidenceLevelsListViewIndex"); }
      }

      public int InterpolationWeightsListViewIndex
      {
         get { return m_InterpolationWeightsListViewIndex; }
         set { m_InterpolationWeightsListViewIndex = value; OnPropertyChanged("InterpolationWeightsListViewIndex"); }
      }

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      private void OnPropertyChanged(string prop)
      {
         // PropertyChanged is null while nothing is subscribed.
         if (PropertyChanged != null)
         {
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
         }
      }

      #region Event handling

      private void listviewTuningModules_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         // The UnselectAll calls in the other selection handlers raise this event with index -1;
         // this guard keeps those calls from clearing the grid again.
         if (this.listviewTuningModules.SelectedIndex >= 0)
         {
            this.gridModule.Children.Clear();
            this.listviewSkinWeights.UnselectAll();
            this.listviewConfidenceLevels.UnselectAll();

            // Names are matched exactly against the strings from AWBCommon.FaceAssistAWBModules;
            // "Dark\\Saturation" holds a literal backslash. An unmatched name leaves the grid
            // empty, since it was cleared above, and shows an error box.
            if ((this.listviewTuningModules.SelectedItem as string) == "Basic Tuning")
            {
               // The basic tuning and dark/saturation editors receive the whole root parameter,
               // while the two skin target editors receive a single child node.
               BasicTuning userControl = new BasicTuning(this.m_FaceAssistAWBParameter);
               this.gridModule.Children.Add(userControl);
               this.panelModule.Title = this.listviewTuningModules.SelectedItem as string;
            }
            else if ((this.listviewTuningModules.SelectedItem as string) == "Dark\\Saturation Pixel Threshold")
            {
               DarkSaturationPixelThreshold userControl = new DarkSaturationPixelThreshold(this.m_FaceAssistAWBParameter);
               this.gridModule.Children.Add(userControl);
               this.panelModule.Title = this.listviewTuningModules.SelectedItem as string;
            }
            else if ((this.listviewTuningModules.SelectedItem as string) == "Light Skin WB Target")
            {
               LightSkinWBTarget userControl = new LightSkinWBTarget(this.m_FaceAssistAWBParameter["lightSkinTargetPt"]);
               this.gridModule.Children.Add(userControl);
               this.panelModule.Title = this.listviewTuningModules.SelectedItem as string;
            }
            else if ((this.listviewTuningModules.SelectedItem as string) == "Dark Skin WB Target")
            {
               DarkSkinWBTarget userControl = new DarkSkinWBTarget(this.m_FaceAssistAWBParameter["darkSkinTargetPt"]);
               this.gridModule.Children.Add(userControl);
               this.panelModule.Title = this.listviewTuningModules.SelectedItem as string;
            }

            else
            {
               System.Windows.MessageBox.Show("Selected module is not supported", "Error");
            }

         }
      }

      private void listviewConfidenceLevels_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         // The index is stored before the check, so the property also reports -1 when the
         // selection is cleared.
         this.ConfidenceLevelsListViewIndex = this.listviewConfidenceLevels.SelectedIndex;
         if (this.ConfidenceLevelsListViewIndex >= 0)
         {
            this.gridModule.Children.Clear();
            // A row index maps directly to a child of the array, because
            // PopulateConfidenceLevelsListView adds one row per child in order; row 0 is titled
            // "Confidence Level 1".
            ConfidenceLevels confidenceLevels = new ConfidenceLevels(this.m_FaceAssistAWBParameter["confidenceLevel"][this.ConfidenceLevelsListViewIndex]);
            this.gridModule.Children.Add(confidenceLevels);
            this.panelModule.Title = "Confidence Level " + (this.ConfidenceLevelsListViewIndex+1).ToString();
            this.listviewTuningModules.UnselectAll();
            this.listviewSkinWeights.UnselectAll();

         }
      }

      private void listviewSkinWeights_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         this.InterpolationWeightsListViewIndex = this.listviewSkinWeights.SelectedIndex;
         if (this.InterpolationWeightsListViewIndex >= 0)
         {
            this.gridModule.Children.Clear();
            // Same mapping as for confidence levels: row 2 edits child 2 of "skinTypeInterpWeight"
            // and is titled "Interpolation Weight 3".
            InterpolationWeight interpolationWeight = new InterpolationWeight(this.m_FaceAssistAWBParameter["skinTypeInterpWeight"][this.InterpolationWeightsListViewIndex]);
            this.gridModule.Children.Add(interpolationWeight);
            this.panelModule.Title = "Interpolation Weight " + (this.InterpolationWeightsListViewIndex + 1).ToString();
            this.listviewTuningModules.UnselectAll();
            this.listviewConfidenceLevels.UnselectAll();

         }
      }
      #endregion Event handling


      #region Callbacks

      private void InterpolationWeights_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
      {
         // Labels are positional, so the list is rebuilt on every count change; going from 3
         // children to 2 leaves rows "Interpolation Weight 1" and "Interpolation Weight 2".
         // UnselectAll then makes the selection handler set the index to -1.
         this.PopulateInterpolationWeightsListView();
         this.listviewSkinWeights.UnselectAll();
      }

      private void ConfidenceLevels_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
      {
         // Rebuilds the "Level n" rows to match the new child count, then clears the selection so
         // the index property returns to -1.
         this.PopulateConfidenceLevelsListView();
         this.listviewConfidenceLevels.UnselectAll();
      }

      #endregion Callbacks

      #region Methods

      private void PopulateTuningModulesListView()
      {
         // ToList copies the module names into a list that is used as the ItemsSource.
         var tuningModules = AWBCommon.FaceAssistAWBModules.ToList();

         this.listviewTuningModules.ItemsSource = tuningModules;
      }



      private void PopulateInterpolationWeightsListView()
      {
         if (m_InterpolationWeights != null)
         {
            // This list is filled through Items rather than ItemsSource, so it must be cleared
            // before rows are added again.
            this.listviewSkinWeights.Items.Clear();

            int index = 1;
            // Each child only adds one numbered row, starting at 1; the child itself is not read.
            foreach (Parameter listItem in this.InterpolationWeights.Children)
            {
               string listViewItem = "Interpolation Weight "+ index;
               this.listviewSkinWeights.Items.Add(listViewItem);
               index++;
            }
         }
      }

      private void PopulateConfidenceLevelsListView()
      {
         if (m_ConfidenceLevels != null)
         {
            this.listviewConfidenceLevels.Items.Clear();

            int index = 1;
            foreach (Parameter listItem in this.ConfidenceLevels.Children)
            {
               string listViewItem = "Level " + index;
               this.listviewConfidenceLevels.Items.Add(listViewItem);
               index++;
            }
         }
      }
      #endregion Methods
   }
}
