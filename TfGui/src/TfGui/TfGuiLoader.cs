/*
 * GUI factory that builds a TFMainVM for a model cast to TFISPModel and returns no user control.
 */
using DataModel.ISPCode;
using DataModel.Modules;
using AnrTfCore;
using TfCore;

namespace TfGui
{
    public class TfGuiLoader : GuiLoader
    {
        public override object CreateISPViewModel(ISPBaseModel model) => new TFMainVM(model as TFISPModel);


        public override object CreateUserControl(object ispViewModel) => null;
    }
}
