/*
 * Plugs the ANR GUI into the loader: it wraps an ANRISPModel in a new ANRMainVM and supplies no
 * user control.
 */
using AnrCore;
using DataModel.ISPCode;
using DataModel.Modules;

namespace AnrGui
{
    public class AnrGuiLoader : GuiLoader
    {
        public override object CreateISPViewModel(ISPBaseModel model)
        {
            // A model of another type becomes null through as and is passed on unchecked.
            var ispCore = model as ANRISPModel;
            return new ANRMainVM(ispCore);
        }

        public override object CreateUserControl(object ispViewModel)
        {
            return null;
        }
    }
}
