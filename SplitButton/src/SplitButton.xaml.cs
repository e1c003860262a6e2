using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq;

namespace RalnoZa
{
    /// <summary>
    /// Control for displaying a split button
    /// </summary>
    public partial class SplitButton : UserControl
    {
        public delegate void DropDownItemSelectedEventHandler(object sender, DropDownItemSelectedEventArgs e);

        /// <summary>
        /// Event raised when the button is clicked
        /// </summary>
        [Browsable(true)]
        public RoutedEventHandler ButtonClick = null;

        /// <summary>
        /// Event raised when a drop down item is selected
        /// </summary>
        [Browsable(true)]
        public DropDownItemSelectedEventHandler DropDownItemSelected = null;

        // the item that was clicked by the mouse
        private ComboBoxItem m_clickedItem;

        // text property
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(SplitButton));

        /// <summary>
        /// Constructor
        /// </summary>
        public SplitButton()
        {
            InitializeComponent();

            m_clickedItem = null;

            Text = "SplitButton";
        }

        /// <summary>
        /// The text that the button displays in a read/write property
        /// </summary>
        [Category("Common")]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        // hide the base class content so you can use the Text property
        private new object Content
        {
            // Not public here, so callers of SplitButton set the caption through Text, which the
            // button's Content binds to.
            get { return base.Content; }
            set { base.Content = value; }
        }

        /// <summary>
        /// Add an item to the drop down list 
        /// </summary>
        /// <param name="text">obligatory text value</param>
        /// <param name="tag">optional tag</param>
        public int Add(string text, object tag = null)
        {
            // add the item
            ComboBoxItem newItem = new ComboBoxItem();
            newItem.Content = text;
            newItem.Tag = tag;

            // find out when mouse or keyboard clicks this item
            newItem.PreviewMouseLeftButtonDown += ComboBoxItem_PreviewMouseLeftButtonDown;
            // Selection is reported on release only if the press began on the same item, so
            // dragging from one item to another reports nothing.
            newItem.PreviewMouseLeftButtonUp += ComboBoxItem_PreviewMouseLeftButtonUp;
            newItem.PreviewKeyUp += ComboBoxItem_PreviewKeyUp;

            // The value returned is the new item's position in the list.
            return ComboBox.Items.Add(newItem);
        }

        /// <summary>
        /// Remove the drop down item if it exists
        /// </summary>
        /// <param name="text">text to look for</param>
        public void Remove(string text)
        {
            foreach (ComboBoxItem tmp in ComboBox.Items)
            {
                if (tmp.Content.ToString() == text)
                {
                    // stop listening for mouse or keyboard clicks on this item
                    tmp.PreviewMouseLeftButtonDown -= ComboBoxItem_PreviewMouseLeftButtonDown;
                    tmp.PreviewMouseLeftButtonUp -= ComboBoxItem_PreviewMouseLeftButtonUp;
                    tmp.PreviewKeyUp -= ComboBoxItem_PreviewKeyUp;

                    // remove the item
                    ComboBox.Items.Remove(tmp);
                    // Only the first item with matching text is removed. Returning at once also
                    // stops the foreach before it goes on over the changed collection.
                    return;
                }
            }
        }

        /// <summary>
        /// Remove the drop down item at the specified index 
        /// </summary>
        /// <param name="index">index of drop down item to remove</param>
        public void RemoveAt(int index)
        {
            // An index outside the list throws before anything is removed.
            ComboBoxItem tmp = (ComboBoxItem)ComboBox.Items[index];

            // stop listening for mouse or keyboard clicks on this item
            tmp.PreviewMouseLeftButtonDown -= ComboBoxItem_PreviewMouseLeftButtonDown;
            tmp.PreviewMouseLeftButtonUp -= ComboBoxItem_PreviewMouseLeftButtonUp;
            tmp.PreviewKeyUp -= ComboBoxItem_PreviewKeyUp;

            ComboBox.Items.RemoveAt(index);
        }

        /// <summary>
        /// Remove all drop down items
        /// </summary>
        public void Clear()
        {
            ComboBox.Items.Clear();
        }

        // the split button was clicked - notify listeners
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This control, not the inner button, is passed as sender, together with the button's
            // routed arguments.
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        // a drop down item was clicked by mouse - record item in case mouse is released on it
        private void ComboBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Recorded on press so the release handler can tell a real click on this item from a
            // release that began elsewhere.
            m_clickedItem = (ComboBoxItem)sender;
        }

        // check to see if the same item the mouse was clicked on is now clicked
        private void ComboBoxItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ComboBoxItem Item = sender as ComboBoxItem;
            if (Item == m_clickedItem)
            {
                NotifyItemSelected(Item);
            }
        }

        // handle selection change from keyboard
        private void ComboBoxItem_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Key.Return and Key.Enter share one value, so this reacts to Enter, on key release.
            if (e.Key == Key.Return)
            {
                NotifyItemSelected(sender as ComboBoxItem);
            }
        }

        // selection was made from list - notify listeners
        private void NotifyItemSelected(ComboBoxItem item)
        {
            // IndexOf gives -1 for null or for an item no longer in the list, and then no event is
            // raised.
            int index = ComboBox.Items.IndexOf(item);
            if ((index != -1) && (DropDownItemSelected != null))
            {
                DropDownItemSelected(this, new DropDownItemSelectedEventArgs(
                            index,
                            item.Content.ToString(),
                            item.Tag));
            }
        }
    }
}
