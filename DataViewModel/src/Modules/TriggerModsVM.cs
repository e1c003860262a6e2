/*
 * Builds one column of the trigger grid for a trigger name. The column has a header label in row 1
 * and, when the first mod has several start entries, a combo box in row 2. Below these, one
 * TriggerModVM button per mod is stacked from row 3 down. The combo selection is shared through a
 * dictionary that the caller passes in. The dictionary is keyed by name, so a rebuilt column gets
 * its previous choice back. Changing the selection rebinds every mod's sliders to that start/end
 * index.
 */
using DataModel.Modules;
using DataModel.Xml;
using DataViewModel.Controls;
using DataViewModel.Controls.Sliders;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DataViewModel.Modules
{
    public class TriggerModsVM
    {
        private readonly Grid m_mainGrid;
        private readonly Dictionary<string, int> m_triggersStartEndIndexes;
        public string Name { get; }
        public int Column { get; }
        private readonly List<TriggerModVM> m_list = new List<TriggerModVM>();
        internal TriggerModsVM(string name, int column, Dictionary<string, int> triggersStartEndIndexes, List<TriggerMod> list, Grid mainGrid, double width, double height)
        {
            Name = name;
            Column = column;
            m_triggersStartEndIndexes = triggersStartEndIndexes;
            m_mainGrid = mainGrid;
            Label label = new Label()
            {
                Width = width,
                Content = Name,
                Foreground = Brushes.White,
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 133, 137, 139)),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(label, column);
            Grid.SetRow(label, 1);
            mainGrid.Children.Add(label);

            // The list must be non-empty; only the first mod's Start entries decide whether there
            // is a combo box and what its items are.
            TriggerMod first = list[0];
            int index = 0;
            // With one start entry or none, there is no combo box and index stays 0.
            if (first.Start.Length > 1)
            {
                ComboBox cb = new ComboBox()
                {
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    VerticalContentAlignment = VerticalAlignment.Center,
                };

                for (int i = 0; i < first.Start.Length; i++)
                {
                    string n = first.Start[i].Name;
                    // Each item is the entry name cut at its last underscore, so low_light_0 shows
                    // as low_light. A name with no underscore makes Remove throw.
                    cb.Items.Add(n.Remove(n.LastIndexOf('_')));
                }

                // A name seen for the first time gets index 0, which TryGetValue leaves in index,
                // and that 0 is recorded.
                if (!m_triggersStartEndIndexes.TryGetValue(Name, out index))
                {
                    m_triggersStartEndIndexes.Add(Name, index);
                }
                // The index is set before the handler is attached, so this first selection does
                // not fire Cb_SelectionChanged.
                cb.SelectedIndex = index;
                cb.SelectionChanged += Cb_SelectionChanged;

                Grid.SetColumn(cb, column);
                Grid.SetRow(cb, 2);
                mainGrid.Children.Add(cb);
            }

            // Mods start at row 3, below the label and the combo rows. Each spans Data.Size rows,
            // so sizes 2 and 1 take rows 3-4 and row 5.
            int z = 3;
            foreach (var l in list)
            {
                TriggerModVM mod = new TriggerModVM(l, width, height);
                // Every mod in the column uses the same index, so each mod needs at least index+1
                // start and end entries.
                mod.SetStartEnd(index);
                m_list.Add(mod);
                Grid.SetColumn(mod.MainButton, column);
                Grid.SetRow(mod.MainButton, z);
                Grid.SetRowSpan(mod.MainButton, l.Data.Size);
                z += l.Data.Size;
                mainGrid.Children.Add(mod.MainButton);
            }
        }

        private void Cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                // The choice is written back to the shared dictionary so it survives when the
                // column is rebuilt.
                m_triggersStartEndIndexes[Name] = cb.SelectedIndex;
                foreach (var m in m_list)
                {
                    m.SetStartEnd(cb.SelectedIndex);
                }
            }
        }
    }
}
