/*
 * Two WPF controls built in code. PointConfigDataEditor loads a configuration data file, turns its
 * point and gain entries into list rows, and, when the user applies three (light source, patch)
 * choices for the selected row, checks them, hands the entry to a generator made from the same
 * file, and refreshes the row text. TrianglesValidator asks a computation for the indices of
 * overlapping triangles and lists them. Selecting a triangle builds text boxes for the R/G and B/G
 * of each of its vertices, and Validate asks again for the overlapping triangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using RalnoZa;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Lists the point and gain entries of a configuration data file and lets the user choose the
    /// three source patches (light source, patch number) of the selected entry. Apply writes them
    /// to the file. Entries whose index points are still -1 are shown in red; entries at the same
    /// point as the selected one in bold.
    /// </summary>
    public class PointConfigDataEditor : UserControl
    {
        private readonly ListBox m_List = new ListBox { MinHeight = 300 };
        /// <summary>
        /// Slot i of both arrays belongs to index point i. Each combo lists Constants.SGCharts, so
        /// its SelectedIndex is used directly as the illuminant number.
        /// </summary>
        private readonly ComboBox[] m_Illuminants = new ComboBox[3];
        private readonly TextBox[] m_Patches = new TextBox[3];
        private readonly List<PointConfigDataEditorVertices> m_Vertices = new List<PointConfigDataEditorVertices>();

        public PointConfigDataEditor(string configDataFilePath, Parameter awbParameter)
        {
            ConfigDataFilePath = configDataFilePath;

            XmlDocument doc = new XmlDocument();
            doc.Load(configDataFilePath);
            IAWBInitialTuningV2Config config = ConfigDataParserFactory.GetInstance(doc, awbParameter);
            // Each entry is taken as PointData or, failing that, as GainData; the wrapper then
            // builds the text the row shows.
            foreach (object entry in config.GetPointsConfigData() as List<object>)
            {
                PointConfigDataEditorVertices vertices = new PointConfigDataEditorVertices();
                if (entry is PointData)
                {
                    vertices.SetPointData(entry as PointData);
                }
                else
                {
                    vertices.SetGainData(entry as GainData);
                }
                m_Vertices.Add(vertices);
                // Tag links the row back to its wrapper, which is how Selected, and so Apply,
                // finds the entry behind the current row.
                m_List.Items.Add(new PointConfigDataEditorListViewItem { DisplayText = vertices.Display, MonospacedFont = true, ShowInvalidEntries = true, Tag = vertices });
            }
            m_List.SelectionChanged += List_SelectionChanged;

            StackPanel editor = new StackPanel { Margin = new Thickness(4) };
            for (int i = 0; i < 3; i++)
            {
                m_Illuminants[i] = new ComboBox { Width = 80, ItemsSource = Constants.SGCharts, Margin = new Thickness(2) };
                m_Patches[i] = new TextBox { Width = 60, Margin = new Thickness(2) };
                StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
                row.Children.Add(new Label { Content = string.Format("Index point {0}:", i + 1), Width = 100 });
                row.Children.Add(m_Illuminants[i]);
                row.Children.Add(new Label { Content = "Patch:" });
                row.Children.Add(m_Patches[i]);
                editor.Children.Add(row);
            }
            Button apply = new Button { Content = "Apply", Width = 80, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(2) };
            apply.Click += Apply_Click;
            editor.Children.Add(apply);

            DockPanel panel = new DockPanel();
            // The editor is docked at the bottom; the list, added last, takes the remaining space.
            DockPanel.SetDock(editor, Dock.Bottom);
            panel.Children.Add(editor);
            panel.Children.Add(m_List);
            Content = panel;
        }

        private string ConfigDataFilePath { get; set; }

        private PointConfigDataEditorVertices Selected
        {
            get
            {
                PointConfigDataEditorListViewItem item = m_List.SelectedItem as PointConfigDataEditorListViewItem;
                return item != null ? item.Tag as PointConfigDataEditorVertices : null;
            }
        }

        private IndexPoints[] SelectedIndexPoints
        {
            get
            {
                PointConfigDataEditorVertices selected = Selected;
                // An entry carries either PointData or GainData, so the index points come from
                // whichever one the wrapper has set.
                return selected == null ? null : (selected.PointData != null ? selected.PointData.IndexPoints : selected.GainData.IndexPoints);
            }
        }

        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IndexPoints[] indexPoints = SelectedIndexPoints;
            if (indexPoints == null)
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                // A stored -1, as a new entry has, gives SelectedIndex -1, which leaves the combo
                // with no light source, and the patch box shows "-1".
                m_Illuminants[i].SelectedIndex = indexPoints[i].IlluminantNum;
                m_Patches[i].Text = indexPoints[i].PatchNum.ToString();
            }

            // Gain entries have no point, so (-1, -1) is passed. Every row gets the selected point
            // to compare with its own, which is what puts entries at the same point in bold.
            Point point = Selected.PointData != null ? Selected.PointData.Point : new Point(-1, -1);
            foreach (PointConfigDataEditorListViewItem item in m_List.Items)
            {
                item.SelectedPoint = point;
            }
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            IndexPoints[] indexPoints = SelectedIndexPoints;
            if (indexPoints == null)
            {
                return;
            }
            try
            {
                // Each index point is checked and then written before the next one is read. If
                // point 2 fails, point 1 already holds its new values, but nothing reaches the
                // generator. Patch numbers must fall in 0 to 95, because ValidMarkerIndices has 96
                // entries (12 x 8).
                for (int i = 0; i < 3; i++)
                {
                    // Text that is not a number makes int.Parse throw; the catch below shows that
                    // message.
                    int patch = int.Parse(m_Patches[i].Text);
                    if (m_Illuminants[i].SelectedIndex < 0 || patch < 0 || patch >= Constants.ValidMarkerIndices.Length)
                    {
                        throw new Exception(string.Format("Choose a light source and a patch number from 0 to {0} for index point {1}", Constants.ValidMarkerIndices.Length - 1, i + 1));
                    }
                    indexPoints[i].IlluminantNum = m_Illuminants[i].SelectedIndex;
                    indexPoints[i].PatchNum = patch;
                }

                PointConfigDataEditorVertices selected = Selected;
                // The generator is made from the file on each Apply, which reads the file's
                // version again; a file that is not version 1.0 throws here.
                IAWBInitialTuningV2ConfigDataGenerator generator = ConfigDataGeneratorFactory.GetInstance(ConfigDataFilePath);
                if (selected.PointData != null)
                {
                    generator.UpdatePointConfigData(selected.PointData);
                    // Setting the same data again makes the wrapper rebuild its Display from the
                    // new index points, which the next statement copies into the row.
                    selected.SetPointData(selected.PointData);
                }
                else
                {
                    generator.UpdatePointConfigData(selected.GainData);
                    selected.SetGainData(selected.GainData);
                }
                (m_List.SelectedItem as PointConfigDataEditorListViewItem).DisplayText = selected.Display;
            }
            catch (Exception ex)
            {
                // Parse errors, range errors, version errors and generator errors all end here,
                // and the list selection is left as it was.
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }

    /// <summary>
    /// Lists the triangles that overlap after initial tuning. Selecting one shows the R/G and B/G
    /// of its three vertices for editing; Validate checks the mesh again.
    /// </summary>
    public class TrianglesValidator : UserControl
    {
        private readonly ListBox m_List = new ListBox { MinHeight = 200 };
        /// <summary>
        /// Holds one row per vertex of the selected triangle; it is cleared and rebuilt on each
        /// selection change.
        /// </summary>
        private readonly StackPanel m_Vertices = new StackPanel { Margin = new Thickness(4) };

        public TrianglesValidator(ComputationBase computation, Parameter awbParameter)
        {
            Computation = computation;
            AWBParameter = awbParameter;

            Button validate = new Button { Content = "Validate", Width = 80, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(4) };
            validate.Click += (sender, e) => Validate();
            m_List.SelectionChanged += List_SelectionChanged;

            DockPanel panel = new DockPanel();
            DockPanel.SetDock(validate, Dock.Top);
            DockPanel.SetDock(m_Vertices, Dock.Right);
            panel.Children.Add(validate);
            panel.Children.Add(m_Vertices);
            panel.Children.Add(m_List);
            Content = panel;

            // Runs once at construction so the list is filled when shown; if nothing overlaps, the
            // message box appears straight away.
            Validate();
        }

        private ComputationBase Computation { get; set; }
        private Parameter AWBParameter { get; set; }

        private void Validate()
        {
            // Items are triangle indices, each wrapped with the AWB parameter so the list can show
            // it and the selection handler can read TriangleIndex.
            List<int> overlapping = Computation.GetOverlappingTriangles();
            m_List.ItemsSource = overlapping.Select(i => new TrianglesValidatorItem(AWBParameter, i)).ToList();
            if (overlapping.Count == 0)
            {
                MessageBox.Show("No overlapping triangles remain", "Triangles Validator");
            }
        }

        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_Vertices.Children.Clear();
            TrianglesValidatorItem item = m_List.SelectedItem as TrianglesValidatorItem;
            if (item == null)
            {
                return;
            }
            // triglData gives, for each triangle, the vertexIdx entries, which are indices into
            // vertexData; vertexData holds each vertex's vertexPt with rg and bg.
            Parameter triangleGainAdjust = AWBParameter["triglGAV1"];
            foreach (Parameter index in triangleGainAdjust["triglData"][item.TriangleIndex]["vertexIdx"])
            {
                // Out-of-range indices are skipped, such as -1 or one equal to vertexData.Count,
                // so a triangle can show fewer than three rows.
                if (index.IntValue < 0 || index.IntValue >= triangleGainAdjust["vertexData"].Count)
                {
                    continue;
                }
                Parameter vertex = triangleGainAdjust["vertexData"][index.IntValue]["vertexPt"];
                StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
                row.Children.Add(new Label { Content = string.Format("Vertex {0}  R/G:", index.IntValue) });
                // Each box is made from the vertex's own rg or bg child parameter, not from a
                // copied number.
                row.Children.Add(new ParameterTextbox(vertex["rg"]) { Width = 80 });
                row.Children.Add(new Label { Content = "B/G:" });
                row.Children.Add(new ParameterTextbox(vertex["bg"]) { Width = 80 });
                m_Vertices.Children.Add(row);
            }
        }
    }
}
