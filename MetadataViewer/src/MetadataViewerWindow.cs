using RALNOZA.WPF.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Window showing one metadata block in a MetadataViewer, titled with the name of the file it
    /// came from.
    /// </summary>
    public class MetadataViewerWindow : QWindow
    {
        public MetadataViewerWindow(IMetadata metadata, string title)
        {
            Title = title;
            Width = 800;
            Height = 600;
            Content = new MetadataViewer(metadata);
        }
    }
}
