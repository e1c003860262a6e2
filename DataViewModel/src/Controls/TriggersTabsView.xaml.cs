/*
 * Builds a grid with one button per region and one column per mod, driven by a trigger view-model
 * root. Assigning TriggersData runs Init, which moves the delete, split and tree-update
 * subscriptions and the core index subscription from the old root to the new one. Each of the
 * first three events reloads the root and rebuilds the whole grid through InitTriggersData.
 * CoreIndexChanged only recolours the existing region buttons. LeftRightSwitch widens or collapses
 * the mod columns without a rebuild.
 */
using DataModel.Modules;

using DataViewModel.Modules;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DataViewModel.Controls
{
    public partial class TriggersTabsView : UserControl
    {
        public static readonly DependencyProperty TriggersDataProperty = DependencyProperty.Register(nameof(TriggersData), typeof(TriggerVMRoot), typeof(TriggersTabsView), new FrameworkPropertyMetadata(OnTriggersDataPropertyChanged));

        /// <summary>
        /// Ignores its command parameter and reports the stored trigger to its root as the newly
        /// chosen index.
        /// </summary>
        internal class OpenTriggerCommand : ActionCommand
        {
            public TriggerData Data { get; }
            public OpenTriggerCommand(TriggerData data) : base(null, null) => Data = data;
            public override void Execute(object parameter) => Data.Root.OnIndexChanged(Data);
        }
        private static void OnTriggersDataPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) => (source as TriggersTabsView).Init(e.OldValue as TriggerVMRoot, e.NewValue as TriggerVMRoot);

        public TriggerVMRoot TriggersData { get => (TriggerVMRoot)GetValue(TriggersDataProperty); set => SetValue(TriggersDataProperty, value); }

        /// <summary>
        /// Keyed by mod name; Dictionary.Add throws if two mods in the chain share a name.
        /// </summary>
        private Dictionary<string, TriggerModsVM> m_modes = new();
        private readonly List<Button> m_regionButtonsList = new();
        /// <summary>
        /// Inactive region buttons use this dark fill with white text; the active one swaps the
        /// two.
        /// </summary>
        private readonly Brush m_regionButtonBG = new SolidColorBrush(Color.FromRgb(65, 68, 69));
        private TriggerVMRoot m_triggersData;
        private bool m_showRight = false;
        /// <summary>
        /// A zero width hides the mod columns while they stay in the grid.
        /// </summary>
        private static readonly GridLength m_columnWidthOff = new(0d);

        public TriggersTabsView()
        {
            InitializeComponent();
        }
        private void Init(TriggerVMRoot triggersDataOld, TriggerVMRoot triggersDataNew)
        {
            if (triggersDataOld != null)
            {
                triggersDataOld.TriggerRoot.DeleteMod -= RefreshTriggersData;
                triggersDataOld.TriggerRoot.SplitMod -= RefreshTriggersData;
                triggersDataOld.TriggerRoot.TreeUpdate -= RefreshTriggersData;
                m_triggersData.TriggerRoot.Module.CoreIndexChanged -= TriggerRoot_IndexChanged;
            }

            // Assigned only after the detach block, which reads m_triggersData to unsubscribe from
            // CoreIndexChanged.
            m_triggersData = triggersDataNew;
            if (m_triggersData == null)
                CleerTriggersData();
            else
            {
                m_triggersData.TriggerRoot.DeleteMod += RefreshTriggersData;
                m_triggersData.TriggerRoot.SplitMod += RefreshTriggersData;
                m_triggersData.TriggerRoot.TreeUpdate += RefreshTriggersData;
                m_triggersData.TriggerRoot.Module.CoreIndexChanged += TriggerRoot_IndexChanged;
                InitTriggersData();
            }
        }
        /// <summary>
        /// Leaves exactly one auto row and one auto column, the cell at row 0, column 0 that
        /// ShowHideTriggers occupies.
        /// </summary>
        public void CleerTriggersData()
        {
            MainGrid.Children.Clear();
            MainGrid.RowDefinitions.Clear();
            MainGrid.ColumnDefinitions.Clear();
            m_modes.Clear();
            MainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            MainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
        }
        /// <summary>
        /// Both overloads reload the root and rebuild the grid; the tree path is not used.
        /// </summary>
        private void RefreshTriggersData(int[] treePath)
        {
            m_triggersData.Load();
            InitTriggersData();
        }
        private void RefreshTriggersData()
        {
            m_triggersData.Load();
            InitTriggersData();
        }
        private void TriggerRoot_IndexChanged(TriggerData data) 
            => Dispatcher.Invoke(() 
                => { foreach (var btn in m_regionButtonsList)
                    { 
                        // When data or its node is null, no Tag matches, so every button shows as
                        // inactive.
                        var isActivated = btn.Tag.ToString() == data?.Node?.Key.ToString(); 
                        btn.Background = isActivated ? Brushes.White : m_regionButtonBG;
                        btn.Foreground = !isActivated ? Brushes.White : m_regionButtonBG;
                    }
                });
        public void InitTriggersData()
        {
            // Each rebuild starts from an empty grid, so no earlier rows, columns or children are
            // left behind.
            CleerTriggersData();
            MainGrid.Children.Add(ShowHideTriggers);
            if (m_triggersData != null && m_triggersData.SingleChildren.Count > 0)
            {
                // Rows 1 and 2 hold the label and the spacer; with row 0 from the reset, region r
                // goes to row r + 3. Two regions give rows 0 to 4.
                MainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });// Up
                MainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });// Bt
                var regionLable = new Label()
                {
                    Width = 60,
                    Height = 50,
                    Content = "REGIONS",
                    Foreground = Brushes.White,
                    BorderThickness = new Thickness(0.5),
                    BorderBrush = new SolidColorBrush(Color.FromArgb(255, 133, 137, 139)),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    VerticalContentAlignment = VerticalAlignment.Center,
                };
                Grid.SetRow(regionLable, 1);
                MainGrid.Children.Add(regionLable);
                var ugly = new Label()
                {
                    Width = 60,
                    Height = 30,
                    HorizontalAlignment = HorizontalAlignment.Center

                };
                Grid.SetRow(ugly, 2);
                MainGrid.Children.Add(ugly);
                // Replaced on each rebuild so the highlight handler only walks the current
                // buttons.
                m_regionButtonsList.Clear();
                for (int r = 0; r < m_triggersData.SingleChildren.Count; r++)
                {
                    var button = m_triggersData.SingleChildren[r];
                    MainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });// Bt
                    // Initial highlight follows TriggerRoot.Region; when it is null no button is
                    // active.
                    var isActivated = button.Trigger.Node.Key == m_triggersData.TriggerRoot.Region?.Key;
                    var btn = new Button
                    {
                        Width = 60,
                        Height = 50,
                        Content = $"Region {r + 1}",
                        Style = FindResource("QButtonDarkSmall") as Style,
                        Padding = new Thickness(0),
                        Command = new OpenTriggerCommand(button.Trigger),
                        Tag = button.Trigger.Node.Key.ToString(),
                        Background = isActivated ? Brushes.White : m_regionButtonBG,
                        Foreground = !isActivated ? Brushes.White : m_regionButtonBG,
                    };
                    m_regionButtonsList.Add(btn);
                    Grid.SetRow(btn, r + 3);
                    MainGrid.Children.Add(btn);
                }
                m_modes.Clear();
                int index = 0;
                // Walks the chain from Trigger[0] through each mod's Data[0] until null, adding
                // one column per mod.
                for (var firstMod = m_triggersData.Trigger[0]; firstMod != null; firstMod = firstMod.Data[0])
                {
                    var mods = new List<TriggerMod>();
                    m_triggersData.Trigger.GetModByName(mods, firstMod.Name);
                    // Uses the current toggle state, so a rebuild keeps mod columns shown or
                    // hidden as they were.
                    MainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (m_showRight) ? GridLength.Auto : m_columnWidthOff });
                    // The pre-increment passes 1 for the first mod, since column 0 belongs to the
                    // show/hide control.
                    var mod = new TriggerModsVM(firstMod.Name, ++index, m_triggersData.TriggersStartEndIndexes, mods, MainGrid, 150, 50);
                    m_modes.Add(firstMod.Name, mod);
                }
            }
        }
        internal void LeftRightSwitch()
        {
            m_showRight = !m_showRight;
            ArrowToLeft.Visibility = m_showRight ? Visibility.Visible : Visibility.Collapsed;
            ArrowToRight.Visibility = m_showRight ? Visibility.Collapsed : Visibility.Visible;
            // Mod columns start at index 1, matching the indexes given to TriggerModsVM during the
            // rebuild.
            for (int i = 0, count = m_modes.Count; i < count; i++)
                MainGrid.ColumnDefinitions[i + 1].Width = m_showRight ? GridLength.Auto : m_columnWidthOff;
        }
        private void LeftRight_Click(object sender, RoutedEventArgs e) => LeftRightSwitch();
    }
}
