/*
 * Keeps the list of open module tabs and the selected index, driven by the static AppUpdated and
 * AppClear events of ProjectItemTreeVM, which it subscribes to when constructed. An update for a
 * model whose Key already has a tab only selects that tab; otherwise a new tab is appended and
 * selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DataModel.ISPCode;
using DataModel.Utils;

namespace DataViewModel.Modules
{
    class AppsTabsVM : BaseViewModel
    {
        private int m_selectedIndex;

        public ObservableCollection<AppTabItem> Tabs { get; } = new ObservableCollection<AppTabItem>();

        internal AppsTabsVM()
        {
            ProjectItemTreeVM.AppUpdated += ProjectItemTreeVM_AppUpdated;
            ProjectItemTreeVM.AppClear += ProjectItemTreeVM_AppClear;
        }


        /// <summary>
        /// After removal the selection stays at the same position, clamped to the new last tab.
        /// Removing index 2 of 3 tabs leaves 2 and selects 1; removing index 0 of 3 selects the new
        /// index 0. When no tabs remain, the index is left unchanged.
        /// </summary>
        internal void Remove(Guid key)
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                var tu = Tabs[i];
                if (tu.Key == key)
                {
                    Tabs.RemoveAt(i);
                    if (Tabs.Any())
                    {
                        SelectedIndex = Math.Min(i, Tabs.Count- 1);
                    }

                    break;
                }
            }
        }

        private void ProjectItemTreeVM_AppUpdated(ISPBaseModel model, System.Windows.Controls.UserControl userControl)
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                var tu = Tabs[i];
                if (tu.Model.Key == model.Key)
                {
                    SelectedIndex = i;
                    return;
                }
            }
            Tabs.Add(new AppTabItem(this, model, userControl));
            SelectedIndex = Tabs.Count - 1;
        }

        private void ProjectItemTreeVM_AppClear()
        {
            Tabs.Clear();
            // With the list just cleared, this sets the index to -1, which means no selection.
            SelectedIndex = Tabs.Count - 1;
        }

        public int SelectedIndex
        {
            get => m_selectedIndex;
            set
            {
                m_selectedIndex = value;
                OnPropertyChanged(nameof(SelectedIndex));
            }
        }
    }
}
