/*
 * Picks the action template for a restore point tree row, looking resources up through the
 * container. Restore point rows get the delete template in delete mode and the restore template
 * otherwise. Module rows get the add template only outside delete mode. Anything else, including a
 * null item, keeps the empty template.
 */
using System.Windows;
using System.Windows.Controls;

using RalnoZa;

namespace ChromatixFramework.ChromatixProject
{
    public class ActionTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            RestorePointTreeDataGridRow row = item as RestorePointTreeDataGridRow;
            FrameworkElement element = container as FrameworkElement;
            DataTemplate template = element.FindResource("EmptyTemplate") as DataTemplate;
            if (row != null)
            {
                if (row.Object is ValueStoreInfo)
                {
                    if (row.AllowDelete)
                        template = element.FindResource("DeleteTemplate") as DataTemplate;
                    else
                        template = element.FindResource("RestoreTemplate") as DataTemplate;
                }
                else
                {
                    if (!row.AllowDelete)
                        template = element.FindResource("AddTemplate") as DataTemplate;
                }
            }
            return template;
        }
    }
}
