/*
 * A command that asks for the base xsd file. Only if the dialog is confirmed does it generate
 * simulator code and then ISP code, both into a fixed output folder.
 */
using DataModel;
using DataModel.ProjectItems;
using DataModel.Utils;
using System.Windows;
using System.Windows.Forms;

namespace DataViewModel.Modules
{
    public class GenerateCodeCommand : ActionCommand
    {
        public GenerateCodeCommand() : base(GenerateCode) { }

        private static void GenerateCode(object parameter)
        {
            var dlg = new OpenFileDialog { Title = "Select Base xsd file", Filter = @"Xsd base File (ParameterTuningTypes.xsd)|ParameterTuningTypes.xsd" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ModelManager.GenerateSimulatorCode(@"C:\Temp\CodeGeneration\ISPCode");
                // ISP generation gets the parent of the folder that holds the chosen xsd. For
                // example, a file in Project\Schemas gives Project.
                ModelManager.GenerateISPCode(new System.IO.FileInfo(dlg.FileName).Directory.Parent, @"C:\Temp\CodeGeneration\ISPCode");
            }
        }
    }
}
