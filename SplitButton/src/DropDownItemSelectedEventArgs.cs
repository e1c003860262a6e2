namespace RalnoZa
{
    /// <summary>
    /// Arguments for the DropDownItemSelected event
    /// </summary>
    public class DropDownItemSelectedEventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DropDownItemSelectedEventArgs(int index , string text, object tag)
        {
            // Index is the item's position in the drop-down list when the event is raised. Text is
            // the item's content as a string.
            Index = index;
            Text = text;
            Tag = tag;
        }

        /// <summary>
        /// The index of the selected item in the drop down list
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The text of the selected item in the drop down list
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The tag of the selected item
        /// </summary>
        public object Tag { get; set; }
    }
}
