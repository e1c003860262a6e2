/*
 * A command that saves the whole project by calling Save on ModelManager.Root cast to ProjectItem;
 * its parameter is ignored.
 */
using DataModel;
using DataModel.ProjectItems;
using DataModel.Utils;
using System.Windows;

namespace DataViewModel.Modules
{
    public class SaveCommand : ActionCommand
    {
        public SaveCommand() : base(Save) { }

        private static void Save(object parameter)
        {
            ((ProjectItem)ModelManager.Root).Save();
        }
    }
}
