/*
 * Provides the WPF view for raw-image linearization, connecting a split load button, a trigger
 * point editor, four channel sliders, a BLS checkbox and an SD slider to a LinearizationModel.
 * Load runs on create and on each session change; it fetches the model and binds the trigger
 * editor, and every handler relies on it having set m_model first. Loading an image stores an
 * RGGB14 raw frame in the model and runs Calculate at once. Choosing a trigger point binds the
 * sliders, lists and BLS controls to that region's data. Later slider moves send all four cached
 * channel values to CalculateUserInput.
 */
namespace Linearization
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using RalnoZa;
    using ChromatixFramework;
    using Microsoft.Win32;

    /// <summary>
    /// Bayer channel indices in RGGB order, from R = 0 through B = 3.
    /// </summary>
    public enum COLORS
    {
        R = 0,
        GR,
        GB,
        B
    }

    /// <summary>
    /// Interaction logic for LinearizationView.xaml
    /// </summary>
    public partial class LinearizationView : ChromatixView
    {
        /// <summary>
        /// Set by Load from Model with an 'as' cast, so it stays null until OnCreate or
        /// OnSessionChanged has run.
        /// </summary>
        LinearizationModel m_model;

        /// <summary>
        /// Cached channel values, seeded from the region data when a trigger point is chosen and
        /// then updated one slider at a time, so each recalculation also carries the three channels
        /// that did not change.
        /// </summary>
        double R, GR, GB, B;
        public LinearizationView()
        {
            InitializeComponent();
            // The average button starts hidden; buttonCalculateAverage_Click can only fire if
            // something makes it visible again.
            buttonCalculateAverage.Visibility = Visibility.Hidden;
            // Removing the entry before adding it keeps the split button from showing "Open
            // Dialog..." twice.
            buttonLinearizationLoadImage.Remove("Open Dialog...");
            buttonLinearizationLoadImage.Add("Open Dialog...", null);
            // Removing a delegate first makes the later += leave exactly one subscription;
            // removing one that was never added does nothing.
            buttonLinearizationLoadImage.ButtonClick -= new RoutedEventHandler(ButtonLoadImage_Click);
            buttonLinearizationLoadImage.ButtonClick += new RoutedEventHandler(ButtonLoadImage_Click);
            buttonLinearizationLoadImage.DropDownItemSelected -= new SplitButton.DropDownItemSelectedEventHandler(ButtonLoadImage_DropDownItemSelected);
            buttonLinearizationLoadImage.DropDownItemSelected += new SplitButton.DropDownItemSelectedEventHandler(ButtonLoadImage_DropDownItemSelected);
            R = GR = GB = B = 0;
        }

        private void Load()
        {
            m_model = Model as LinearizationModel;
            m_model.Init();
            // Collapses the second column until TriggerPointsEditor_ButtonClicked sets it back to
            // Auto.
            Column2.Width = new GridLength(0);
            if (m_model.TriggerParameterRoot != null)
            {
                TriggerPointsEditor.Parameter = m_model.TriggerParameterRoot;
                TriggerPointsEditor.IsTuningMode = true;
                // Load runs again on every session change, so the handler is detached before it is
                // attached to avoid firing twice per click.
                TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
                TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(TriggerPointsEditor_ButtonClicked);
            }
        }

        public override void OnDestroy()
        {
            
        }

        private void ButtonLoadImage_Click(object sender, RoutedEventArgs e)
        {
            // Loads a raw RGGB14 input image for the selected trigger parameter. This call differs
            // from the drop-down handler's only in its sixth boolean argument, true here and false
            // there.
            ChromatixImage image = Service.ISP.loadImage(Module,
                                             ImageFileFormat.Raw,
                                             ImageType.Input,
                                             m_model.SelectedTriggerParameter,
                                             true,
                                             true,
                                             false, 
                                             ImageDataFormat.RGGB14);
            // A null image means nothing was loaded, so the model keeps its current image and
            // results.
            if (image != null)
            {
                m_model.SetImage(image);
                m_model.Calculate();
            } 
        }

        private void ButtonLoadImage_DropDownItemSelected(object sender, DropDownItemSelectedEventArgs e)
        {
            ChromatixImage image = Service.ISP.loadImage(Module,
                                             ImageFileFormat.Raw,
                                             ImageType.Input,
                                             m_model.SelectedTriggerParameter,
                                             true,
                                             false, 
                                             false,
                                             ImageDataFormat.RGGB14);
            if (image != null)
            {
                m_model.SetImage(image);
                m_model.Calculate();
            }
        }

        public override void OnCreate()
        {
            Load();
        }

        /// <summary>
        /// A new session can supply a different Model, so Load casts and initializes it again.
        /// </summary>
        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        private void buttonLinearizationCalculate_Click(object sender, RoutedEventArgs e)
        {
            m_model.Calculate();
        }

        private void TriggerPointsEditor_ButtonClicked(object sender, Parameter p)
        {
            if (p != null && m_model != null)
            {
                // Shows the column that holds the region's sliders and lists.
                Column2.Width = GridLength.Auto;
                /* Change current Trigger Region Linearization */
                m_model.SetCurrentTriggerParameter(p);
                /* Double check on calculated R/GR/GB/B*/
                R = m_model.LinearizationRegionData.GetR().DoubleValue;
                GR = m_model.LinearizationRegionData.GetGR().DoubleValue;
                GB = m_model.LinearizationRegionData.GetGB().DoubleValue;
                B = m_model.LinearizationRegionData.GetB().DoubleValue;   
             
                // Each slider edits the region's own Parameter object, and R/GR/GB/B above keep
                // plain copies for CalculateUserInput.
                sliderR.Parameter = m_model.LinearizationRegionData.GetR();
                sliderGR.Parameter = m_model.LinearizationRegionData.GetGR();
                sliderGB.Parameter = m_model.LinearizationRegionData.GetGB();
                sliderB.Parameter = m_model.LinearizationRegionData.GetB();

                // This method runs on every trigger point click, so the handlers are detached
                // first; otherwise each click would add another call to the recalculation for a
                // single slider move.
                sliderR.ValueChanged -= new EventHandler(buttonLinearizationRecalculate_Click);
                sliderGR.ValueChanged -= new EventHandler(buttonLinearizationRecalculate_Click);
                sliderGB.ValueChanged -= new EventHandler(buttonLinearizationRecalculate_Click);
                sliderB.ValueChanged -= new EventHandler(buttonLinearizationRecalculate_Click);
                sliderR.ValueChanged += new EventHandler(buttonLinearizationRecalculate_Click);
                sliderGR.ValueChanged += new EventHandler(buttonLinearizationRecalculate_Click);
                sliderGB.ValueChanged += new EventHandler(buttonLinearizationRecalculate_Click);
                sliderB.ValueChanged += new EventHandler(buttonLinearizationRecalculate_Click);

                // The list shows the per-image data, and the summary row binds to the averaged
                // record.
                listView.ItemsSource = m_model.LinearizationRegionData.ImageDatas;
                listViewAvg.DataContext = m_model.LinearizationRegionData.ImageDataAvg;

                Parameter enable = m_model.GetBLSEnableParameter();
                // With no BLS enable parameter the checkbox is unbound from any previous
                // Parameter and disabled.
                if (null == enable)
                {
                    parameterCheckboxBLS.Parameter = null;
                    parameterCheckboxBLS.IsChecked = false;
                    parameterCheckboxBLS.IsEnabled = false;
                }
                else
                {
                    parameterCheckboxBLS.IsEnabled = true;
                    parameterCheckboxBLS.Parameter = enable;
                }

                // IsChecked is nullable, and comparing it with true skips both null and false.
                // When BLS is on, a region count that differs from the BLS block's only shows a
                // warning and does not stop the binding.
                if (parameterCheckboxBLS.IsChecked == true)
                {
                    ChromatixFramework.ChromatixMain chromatix = ChromatixMain.Instance;
                    LinearizationBlock lblock = Module as LinearizationBlock;
                    ChromatixFramework.ChromatixProject.PipelineManager pipelineManager = chromatix.GetPipelineManager();
                    ISPBlockModule blsBlockModule = lblock.GetISPBlock(lblock.Pipeline, ISPBlockID.BLS);
                    Parameter blsparam = pipelineManager.FindBlockParameter(lblock.Pipeline, blsBlockModule);
                    if (null != blsparam)
                    {
                        if (m_model.TriggerParameterRoot.TriggerRegions.Length != blsparam.TriggerRegions.Length)
                        {
                            MessageBox.Show("Warning!!! Could not find matching BLS trigger region. Please fix before continuing.");
                        }
                    }                  
                }

                // The SD slider follows the model's selected BLS offset, or is unbound when there
                // is none.
                if (null == m_model.BLSSelectedOffsetParameter)
                {
                    sliderSD.Parameter = null;
                }
                else
                {
                    sliderSD.Parameter = m_model.BLSSelectedOffsetParameter;
                }
            }
        }
          

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            m_model.ClearAll();
        }

        private void TextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Setting Handled rejects the typed text, so "7" is accepted while "-" or "." is
            // dropped.
            e.Handled = !IsTextAllowed(e.Text);
        }

        private static bool IsTextAllowed(string text)
        {
            // Accepts one or more ASCII digits, and an empty string does not match.
            Regex regex = new Regex("^[0-9]+$");
            return regex.IsMatch(text);
        }

        private void buttonCalculateAverage_Click(object sender, RoutedEventArgs e)
        {
            m_model.CalculateAverage();
        }

        // Event handler for computing different sliders 
        private void buttonLinearizationRecalculate_Click(object sender, System.EventArgs e)
        {
            // The switch uses the control's Name. A sender with any other name changes no cache
            // but still triggers the recalculation.
            ParameterUpDownSlider param = (ParameterUpDownSlider)sender;
            switch (param.Name)
            {
                case "sliderR":
                    this.R = sliderR.Value;
                    break;
                case "sliderGR":
                    this.GR = sliderGR.Value;
                    break;
                case "sliderGB":
                    this.GB = sliderGB.Value;
                    break;
                case "sliderB":
                    this.B = sliderB.Value;
                    break;
            }
            // Moving only sliderGR to 1024 sends (cached R, 1024, cached GB, cached B).
            m_model.CalculateUserInput(this.R, this.GR, this.GB, this.B);
        }


        private void sliderSD_ValueChanged(object sender, EventArgs e)
        {
            // Each link is checked because the handler can fire while the view is building, before
            // Load or a trigger selection has supplied the data.
            if ((null != m_model) && (null != m_model.LinearizationRegionData) && (null != m_model.LinearizationRegionData.ImageDataAvg))
            {
                // The cast to uint drops any fraction, so 12.7 becomes 12.
                m_model.LinearizationRegionData.ImageDataAvg.SD = (uint)sliderSD.Value;
                /* 
                 * if previous R/GR/GB/B calculation was done, it will re-compute again 
                */ 
                if (0 != m_model.LinearizationRegionData.ImageDataAvg.R &&
                    0 != m_model.LinearizationRegionData.ImageDataAvg.GR &&
                    0 != m_model.LinearizationRegionData.ImageDataAvg.GB &&
                    0 != m_model.LinearizationRegionData.ImageDataAvg.B)
                {
                    // If any channel average is exactly 0, including a real zero result, the new
                    // SD is stored but nothing is recalculated.
                    m_model.Calculate();               
                } 
                
            }
        }
    }
}
