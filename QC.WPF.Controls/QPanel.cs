using System.Windows.Controls;

namespace RALNOZA.WPF.Controls
{
    /// <summary>
    /// A titled content container.
    /// </summary>
    public class QPanel : GroupBox
    {
        /// <summary>
        /// The text shown as the panel's header.
        /// </summary>
        public string Title
        {
            get { return Header as string; }
            set { Header = value; }
        }
    }
}
