/*
 * Plugs the ICA module into the GUI loader by wrapping the model in an ICAMainVM and building an
 * IcaMainView that is initialised with that view model.
 */
using System.Windows;
using System.Windows.Controls;
using DataModel.ISPCode;
using DataModel.Modules;
using DataViewModel.Controls;
using IcaCore;
using LdcBaseGui;

namespace IcaGui
{
    public class IcaGuiLoader : GuiLoader
    {
        public override object CreateISPViewModel(ISPBaseModel model)
        {
            return new ICAMainVM(model as ICAISPModel);
        }

        public override object CreateUserControl(object ispViewModel)
        {
            // Stays null, and null is returned, unless the argument is an ICAMainVM.
            IcaMainView control = null;
            ICAMainVM vm = ispViewModel as ICAMainVM;
            if (vm != null)
            {
                control = new IcaMainView();
                control.Init(vm);
            }
            return control;
        }
    }
}
