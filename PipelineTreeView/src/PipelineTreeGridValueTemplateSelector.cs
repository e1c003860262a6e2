/*
 * Chooses the template for a row's value cell. Group rows get "MenuTemplate", except a group named
 * "sw control" in any letter case. Module rows and any other items get "EmptyTemplate". Both
 * templates are found with FindResource, starting from the container.
 */
using ChromatixFramework;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    public class PipelineTreeGridValueTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            PipelineTreeDataGridRow row = item as PipelineTreeDataGridRow;
            FrameworkElement windowsElement = container as FrameworkElement;

            DataTemplate template = windowsElement.FindResource("EmptyTemplate") as DataTemplate;
            // A null Name on a group row would throw here.
            if (row != null && !(row.Object is ISPBlockModule) && row.Name.ToLower() != "sw control")
            {
                template = windowsElement.FindResource("MenuTemplate") as DataTemplate;
            }

            return template;
        }
    }
}
