/*
 * Builds the WPF controls for one TriggerMod: a button whose content is a four-column grid. The
 * grid holds start and end sliders and, below them, split and delete buttons that call the mod's
 * Split and Delete. Control height grows with the mod's Data.Size, and GetMainGrid sizes the rows
 * so the slider and button rows stay vertically centred. The sliders start without data;
 * SetStartEnd binds them to one start/end pair. TriggerModsVM places MainButton in its column.
 */
using DataModel.Modules;
using DataModel.Xml;
using DataViewModel.Controls;
using DataViewModel.Controls.Sliders;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DataViewModel.Modules
{
    public class TriggerModVM 
    {
        public TriggerMod Mod { get; }
        public SliderControlSingle StartSlider { get; }
        public SliderControlSingle EndSlider { get; }

        public Button MainButton { get; }
        public Grid BaseGrid { get; }
        public Grid DetailsGrid { get; }
        public Button DeleteButton { get; }
        public Button SplitButton { get; }
        internal TriggerModVM(TriggerMod mod, double width, double height)
        {
            // Mod has to be set before GetMainGrid runs, because that method reads Mod.Data.Size.
            Mod = mod;

            BaseGrid = GetMainGrid(width, height);
            DetailsGrid = GetMainGrid(width, height);
            // Height is the per-unit height times Data.Size; with height 20 and Size 3 the button
            // is 60 high, matching the grids.
            MainButton = new Button()
            {
                Height = height * mod.Data.Size,
                Padding = new Thickness(0),
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.Gray,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Stretch,
                Style = Application.Current.FindResource("QButtonDarkSmall") as Style,
                Content = DetailsGrid
            };

            // The start slider fills columns 0 and 1 of the slider row.
            StartSlider = new SliderControlSingle();
            Grid.SetRow(StartSlider, 1);
            Grid.SetColumn(StartSlider, 0);
            Grid.SetColumnSpan(StartSlider, 2);
            DetailsGrid.Children.Add(StartSlider);

            // The end slider fills columns 2 and 3 of the same row.
            EndSlider = new SliderControlSingle();
            Grid.SetRow(EndSlider, 1);
            Grid.SetColumn(EndSlider, 2);
            Grid.SetColumnSpan(EndSlider, 2);
            DetailsGrid.Children.Add(EndSlider);

            // No delete button is made when ParentData.Size is 1 or less, so a lone mod offers
            // only split.
            if (mod.ParentData.Size > 1)
            {
                DeleteButton = new Button
                {
                    Content = new Image()
                    {
                        Source = new BitmapImage(new Uri(@"pack://application:,,,/DataViewModel;component/Images/Minus.png")),
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Stretch = Stretch.Uniform,
                        Margin = new Thickness(1),
                    },
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    VerticalContentAlignment = VerticalAlignment.Center,
                };
                DeleteButton.Click += Delete_Click;
                Grid.SetRow(DeleteButton, 2);
                Grid.SetColumn(DeleteButton, 0);
                Grid.SetColumnSpan(DeleteButton, 2);
                DetailsGrid.Children.Add(DeleteButton);
            }
            SplitButton = new Button
            {
                Content = new Image()
                {
                    Source = new BitmapImage(new Uri(@"pack://application:,,,/DataViewModel;component/Images/Plus.png")),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Stretch = Stretch.Uniform,
                    Margin = new Thickness(1),
                },
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Center,
            };
            SplitButton.Click += Split_Click;

            Grid.SetRow(SplitButton, 2);
            // When a delete button takes columns 0 and 1, split goes to columns 2 and 3; otherwise
            // it covers columns 1 and 2, centred among the four columns.
            if (mod.ParentData.Size > 1)
            {
                Grid.SetColumn(SplitButton, 2);
            }
            else
            {
                Grid.SetColumn(SplitButton, 1);
            }
            Grid.SetColumnSpan(SplitButton, 2);
            DetailsGrid.Children.Add(SplitButton);
        }

        /// <summary>
        /// Row star weights are Size-1, 1, 1 and Size-1 out of 2*Size in total. So rows 1 and 2 are
        /// each half a unit high and centred. For Size 3 in a 60-high grid, the rows are 20, 10, 10
        /// and 20; for Size 1 the outer rows are 0.
        /// </summary>
        private Grid GetMainGrid(double width, double height)
        {
            Grid grid = new Grid
            {
                Width = width,
                Height = height * Mod.Data.Size
            };
            int minRowCount = Mod.Data.Size * 2;
            int topCount = (minRowCount - 2) / 2;
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(topCount, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(minRowCount - topCount - 2, GridUnitType.Star) });

            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            return grid;
        }

        /// <summary>
        /// Index must be valid for both Mod.Start and Mod.End; it picks which start/end pair the
        /// two sliders edit.
        /// </summary>
        internal void SetStartEnd(int index)
        {
            StartSlider.XmlData = Mod.Start[index];
            EndSlider.XmlData = Mod.End[index];
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            Mod.Delete(false);
        }

        private void Split_Click(object sender, RoutedEventArgs e)
        {
            Mod.Split();
        }
    }
}
