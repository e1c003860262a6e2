/*
 * Holds the restore point list rows and picks their name cell template. Each row wraps a
 * ValueStoreInfo and passes its scenario, pipeline, module and name straight through. The Edit
 * flag switches NameColumnTemplateSelector from the read-only template to the edit template, and a
 * null item keeps the read-only one.
 */
using System.Windows;
using System.Windows.Controls;

using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    public class NameColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            RestorePointListDataGridRow row = item as RestorePointListDataGridRow;
            FrameworkElement element = container as FrameworkElement;
            DataTemplate template = element.FindResource("ReadonlyTemplate") as DataTemplate;
            if (row != null && row.Edit)
                template = element.FindResource("EditTemplate") as DataTemplate;
            return template;
        }
    }

    /// <summary>
    /// Object and Info start as the same ValueStoreInfo. Info cannot be changed after construction,
    /// while callers can set Object and Edit.
    /// </summary>
    public class RestorePointListDataGridRow
    {
        public RestorePointListDataGridRow(ListView listView, ValueStoreInfo info)
        {
            RestorePointListView = listView;
            Object = info;
            Info = info;
        }

        public string Scenario
        {
            get
            {
                return Info.Scenario;
            }
        }

        public string Pipeline
        {
            get
            {
                return Info.Pipeline;
            }
        }

        public string Module
        {
            get
            {
                return Info.Module;
            }
        }

        public string Name
        {
            get
            {
                return Info.Name;
            }
        }
        
        /// <summary>
        /// Uses the date's own ToString without a format, unlike the fixed zero padded format of
        /// RestorePointTreeDataGridRow.Date.
        /// </summary>
        public string Date
        {
            get
            {
                return Info.Date.ToString();
            }
        }

        public ListView RestorePointListView
        {
            get;
            private set;
        }

        public object Object
        {
            get;
            set;
        }

        public bool Edit
        {
            get;
            set;
        }

        public ValueStoreInfo Info
        {
            get;
            private set;
        }
    }
}
