/*
 * Holds one instance each of the open, generate-code and save commands as read-only properties,
 * for the window's bindings.
 */
using DataModel;
using DataModel.ProjectItems;
using DataModel.Utils;
using System.Windows;
using System.Windows.Input;

namespace DataViewModel.Modules
{
    public class RainbowVM : BaseViewModel
    {
        #region Commands

        public ICommand OpenCommand { get; } = new OpenCommand();

        public ICommand GenerateCodeCommand { get; } = new GenerateCodeCommand();

        public ICommand SaveCommand { get; } = new SaveCommand();

        #endregion

        public RainbowVM() : base()
        {
        }
    }
}
