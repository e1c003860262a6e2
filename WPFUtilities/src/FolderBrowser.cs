namespace RalnoZa
{
    /// <summary>
    /// Asks the user for a folder. Directory is the folder shown first and, after ShowDialog
    /// returns true, the folder chosen; a cancelled dialog leaves it as it was.
    /// </summary>
    public class FolderBrowser
    {
        public FolderBrowser()
        {
            Title = "";
            Directory = "";
        }

        public string Title { get; set; }
        public string Directory { get; set; }

        public bool ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = Directory;
                bool chosen = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                if (chosen)
                {
                    Directory = dialog.SelectedPath;
                }
                return chosen;
            }
        }
    }
}
