/*
 * A user control that loads its XAML, binds to a new RainbowVM and fills its own resource
 * dictionary with a dark theme. SetResources is static so any ContentControl can take the same
 * theme; SingletonDialog calls it too. The styles are implicit, keyed by the element type they
 * target, so they reach only elements of exactly that type inside the given control that set no
 * Style of their own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DataViewModel.Modules;

namespace DataViewModel.Controls
{
	/// <summary>
	/// Interaction logic for Rainbow.xaml
	/// </summary>
	public partial class Rainbow : UserControl
	{
		public Rainbow()
		{
			InitializeComponent();
			// The DataContext is set after InitializeComponent, so bindings declared in the XAML
			// resolve against this RainbowVM instance.
			DataContext = new RainbowVM();
			SetResources(this);
		}

		/// <summary>
		/// Each Add uses the target Type as its key, and ResourceDictionary.Add throws when a key
		/// already exists, so call this at most once per control. Because the keys are exact types,
		/// a subclass such as Rainbow itself does not match the UserControl style.
		/// </summary>
		public static void SetResources(ContentControl uc)
		{
			// New brushes are made on each call, so two themed controls never share brush
			// instances. Within one call, the background brush is shared by the DockPanel, Grid,
			// TabControl, TreeView and UserControl styles.
			SolidColorBrush background = new SolidColorBrush(Color.FromArgb(255, 91, 94, 96));
			SolidColorBrush buttonBackground = new SolidColorBrush(Color.FromArgb(255, 65, 68, 69));
			SolidColorBrush separatorBackground = new SolidColorBrush(Color.FromArgb(255, 133, 137, 139));
			SolidColorBrush textBoxBackground = new SolidColorBrush(Color.FromArgb(255, 238, 238, 238));
			SolidColorBrush textBoxForeground = new SolidColorBrush(Color.FromArgb(255, 17, 17, 17));

			// Buttons have a fixed height of 24 and stretch to fill their layout slot while
			// centring their content, so a row of buttons lines up evenly.
			uc.Resources.Add(typeof(Button), new Style(typeof(Button))
			{
				Setters =
				{
					new Setter(HeightProperty,                24d),
					new Setter(FontSizeProperty,              14d),
					new Setter(ForegroundProperty,            Brushes.White),
					new Setter(BackgroundProperty,            buttonBackground),
					new Setter(VerticalAlignmentProperty,     VerticalAlignment.Stretch),
					new Setter(VerticalContentAlignmentProperty,     VerticalAlignment.Center),
					new Setter(HorizontalAlignmentProperty,   HorizontalAlignment.Stretch),
					new Setter(HorizontalContentAlignmentProperty,     HorizontalAlignment.Center)
				}
			});
			// CheckBox takes the same size and alignment as Button but keeps its default colours.
			uc.Resources.Add(typeof(CheckBox), new Style(typeof(CheckBox))
			{
				Setters =
				{
					new Setter(HeightProperty,                24d),
					new Setter(FontSizeProperty,              14d),
					new Setter(VerticalAlignmentProperty,     VerticalAlignment.Stretch),
					new Setter(VerticalContentAlignmentProperty,     VerticalAlignment.Center),
					new Setter(HorizontalAlignmentProperty,   HorizontalAlignment.Stretch),
					new Setter(HorizontalContentAlignmentProperty,     HorizontalAlignment.Center)
				}
			});
			// DockPanel and Grid are Panels rather than Controls, so their background is set
			// through Panel.BackgroundProperty.
			uc.Resources.Add(typeof(DockPanel), new Style(typeof(DockPanel))
			{
				Setters =
				{
					new Setter(Panel.BackgroundProperty, background)
				}
			});
			uc.Resources.Add(typeof(Grid), new Style(typeof(Grid))
			{
				Setters =
				{
					new Setter(Panel.BackgroundProperty, background)
				}
			});
			// Labels use a larger font (16 instead of 14) and left-aligned content, unlike the
			// centred buttons and text boxes.
			uc.Resources.Add(typeof(Label), new Style(typeof(Label))
			{
				Setters =
				{
					new Setter(ForegroundProperty,            Brushes.White),
					new Setter(FontSizeProperty,              16d),
					new Setter(VerticalAlignmentProperty,     VerticalAlignment.Stretch),
					new Setter(VerticalContentAlignmentProperty,     VerticalAlignment.Center),
					new Setter(HorizontalAlignmentProperty,   HorizontalAlignment.Stretch),
					new Setter(HorizontalContentAlignmentProperty,     HorizontalAlignment.Left)
				}
			});
			// Shapes get full opacity and a white Fill; the Polyline style below does the same.
			uc.Resources.Add(typeof(System.Windows.Shapes.Line), new Style(typeof(System.Windows.Shapes.Line))
			{
				Setters =
				{
					new Setter(OpacityProperty,               1d),
					new Setter(System.Windows.Shapes.Line.FillProperty, Brushes.White)
				}
			});
			uc.Resources.Add(typeof(System.Windows.Shapes.Polyline), new Style(typeof(System.Windows.Shapes.Polyline))
			{
				Setters =
				{
					new Setter(OpacityProperty,               1d),
					new Setter(System.Windows.Shapes.Polyline.FillProperty, Brushes.White)
				}
			});
			uc.Resources.Add(typeof(Separator), new Style(typeof(Separator))
			{
				Setters =
				{
					new Setter(BackgroundProperty, separatorBackground)
				}
			});
			uc.Resources.Add(typeof(TabControl), new Style(typeof(TabControl))
			{
				Setters =
				{
					new Setter(BackgroundProperty, background)
				}
			});
			// TextBlock uses its own FontSize and Foreground properties and centres itself instead
			// of stretching, at the same height of 24 as buttons.
			uc.Resources.Add(typeof(TextBlock), new Style(typeof(TextBlock))
			{
				Setters =
				{
					new Setter(HeightProperty,                24d),
					new Setter(TextBlock.FontSizeProperty,    14d),
					new Setter(TextBlock.ForegroundProperty,  Brushes.White),
					new Setter(VerticalAlignmentProperty,     VerticalAlignment.Center),
					new Setter(HorizontalAlignmentProperty,   HorizontalAlignment.Center)
				}
			});
			// Text boxes invert the scheme, with dark text on a light background, so editable
			// fields stand out from the grey panels.
			uc.Resources.Add(typeof(TextBox), new Style(typeof(TextBox))
			{
				Setters =
				{
					new Setter(HeightProperty,                24d),
					new Setter(FontSizeProperty,              14d),
					new Setter(BackgroundProperty,            textBoxBackground),
					new Setter(ForegroundProperty,            textBoxForeground),
					new Setter(VerticalAlignmentProperty,     VerticalAlignment.Stretch),
					new Setter(VerticalContentAlignmentProperty,     VerticalAlignment.Center),
					new Setter(HorizontalAlignmentProperty,   HorizontalAlignment.Stretch),
					new Setter(HorizontalContentAlignmentProperty,     HorizontalAlignment.Center)
				}
			});
			uc.Resources.Add(typeof(TreeView), new Style(typeof(TreeView))
			{
				Setters =
				{
					new Setter(BackgroundProperty, background)
				}
			});
			uc.Resources.Add(typeof(UserControl), new Style(typeof(UserControl))
			{
				Setters =
				{
					new Setter(BackgroundProperty, background)
				}
			});
		}
	}
}
