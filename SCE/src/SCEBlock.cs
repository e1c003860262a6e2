/*
 * Registers the skin colour enhancement block with the host. The constructor declares a single
 * main view and passes an SCEModel and YCbCr for both image formats to Setup. Init reloads the
 * model's regions from the project, OnSessionSaved writes them back under the module name, and
 * OnGetView builds a new SCEView.
 */
using RalnoZa;
using ChromatixFramework;

namespace SCE
{
    /// <summary>
    /// SCE ISPBlock: skin colour enhancement, tuned per trigger region.
    /// </summary>
    public class SCEBlock : ISPBlockModule
    {
        public SCEBlock()
        {
            ViewInfo[] views = new ViewInfo[]
            {
                new ViewInfo("SCE", "SCE", ViewType.Main, null, true, false, "SCE", true)
            };
            Setup(ModuleType.PipelineExtension, "SCE", "SCE", ISPBlockID.SCE, ISPBlockFunction.SCE,
                  ImageDataFormat.YCbCr, ImageDataFormat.YCbCr, true, false, true,
                  new SCEModel(), views, "Skin Color Enhancement");
        }

        /// <summary>
        /// Restores the region list before the base initialisation.
        /// </summary>
        public override void Init()
        {
            SCEModel model = this.Model as SCEModel;
            // A model that is not an SCEModel, or that has no data, skips the restore but still
            // reaches base.Init.
            if (model != null && model.sce_data != null)
            {
                model.sce_data.RestoreSession(ChromatixMain.Instance.Project, this.ModuleName);
            }
            base.Init();
        }

        public override void OnSessionSaved(ISessionService service)
        {
            (this.Model as SCEModel).sce_data.SaveSession(service, this.ModuleName);
        }

        public override ChromatixView OnGetView(int index)
        {
            return new SCEView();
        }
    }
}
