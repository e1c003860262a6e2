/*
 * Main view for the block. It shows the trigger parameter tree in TriggerPointsEditor, and
 * clicking a trigger opens a second column with that trigger's parameters and makes it the model's
 * selected trigger. Load is the shared refresh path, run on create, on session change and whenever
 * the root's array count changes. It re-initialises the model and collapses the detail column.
 * OnDestroy removes the handlers that Load attached.
 */
using System;
using RalnoZa;
using ChromatixFramework;
using System.Windows;
using System.Windows.Controls;

namespace BPCBCC
{
    /// <summary>
    /// Interaction logic for BadPixelView.xaml
    /// </summary>
    public partial class BadPixelView : ChromatixView
    {
        private BPCBCCModel m_model = null;

        public BadPixelView()
        {
            InitializeComponent();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            
            // Handlers are detached only while the editor exists, and the root event only while
            // both model and root are set.
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;

                if (m_model != null)
                {
                    if (m_model.TriggerParameterRoot != null)
                    {
                        m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                    }

                    m_model = null;
                }
                TriggerPointsEditor.Parameter = null;
            }
        }

        private void Load()
        {
            m_model = Model as BPCBCCModel;
            m_model.Init();

            // A width of zero hides the detail column, so every reload closes the previous
            // trigger's details until another trigger is clicked.
            GridLength width = new GridLength(0);
            Column2.Width = width;

            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                // Removing before adding keeps exactly one subscription, because Load runs
                // repeatedly on the same view.
                TriggerPointsEditor.ButtonClicked -= TriggerPointsEditor_ButtonClicked;
                TriggerPointsEditor.ButtonClicked += TriggerPointsEditor_ButtonClicked;

                m_model.TriggerParameterRoot.ArrayCountChanged -= TriggerParameterRoot_ArrayCountChanged;
                m_model.TriggerParameterRoot.ArrayCountChanged += TriggerParameterRoot_ArrayCountChanged;
            }
        }
        private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Invoke runs Load on the application's dispatcher thread, which owns the UI elements
            // Load changes, and blocks until it finishes.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Load();
            }));
        }

        public override void OnCreate()
        {
            m_model = Model as BPCBCCModel;
            BPCBCCBlock module = m_model.Module as BPCBCCBlock;

            // Pipeline
            if (module != null && module.Pipeline == ParameterConfig.SelectorGroup.IFE)
            {
                // For the IFE pipeline, image loading and simulation are hidden, and Hidden still
                // reserves the buttons' layout space.
                buttonLoadImage.Visibility = Visibility.Hidden;
                buttonSimulate.Visibility = Visibility.Hidden;
            }

            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }
        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                // Auto width reopens the column that Load collapsed to zero.
                Column2.Width = GridLength.Auto;
                // This trigger becomes the one passed to loadImage; for version 5.0.0 it also
                // creates fresh image data.
                m_model.SetCurrentTriggerParameter(p);
                ParameterDataGrid.Parameter = p;

            }
        }

        private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Loads a MIPI raw tuning image as 10-bit Bayer for the selected trigger. A null
            // result leaves the model and display unchanged.
            ChromatixImage ci = Service.ISP.loadImage(Module, ImageFileFormat.MIPI_RAW, ImageType.Tuning, m_model.SelectedTriggerParameter, true, false, false, ImageDataFormat.BAYER_10);
            if (ci != null)
            {
                m_model.SetImage(ci);
                Service.ShowImage(Module, ci, ImageMarkerType.None, true, true);
            }
        }

        private void buttonSimulate_Click(object sender, RoutedEventArgs e)
        {
            foreach(Parameter p in m_model.TriggerParameterRoot)
            {
                
            }
        }
    }
}
