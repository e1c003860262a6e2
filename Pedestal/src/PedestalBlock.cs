/*
 * Registers the Pedestal module with the framework as a pipeline extension in the black-level
 * slot, working on 14 bpp Bayer data, with PedestalModel as its model and one main view. Save
 * persists the model's current region data to the session, and OnGetView builds that view.
 */
using ChromatixFramework;
using RalnoZa;
using System.Windows;

namespace Pedestal
{
    class PedestalBlock : ISPBlockModule
    {
        public PedestalBlock()
        {
            string menu_name = "Pedestal";
            string module_name = "Pedestal";
            ChromatixModel model = new PedestalModel();
            ViewInfo[] views = {
                                                 new ViewInfo ( "Pedestal", "Pedestal", ViewType.Main, null, true, false, "Pedestal.html", true )
                                             };

            base.Setup(ModuleType.PipelineExtension,
                menu_name,
                module_name,
                ISPBlockID.Pedestal,
                ISPBlockFunction.BlackLevel,
                ImageDataFormat.BAYER_OUTPUT_14BPP,
                ImageDataFormat.BAYER_OUTPUT_14BPP,
                false,
                false,
                true,
                model,
                views,
                menu_name);
            InputBpp = (ushort)0;
            OutputBpp = 14;
        }
        public override void Init()
        {
        }
        public override void Save()
        {
            PedestalModel model = this.Model as PedestalModel;
            // Region data exists only after a trigger region was chosen for a supported version.
            if (model.PedestalRegionData != null)
            {
                model.PedestalRegionData.SaveToSession(Service.Session, ModuleName);
            }
        }
        public override ChromatixView OnGetView(int index)
        {
            PedestalView view = null;
            // Only index 0 has a view; other indices return null.
            if (index == 0)
            {
                view = new PedestalView();
                // Session callbacks let PedestalView reload through OnSessionChanged.
                CallbackMask = (uint)(CallbackFlags.SESSION);
            }

            return view;
        }
    }
}
