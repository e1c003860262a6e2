/*
 * Shows buttons for every label of every trace file found under the model's target folder, for the
 * current ANR pass only, and paints the chosen label's heatmap on a canvas. The constructor parses
 * all passes once into per-pass lists, builds the button panel for the current pass, and
 * subscribes to the view model's pass changes, which rebuild the panel. Each button carries its
 * trace and label names in its own resources. The click handler uses them to look the trace up in
 * the current pass list, and it caches each heatmap by pass, trace and label so each one is built
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AnrTfGui;
using ANR;
using RalnoZa;
using DataModel.ISPCode;
using DataViewModel;

namespace AnrGui.Traces
{
    /// <summary>
    /// Interaction logic for AnrTracesView.xaml
    /// </summary>
    public partial class AnrTracesView : PassesDialog
    {
        protected AnrTracesVM TracesVM { get { return m_passesVM as AnrTracesVM; } set { m_passesVM = value; } }
        private readonly ANRModel m_model;
        /// <summary>
        /// One list of parsed traces per pass, indexed by the integer value of the Pass; every Pass
        /// value used in ParseTraces and as CurrPass must be below four.
        /// </summary>
        private readonly List<List<Trace>> m_tracesDict = new List<List<Trace>> { new List<Trace>(), new List<Trace>(), new List<Trace>(), new List<Trace>() };
        /// <summary>
        /// Tried in this order by GetDescriptorMatchingFile; the first one whose CanParse accepts a
        /// file parses it.
        /// </summary>
        private readonly TraceDescription[] m_traceDescriptions = new[] { TraceDescriptions.CYLPF_AVG_Y, TraceDescriptions.CYLPF_AVG_UV };
        /// <summary>
        /// Heatmap cache keyed by pass, then trace name, then label; nothing in this class removes
        /// entries.
        /// </summary>
        private readonly Dictionary<Pass, Dictionary<string, Dictionary<string, System.Windows.Media.Imaging.BitmapSource>>> m_heatmaps = new Dictionary<Pass, Dictionary<string, Dictionary<string, System.Windows.Media.Imaging.BitmapSource>>>();

        public AnrTracesView(ANRModel model)
        {
            m_model = model;
            TracesVM = new AnrTracesVM(model.AnrVM, null);
            // Parsing and panel building come after InitializeComponent because UpdateTracesPanel
            // adds to PanelTracesButtons and looks up styles and brushes from the XAML resources.
            InitializeComponent();
            ParseTraces();
            UpdateTracesPanel();
            DataContext = TracesVM;
            // SetPass rebuilds from TracesVM.CurrPass rather than from its argument, so the view
            // model must already hold the new pass when it raises this event.
            TracesVM.PassChanged += SetPass;
        }

        private void UpdateTracesPanel()
        {
            // Builds buttons for the current pass only; a later pass change rebuilds them.
            foreach (Trace trace in m_tracesDict[(int)TracesVM.CurrPass])
            {
                Label label = new Label
                {
                    Foreground = (Brush)FindResource("Brush.Panel.Forground"),
                    Content = trace.Name,
                    Margin = new Thickness(5)
                };
                PanelTracesButtons.Children.Add(label);

                foreach (string str in trace.Labels)
                {
                    Button button = new Button
                    {
                        Content = str,
                        Margin = new Thickness(5),
                        Height = 32,
                        FontWeight = FontWeights.Bold,
                        Foreground = Brushes.Tomato,
                        Style = (Style)FindResource("QButtonDarkSmall")
                    };
                    // The names go into the button's own resource dictionary so ButtonTrace_Click
                    // can read them back with FindResource, which searches the button first.
                    button.Resources[Resource.TRACE_NAME] = trace.Name;
                    button.Resources[Resource.LABEL_NAME] = str;
                    // Removing the handler before adding it keeps at most one Click handler on the
                    // button.
                    button.Click -= ButtonTrace_Click;
                    button.Click += ButtonTrace_Click;
                    PanelTracesButtons.Children.Add(button);
                }
            }
        }

        /// <summary>
        /// Keys for the per-button resource entries written in UpdateTracesPanel and read in
        /// ButtonTrace_Click.
        /// </summary>
        private enum Resource
        {
            TRACE_NAME,
            LABEL_NAME
        }

        private void ParseTraces()
        {
            // Without a loaded process image nothing is parsed, every pass list stays empty and
            // the panel shows no buttons.
            var desImage = m_model.ProcessImage?.First;

            if (desImage != null)
            {
                YCbCrDCImageReaderInfo info = new YCbCrDCImageReaderInfo(m_model.ProcessImage.YuvInfo);

                foreach (Pass pass in Enum.GetValues(typeof(Pass)))
                {
                    m_tracesDict[(int) pass].Clear();
                    // Each pass folder is named after the Pass value's name; a pass with no such
                    // folder keeps an empty list.
                    var folder = System.IO.Path.Combine(m_model.TargetFolder, $"{pass}");
                    if (!System.IO.Directory.Exists(folder)) continue;

                    // Width and height for this pass come from the image reader info and size
                    // every trace parsed from the folder.
                    var ycbcrInfo = info.ActualInfo[(int) pass];
                    var files = System.IO.Directory.GetFiles(folder);
                    foreach (var file in files)
                    {
                        var desc = GetDescriptorMatchingFile(file);
                        // Files that no descriptor accepts are skipped.
                        if (desc == null) continue;
                        m_tracesDict[(int)pass].Add(desc.ParseFile(file, ycbcrInfo.Width, ycbcrInfo.Height));
                    }
                }
            }
        }
        private TraceDescription GetDescriptorMatchingFile(string filePath)
        {
            // Returns null when no descriptor accepts the path.
            foreach (var desc in m_traceDescriptions)
                if (desc.CanParse(filePath))
                    return desc;
            return null;
        }

        public void SetPass(Pass pass)
        {
            // Buttons are reset and then removed, and the canvas is cleared so a heatmap from the
            // previous pass does not remain.
            PanelTracesButtons.Children
                .OfType<Button>()
                .ToList()
                .ForEach((button) => button.Foreground = Brushes.Tomato);

            PanelTracesButtons.Children.Clear();
            UpdateTracesPanel();

            CanvasTrace.Background = new ImageBrush();
        }

        private void StoreHeatmapInDict(Pass pass, string trace, string label, System.Windows.Media.Imaging.BitmapSource heatmap)
        {
            // Inner dictionaries are created on first use; an existing heatmap for the same key is
            // overwritten.
            if(!m_heatmaps.ContainsKey(pass))
            {
                m_heatmaps[pass] = new Dictionary<string, Dictionary<string, System.Windows.Media.Imaging.BitmapSource>>();
            }
            if (!m_heatmaps[pass].ContainsKey(trace))
            {
                m_heatmaps[pass][trace] = new Dictionary<string, System.Windows.Media.Imaging.BitmapSource>();
            }
            m_heatmaps[pass][trace][label] = heatmap;
        }

        private System.Windows.Media.Imaging.BitmapSource GetHeatmapFromDict(Pass pass, string trace, string label)
        {
            // Returns null if the pass, trace or label is missing at any level.
            if(m_heatmaps.ContainsKey(pass))
            {
                if(m_heatmaps[pass].ContainsKey(trace))
                {
                    if(m_heatmaps[pass][trace].ContainsKey(label))
                    {
                        return m_heatmaps[pass][trace][label];
                    }
                }
            }
            return null;
        }

        private void ButtonTrace_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;

            string traceName = button.FindResource(Resource.TRACE_NAME).ToString();
            string labelName = button.FindResource(Resource.LABEL_NAME).ToString();

            // Looks the trace up by name in the current pass; with duplicate names the first one
            // wins, and an unknown name leaves the canvas and buttons unchanged.
            var trace = m_tracesDict[(int)TracesVM.CurrPass].Find((candidate) => (candidate.Name == traceName));
            if (trace != null)
            {
                System.Windows.Media.Imaging.BitmapSource heatmap = GetHeatmapFromDict(TracesVM.CurrPass, traceName, labelName);
                // On a cache miss the heatmap is built once from the trace and kept for later
                // clicks on the same pass, trace and label.
                if(heatmap == null)
                {
                    heatmap = trace.GetHeatmap(labelName);
                    StoreHeatmapInDict(TracesVM.CurrPass, traceName, labelName, heatmap);
                }
                var brush = new ImageBrush(heatmap)
                {
                    AlignmentX = AlignmentX.Center,
                    AlignmentY = AlignmentY.Center,
                    Stretch = Stretch.Uniform
                };
                
                // Nearest-neighbour scaling keeps each heatmap cell a sharp block when the Uniform
                // stretch enlarges it.
                RenderOptions.SetBitmapScalingMode(CanvasTrace, BitmapScalingMode.NearestNeighbor);
                CanvasTrace.Background = brush;

                // Only the clicked button stays highlighted: all buttons are reset, then it turns
                // lime.
                PanelTracesButtons.Children
                    .OfType<Button>()
                    .ToList()
                    .ForEach((control) => control.Foreground = Brushes.Tomato);
                button.Foreground = Brushes.Lime;
            }
        }
    }
}
