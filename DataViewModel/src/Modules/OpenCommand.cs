/*
 * A command that lets the user pick a project file and opens it through ModelManager; a cancelled
 * dialog changes nothing.
 */
using DataModel;
using DataModel.ProjectItems;
using DataModel.Utils;
using System.Windows;
using System.Windows.Forms;

namespace DataViewModel.Modules
{
    public class OpenCommand : ActionCommand
    {
        public OpenCommand() : base(Open) { }

        private static void Open(object parameter)
        {
            var dlg = new OpenFileDialog { Title = "Open Project", Filter = @"Project File (project.txt)|project.txt" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // OnAppClear runs before OpenProject, so the app view is reset before the new
                // project's root is loaded.
                ProjectItemTreeVM.OnAppClear();
                ModelManager.OpenProject(new System.IO.FileInfo(dlg.FileName));
            }
        }
    }
}
