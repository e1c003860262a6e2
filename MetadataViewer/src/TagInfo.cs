/*
 * Pairs a title with a panel type; both get-only properties are set once by the constructor and
 * never change afterward.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    class TagInfo
    {
        public TagInfo(string title, MetadataDisplayObject.PanelTypes panelType)
        {
            Title = title;
            PanelType = panelType;

        }
        public string Title { get; }
        public MetadataDisplayObject.PanelTypes PanelType { get; }
    }
}
