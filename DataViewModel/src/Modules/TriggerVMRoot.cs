/*
 * The root of the trigger view-model tree. It loads the TriggerDataRoot through the base Load,
 * gathers every leaf into SingleChildren, and holds the start/end index dictionary it was given.
 */
using DataModel.Modules;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DataViewModel.Modules
{
    public class TriggerVMRoot : TriggerVM
    {
        internal TriggerDataRoot TriggerRoot { get; }

        public ObservableCollection<TriggerVM> SingleChildren { get; } = new ObservableCollection<TriggerVM>();

        public Dictionary<string, int> TriggersStartEndIndexes { get; }

        public TriggerVMRoot(TriggerDataRoot triggerRoot, Dictionary<string, int> triggersStartEndIndexes) : base(null, null)
        {
            TriggerRoot = triggerRoot;
            TriggersStartEndIndexes = triggersStartEndIndexes;
            Load();
        }

        internal void Load()
        {
            // The flat list is emptied first, so region numbering restarts at 0 on each reload.
            SingleChildren.Clear();
            // A null root leaves the list empty, and the change is still announced.
            if (TriggerRoot != null)
            {
                Load(TriggerRoot, SingleChildren);
            }
            OnPropertyChanged("SingleChildren");
        }
    }
}
