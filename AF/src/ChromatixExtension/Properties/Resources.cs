namespace ChromatixExtension.Properties
{
    /// <summary>
    /// Resources of the AF module: background, the picture the PD sensor pattern is drawn on when
    /// the viewer holds no image (background.jpg, embedded as
    /// ChromatixExtension.Properties.background.jpg; a blank white placeholder).
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap background
        {
            get
            {
                // The bitmap keeps reading its stream, so the bytes are copied into a memory
                // stream that lives with it.
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                using (System.IO.Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("ChromatixExtension.Properties.background.jpg"))
                {
                    stream.CopyTo(memory);
                }
                return new System.Drawing.Bitmap(memory);
            }
        }
    }
}
