using System;
using System.IO;
using System.Windows.Controls;
using ChromatixFramework;
using ChromatixFramework.ChromatixProject;
using RalnoZa;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// The "PDLib Hardware 2PD Tuning" panel: draws the sensor's native PD pattern, taken from the
    /// PDAF configuration (PDConfigData) of the current scenario, and compiles it into the
    /// hardware patterns of chromatixPDLib (pixel extractor, line extractor, pixel separator and
    /// resamplers), which the tuning grid then shows. The image the pattern is drawn over, when
    /// the user opens one in the viewer, is kept in the session.
    /// </summary>
    public partial class AFPDLibImageViewControl : UserControl
    {
        private const string SessionModule = "AF";
        private const string SessionCategory = "PDLib";
        private const string SessionImage = "PatternImage";

        private Parameter m_PDLibParameter;
        private AFPDLibPatternCompiler m_PatternCompiler;

        public AFPDLibImageViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the pattern compiler for the given chromatixPDLib node and draws the sensor
        /// pattern. False when the current scenario holds no PDAF configuration with a native PD
        /// pattern; the compile button then stays disabled.
        /// </summary>
        public bool CreateUI(Parameter chromatixPDLib)
        {
            m_PDLibParameter = chromatixPDLib;
            ParameterSet pdafSet = FindPDAFConfigurationSet();
            if (pdafSet == null)
            {
                SensorPatternText.Text = "No PDAF configuration (PDConfigData) in the current scenario.";
                ChromatixMain.Log("[ERROR] AF PDLib: " + SensorPatternText.Text);
                return false;
            }

            try
            {
                camxpdafconfig100 pdafConfig = new camxpdafconfig100(pdafSet);
                if (pdafConfig.GetNativePattern(0) == null || pdafConfig.GetBufferPattern(0) == null)
                {
                    SensorPatternText.Text = "The PDAF configuration has no sensor mode with a PD pattern.";
                    ChromatixMain.Log("[ERROR] AF PDLib: " + SensorPatternText.Text);
                    return false;
                }
                m_PatternCompiler = new AFPDLibPatternCompiler(pdafConfig);
            }
            catch (Exception ex)
            {
                SensorPatternText.Text = "Invalid PDAF configuration: " + ex.Message;
                ChromatixMain.Log("[ERROR] AF PDLib: " + SensorPatternText.Text);
                return false;
            }

            uint imageX, imageY, blockCountX, blockCountY;
            double pixelDensity;
            m_PatternCompiler.GetSensorPatternValues(out imageX, out imageY, out pixelDensity, out blockCountX, out blockCountY);
            SensorPatternText.Text = "Sensor pattern " + imageX + " x " + imageY + ", " + blockCountX + " x " + blockCountY +
                                     " blocks, PD pixel density " + pixelDensity.ToString("0.####");
            ButtonCompile.IsEnabled = true;
            m_PatternCompiler.SensorPanelOnPaint(SensorPatternViewer);
            return true;
        }

        /// <summary>
        /// Reopens the image the pattern was last drawn over, if the project recorded one that
        /// still exists.
        /// </summary>
        public void LoadSession(Project project)
        {
            string path = project?.GetValue<string>(null, null, SessionModule, SessionCategory, SessionImage, null);
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                ChromatixImage image = ChromatixImage.Load(path);
                if (image != null)
                {
                    SensorPatternViewer.ImageData = image.GetFirstChromatixImageData();
                    SensorPatternViewer.FilePath = path;
                    m_PatternCompiler?.SensorPanelOnPaint(SensorPatternViewer);
                }
            }
        }

        /// <summary>
        /// Records the image the user opened in the viewer (none for the blank background).
        /// </summary>
        public void SaveSession(ISessionService session)
        {
            if (session != null && SensorPatternViewer.FilePath != null)
            {
                session.SetValue<string>(null, null, SessionModule, SessionCategory, SessionImage, SensorPatternViewer.FilePath);
            }
        }

        /// <summary>
        /// Shows the hardware patterns of chromatixPDLib, the values the compile writes.
        /// </summary>
        public void UpdateTuningGrid()
        {
            TuningGrid.Parameter = m_PDLibParameter?.Find("hardwarePattern");
        }

        private void ButtonCompile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            m_PatternCompiler.Compile();
            m_PatternCompiler.UpdateHWPatternParameters(m_PDLibParameter);

            uint width, height;
            m_PatternCompiler.GetOutputValues(out width, out height);
            OutputText.Text = "PD output " + width + " x " + height;
            ChromatixMain.Log("AF PDLib hardware pattern compiled, PD output " + width + " x " + height);
            UpdateTuningGrid();
        }

        private void SensorPatternViewer_ImageLoaded(object sender)
        {
            // The pattern is drawn again over the image the user opened.
            m_PatternCompiler?.SensorPanelOnPaint(SensorPatternViewer);
        }

        private void TuningGrid_ButtonClicked(object sender, Parameter parameter)
        {
            TuningGrid.Parameter = parameter;
        }

        /// <summary>
        /// The first parameter set of the current scenario that holds the PDAF configuration.
        /// </summary>
        private ParameterSet FindPDAFConfigurationSet()
        {
            ParameterScenario ps = ChromatixMain.Instance.Project?.CurrentProjectScenario?.ParameterScenario;
            if (ps != null)
            {
                for (int i = 0; i < ps.Count; i++)
                {
                    if (ps[i].FindAll("PDConfigData") != null)
                    {
                        return ps[i];
                    }
                }
            }
            return null;
        }
    }
}
