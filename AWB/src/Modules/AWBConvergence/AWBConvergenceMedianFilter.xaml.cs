/*
 * Shows the AWB convergence median-filter setting. The constructor binds the control to itself
 * and, only for a non-null parameter, stores it and hands its "samples" child to the samples
 * control.
 */
using RalnoZa;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace ChromatixExtension.Modules.AWBConvergence
{
    /// <summary>
    /// Interaction logic for AWBConvergenceMedianFilter.xaml
    /// </summary>
    public partial class AWBConvergenceMedianFilter : UserControl
    {
        public AWBConvergenceMedianFilter(Parameter parameter)
        {
            InitializeComponent();
            this.DataContext = this;
            if(null != parameter)
            {
                MedianFilterParameter = parameter;
                PopulateUIControls();
            }
        }

        private Parameter MedianFilterParameter { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Parameters obtained from above function always exists")]
        private void PopulateUIControls()
        {
            // The samples control gets no parameter when the constructor received null, since this
            // method is then never called.
            samples.Parameter = MedianFilterParameter["samples"];
        }
    }
}
