/*
 * Abstract node of the project tree, with child nodes in Children; expanding a node calls
 * OnDataRequest so that subclasses can load on demand. The static AppUpdated and AppClear events,
 * raised through OnAppUpdate and OnAppClear, reach every subscriber no matter which node raises
 * them; AppsTabsVM uses them to open, select and clear tabs.
 */
using System;
using System.Collections.ObjectModel;
using DataModel.ISPCode;
using DataModel.Utils;
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Modules
{
    public abstract class ProjectItemTreeVM : BaseViewModel
    {
        private bool m_isExpanded;

        public abstract string Name { get; }
        public abstract Type ItemType { get; }

        public static event Action<ISPBaseModel, UserControl> AppUpdated;
        public static event Action AppClear;

        internal abstract void Load();
        internal abstract void OnDataRequest();

        /// <summary>
        /// Raises no property notification itself; each set to true calls OnDataRequest again, even
        /// when the node is already expanded.
        /// </summary>
        public bool IsExpanded
        {
            get => m_isExpanded;
            set
            {
                m_isExpanded = value;
                if (value)
                {
                    OnDataRequest();
                }
            }
        }

        public virtual Visibility ShowModule => Visibility.Collapsed;
        public virtual Visibility ShowReserve => Visibility.Collapsed;
        public virtual Visibility ShowCore => Visibility.Collapsed;
        public virtual Visibility ShowApp => Visibility.Collapsed;

        public ObservableCollection<ProjectItemTreeVM> Children { get; } = new ObservableCollection<ProjectItemTreeVM>();

        public override string ToString()
        {
            return Name;
        }

        protected ProjectItemTreeVM()
        {
        }

        internal static void OnAppUpdate(ISPBaseModel model, UserControl userControl)
        {
            AppUpdated?.Invoke(model, userControl);
        }

        internal static void OnAppClear()
        {
            AppClear?.Invoke();
        }
    }
}
