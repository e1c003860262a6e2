/*
 * Registers a pipeline-extension ISP block whose single view edits downscaler settings, and ties
 * the block's enable state to the project's LumaImgSizeChange scalar setting. The constructor
 * passes the model and view descriptor to Setup, creates the enable parameter, subscribes to its
 * changes and then reads the current setting through UpdateEnable. Toggling the enable parameter
 * writes 1 or 0 into the shared project setting and pushes it to the IFE simulator config.
 * OnDestroy removes the subscription. The view writes the other scalar fields to the same settings
 * object.
 */
using RalnoZa;
using ChromatixFramework;
using ChromatixProject = ChromatixFramework.ChromatixProject;

namespace Downscalar
{
    public class DownscalarBlock : ISPBlockModule
    {
        public DownscalarBlock()
        {
            string buildName = "Downscalar";
            string moduleAcronym = "Down Salar";
            string moduleName = "Downscalar";
            string moduleDescription = "Downscalar";
            string moduleCategory = "Downscalar";
            ViewType buildType = ViewType.Main;
            string htmlHelp = "Downscalar.html";

            System.Windows.Media.ImageSource moduleIcon = null;
            bool listInSessionCapture = true;

            // Input and output use the same 10-bit MIPI Bayer format, and the bit depths below
            // match it.
            ImageDataFormat inputDataFormat = ImageDataFormat.BayerMipi10;
            ImageDataFormat outputDataFormat = ImageDataFormat.BayerMipi10;
            InputBpp = 10;
            OutputBpp = 10;

            ChromatixModel model = new DownscalarModel();
            // One view descriptor is created, so OnGetView only builds a view for index 0.
            ViewInfo[] views = new ViewInfo[] { new ViewInfo(moduleCategory, moduleName, buildType, moduleIcon, resizable: true, modal: false, helpTopic: htmlHelp, singleInstance: listInSessionCapture) };

            Setup(ModuleType.PipelineExtension, buildName, moduleDescription, (ISPBlockID)11, (ISPBlockFunction)0, inputDataFormat, outputDataFormat, false, false, true,
                model, views, moduleAcronym);

            ModuleParameter = Parameter.CreateEnableModule(true, false);
            // The subscription comes before UpdateEnable, so later enable changes are mirrored
            // into the project setting.
            ModuleParameter.ValueChanged += Parameter_ValueChanged;
            FreezeModuleParameter = true;
            // With no project loaded the setting is null, and Enabled keeps the value given by
            // CreateEnableModule.
            UpdateEnable();
        }

        ~DownscalarBlock()
        {
        }

        public override void OnDestroy()
        {
            // This guards against the constructor having failed before the parameter was assigned.
            if (ModuleParameter != null)
                ModuleParameter.ValueChanged -= Parameter_ValueChanged;
        }

        void Parameter_ValueChanged(object sender, Parameter parameter)
        {
            // The null-conditional makes the whole handler do nothing when no project is open, so
            // the simulator config is not touched either.
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project?.Settings.ScalarSettings;

            if (setting != null)
            {
                // Update simulator settings
                if (Enabled == true)
                {
                    setting.LumaImgSizeChange = 1;
                    ChromatixMain.Log("Enabled downscalar.");
                }
                else if (Enabled == false)
                {
                    setting.LumaImgSizeChange = 0;
                    ChromatixMain.Log("Disabled downscalar.");
                }

                SimulationConfig config = Simulator.Instance.GetConfig(ParameterConfig.SelectorGroup.IFE);
                // The value is sent as text, for example "1" after enabling.
                config.ISPConfig.SetParamValue("ISPConfig.IFE.IFEMNDownScalerFullPath.lumaImgSizeChange", setting.LumaImgSizeChange.ToString());
            }
        }

        public void UpdateEnable()
        {
            ChromatixProject.ProjectSettings.ScalarSetting setting = ChromatixMain.Instance.Project?.Settings.ScalarSettings;

            if (setting != null)
            {
                // Any positive value counts as enabled, so a stored 2 also gives true, while 0 or
                // a negative value gives false.
                if (setting.LumaImgSizeChange > 0)
                    Enabled = true;
                else
                    Enabled = false;
            }
        }

        public override ChromatixView OnGetView(int index)
        {
            DownscalarView view = null;
            // For any index other than 0, null is returned and CallbackMask is left unchanged.
            if (index == 0)
            {
                view = new DownscalarView();
                // Only the first term is nonzero, so the mask evaluates to 1.
                CallbackMask = (1 << 0) + (0 << 2) + (0 << 4) + (0 << 17); // Only trigger callback on region parameter
            }

            return view;
        }
    }
}
