/*
 * Mirrors a TriggerData tree as view models. Nodes with children build one child TriggerVM per
 * entry. Leaf nodes (Length 0) are also appended to a flat list shared through the recursion, and
 * their Index is their position in that list. That Index gives the "Region N" label, and
 * ShowModule is visible only for leaves.
 */
using DataModel.Modules;
using DataModel.Utils;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace DataViewModel.Modules
{
    public class TriggerVM : BaseViewModel
    {
        public string Name => Trigger.Name;

        /// <summary>
        /// Index 0 shows as "Region 1".
        /// </summary>
        public string Region => $"Region {(Index + 1)}";

        public int Index { get; private set; }

        public ICommand RunCommand { get; }
        public Visibility ShowModule => Trigger.Length == 0 ? Visibility.Visible : Visibility.Collapsed;

        public TriggerData Trigger { get; private set; }

        public ObservableCollection<TriggerVM> Children { get; } = new ObservableCollection<TriggerVM>();

        /// <summary>
        /// A null trigger or list skips loading, which lets TriggerVMRoot build the instance first
        /// and call Load itself.
        /// </summary>
        protected TriggerVM(TriggerData trigger, ObservableCollection<TriggerVM> singleChildren)
        {
            if (trigger != null && singleChildren != null)
            {
                Load(trigger, singleChildren);
            }
        }

        protected void Load(TriggerData trigger, ObservableCollection<TriggerVM> singleChildren)
        {
            Trigger = trigger;
            Children.Clear();
            if (Trigger.Length == 0)
            {
                // Index is read before the add, so it equals the leaf's position in the shared
                // list. Leaves are numbered in depth-first order.
                Index = singleChildren.Count;
                singleChildren.Add(this);
            }
            else
            {
                for (int i = 0; i < Trigger.Length; i++)
                {
                    // Each child gets the same shared list, so leaves at every depth land in one
                    // flat sequence.
                    TriggerVM vm = new TriggerVM(Trigger[i].Data, singleChildren);
                    Children.Add(vm);
                }
            }
            OnPropertyChanged("Children");
            OnPropertyChanged("Name");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
