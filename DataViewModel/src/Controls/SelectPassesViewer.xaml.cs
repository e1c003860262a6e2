/*
 * A control with four pass buttons, driven by three Pass dependency properties that bind two-way
 * by default. PassIndex marks the selected button in lime and the rest in tomato, and a negative
 * value collapses the Passes panel. PassMin and PassMax show only the buttons whose positions fall
 * within that range. Button clicks write PassIndex, which then flows back to any bound source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DataModel.ISPCode;

namespace DataViewModel.Controls
{
	/// <summary>
	/// Interaction logic for SelectPassesViewer.xaml
	/// </summary>

	public partial class SelectPassesViewer : UserControl
	{
		private readonly Button[] m_passButtons;

		public SelectPassesViewer()
		{
			InitializeComponent();
			// Array position must match the Pass value's integer, because both PassUpdate
			// overloads use (int)pass as a position in this array.
			m_passButtons = new []{ ButtonPass0, ButtonPass1, ButtonPass2, ButtonPass3 };
		}

		// Object-Properties
		public static readonly DependencyProperty PassIndexProperty = DependencyProperty.Register(
			"PassIndex", typeof(Pass), typeof(SelectPassesViewer),
			new FrameworkPropertyMetadata(Pass.FULL, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPassIndexPropertyChanged));

		/// <summary>
		/// WPF calls this only when the value changes, so the default FULL does not recolour the
		/// buttons until a different value is set.
		/// </summary>
		private static void OnPassIndexPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			var spv = source as SelectPassesViewer;
			spv.PassUpdate((Pass)e.NewValue);
		}

		public Pass PassIndex
		{
			get => (Pass)GetValue(PassIndexProperty);
			set => SetValue(PassIndexProperty, value);
		}

		protected void PassUpdate(Pass pass)
		{
			foreach (var passButton in m_passButtons)
				passButton.Foreground = Brushes.Tomato;
			// A non-negative pass must be below 4, the array length, or the indexing throws; a
			// negative pass leaves every button tomato and hides the panel.
			if (pass >= 0)
			{
				m_passButtons[(int)pass].Foreground = Brushes.Lime;
				Passes.Visibility = Visibility.Visible;
			}
			else
				Passes.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Because of BindsTwoWayByDefault, this assignment updates a bound source even if the
		/// binding sets no Mode.
		/// </summary>
		private void ButtonFull_Click(object sender, RoutedEventArgs e)
		{
			PassIndex = Pass.FULL;
		}

		private void ButtonDC4_Click(object sender, RoutedEventArgs e)
		{
			PassIndex = Pass.DC4;
		}

		private void ButtonDC16_Click(object sender, RoutedEventArgs e)
		{
			PassIndex = Pass.DC16;
		}

		private void ButtonDC64_Click(object sender, RoutedEventArgs e)
		{
			PassIndex = Pass.DC64;
		}


		public static readonly DependencyProperty PassMinProperty = DependencyProperty.Register(
			"PassMin", typeof(Pass), typeof(SelectPassesViewer),
			new FrameworkPropertyMetadata(Pass.FULL, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPassMinPropertyChanged));

		private static void OnPassMinPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			var spv = source as SelectPassesViewer;
			// The new minimum is paired with the current maximum, so both bounds are checked again
			// whichever one changed.
			spv.PassUpdate((Pass)e.NewValue, spv.PassMax);
		}

		public Pass PassMin
		{
			get => (Pass)GetValue(PassMinProperty);
			set => SetValue(PassMinProperty, value);
		}

		public static readonly DependencyProperty PassMaxProperty = DependencyProperty.Register(
			"PassMax", typeof(Pass), typeof(SelectPassesViewer),
			new FrameworkPropertyMetadata(Pass.DC64, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPassMaxPropertyChanged));

		private static void OnPassMaxPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			var spv = source as SelectPassesViewer;
			spv.PassUpdate(spv.PassMin, (Pass)e.NewValue);
		}

		public Pass PassMax
		{
			get => (Pass)GetValue(PassMaxProperty);
			set => SetValue(PassMaxProperty, value);
		}

		/// <summary>
		/// For example, with min 1 and max 2 as integers, button 0 and button 3 collapse and
		/// buttons 1 and 2 stay visible; if min is greater than max, every button collapses.
		/// </summary>
		protected void PassUpdate(Pass min, Pass max)
		{
			for (var x = 0; x < m_passButtons.Length; x++)
				m_passButtons[x].Visibility = x >= (int)min && x <= (int)max ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
