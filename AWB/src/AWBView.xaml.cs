/*
 * Finds the AWB tuning block in the current scenario, then builds a map from panel name to a
 * factory that creates that panel over its block. Choosing a list entry runs the factory once,
 * caches the control under its name and hands it to the host. The cache is dropped when the host
 * closes a control or the session changes, so the next choice builds a fresh panel. Panels report
 * selections through events that ShowOnPlot forwards to the cached AWB plot. Changing the scene
 * analyzer version rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using ChromatixFramework;
using ChromatixExtension.Modules;
using ChromatixExtension.Modules.AWBConvergence;
using ChromatixExtension.Modules.AWBOffTargetSimulation;
using ChromatixExtension.Modules.DistanceWeight;
using ChromatixExtension.Modules.DualCamSync;
using ChromatixExtension.Modules.FaceAssistAWB;
using ChromatixExtension.Modules.InitialTuningV2;
using ChromatixExtension.Modules.LEDFlash;
using RalnoZa;

namespace ChromatixExtension
{
    /// <summary>
    /// The AWB tab: lists the AWB tuning panels the current scenario's AWB tuning data
    /// (chromatix3A.ChromatixAWBTuningData) has, and opens the chosen one through the host. The
    /// tree view shows the same data as plain parameters. The scene analyzer version decides which
    /// scene analyzer entries are listed and what the AWB plot shows.
    /// </summary>
    public partial class AWBView : ChromatixView
    {
        /// <summary>
        /// Null when there is no scenario, no chromatix3A block or no ChromatixAWBTuningData;
        /// FillTuningModules then lists nothing.
        /// </summary>
        private Parameter m_AWBParameter;
        /// <summary>
        /// One grid is reused for every tree selection; only its Parameter changes.
        /// </summary>
        private readonly ParameterDataGrid m_ParameterDataGrid = new ParameterDataGrid();
        /// <summary>
        /// Holds only entries whose block was found, because Add skips null blocks; its keys become
        /// the list items.
        /// </summary>
        private readonly Dictionary<string, Func<Control>> m_TuningModules = new Dictionary<string, Func<Control>>();
        /// <summary>
        /// Controls already created, under the same names as m_TuningModules; ShowOnPlot finds the
        /// plot here.
        /// </summary>
        private readonly Dictionary<string, Control> m_OpenedModules = new Dictionary<string, Control>();

        public AWBView()
        {
            InitializeComponent();
            comboBoxSceneAnalyzerVersion.ItemsSource = AWBCommon.SceneAnalyzerVersions;
            comboBoxSceneAnalyzerVersion.SelectedIndex = 0;
        }

        /// <summary>
        /// The combo box index is 0-based and the version is 1-based: index 0 gives version 1.
        /// </summary>
        private int SceneAnalyzerVersion
        {
            get { return comboBoxSceneAnalyzerVersion.SelectedIndex + 1; }
        }

        public override void OnCreate()
        {
            // The first load goes through the same path as a later session change.
            OnSessionChanged(Service.Session);
        }

        public override void OnSessionChanged(ISessionService session)
        {
            // Cached panels edit the previous scenario's parameters, so they are forgotten and the
            // next choice builds new ones.
            m_AWBParameter = null;
            m_OpenedModules.Clear();
            if (Service.Session != null && Service.Session.CurrentProjectScenario != null)
            {
                ParameterScenario ps = Service.Session.CurrentProjectScenario.ParameterScenario;
                Parameter param3a = ps != null && ps.Parameters != null ? Array.Find(ps.Parameters, x => x.Name == "chromatix3A") : null;
                m_AWBParameter = param3a != null ? param3a.Find("ChromatixAWBTuningData") : null;
                // Only a chromatix3A block without AWB data is logged; a missing scenario or
                // missing chromatix3A is silent.
                if (param3a != null && m_AWBParameter == null)
                {
                    ChromatixMain.Log("[ERROR] AWB XSDs not detected");
                }
            }
            AWBParameterTreeDataGrid.Parameters = m_AWBParameter != null ? m_AWBParameter.Children : null;
            FillTuningModules();
        }

        public override void OnControlClosed(Control control)
        {
            // ToList copies the keys first, because removing from a Dictionary while enumerating
            // it throws.
            foreach (string name in m_OpenedModules.Where(x => x.Value == control).Select(x => x.Key).ToList())
            {
                m_OpenedModules.Remove(name);
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            m_OpenedModules.Clear();
            m_AWBParameter = null;
            m_ParameterDataGrid.Parameter = null;
            AWBParameterTreeDataGrid.Parameters = null;
        }

        /// <summary>
        /// Lists a panel only when the AWB data has the block it edits.
        /// </summary>
        private void FillTuningModules()
        {
            m_TuningModules.Clear();
            Parameter awb = m_AWBParameter;
            if (awb != null)
            {
                // The block only decides whether the entry is listed; CreateInitialTuning works on
                // m_AWBParameter.
                Add("Initial Tuning", awb.Find("refPtV1"), p => CreateInitialTuning());
                // The plot draws the reference points, the triangle mesh, the distance weights and
                // the dual camera custom reference points.
                Parameter customRefPt = awb.Find("dualcamSyncV1") != null ? awb["dualcamSyncV1"].Find("customRefPt") : null;
                bool plotData = awb.Find("triglGAV1") != null && awb.Find("SFDistWVV1") != null && customRefPt != null && customRefPt.Find("refPt") != null;
                // Passing null hides the plot unless all four blocks exist; SceneAnalyzerVersion
                // is read when the plot is opened, not now.
                Add("AWB Plot", plotData ? awb.Find("refPtV1") : null, p => new AWBPlot(awb, SceneAnalyzerVersion));
                Add("Reference Points", awb.Find("refPtV1"), p => new AWBReferencePoints(p));
                Add("Custom Reference Points", awb.Find("custRefPtV1"), p => new AWBCustomReferencePoints(p));
                Add("Triangle Gain Adjust", awb.Find("triglGAV1"), p => new TriangleGainAdjust(p));
                Add("Distance Weight", awb.Find("SFDistWVV1"), p =>
                {
                    DistanceWeight panel = new DistanceWeight(p);
                    // The plot is updated only if it is open when the event fires.
                    panel.DistanceWeightVectorChanged += weights => ShowOnPlot(plot => plot.DistanceWeights = weights);
                    return panel;
                });
                Add("Illuminant Weight", awb.Find("SFIlluWVV1"), p => new IlluminantWeight(p));
                Add("Stats Screening", awb.Find("SFStatScrV1"), p => new AWBStatsScreening(p));
                Add("Misleading Colour Zone", awb.Find("SFMLCZV1"), p =>
                {
                    MisleadingColourZone panel = new MisleadingColourZone(p);
                    panel.MisleadingColorZoneIndexChanged += index => ShowOnPlot(plot => plot.MisleadingColorZoneIndex = index);
                    panel.DetectionZoneIndexChanged += index => ShowOnPlot(plot => plot.DetectionZoneIndex = index);
                    return panel;
                });
                Add("Misleading Colour Zone V2", awb.Find("SFMLCZV2"), p =>
                {
                    AWBMisleadingColourZoneV2 panel = new AWBMisleadingColourZoneV2(p);
                    panel.MisleadingColorZoneIndexChanged += index => ShowOnPlot(plot => plot.MisleadingColorZoneV2Index = index);
                    panel.DetectionZoneIndexChanged += index => ShowOnPlot(plot => plot.DetectionZoneV2Index = index);
                    return panel;
                });
                Add("Advanced Gray World", awb.Find("SAAGWV1"), p => new AdvancedGrayWorld(p));

                // The version decides which array is read; version 1 reads SAGenV1DataArray, any
                // other value reads SAGenV2DataArray.
                Parameter sceneAnalyzers = SceneAnalyzerVersion == 1 ? awb.Find("SAGenV1DataArray") : awb.Find("SAGenV2DataArray");
                Parameter sceneAnalyzerData = sceneAnalyzers != null ? sceneAnalyzers.Find(SceneAnalyzerVersion == 1 ? "SAGenV1Data" : "SAGenV2Data") : null;
                // The null check is in the loop condition, so missing data lists no scene analyzer
                // entries.
                for (int i = 0; sceneAnalyzerData != null && i < sceneAnalyzerData.Count; i++)
                {
                    // The plot reads the zones and the target point of this scene analyzer, in its version.
                    int sceneAnalyzerIndex = i;
                    // Copies into locals so each factory keeps its own index and the version
                    // current at fill time. For example, version 2 and i = 1 give an entry named
                    // from SceneAnalyzerVersions[1] followed by " #1".
                    int version = SceneAnalyzerVersion;
                    Add(string.Format("{0} #{1}", AWBCommon.SceneAnalyzerVersions[SceneAnalyzerVersion - 1], i), sceneAnalyzerData[i], p =>
                    {
                        AWBSceneAnalyzer panel = new AWBSceneAnalyzer(p, version);
                        panel.SADetectionZoneIndexChanged += index => ShowOnPlot(plot =>
                        {
                            plot.SceneAnalyzerActiveVersion = version;
                            plot.SceneAnalyzerIndex = sceneAnalyzerIndex;
                            plot.SADetectionZoneIndex = index;
                        });
                        panel.SATargetPointIndexChanged += index => ShowOnPlot(plot =>
                        {
                            plot.SceneAnalyzerActiveVersion = version;
                            plot.SceneAnalyzerIndex = sceneAnalyzerIndex;
                            plot.SATargetPointIndex = index;
                        });
                        return panel;
                    });
                }

                // Listed under the first AWB block that has a weightSARanking child.
                Add("Decision Aggregator", FindBlockWith(awb, "weightSARanking"), p => new DecisionAggregator(p));
                Add("Face Assist", awb.Find("faceAssistV1"), p => new AWBFaceAssist(p));
                Add("Dual Camera Sync", awb.Find("dualcamSyncV1"), p => new AWBDualCamSync(p));
                // The flash block only gates the entry; the panel gets the whole AWB block.
                Add("LED Flash", awb.Find("flashDecV1"), p => new AWBLEDFlash(awb));
                Add("LCD Flash", awb.Find("lcdFlashV1"), p => new AWBLCDFlash(p));
                // Convergence and Off-Target Simulation pass awb itself, so they are listed
                // whenever AWB data exists.
                Add("Convergence", awb, p => new Modules.AWBConvergence.AWBConvergence(awb));
                // The first child whose name contains "skip", in any letter case.
                Add("Dynamic Skip Frame", Array.Find(awb.Children, x => x.Name.IndexOf("skip", StringComparison.OrdinalIgnoreCase) >= 0), p => new AWBDynamicSkipFrame(p));
                Add("Best Shot Mode", awb.Find("bestShotV1"), p => new AWBBestShotMode(p));
                Add("Manual White Balance", awb.Find("MWBGainV1"), p => new ManualWhiteBalance(p));
                Add("Initial Setting", awb.Find("initDataV1"), p => new AWBInitialSetting(p));
                Add("Sensor Calibration", FindBlockWith(awb, "goldenModuleCal"), p => new AWBSensorCalibration(p));
                // Works from the host service, not from a parameter.
                Add("Off-Target Simulation", awb, p => new AWBOffTargetSimulation(Service));
            }
            listViewTuningModules.ItemsSource = m_TuningModules.Keys.ToList();
        }

        private void Add(string name, Parameter parameter, Func<Parameter, Control> create)
        {
            // A null block leaves the panel out; a repeated name replaces the earlier factory.
            if (parameter != null)
            {
                // The lambda captures the block so creation waits until the entry is first chosen.
                m_TuningModules[name] = () => create(parameter);
            }
        }

        /// <summary>
        /// The AWB block that has a child of that name.
        /// </summary>
        private static Parameter FindBlockWith(Parameter awb, string childName)
        {
            return Array.Find(awb.Children, x => x.Find(childName) != null);
        }

        private Control CreateInitialTuning()
        {
            AWBInitialTuningV2 initialTuning = new AWBInitialTuningV2(m_AWBParameter, Service);
            // Without an ISP service the panel gets no LSC module.
            if (Service.ISP != null)
            {
                // The chart images are run through lens shading correction before measuring.
                ISPBlockModule lscModule = Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.IFE, ISPBlockID.LSC)
                    ?? Service.ISP.GetNonePostFilterISPModule(ParameterConfig.SelectorGroup.BPS, ISPBlockID.LSC);
                if (lscModule != null)
                {
                    initialTuning.LSCModule = lscModule;
                }
            }
            return initialTuning;
        }

        private void listViewTuningModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string name = listViewTuningModules.SelectedItem as string;
            // Ignores an empty selection and any name no longer in the map after a refill.
            if (name == null || !m_TuningModules.ContainsKey(name))
            {
                return;
            }
            try
            {
                Control control;
                // A panel is created once and reused until the host closes it or the session
                // changes.
                if (!m_OpenedModules.TryGetValue(name, out control))
                {
                    // Stored only after creation succeeds, so a factory that throws leaves nothing
                    // cached.
                    control = m_TuningModules[name]();
                    m_OpenedModules[name] = control;
                }
                Service.ShowControl(null, name, control, false);
            }
            catch (Exception ex)
            {
                // Errors from creating or showing a panel go to a message box titled with the
                // panel name.
                System.Windows.MessageBox.Show(ex.Message, name);
            }
        }

        private void comboBoxSceneAnalyzerVersion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no AWB data there is nothing to list, so the version change is ignored.
            if (m_AWBParameter != null)
            {
                FillTuningModules();
            }
        }

        private void AWBParameterTreeDataGrid_SelectedItemChanged(object sender, Parameter parameter)
        {
            if (parameter != null)
            {
                m_ParameterDataGrid.Parameter = parameter;
                // Every tree selection is shown in the same host slot, "AWB Tree View".
                Service.ShowControl(null, "AWB Tree View", m_ParameterDataGrid, false);
            }
        }

        /// <summary>
        /// Hands a panel's selection (zone, scene analyzer zone or target point, user distance
        /// weights) to the AWB plot when the plot is open.
        /// </summary>
        private void ShowOnPlot(Action<AWBPlot> show)
        {
            Control plot;
            // Does nothing when the plot is not open.
            if (m_OpenedModules.TryGetValue("AWB Plot", out plot))
            {
                // The cast holds because only the AWB Plot factory stores a control under this
                // name.
                show((AWBPlot)plot);
            }
        }
    }
}
