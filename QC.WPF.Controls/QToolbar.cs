using System.Windows.Controls;

namespace RALNOZA.WPF.Controls
{
    /// <summary>
    /// A toolbar holding QToolbarItem buttons.
    /// </summary>
    public class QToolbar : ToolBar
    {
    }
}
