using RalnoZa;
using ChromatixFramework;
using System.Linq;

namespace ABF
{
    public class ABFBlock : ChromatixFramework.ISPBlockModule
    {
        /// <summary> ABFBlock constructor, inherits from ISPBlockModule </summary>
        public ABFBlock()
        {
            ChromatixFramework.ChromatixModel model = new ABFModel();
            ChromatixFramework.ViewInfo[] views = new ChromatixFramework.ViewInfo[] { new ChromatixFramework.ViewInfo("ABF", "ABF", ChromatixFramework.ViewType.Main, null, true, false, "ABF", true) };
            // The block names given here must match the cases handled in
            // RegionData.SetCurrentTriggerParameter, or loading a region throws
            // NotSupportedException.
            Setup(ChromatixFramework.ModuleType.PipelineExtension, "ABF", new string[] { "abf34", "abf40" }, ChromatixFramework.ISPBlockID.ABF, ChromatixFramework.ISPBlockFunction.None,
                  ImageDataFormat.Undefined, ImageDataFormat.Undefined, false, false, true, model, views, "Adaptive Bayer Filter");
            // The block reads and writes 14 bits per pixel, while the noise profile is computed on
            // images converted to 12 bpp.
            InputBpp = 14;
            OutputBpp = 14;
        }

        /// <summary>Model to ancillary data to chromatix files</summary>
        public override void Init()
        {
            // Sync all regions when chromatix is loaded.
            if (ModuleParameter != null)
                SyncRegions();

            // Region sync runs first, so the restored session values apply to a model already
            // rebuilt from the loaded Chromatix data.
            var model = Model as ABFModel;
            if (model != null && model.ABFData != null)
                model.ABFData.RestoreSession(ChromatixFramework.ChromatixMain.Instance.Project, Pipeline.ToString(), this.ModuleName);

            // Base initialisation runs last, after regions and session state are ready.
            base.Init();

        } // Init()

        /// <summary>
        /// Assumes the model is an ABFModel with non-null data; otherwise this throws.
        /// </summary>
        public override void OnSessionSaved(ISessionService service)
        {
            (Model as ABFModel).ABFData.SaveSession(service, Pipeline.ToString(), this.ModuleName);
        }

        /// <summary> Keeps track of triggered regions so the user can see what defaults are loaded.
        /// Tells you what Chromatix triggered on and where it gets spitted out. </summary>
        public void SyncRegions()
        {
            ABFModel model = Model as ABFModel;
            // Resets the model before the trigger regions are added again, so regions do not pile
            // up from a previous load.
            model.Init();

            int major = GetMajorVersion();
            int minor = GetMinorVersion();
            int patch = GetPatchVersion();

            Parameter p = ModuleParameter;
            if (p != null)
            {
                foreach (Parameter current in p.TriggerRegions)
                {
                    model.SetCurrentTriggerParameter(current);
                }
            }
        } // SyncRegions()

        public override void Save()
        {

        } // Save()

        /// <summary> Delivers the view of sliders and everything available
        /// Decides which tab is first, what shows up where and the way the ABF interacts.</summary>
        public override ChromatixView OnGetView(int index)
        {
            ChromatixFramework.ChromatixView view = null;
            // Only index 0 has a view; any other index returns null.
            if (index == 0)
            {
                view = new ABFView();
                CallbackMask = 0x21;
            }

            return view;
        } // OnGetView()
    } //  class ABFBlock
}
