using DataModel.ISPCode;
using DataModel.Modules;
using EisCore;

namespace EisGui
{
  /// <summary>
  /// Creates the view model of the EIS model's version and the panel showing it.
  /// </summary>
  public class EisGuiLoader : GuiLoader
  {
    public override object CreateISPViewModel(ISPBaseModel model)
    {
      if (model is EISISPModel120 model120)
        return new EISMainVM120(model120);
      if (model is EISISPModel110 model110)
        return new EISMainVM110(model110);
      if (model is EISISPModel100 model100)
        return new EISMainVM100(model100);
      return null;
    }

    public override object CreateUserControl(object ispViewModel)
    {
      EisMainView control = null;
      if (ispViewModel is EISMainVM vm)
      {
        control = new EisMainView();
        control.Init(vm);
      }
      return control;
    }
  }
}
