/*
 * Holds one open module tab. The header joins the module name and the scenario name, the folder is
 * the scenario path, and the Close command asks the owning AppsTabsVM to remove this tab by its
 * Key.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using DataModel.ISPCode;

namespace DataViewModel.Modules
{
    internal class AppTabItem
    {
        private readonly AppsTabsVM m_parent;

        /// <summary>
        /// Each instance gets a new Guid, so Remove finds this exact tab.
        /// </summary>
        public Guid Key { get; } = Guid.NewGuid();
        public string Header { get; }
        public string Folder { get; }
        public ICommand Close { get; }
        public ISPBaseModel Model { get; }
        public UserControl Content { get; }

        internal AppTabItem(AppsTabsVM parent, ISPBaseModel model, UserControl content)
        {
            m_parent = parent;
            Header = $"{model.ModuleName} {model.Scenario.Name}";
            Folder = model.Scenario.FullPath;
            Close = new ActionCommand(CloseItem);
            Model = model;
            Content = content;
        }

        private void CloseItem(object parameter)
        {
            m_parent.Remove(Key);
        }
    }
}
