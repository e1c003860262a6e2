/*
 * WPF view that edits the downscaler fields of the project's scalar settings. Load runs on
 * creation and on session change. It caps width and height to the current sensor, restores saved
 * values from the session into the project settings, copies them into the controls and re-syncs
 * the block's enable state. Each value-changed handler writes one setting, mirrors it to the IFE
 * simulator config and saves all values to the session. The session entries are keyed by the
 * block's pipeline name and the "Downscalar" group.
 */
using System;
using System.Windows;
using ChromatixFramework;
using ChromatixProject = ChromatixFramework.ChromatixProject;
using RalnoZa;

namespace Downscalar
{
    public partial class DownscalarView : ChromatixView
    {
        public DownscalarView()
        {
            InitializeComponent();
        }

        public override void OnDestroy()
        {
            // Cleanup only nulls the model's data. The model's Data property creates a new, empty
            // one on next use.
            DownscalarModel model = Model as DownscalarModel;
            if (model != null)
            {
                model.Cleanup();
            }
        }

        public override void OnCreate()
        {
            // Creation and session changes share Load, so both paths restore and display the same
            // values.
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        void Load()
        {
            // The module is expected to be a DownscalarBlock. If the cast fails, the call at the
            // end of Load throws.
            DownscalarBlock module = Model.Module as DownscalarBlock;

            SensorData sensor = ChromatixMain.Instance.GetCurrentSensor();
            // The maxima are set before any values are restored or assigned, so the sensor limits
            // are already in place.
            textBoxOutLumaWidth.Maximum = sensor.Width;
            textBoxOutLumaHeight.Maximum = sensor.Height;
            // Restoring first means saved values, including lumaImgSizeChange, replace the
            // project's values before the controls read them.
            RestoreSession(Service.Session);

            // Update UI from chromatix parameters
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;
            textBoxOutLumaWidth.Value = setting.OutLumaWidth;
            textBoxOutLumaHeight.Value = setting.OutLumaHeight;
            textBoxv_cnt_init.Value = setting.V_cnt_init;
            textBoxh_cnt_init.Value = setting.H_cnt_init;
            textBoxrounding_option_h.Value = setting.Rounding_option_h;
            textBoxrounding_option_v.Value = setting.Rounding_option_v;

            // This runs after the restore, so the enable state follows the restored
            // lumaImgSizeChange. A stored "0" disables the block.
            module.UpdateEnable();
        }

        void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // Invoke runs Load on the UI thread and waits for it, because Load touches controls
            // and the event may arrive on another thread.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                Load();
            });
        }

        private void ButtonSimulate_Click(object sender, RoutedEventArgs e)
        {
            DownscalarBlock block = Module as DownscalarBlock;
            DownscalarModel mdl = Model as DownscalarModel;
            // The current region's image and parameter are passed. Both are null until a trigger
            // parameter has set up a region.
            block.SetupAndRunSimulation(mdl.InputImage, mdl.Data.Region.RegionParameter, true); // It will run current tab only
        }

        private void ButtonRegionData_Click(object sender, RoutedEventArgs e)
        {
            DownscalarModel mdl = Model as DownscalarModel;
            // A window opens only once a region parameter exists. Show makes it non-modal, and
            // each click opens another window.
            if (mdl.Data.Region.RegionParameter != null)
            {
                Window win = new Window();
                ParameterTreeDataGrid DataGrid = new ParameterTreeDataGrid();
                DataGrid.Parameters = new Parameter[] { mdl.Data.Region.RegionParameter };
                win.Content = DataGrid;
                win.Width = 800;
                win.Height = 600;
                win.Show();
            }
        }

        /// <summary>
        /// Every slider handler follows the same three steps: update the project setting, write the
        /// matching IFEMNDownScalerFullPath key in the IFE simulator config, then save the
        /// whole session. The (int) cast drops any fraction.
        /// </summary>
        private void textBoxOutLumaWidth_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.OutLumaWidth = (int)textBoxOutLumaWidth.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.OutLumaWidth", setting.OutLumaWidth.ToString());

            SaveSession(Service.Session);
        }
        private void textBoxOutLumaHeight_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.OutLumaHeight = (int)textBoxOutLumaHeight.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.OutLumaHeight", setting.OutLumaHeight.ToString());

            SaveSession(Service.Session);
        }
        private void textBoxh_cnt_init_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.H_cnt_init = (int)textBoxh_cnt_init.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.h_cnt_init", setting.H_cnt_init.ToString());

            SaveSession(Service.Session);
        }
        private void textBoxv_cnt_init_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.V_cnt_init = (int)textBoxv_cnt_init.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.v_cnt_init", setting.V_cnt_init.ToString());

            SaveSession(Service.Session);
        }
        private void textBoxrounding_option_h_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.Rounding_option_h = (int)textBoxrounding_option_h.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.rounding_option_h", setting.Rounding_option_h.ToString());

            SaveSession(Service.Session);
        }
        private void textBoxrounding_option_v_ValueChanged(object sender, EventArgs e)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            setting.Rounding_option_v = (int)textBoxrounding_option_v.Value;
            SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
            config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.rounding_option_v", setting.Rounding_option_v.ToString());

            SaveSession(Service.Session);
        }

        /// <summary>
        /// All seven values are written, not just the one that changed, and each is stored as a
        /// string. Toggling the block alone does not call this, so a new enable value reaches the
        /// session with the next slider edit.
        /// </summary>
        void SaveSession(IValueStore store)
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            // The key path is the pipeline name followed by "Downscalar" and the value name. A
            // block in another pipeline therefore keeps separate values.
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "OutLumaWidth", setting.OutLumaWidth.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "lumaImgSizeChange", setting.LumaImgSizeChange.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "OutLumaHeight", setting.OutLumaHeight.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "v_cnt_init", setting.V_cnt_init.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "h_cnt_init", setting.H_cnt_init.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "rounding_option_h", setting.Rounding_option_h.ToString());
            store.SetValue<string>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "rounding_option_v", setting.Rounding_option_v.ToString());
        }

        void RestoreSession(IValueStore store)
        {
            // Each current setting is passed as the default, so a key missing from the session
            // leaves that field unchanged. For example, with no stored OutLumaWidth, the project's
            // value stays.
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project.Settings.ScalarSettings;

            // The key names must match SaveSession exactly, including lowercase names such as
            // "v_cnt_init" for V_cnt_init.
            setting.LumaImgSizeChange = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "lumaImgSizeChange", setting.LumaImgSizeChange);
            setting.OutLumaWidth = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "OutLumaWidth", setting.OutLumaWidth);
            setting.OutLumaHeight = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "OutLumaHeight", setting.OutLumaHeight);
            setting.V_cnt_init = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "v_cnt_init", setting.V_cnt_init);
            setting.H_cnt_init = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "h_cnt_init", setting.H_cnt_init);
            setting.Rounding_option_h = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "rounding_option_h", setting.Rounding_option_h);
            setting.Rounding_option_v = store.GetValue<int>(null, (Module as ISPBlockModule).Pipeline.ToString(), "Downscalar", null, "rounding_option_v", setting.Rounding_option_v);
        }
    }
}
