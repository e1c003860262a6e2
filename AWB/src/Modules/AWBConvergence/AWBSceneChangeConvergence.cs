using RalnoZa;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.AWBConvergence
{
    /// <summary>
    /// Scene change based dynamic convergence: the values of the awbSceneChangeConvergeV1 block,
    /// edited in a parameter grid.
    /// </summary>
    public class AWBSceneChangeConvergence : UserControl
    {
        public AWBSceneChangeConvergence(Parameter parameter)
        {
            // With a null parameter the grid stays empty.
            Content = new ParameterDataGrid { Parameter = parameter };
        }
    }
}
