/*
 * Shows a dialog that previews a noise-reduction model on an image and lets the user pick one of
 * five color slots. The constructor builds the view model from the ANR model and three color-map
 * controls, then defers image loading and binding until the UI has loaded. The input image and the
 * first processed output are kept as the two possible sources. Selecting a color, or any pass
 * change, copies that color's parameters into CnrModel and reruns it on the chosen source.
 */
namespace AnrGui
{
    using ANR;
    using AnrTfGui;
    using RalnoZa;
    using ChromatixFrameworkIPE;
    using DataModel;
    using DataModel.ISPCode;
    using DataModel.Xml;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Windows = System.Windows;

    /// <summary>
    /// Interaction logic for AnrCnrView.xaml
    /// </summary>
    public partial class AnrCnrView : PassesDialog
    {
        private ScalableImage m_anrInImage;
        private ScalableImage m_anrOutImage;

        /// <summary>
        /// Casts the base class's shared m_passesVM, so it yields null when that field holds any
        /// other view model type.
        /// </summary>
        private AnrCnrVM m_viewModel
        {
            get
            {
                return m_passesVM as AnrCnrVM;
            }

            set
            {
                m_passesVM = value;
            }
        }

        public AnrCnrView(ANRModel model)
        {
            InitializeComponent();
            m_viewModel = new AnrCnrVM(model.AnrVM, MinColorMap, AvgColorMap, MaxColorMap);

            // Delay execution until UI components have initialized
            Dispatcher.BeginInvoke(Windows.Threading.DispatcherPriority.Loaded, new Action(() =>
            {
                // The input is the first frame of ProcessImage; when there is none, neither image
                // is set and LoadLocalParams never runs CnrModel.
                ChromatixImageData image = (model as ChromatixIPEModel).ProcessImage?.First;
                if (image != null)
                {
                    ImageView.Init(m_viewModel.CnrModel, image);
                    m_anrInImage = new ScalableImage(image);

                    // Every step is null-conditional, and an empty ProcessedResultsList
                    // yields no processed image.
                    image = (model as ChromatixIPEModel).DCImageViewModel?.ProcessedResultsList?.FirstOrDefault()?.Output?.GetImage(0)?.First;
                    if (image != null)
                    {
                        m_anrOutImage = new ScalableImage(image);
                    }
                }

                m_viewModel.Init();

                DataContext = m_viewModel;
                ImageView.DataContext = m_viewModel;

                LoadLocalParams(ColorIndex.Color0);
                // The first load is called directly; after this, every pass change resets the
                // selection to Color0 and reloads.
                m_viewModel.PassChanged += ViewModel_PassChanged;
            }));
        }

        private void ViewModel_PassChanged(Pass pass)
        {
            LoadLocalParams(ColorIndex.Color0);
        }

        /// <summary>
        /// Sets CurrColor first, then reads the per-color arrays at m_viewModel.Index; with zero
        /// colors it stops after recording the selection.
        /// </summary>
        private void LoadLocalParams(ColorIndex colorIndex)
        {
            m_viewModel.CurrColor = colorIndex;

            if (m_viewModel.number_of_colors.Value == 0)
            {
                return;
            }

            m_viewModel.CnrModel.IsSatMode = m_viewModel.IsSatMode;
            m_viewModel.CnrModel.TransitionRatio = m_viewModel.transition_ratio.GetValue(m_viewModel.Index);
            m_viewModel.CnrModel.BoundaryWeight = m_viewModel.boundary_weight.GetValue(m_viewModel.Index);
            if (m_anrInImage != null)
            {
                // The output image is used only when input_select is on and one exists; otherwise
                // the input image is used.
                m_viewModel.CnrModel.ImageData = m_viewModel.input_select.ValueBool && m_anrOutImage != null ? m_anrOutImage : m_anrInImage;
                m_viewModel.CnrModel.Run(true);
            }
        }

        /// <summary>
        /// Each color button calls the same loader with its own slot.
        /// </summary>
        private void ButtonColor0_Click(object sender, Windows.RoutedEventArgs e) => LoadLocalParams(ColorIndex.Color0);

        private void ButtonColor1_Click(object sender, Windows.RoutedEventArgs e) => LoadLocalParams(ColorIndex.Color1);

        private void ButtonColor2_Click(object sender, Windows.RoutedEventArgs e) => LoadLocalParams(ColorIndex.Color2);

        private void ButtonColor3_Click(object sender, Windows.RoutedEventArgs e) => LoadLocalParams(ColorIndex.Color3);

        private void ButtonColor4_Click(object sender, Windows.RoutedEventArgs e) => LoadLocalParams(ColorIndex.Color4);
    }
}
