/*
 * Dialog that shows a scenario hierarchy as a tree and lets the user pick one scenario. On Loaded
 * it builds the tree recursively from the root scenario and tags each item with its scenario. It
 * then finds the item for the current scenario, selects it and expands every ancestor so it is
 * visible. OK sets DialogResult to true before closing, while Cancel closes without setting it.
 * The caller reads the choice from Selected, which reflects the tree's selection at that moment.
 */
using RalnoZa;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WPFControls = System.Windows.Controls;

namespace ChromatixFramework.ChromatixProject
{
    /// <summary>
    /// Interaction logic for ScenarioSelector.xaml
    /// </summary>
    public partial class ScenarioSelector : RALNOZA.WPF.Controls.QWindow
    {
        /// <summary>
        /// Scenario to preselect, read when the window loads.
        /// </summary>
        ProjectScenario m_selected;
        ProjectScenario m_root;

        public ScenarioSelector(ProjectScenario rootScenario, ProjectScenario current)
        {
            InitializeComponent();
            m_selected = current;
            m_root = rootScenario;
        }

        /// <summary>
        /// Scenarios that are null or have no ParameterScenario are skipped together with their
        /// whole subtree. A null parentItem puts the item at the tree's top level, and only such
        /// top-level items are expanded here.
        /// </summary>
        void CreateTreeViewItem(ProjectScenario scenario, TreeViewItem parentItem)
        {
            if (scenario != null && scenario.ParameterScenario != null)
            {
                string header = scenario.Name;
                if (scenario.ParameterScenario.IsLink)
                {
                    // Linked scenarios get their node path appended; for example, a scenario named
                    // A linked to path P shows as "A [Link: P]".
                    header += " [Link: " + scenario.ParameterScenario.NodePath + "]";
                }
                TreeViewItem item = new TreeViewItem() { Header = header, Tag = scenario };
                if (parentItem == null)
                {
                    treeViewScenario.Items.Add(item);
                }
                else
                {
                    parentItem.Items.Add(item);
                }
                if(scenario.Children != null && scenario.Children.Length != 0)
                {
                    foreach(ProjectScenario child in scenario.Children)
                    {
                        CreateTreeViewItem(child, item);
                    }
                }
                if(parentItem == null)
                {
                    item.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Depth-first search that compares each item's Tag with the scenario using == and returns
        /// the first match, or null.
        /// </summary>
        TreeViewItem FindItem(TreeViewItem item, ProjectScenario scenario)
        {
            TreeViewItem foundItem = null;
            if(item.Tag as ProjectScenario == scenario)
            {
                foundItem = item;
            }
            else
            {
                foreach(TreeViewItem childItem in item.Items)
                {
                    foundItem = FindItem(childItem, scenario);
                    if(foundItem != null)
                    {
                        break;
                    }
                }
            }
            return foundItem;
        }

        TreeViewItem FindItem(ProjectScenario scenario)
        {
            TreeViewItem foundItem = null;
            foreach(TreeViewItem item in treeViewScenario.Items)
            {
                foundItem = FindItem(item, scenario);
                if(foundItem != null)
                {
                    break;
                }
            }
            return foundItem;
        }

        /// <summary>
        /// Walks up the Parent chain; a top-level item's Parent is the TreeView, not a
        /// TreeViewItem, so the recursion stops there.
        /// </summary>
        void ExpandItem(TreeViewItem item)
        {
            item.IsExpanded = true;
            if(item.Parent != null && item.Parent is TreeViewItem)
            {
                ExpandItem(item.Parent as TreeViewItem);
            }
        }

        void SetSelection(ProjectScenario scenario)
        {
            TreeViewItem item = FindItem(scenario);
            if (item != null)
            {
                item.IsSelected = true;
                ExpandItem(item);
            }
        }

        private void QWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The tree must exist before SetSelection can find an item in it, so these calls must
            // keep this order.
            CreateTreeViewItem(m_root, null);
            SetSelection(m_selected);
            IsCloseButtonVisible = false;
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // With ShowDialog, DialogResult true reports acceptance; Cancel leaves it unset, so
            // ShowDialog returns false.
            DialogResult = true;
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Returns null when nothing is selected, and otherwise the scenario in the selected item's
        /// Tag, which differs from the preselected one if the user moved the selection.
        /// </summary>
        public ProjectScenario Selected
        {
            get 
            {
                if(treeViewScenario.SelectedItem == null)
                {
                    return null;
                }
                return (treeViewScenario.SelectedItem as TreeViewItem).Tag as ProjectScenario;
            }
        }
    }
}
