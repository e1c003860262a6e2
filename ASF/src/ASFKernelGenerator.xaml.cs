/*
 * Fills ten kernel-value sliders from one of three fixed kernels in Level1HighPassFilters or from
 * a kernel computed for a chosen sigma, and passes the slider values on when Save is clicked. The
 * combo box handler picks the source array. The sigma handler recomputes CustomKernel through
 * SharpeningKernel. PopulateKernels copies an array into the sliders by index, and GetKernelValues
 * reads them back for the SaveButtonClicked event. The slider list must exist before any of these
 * run, which the constructor's order ensures.
 */
namespace ASF
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using RalnoZa;
    using ChromatixFramework;

    #endregion

    /// <summary>
    /// Interaction logic for ASFKernelGenerator.xaml
    /// </summary>
    public partial class ASFKernelGenerator : UserControl
    {
        /// <summary>
        /// Index i of every kernel array maps to slider i, both when populating and when reading
        /// back.
        /// </summary>
        List<ParameterUpDownSlider> m_Kernels;

        /// <summary>
        /// Initializes a new instance of the ASFKernelGenerator class.
        /// </summary>
        public ASFKernelGenerator()
        {
            this.InitializeComponent();

            // Built before the selection below, because that selection calls PopulateKernels,
            // which indexes this list.
            m_Kernels = new List<ParameterUpDownSlider>
            {kernel0, kernel1, kernel2, kernel3, kernel4, kernel5, kernel6, kernel7, kernel8, kernel9};

            // Changing the index from its initial value raises SelectionChanged, so the first
            // listed kernel is loaded on construction.
            this.comboBoxKernel.SelectedIndex = 0;
        }

        /// <summary>
        /// Set only by sigma_ValueChanged, so it stays null until the sigma value has changed at
        /// least once.
        /// </summary>
        private int[] CustomKernel { get; set; }

        /// <summary>
        /// SaveButtonClicked
        /// </summary>
        public event EventHandler SaveButtonClicked;

        private void comboBoxKernel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no kernel to load.
            if (this.comboBoxKernel.SelectedIndex >= 0)
            {
                try
                {
                    // The item's Tag string picks the kernel, not its displayed text. A Tag that
                    // is not a string gives null, which falls to the default case.
                    string selectedKernel = (this.comboBoxKernel.SelectedItem as ComboBoxItem).Tag as string;

                    switch (selectedKernel)
                    {
                        case "Thin Kernel":
                            PopulateKernels(Level1HighPassFilters.ThinKernel);
                            this.stackPanelSigma.Visibility = Visibility.Collapsed;
                            break;

                        case "Mid Kernel":
                            PopulateKernels(Level1HighPassFilters.MidKernel);
                            this.stackPanelSigma.Visibility = Visibility.Collapsed;
                            break;

                        case "Thick Kernel":
                            PopulateKernels(Level1HighPassFilters.ThickKernel);
                            this.stackPanelSigma.Visibility = Visibility.Collapsed;
                            break;

                        case "Custom Kernel":
                            // Shown before populating, so the sigma panel appears even if a null
                            // CustomKernel makes PopulateKernels throw into the catch below.
                            this.stackPanelSigma.Visibility = Visibility.Visible;
                            PopulateKernels(CustomKernel);
                            break;

                        default:
                            // Reaches the catch below, which shows the message in a dialog instead
                            // of letting the handler fail.
                            throw new Exception(string.Format("{0} is unsupported at this time", selectedKernel));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        private void sigma_ValueChanged(object sender, EventArgs e)
        {
            // Recomputed on every change, so choosing Custom Kernel later loads the latest sigma's
            // result.
            this.CustomKernel = SharpeningKernel.Instance.Generate(sigma.Value);

            // m_Kernels is null only until the constructor assigns it, so earlier value changes
            // just store CustomKernel.
            if (m_Kernels != null)
            {
                PopulateKernels(this.CustomKernel);
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // With no subscribers, the sliders are not read at all.
            if (this.SaveButtonClicked != null)
            {
                int[] kernelValues = GetKernelValues();

                GeneratedKernelValuesEventArgs args = new GeneratedKernelValuesEventArgs();
                args.KernelValues = kernelValues;

                // Subscribers get the args typed as EventArgs and must cast to
                // GeneratedKernelValuesEventArgs to reach KernelValues.
                this.SaveButtonClicked(this, args);
            }
        }

        /// <summary>
        /// Writes update[i] into slider i. A shorter array leaves the later sliders unchanged, and
        /// a longer one throws from the list indexer. Every source used here has exactly ten
        /// values.
        /// </summary>
        private void PopulateKernels(int[] update)
        {
            for (int i = 0; i < update.Length; ++i)
            {
                this.m_Kernels[i].Value = update[i];
            }
        }

        /// <summary>
        /// Reads the sliders in list order into a new array of m_Kernels.Count entries, whichever
        /// kernel was last loaded.
        /// </summary>
        private int[] GetKernelValues()
        {
            int[] kernelValues = new int[this.m_Kernels.Count];

            for (int i = 0; i < kernelValues.Length; ++i)
            {
                kernelValues[i] = (int)this.m_Kernels[i].Value;
            }

            return kernelValues;
        }
    }
}
