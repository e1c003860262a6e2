/*
 * A WPF user control that lists a chart's annotations and edits them through that chart. The
 * constructor docks a row of text boxes and buttons above the list. Setting Chart, and each
 * successful add, remove or clear, rebuilds the list from the chart model. The buttons do nothing
 * while no chart is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Annotations page of a chart (shown docked beside AWB charts): lists the chart's text and
    /// circle annotations, adds a text annotation at a point and removes the selected one or all.
    /// </summary>
    public class ChartAnnotations : UserControl
    {
        private ChartControl m_chart;
        private ListBox m_list = new ListBox();
        private TextBox m_text = new TextBox() { MinWidth = 80 };
        private TextBox m_x = new TextBox() { MinWidth = 50 };
        private TextBox m_y = new TextBox() { MinWidth = 50 };

        public ChartAnnotations()
        {
            StackPanel add = new StackPanel() { Orientation = Orientation.Horizontal };
            add.Children.Add(new Label() { Content = "Text:" });
            add.Children.Add(m_text);
            add.Children.Add(new Label() { Content = "X:" });
            add.Children.Add(m_x);
            add.Children.Add(new Label() { Content = "Y:" });
            add.Children.Add(m_y);
            add.Children.Add(NewButton("Add", Add_Click));
            add.Children.Add(NewButton("Remove", Remove_Click));
            add.Children.Add(NewButton("Clear", Clear_Click));

            DockPanel panel = new DockPanel();
            // The button row is docked to the top and the list is added last, so with DockPanel's
            // default LastChildFill the list takes the remaining space.
            DockPanel.SetDock(add, Dock.Top);
            panel.Children.Add(add);
            panel.Children.Add(m_list);
            Content = panel;
        }

        /// <summary>
        /// The chart whose annotations are shown; null empties the list.
        /// </summary>
        public ChartControl Chart
        {
            get { return m_chart; }
            set
            {
                m_chart = value;
                UpdateList();
            }
        }

        private Button NewButton(string title, RoutedEventHandler click)
        {
            Button button = new Button() { Content = title, Margin = new Thickness(2), Padding = new Thickness(6, 0, 6, 0) };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// One line per annotation of the chart, in the chart's order: "text (x, y)".
        /// </summary>
        private void UpdateList()
        {
            m_list.Items.Clear();
            // A missing control or a missing model both leave the list empty after it is cleared.
            if (m_chart != null && m_chart.Chart.Model != null)
            {
                foreach (OxyPlot.Annotations.Annotation annotation in m_chart.Chart.Model.Annotations)
                {
                    // Model annotations whose Tag is not a ChartAnnotation are left out of the
                    // list.
                    ChartAnnotation a = annotation.Tag as ChartAnnotation;
                    if (a != null)
                    {
                        // The item keeps its ChartAnnotation in Tag so Remove_Click can pass that
                        // annotation back to the chart.
                        m_list.Items.Add(new ListBoxItem() { Content = a.Text + " (" + a.Point.X + ", " + a.Point.Y + ")", Tag = a });
                    }
                }
            }
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            double x, y;
            // Both coordinates must parse as doubles under the current culture, or nothing is
            // added. For example, X "1.5" with an empty Y adds nothing, and the text may be empty.
            if (m_chart != null && double.TryParse(m_x.Text, out x) && double.TryParse(m_y.Text, out y))
            {
                // Annotations added here are always black.
                m_chart.AddAnnotation(m_text.Text, x, y, QCColor.Black);
                UpdateList();
            }
        }

        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when no row is selected, and the click then does nothing.
            ListBoxItem item = m_list.SelectedItem as ListBoxItem;
            if (m_chart != null && item != null)
            {
                m_chart.RemoveAnnotation(item.Tag as ChartAnnotation);
                UpdateList();
            }
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            if (m_chart != null)
            {
                m_chart.ClearAnnotations();
                UpdateList();
            }
        }
    }
}
