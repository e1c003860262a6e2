using System.Windows.Controls;

namespace RALNOZA.WPF.Controls
{
    /// <summary>
    /// A toolbar button. The XAML gives it no content, so it keeps a blank square of the usual
    /// icon size and shows its ToolTip.
    /// </summary>
    public class QToolbarItem : Button
    {
        public QToolbarItem()
        {
            MinWidth = 24;
            MinHeight = 24;
        }
    }
}
