/*
 * Holds one tab's title, its WPF content element and whether it may be closed, all set once in the
 * constructor, and orders tabs by title with string.Compare through IComparable.
 */
using System;

namespace RalnoZa
{
    /// <summary>
    /// This is Used to Keep Track of Individual Tabs.
    /// </summary>
    public class DockingElement : IComparable
    {
        public DockingElement(string title, System.Windows.FrameworkElement element, bool canClose)
        {
            Title = title;
            Element = element;
            CanClose = canClose;
        }

        public int CompareTo(object obj)
        {
            // Null or any object that is not a DockingElement returns 1, so it sorts before this
            // element.
            int result = 1;
            if (obj != null && obj is DockingElement) {
                result = string.Compare(Title, (obj as DockingElement).Title);
            }
            return result;
        }

        public string Title { get; private set; }
        public System.Windows.FrameworkElement Element { get; private set; }

        public bool CanClose { get; private set; }
    }
}
