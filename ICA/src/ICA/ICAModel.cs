/*
 * Installs the ICA reference implementation, then reruns LDC initialisation whenever the core
 * index changes.
 */
using ChromatixFrameworkIPE.LDC7;
using System;

namespace ICA
{
  public class ICAModel : LDCBaseModel
  {
    public override void PostInit()
    {
      base.IspVM.IspRef = (DataViewModel.Modules.ISPRef) new IcaCore.ICARefC7(this);
      base.IspVM.IspRef.InitBase(base.IspVM);
      base.LdcCore.Module.CoreIndexChanged += new System.Action<DataModel.Modules.TriggerData>(this.Core_IndexChanged);
      // Runs once now for the current index; the handler ignores its argument.
      Core_IndexChanged((DataModel.Modules.TriggerData)null);
    }

    private void Core_IndexChanged(DataModel.Modules.TriggerData data)
    {
      this.InitLdc();
    }
  }
}
