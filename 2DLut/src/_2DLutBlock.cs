/*
 * Registers the 2DLut processing step with the framework as a pipeline extension, tied to a
 * _2DLutModel and a single view. The constructor gathers the module settings (Y8 data in and out,
 * one firmware name, one ViewInfo entry) and passes them to Setup in one call. Init restores the
 * model's region data from the project session before the base initialization runs, and
 * OnSessionSaved writes the same data back.
 */
using System.Windows;
using System.Windows.Media;
using RalnoZa;
using ChromatixFramework;

namespace _2DLut
{
    // 2DLut block
    public class _2DLutBlock : ISPBlockModule
    {
        public _2DLutBlock()
        {
            var type = ModuleType.PipelineExtension;
            var name = "TDL";
            var firmwares = new string[] { "tdl10" };
            var id = ISPBlockID._2DLut;
            var function = ISPBlockFunction.None;
            var format = ImageDataFormat.Y8;
            string guid = "TDL";
            string colorSpace = "TDL";
            string name2D = "TDL";
            ViewType type2D = ViewType.Main;
            string name3D = "TDL";
            ImageSource icon3D = null;
            bool hasRawView = true;
            bool isStatsModule = false;
            var outFormat = ImageDataFormat.Y8;
            // Both bit depths are set directly and are equal, so this stage keeps 10 bits per
            // pixel from input to output.
            InputBpp = 10;
            OutputBpp = 10;

            var model = new _2DLutModel();
            var views = new ViewInfo[]
            {
                new ViewInfo(name2D, colorSpace, type2D, icon3D, hasRawView, isStatsModule, name3D, true)
            };

            Setup(type, name, firmwares, id, function, format, outFormat, false, isStatsModule, hasRawView, model, views, guid);
        }

        ~_2DLutBlock()
        {
        }

        // Hook in this function to perform initializations which require access to the ChromatixDatabase
        public override void Init()
        {
            var model = Model as _2DLutModel;

            // Restoring is skipped when the model is not a _2DLutModel or has no data, but
            // base.Init still runs.
            if (model != null && model.Data != null)
                model.Data.RestoreSession(ChromatixMain.Instance.Project, ModuleName);

            base.Init();
        }

        // Hook in this function to save session action to session file
        public override void OnSessionSaved(ISessionService service)
        {
            var model = Model as _2DLutModel;
            model.Data.SaveSession(service, ModuleName);
        }

        public override ChromatixView OnGetView(int index)
        {
            _2DLutView view = null;

            // Only index 0 yields a view, which matches the single ViewInfo passed to Setup. Any
            // other index returns null and leaves the callback mask unchanged.
            if (index == 0)
            {
                view = new _2DLutView();
                this.CallbackMask = 35u;
            }
            return view;
        }
    }
}
