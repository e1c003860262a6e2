/*
 * Runs the BLS tuning view. It binds the trigger-point editor to the module's core parameter.
 * Clicking a trigger makes it the model's current region and reveals the second column. Loading an
 * image converts it to the current region's input bit depth, then stores it on the region and
 * shows it. Simulate and Region Data act on that region's image and parameter. Load runs on
 * create, on session change, and whenever the trigger array's count changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RalnoZa;

namespace BLS
{
    using ChromatixView = ChromatixFramework.ChromatixView;
    using ChromatixImage = RalnoZa.ChromatixImage;

    using ImageFileFormat = RalnoZa.ImageFileFormat;
    using ImageType = RalnoZa.ImageType;
    using ImageMarkerType = RalnoZa.ImageMarkerType;
    using ImageDataFormat = RalnoZa.ImageDataFormat;

    /// <summary>
    /// Interaction logic for ISPModuleView.xaml
    /// </summary>
    public partial class BLSView : ChromatixView
    {
        /// <summary>
        /// Set by Load. The trigger click handler uses this cached reference, while the other
        /// handlers read Model each time.
        /// </summary>
        private BLSModel m_model = null;

        public BLSView()
        {
            InitializeComponent();
            // The drop-down item always loads and replaces the region's image.
            ButtoLoadImage.Add("Open Dialog...", null);
            ButtoLoadImage.ButtonClick += new RoutedEventHandler(ButtoLoadImage_Click);
            ButtoLoadImage.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(ButtoLoadImage_Click_DropDownItemSelected);
        }

        /// <summary>
        /// Callback raised by the framework when this view is about to be closed
        /// </summary>
        public override void OnDestroy()
        {
            // Detaches the editor first. Cleanup then drops the model's BLSData, and the Data
            // property creates an empty one if it is read again.
            if (TriggerPointsEditor != null)
            {
                TriggerPointsEditor.Parameter = null;
            }

            BLSModel model = Model as BLSModel;
            if (model != null)
                model.Cleanup();
        }

        /// <summary>
        /// Callback raised by the framework when this view is opened by the user
        /// </summary>
        public override void OnCreate()
        {
            Load();
        }

        /// <summary>
        /// Callback raised by the framework when this a Camera selection and session is chosen
        /// </summary>
        public override void OnSessionChanged(ChromatixFramework.ISessionService session)
        {
            Load();
        }


        private void Load()
        {
            m_model = Model as BLSModel;

            // Collapses the second column on every load. TriggerPointsEditor_ButtonClicked expands
            // it again once a trigger is chosen.
            GridLength width = new GridLength(0);
            Column2.Width = width;

            // Without a module parameter, the editor keeps what it had and no handlers are
            // attached.
            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                // Removing before adding keeps exactly one subscription per handler across
                // repeated loads. Removing with a new delegate instance works because delegates
                // compare equal by target and method.
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                m_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
                m_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);

            }
        }

        void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Dispatcher.Invoke runs Load on the UI thread and blocks the raiser until it
            // finishes, so the editor is rebound after the array grows or shrinks.
            Application.Current.Dispatcher.Invoke(new Action(delegate { Load(); }));
        }

        void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null)
            {
                Column2.Width = GridLength.Auto;
                // The model selects or creates the region for p and copies its bit depths onto the
                // block.
                m_model.SetCurrentTriggerParameter(p);
            }
        }

        #region Load Image

        private void ButtoLoadImage_Click(object sender, RoutedEventArgs e)
        {
            BLSModel model = Model as BLSModel;
            // The plain click loads only when the current region has no image yet; otherwise it
            // does nothing.
            if (model.InputImage == null)
            {
                ChromatixImage image = Service.ISP.loadImage(
                                    Module,
                                    ImageFileFormat.Raw12,
                                    ImageType.BayerChannel,
                                    model.Data.Region.RegionParameter,
                                    true,
                                    true,
                                    false,
                                   ImageDataFormat.BayerGRBG
                                    );

                if (image != null && model != null)
                {
                    // This needs a trigger to have been selected, so that the region has a data
                    // object. For example, after selection this reads 10 and passes it as the
                    // target depth for the 12-bit raw image.
                    ushort bpp = (ushort)model.Data.Region.BLSDataBase.GetInputBpp();
                    image.ConvertToBPP(bpp);
                    model.InputImage = image;
                    Service.ShowImage(Module, image, ImageMarkerType.None, true, true);
                }
            }
        }

        private void ButtoLoadImage_Click_DropDownItemSelected(object sender, RalnoZa.DropDownItemSelectedEventArgs e)
        {
            BLSModel model = Model as BLSModel;

            // Uses the same arguments as the plain click, except that the sixth flag is false
            // here.
            ChromatixImage image = Service.ISP.loadImage(
                                Module,
                                ImageFileFormat.Raw12,
                                ImageType.BayerChannel,
                                model.Data.Region.RegionParameter,
                                true,
                                false,
                                false,
                                ImageDataFormat.BayerGRBG
                                );

            if (image != null && model != null)
            {
                ushort bpp = (ushort)model.Data.Region.BLSDataBase.GetInputBpp();
                image.ConvertToBPP(bpp);
                model.InputImage = image;
                Service.ShowImage(Module, image, ImageMarkerType.None, true, true);
            }
        }

        #endregion

        #region Simulate

        private void ButtonSimulate_Click(object sender, RoutedEventArgs e)
        {
            BLSBlock block = Module as BLSBlock;
            BLSModel model = Model as BLSModel;

            // Uses the current region's image and parameter. The parameter stays null until a
            // trigger is chosen, and the image stays null until one is loaded for that region.
            block.SetupAndRunSimulation(model.InputImage, model.Data.Region.RegionParameter, true);
        }

        private void ButtonRegionData_Click(object sender, RoutedEventArgs e)
        {
            BLSModel model = Model as BLSModel;

            // Opens a separate non-modal window, 800 by 600, with a grid over the current region
            // parameter alone. Nothing happens before a trigger is chosen.
            if (model.Data.Region.RegionParameter != null)
            {
                System.Windows.Window windowRegionData = new Window();
                ParameterTreeDataGrid RegionDataGrid = new ParameterTreeDataGrid();

                Parameter[] Params = new Parameter[1];
                Params[0] = model.Data.Region.RegionParameter;

                RegionDataGrid.Parameters = Params;

                windowRegionData.Content = RegionDataGrid;

                windowRegionData.Width = 800;
                windowRegionData.Height = 600;

                windowRegionData.Show();
            }
        }
        #endregion
    }
}
