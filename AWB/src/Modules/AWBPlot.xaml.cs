/*
 * A WPF user control that plots auto white balance tuning data from a parameter tree onto chart
 * controls, and can also show AWB statistics read from a JPEG's metadata. The constructor takes
 * the AWB header node, builds the project chart from the reference points, dual camera sync custom
 * points, triangle mesh and distance weight vectors, and makes it the active chart. Loading an
 * image creates two separate chart instances from metadata viewers: one is shown alone, and the
 * other also receives the project data. The radio buttons swap which chart sits in the grid. The
 * index properties and the DistanceWeights setter redraw colour zones on whichever chart is
 * active, and the annotations object is kept pointing at that chart.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.IO;
using RalnoZa;
using ChromatixFramework;
using System.ComponentModel;


namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBPlot.xaml
    /// </summary>
    public partial class AWBPlot : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Chart names identify which chart is active; the DistanceWeights setter compares against
        /// the image name so it does not draw weight vectors on the image-only chart.
        /// </summary>
        private const string PROJECT_CHART_NAME = "Project";
        private const string IMAGE_CHART_NAME = "Image";
        private const string COMBINED_CHART_NAME = "Combined";

        #region Private member variables

        /// <summary>
        /// Root of the AWB parameter tree; every plotting method does nothing while it is null,
        /// which is the case when the constructor received a null node.
        /// </summary>
        private Parameter m_AWBParameter;
        private Parameter m_ReferencePoints;
        private Parameter m_TriangleGainAdjust;
        /// <summary>
        /// Custom reference point list under the dual camera sync node; its Modified event redraws
        /// the blue square scatter line on the project chart.
        /// </summary>
        private Parameter m_DualCamSyncCustomRefPts;

        private ChartLine m_TriangleMeshLine;
        /// <summary>
        /// Lines returned by the chart for the distance weight vectors, one per colour passed in.
        /// </summary>
        private ChartLine[] m_DistanceWeightLines;

        private ChartControl m_ImageChart;
        private ChartControl m_ProjectChart;
        private ChartControl m_CombinedChart;
        /// <summary>
        /// Chart currently placed in grid; colour zone plotting, clearing and the annotations all
        /// act on it.
        /// </summary>
        private ChartControl m_ActiveChart;

        /// <summary>
        /// Selected element indices into the zone arrays of the parameter tree; a negative value
        /// means no zone is drawn.
        /// </summary>
        private int m_MisleadingColorZoneIndex;
        private int m_DetectionZoneIndex;
        private int m_MisleadingColorZoneV2Index;
        private int m_DetectionZoneV2Index;
        private int m_SceneAnalyzerIndex;
        private int m_SADetectionZoneIndex;
        private int m_SATargetPointIndex;

        private ChartLine m_MisleadingColorZoneLine; // Currently plotted misleading colour zone
        private ChartLine m_DetectionZoneLine; // Currently plotted detection zone
        private ChartLine m_SADetectionZoneLine; // Currently plotted SA detection zone
        /// <summary>
        /// Currently plotted scene analyzer target point, removed with the other zone lines before
        /// a new one is drawn.
        /// </summary>
        private ChartLine m_SATargetPointLine;

        private ChartAnnotations m_Annotations;
        /// <summary>
        /// Backing field for DistanceWeights; PlotDistanceWeightVectors fills it directly, so the
        /// property setter and its redraw are not triggered.
        /// </summary>
        private DistanceWeightVector m_DistanceWeights;
        #endregion

        /// <summary>
        /// Constructor called by ColorDataCorrection module
        /// </summary>
        /// <param name="parameter">AWB header node</param>
        /// <param name="sceneAnalyzerActiveVersion">Scene Analyzer active version</param>
        public AWBPlot(Parameter parameter, int sceneAnalyzerActiveVersion)
        {
            InitializeComponent();
            // Binding to itself lets the XAML bind to this control's public properties.
            this.DataContext = this;
            if (parameter != null)
            {
                m_AWBParameter = parameter;
                SceneAnalyzerActiveVersion = sceneAnalyzerActiveVersion;

                // The subscription is made before PlotProjectData, so edits to these points after
                // construction redraw the dual cam line on the project chart.
                m_DualCamSyncCustomRefPts = m_AWBParameter["dualcamSyncV1"]["customRefPt"]["refPt"];
                m_DualCamSyncCustomRefPts.Modified += new EventHandler(DualCamSyncCustomRefPts_Modified);

                m_Annotations = new ChartAnnotations();

                // With null, PlotDistanceWeightVectors builds the weights from the tree. The
                // setter tests for null first, so it does not read ActiveChart, which is still
                // unset here.
                DistanceWeights = null;
                PlotProjectData();
                // Set after plotting, so the annotations are attached to the freshly created
                // project chart.
                ActiveChart = m_ProjectChart;
            }
        }
        #region Properties

        private ChartControl ActiveChart
        {
            get
            {
                return m_ActiveChart;
            }
            set
            {
                m_ActiveChart = value;
                if (m_Annotations != null)
                {
                    // Keeps the annotations on the chart that is currently displayed.
                    m_Annotations.Chart = ActiveChart;
                }
            }
        }

        public int MisleadingColorZoneIndex
        {
            get
            {
                return m_MisleadingColorZoneIndex;
            }
            set
            {
                m_MisleadingColorZoneIndex = value;
                // If it is -1 we don't need to plot anything
                if (m_MisleadingColorZoneIndex >= 0)
                {
                    // Clearing first removes every zone and target point line from the active
                    // chart, so only one zone kind is shown at a time. For example, setting 2
                    // removes any detection zone line and draws element 2 of the V1 misleading
                    // colour zone array.
                    ClearColourZonesFromPlot();
                    PlotMisleadingColorZone(ActiveChart);
                }
            }
        }

        public int DetectionZoneIndex
        {
            get
            {
                return m_DetectionZoneIndex;
            }
            set
            {
                m_DetectionZoneIndex = value;
                // Same pattern as MisleadingColorZoneIndex, drawing element n of the V1 detection
                // zone array.
                if (m_DetectionZoneIndex >= 0)
                {
                    ClearColourZonesFromPlot();
                    PlotMisleadingColorDetectionZone(ActiveChart);
                }
            }
        }

        public int MisleadingColorZoneV2Index
        {
            get
            {
                return m_MisleadingColorZoneV2Index;
            }
            set
            {
                m_MisleadingColorZoneV2Index = value;
                // If it is -1 we don't need to plot anything
                if (m_MisleadingColorZoneV2Index >= 0)
                {
                    ClearColourZonesFromPlot();
                    PlotMisleadingColorZoneV2(ActiveChart);
                }
            }
        }

        public int DetectionZoneV2Index
        {
            get
            {
                return m_DetectionZoneV2Index;
            }
            set
            {
                m_DetectionZoneV2Index = value;
                // Same pattern again, drawing element n of the V2 detection zone array.
                if (m_DetectionZoneV2Index >= 0)
                {
                    ClearColourZonesFromPlot();
                    PlotMisleadingColorV2DetectionZone(ActiveChart);
                }
            }
        }

        public int SceneAnalyzerIndex
        {
            get
            {
                return m_SceneAnalyzerIndex;
            }
            set
            {
                // Only stored. It selects the scene analyzer entry read by the SA detection zone
                // and target point plots, so it must be set before SADetectionZoneIndex or
                // SATargetPointIndex.
                m_SceneAnalyzerIndex = value;
            }
        }

        /// <summary>
        /// 1 or 2 selects the V1 or V2 scene analyzer arrays; with any other value the SA plots
        /// draw nothing.
        /// </summary>
        public int SceneAnalyzerActiveVersion { get; set; }

        public int SADetectionZoneIndex
        {
            get
            {
                return m_SADetectionZoneIndex;
            }
            set
            {
                m_SADetectionZoneIndex = value;
                // Draws zone SADetectionZoneIndex of scene analyzer entry SceneAnalyzerIndex after
                // clearing the other zone lines.
                if (m_SADetectionZoneIndex >= 0)
                {
                    ClearColourZonesFromPlot();
                    PlotSceneAnalyzerDetectionZone(ActiveChart);
                }
            }
        }

        public int SATargetPointIndex
        {
            get
            {
                return m_SATargetPointIndex;
            }
            set
            {
                m_SATargetPointIndex = value;
                if (m_SATargetPointIndex >= 0)
                {
                    ClearColourZonesFromPlot();
                    PlotSceneAnalyzerTargetPoint(ActiveChart);
                }
            }
        }

        public DistanceWeightVector DistanceWeights
        {
            get
            {
                return m_DistanceWeights;
            }
            set
            {
                m_DistanceWeights = value;
                // A new vector is drawn on the project or combined chart, and every zone line
                // present is rebuilt against it, since zone data is built from the weights. The
                // image-only chart is left unchanged.
                if (m_DistanceWeights != null && ActiveChart.Name != IMAGE_CHART_NAME)
                {
                    PlotDistanceWeightVectors(ActiveChart);
                    UpdateDistanceWeightVectorDependencies(ActiveChart);
                }
            }
        }

        #endregion

        /// <summary>
        /// Raises PropertyChanged for the named property when any handler is attached.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        private void buttonOpenImage_Click(object sender, RoutedEventArgs e)
        {
            // Null means the dialog was cancelled or the chosen file did not have a JPEG
            // extension.
            string imagePath = CreateOpenFileDialog();
            if (imagePath != null)
            {
                // The image and combined views stay disabled until GetAWBMetadataFromImage has
                // built their charts. The project view is selected because the image charts are
                // about to be replaced.
                buttonPlot.IsEnabled = false;
                radiobuttonImage.IsEnabled = false;
                radiobuttonBoth.IsEnabled = false;

                // Change to projectview if it's previously set to imageview or combined view
                if (radiobuttonProject.IsChecked == false)
                    radiobuttonProject.IsChecked = true;

                // Update image path in text box
                textBoxImagePath.Text = imagePath;

                //Plot graph for image
                GetAWBMetadataFromImage(imagePath);
            }
        }        

        private void textBoxImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit invalidates the loaded image charts, so Plot and the two image views are
            // disabled and the project view is selected. Plot is re-enabled only when the text
            // names an existing file ending in .jpg, .jpeg, .JPG or .JPEG; a mixed-case ending
            // such as .Jpg keeps it disabled. Setting the text from buttonOpenImage_Click also
            // runs this handler before the metadata is read.
            buttonPlot.IsEnabled = false;

            if (radiobuttonProject.IsChecked == false)
                radiobuttonProject.IsChecked = true;

            radiobuttonImage.IsEnabled = false;
            radiobuttonBoth.IsEnabled = false;

            if (textBoxImagePath.Text != null)
            {
                string filePath = textBoxImagePath.Text;
                if (File.Exists(filePath))
                {
                    if (filePath.EndsWith(".jpg") || filePath.EndsWith(".jpeg") || filePath.EndsWith(".JPG") || filePath.EndsWith(".JPEG"))
                    {
                        buttonPlot.IsEnabled = true;
                    }
                }
            }
        }

        private void buttonPlot_Click(object sender, RoutedEventArgs e)
        {
            // Reads metadata from whatever path is in the text box; the button is enabled only by
            // the text change handler or after a successful load.
            string imagePath = textBoxImagePath.Text;
            GetAWBMetadataFromImage(imagePath);
        }

        private void buttonAnnotations_Click(object sender, RoutedEventArgs e)
        {
            // Shows the shared annotations object, which ActiveChart keeps attached to the
            // displayed chart.
            ModuleManager.Instance.ShowControl(null, "Annotations", m_Annotations, false);
        }

        #region Radio button check handlers

        private void radiobuttonProject_Checked(object sender, RoutedEventArgs e)
        {
            // grid may be null while the XAML is still being built, and then nothing is plotted.
            // Otherwise a new project chart replaces the old one, so zone lines drawn on the
            // previous project chart are not carried over.
            if (grid != null)
            {
                PlotProjectData();
                ActiveChart = m_ProjectChart;
            }
        }

        private void radiobuttonImage_Checked(object sender, RoutedEventArgs e)
        {
            // Possible only after an image was loaded; the image chart is shown as it is, without
            // project data.
            if (m_ImageChart != null)
            {
                ActiveChart = m_ImageChart;
                grid.Children.Clear();
                grid.Children.Add(m_ImageChart);
            }
        }

        private void radiobuttonBoth_Checked(object sender, RoutedEventArgs e)
        {
            if (m_CombinedChart != null)
            {
                // Project reference points, mesh and weight vectors are added to the combined
                // chart each time this view is checked.
                PlotAWBReferencePoints(m_CombinedChart);
                PlotAWBTriangleMesh(m_CombinedChart);
                PlotDistanceWeightVectors(m_CombinedChart);

                ActiveChart = m_CombinedChart;
                grid.Children.Clear();
                grid.Children.Add(m_CombinedChart);
            }
        }

        #endregion

        #region Update handlers

        private void DualCamSyncCustomRefPts_Modified(object sender, EventArgs e)
        {
            // Redraws the scatter line from the current parameter values.
            PlotDualCamSyncCustomRefPts();
        }

        #endregion

        #region Plotting functions

        private void PlotAWBReferencePoints(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                // Reads the reference points from the tree on each call, so the plot reflects the
                // current parameter values.
                m_ReferencePoints = m_AWBParameter["refPtV1"];
                ReferencePoints refPts = new ReferencePoints(m_ReferencePoints);
                if (refPts != null)
                {
                    ChartLine refPointsLine = chart.AddReferencePoints(refPts, QCColor.Red, "Reference Points (Project)", 3, null);
                }
            }
        }

        private void PlotDualCamSyncCustomRefPts()
        {
            if (m_AWBParameter != null)
            {
                // Any old line is removed and its Show state carried over to the new line, so a
                // line the user hid stays hidden after a redraw. The first time, the line is drawn
                // hidden.
                bool show = false;

                // Always works on the project chart, whichever chart is active.
                ChartLine dualCamRefPtsLine = m_ProjectChart.GetLine("Dual Cam Sync Custom Ref Points");
                if (dualCamRefPtsLine != null)
                {
                    show = dualCamRefPtsLine.Show;
                    m_ProjectChart.RemoveLine(dualCamRefPtsLine);
                }

                dualCamRefPtsLine = m_ProjectChart.AddLine(LineType.Scatter, QCColor.Blue, QCColor.Blue, "Dual Cam Sync Custom Ref Points", MarkerType.Square, 4, null, false);
                if (dualCamRefPtsLine != null)
                {
                    dualCamRefPtsLine.Show = show;

                    if (m_DualCamSyncCustomRefPts != null)
                    {
                        foreach (Parameter p in m_DualCamSyncCustomRefPts)
                        {
                            // Each element contributes one point, with its rg value as x and its
                            // bg value as y.
                            PointD point = new PointD(p["point"]["rg"].DoubleValue, p["point"]["bg"].DoubleValue);
                            dualCamRefPtsLine.AddPoint(null, point, null, null, true, null, true);
                        }
                    }

                    m_ProjectChart.Zoom100();
                }
            }
        }

        private void PlotAWBTriangleMesh(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                m_TriangleGainAdjust = m_AWBParameter["triglGAV1"];
                AWBTriangleMesh mesh = new AWBTriangleMesh(m_TriangleGainAdjust);
                // Mesh built from the triangle gain adjust node, drawn in orange and black.
                m_TriangleMeshLine = chart.AddTriangleMesh(mesh, QCColor.Orange, QCColor.Black, "Triangle Mesh", null);
            }
        }

        private void PlotDistanceWeightVectors(ChartControl chart)
        {
            // When no weights were supplied through DistanceWeights, they are built from the
            // reference points and the distance weight node, with -1 as the third argument. They
            // are kept in the backing field so later zone plots use the same vector.
            if (DistanceWeights == null && m_AWBParameter != null)
            {
                Parameter referencePointNode = m_AWBParameter["refPtV1"];
                Parameter DistanceWeightNode = m_AWBParameter["SFDistWVV1"];
                ReferencePoints ReferencePoints = new ReferencePoints(referencePointNode);
                m_DistanceWeights = new DistanceWeightVector(DistanceWeightNode, ReferencePoints, -1);
            }

            // One colour per line in the returned array, four in all.
            QCColor[] color = { QCColor.Red, QCColor.Green, QCColor.Blue, QCColor.Purple };

            // Return array must have 4 element
            m_DistanceWeightLines = chart.AddDistanceWeightVector(DistanceWeights, color, "Distance Weight Vector", 3, null);

        }

        private void PlotMisleadingColorZone(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                // Element MisleadingColorZoneIndex of the V1 misleading colour zone array; its
                // zoneConfigData.zoneType picks the zone shape.
                Parameter misleadingColorZoneV1 = m_AWBParameter["SFMLCZV1"]["MLCZ"][MisleadingColorZoneIndex];
                ColorZone.ZoneType misColorZoneType = GetAWBZoneType(m_AWBParameter["SFMLCZV1"]["MLCZ"][MisleadingColorZoneIndex]["zoneConfigData"]["zoneType"]);

                if (misleadingColorZoneV1 != null)
                {
                    // Zone geometry is built with the current distance weights, which is why a
                    // change of weights rebuilds these lines.
                    ColorZoneData misColorZoneData = new ColorZoneData(misleadingColorZoneV1, DistanceWeights, misColorZoneType);
                    m_MisleadingColorZoneLine = chart.AddColorZone(misColorZoneData, QCColor.Black, "Misleading Color Zones", null);
                    int[] index = { 0 }; // Select the first zone
                    chart.SelectColorZones(m_MisleadingColorZoneLine, index);
                }
            }
        }

        private void PlotMisleadingColorZoneV2(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                Parameter misleadingColorZoneV2 = m_AWBParameter["SFMLCZV2"]["MLCZV2"][MisleadingColorZoneV2Index];
                ColorZone.ZoneType misColorZoneType = GetAWBZoneType(m_AWBParameter["SFMLCZV2"]["MLCZV2"][MisleadingColorZoneV2Index]["zoneConfigData"]["zoneType"]);

                if (misleadingColorZoneV2 != null)
                {
                    ColorZoneData misColorZoneData = new ColorZoneData(misleadingColorZoneV2, DistanceWeights, misColorZoneType);
                    // Stored in the same field as the V1 zone, so ClearColourZonesFromPlot removes
                    // whichever version was drawn last.
                    m_MisleadingColorZoneLine = chart.AddColorZone(misColorZoneData, QCColor.Black, "Misleading Color Zones V2", null);
                    int[] index = { 0 }; // Select the first zone
                    chart.SelectColorZones(m_MisleadingColorZoneLine, index);
                }
            }
        }

        private void PlotMisleadingColorDetectionZone(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                Parameter detectionZoneV1 = m_AWBParameter["SFMLCZV1"]["detectionZone"][DetectionZoneIndex];
                ColorZone.ZoneType detColorZoneType = GetAWBZoneType(m_AWBParameter["SFMLCZV1"]["detectionZone"][DetectionZoneIndex]["zoneConfigData"]["zoneType"]);

                if (detectionZoneV1 != null)
                {
                    ColorZoneData detColorZoneData = new ColorZoneData(detectionZoneV1, DistanceWeights, detColorZoneType);
                    m_DetectionZoneLine = chart.AddColorZone(detColorZoneData, QCColor.Black, "Detection Zones", null);
                }
            }
        }

        private void PlotMisleadingColorV2DetectionZone(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                Parameter detectionZoneV2 = m_AWBParameter["SFMLCZV2"]["detectionZoneV2"][DetectionZoneV2Index];
                ColorZone.ZoneType detColorZoneType = GetAWBZoneType(m_AWBParameter["SFMLCZV2"]["detectionZoneV2"][DetectionZoneV2Index]["zoneConfigData"]["zoneType"]);

                if (detectionZoneV2 != null)
                {
                    ColorZoneData detColorZoneData = new ColorZoneData(detectionZoneV2, DistanceWeights, detColorZoneType);
                    // Shares m_DetectionZoneLine with the V1 detection zone, so only the last
                    // drawn one is tracked for clearing.
                    m_DetectionZoneLine = chart.AddColorZone(detColorZoneData, QCColor.Black, "Detection Zones V2", null);
                }
            }
        }

        private void PlotSceneAnalyzerDetectionZone(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                Parameter saDetectionZone = null;
                // Circular is the fallback shape. It stays in effect when the version is neither 1
                // nor 2, though then no zone is read and nothing is drawn.
                ColorZone.ZoneType saDetectionZoneType = ColorZone.ZoneType.CIRCULAR;

                if (1 == SceneAnalyzerActiveVersion)
                {
                    saDetectionZone = m_AWBParameter["SAGenV1DataArray"]["SAGenV1Data"][SceneAnalyzerIndex]["DetectionZone"][SADetectionZoneIndex];
                    saDetectionZoneType = GetAWBZoneType(m_AWBParameter["SAGenV1DataArray"]["SAGenV1Data"][SceneAnalyzerIndex]["DetectionZone"][SADetectionZoneIndex]["zoneConfigData"]["zoneType"]);
                }
                else if(2 == SceneAnalyzerActiveVersion)
                {
                    saDetectionZone = m_AWBParameter["SAGenV2DataArray"]["SAGenV2Data"][SceneAnalyzerIndex]["DetectionZoneV2"][SADetectionZoneIndex];
                    saDetectionZoneType = GetAWBZoneType(m_AWBParameter["SAGenV2DataArray"]["SAGenV2Data"][SceneAnalyzerIndex]["DetectionZoneV2"][SADetectionZoneIndex]["zoneConfigData"]["zoneType"]);
                }

                if (saDetectionZone != null)
                {
                    ColorZoneData saDetZoneData = new ColorZoneData(saDetectionZone, DistanceWeights, saDetectionZoneType);
                    m_SADetectionZoneLine = chart.AddColorZone(saDetZoneData, QCColor.Black, "SA Detection Zones", null);
                }
            }
        }

        private void PlotSceneAnalyzerTargetPoint(ChartControl chart)
        {
            if (m_AWBParameter != null)
            {
                Parameter saTargetPoint = null;

                if (1 == SceneAnalyzerActiveVersion)
                {
                    // Target adjustment node of the selected scene analyzer entry;
                    // SATargetPointIndex only decides whether it is drawn, not which node is read.
                    saTargetPoint = m_AWBParameter["SAGenV1DataArray"]["SAGenV1Data"][SceneAnalyzerIndex]["targetAdjustment"];
                }
                else if(2 == SceneAnalyzerActiveVersion)
                {
                    saTargetPoint = m_AWBParameter["SAGenV2DataArray"]["SAGenV2Data"][SceneAnalyzerIndex]["targetAdjustment"];
                }
                
                if (saTargetPoint != null)
                {
                    // Built without a zone type, unlike the zones above.
                    ColorZoneData saTargetPointData = new ColorZoneData(saTargetPoint, DistanceWeights);
                    m_SATargetPointLine = chart.AddColorZone(saTargetPointData, QCColor.Black, "SA Target Point", null);
                }
            }
        }
        #endregion

        private ColorZone.ZoneType GetAWBZoneType(Parameter parameter)
        {
            ColorZone.ZoneType zoneType = ColorZone.ZoneType.CIRCULAR;
            // Maps the stored zone type code: 0 is circular, 1 elliptical and 2 rectangular. Any
            // other code, such as 3, shows a warning and falls back to circular, so a zone is
            // still drawn.
            switch (parameter.IntValue)
            {
                case 0:
                    zoneType = ColorZone.ZoneType.CIRCULAR;
                    break;
                case 1:
                    zoneType = ColorZone.ZoneType.ELLIPTICAL;
                    break;
                case 2:
                    zoneType = ColorZone.ZoneType.RECTANGULAR;
                    break;
                default:
                    MessageBox.Show("Unsupported AWB zone type selected", "Warning");
                    break;
            }
            return zoneType;
        }

        private void ClearColourZonesFromPlot()
        {
            // Removes all four tracked zone lines from the active chart; the fields keep their
            // references afterward.
            if (ActiveChart != null)
            {
                if (m_MisleadingColorZoneLine != null)
                {
                    ActiveChart.RemoveLine(m_MisleadingColorZoneLine);
                }

                if (m_DetectionZoneLine != null)
                {
                    ActiveChart.RemoveLine(m_DetectionZoneLine);
                }

                if (m_SADetectionZoneLine != null)
                {
                    ActiveChart.RemoveLine(m_SADetectionZoneLine);
                }

                if (m_SATargetPointLine != null)
                {
                    ActiveChart.RemoveLine(m_SATargetPointLine);
                }
            }
        }

        private string CreateOpenFileDialog()
        {
            string filePath = null;
            OpenFileDialog m_DialogOpenFile = new OpenFileDialog();

            m_DialogOpenFile.Multiselect = false;
            // Only .jpg and .jpeg are offered. The extension is rechecked in lower case, so any
            // casing of those two is accepted here.
            m_DialogOpenFile.Filter = "Image files (*.jpg, *.jpeg)|*.jpg;*.jpeg";

            if (m_DialogOpenFile.ShowDialog() == true)
            {
                string fileExtension = Path.GetExtension(m_DialogOpenFile.FileNames[0]).ToLower();
                if (fileExtension == ".jpg" || fileExtension == ".jpeg")
                {
                    filePath = Path.GetFullPath(m_DialogOpenFile.FileNames[0]);
                }
            }

            return filePath;
        }

        private void GetAWBMetadataFromImage(string imagePath)
        {
            if (imagePath != null)
            {
                // This case check matches textBoxImagePath_TextChanged; other paths produce a
                // message instead of a load.
                if (imagePath.EndsWith(".jpg") || imagePath.EndsWith(".jpeg") || imagePath.EndsWith(".JPG") || imagePath.EndsWith(".JPEG"))
                {
                    // Loaded as Raw10 data; only the first image data block's metadata is used.
                    ChromatixImage image = ChromatixImage.Load(imagePath, null, ImageDataFormat.Raw10, true);
                    if (image != null)
                    {
                        ChromatixImageData data = image.GetFirstChromatixImageData();
                        if (data.Metadata != null)
                        {
                            // Get the statistics type to use as a tab name
                            string type = "";
                            // type stays empty for any format other than the two statistics
                            // formats, and that empty name is then passed to GetControl.
                            if (MetadataFormat.AWBStats == data.Metadata.Format)
                            {
                                type = "AWB Stats";
                            }
                            else if (data.Metadata.Format == MetadataFormat.AWBBayerGridStats)
                            {
                                type = "Bayer Grid Stats";
                            }


                            // Separate the metadata to different instance, so we can pass one of it to the metadataviewer in chromatix framework
                            MetadataViewer m_AWBInfoMetadataViewer = new MetadataViewer();
                            // Two viewers over the same metadata yield two distinct chart
                            // controls, so the image-only chart and the combined chart can be
                            // shown and drawn on independently.
                            m_AWBInfoMetadataViewer.Metadata = data.Metadata;

                            // Get AWB Info from both akcmetview and chromatixframework
                            MetadataViewer metaView = new MetadataViewer(data.Metadata);
                            m_AWBInfoMetadataViewer.SelectTab("AWB Info");
                            metaView.SelectTab("AWB Info");
                            m_ImageChart = m_AWBInfoMetadataViewer.GetControl("AWB Info", type) as ChartControl;
                            m_CombinedChart = metaView.GetControl("AWB Info", type) as ChartControl;
                            // Names are set so the DistanceWeights setter can tell the image-only
                            // chart from the others.
                            m_ImageChart.Name = IMAGE_CHART_NAME;
                            m_CombinedChart.Name = COMBINED_CHART_NAME;

                            // For whatever reason, directly removing the chart control from the grid doesn't remove it, so we have to do this roundabout method and remove from its parent
                            Grid gridImage = System.Windows.Media.VisualTreeHelper.GetParent(m_ImageChart) as Grid;
                            Grid gridCombined = System.Windows.Media.VisualTreeHelper.GetParent(m_CombinedChart) as Grid;
                            // A WPF element can have only one parent panel. The views are enabled
                            // only after both charts have left the viewers' grids, so the radio
                            // button handlers can add them to grid.
                            if (gridImage != null)
                            {
                                gridImage.Children.Remove(m_ImageChart);
                                gridCombined.Children.Remove(m_CombinedChart);
                                buttonPlot.IsEnabled = true;
                                radiobuttonImage.IsEnabled = true;
                                radiobuttonBoth.IsEnabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("No metadata information found in the image");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Only JPEG images can be opened");
                }
            }
        }

        private void PlotProjectData()
        {
            // A fresh chart on each call; the previous project chart and anything drawn on it are
            // dropped.
            m_ProjectChart = new ChartControl();
            m_ProjectChart.Name = PROJECT_CHART_NAME;

            PlotAWBReferencePoints(m_ProjectChart);
            // Must follow the assignment of m_ProjectChart, since this method draws on that field
            // rather than on a parameter.
            PlotDualCamSyncCustomRefPts();
            PlotAWBTriangleMesh(m_ProjectChart);
            PlotDistanceWeightVectors(m_ProjectChart);

            // Replaces whatever chart the grid held; callers set ActiveChart afterward.
            grid.Children.Clear();
            grid.Children.Add(m_ProjectChart);
        }

        private void UpdateDistanceWeightVectorDependencies(ChartControl chart)
        {
            // Each zone line is found by the name it was given in AddColorZone, then removed and
            // redrawn so its geometry uses the new weights. The redraw reads the stored index
            // properties, so a detection zone drawn with DetectionZoneIndex 3 is redrawn from
            // element 3.
            if (chart.GetLine("Misleading Color Zones") != null)
            {
                chart.RemoveLine(chart.GetLine("Misleading Color Zones"));
                PlotMisleadingColorZone(chart);
            }

            if (chart.GetLine("Detection Zones") != null)
            {
                chart.RemoveLine(chart.GetLine("Detection Zones"));
                PlotMisleadingColorDetectionZone(chart);
            }

            if (chart.GetLine("Misleading Color Zones V2") != null)
            {
                chart.RemoveLine(chart.GetLine("Misleading Color Zones V2"));
                PlotMisleadingColorZoneV2(chart);
            }

            if (chart.GetLine("Detection Zones V2") != null)
            {
                chart.RemoveLine(chart.GetLine("Detection Zones V2"));
                PlotMisleadingColorV2DetectionZone(chart);
            }

            if (chart.GetLine("SA Detection Zones") != null)
            {
                chart.RemoveLine(chart.GetLine("SA Detection Zones"));
                PlotSceneAnalyzerDetectionZone(chart);
            }

            if (chart.GetLine("SA Target Point") != null)
            {
                chart.RemoveLine(chart.GetLine("SA Target Point"));
                PlotSceneAnalyzerTargetPoint(chart);
            }
        }

        /// <summary>
        /// Declared for INotifyPropertyChanged and raised through OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
