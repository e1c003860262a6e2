/*
 * Abstract view model for the linear curve editor. Subclasses supply the Y-slider array for a
 * pass, filter and threshold, and YValues fetches it again for the current selection on every
 * read. The two linear parameters come from the ANRTFConfiguration held by the main view model's
 * model. The constructor sets both parameters to 1.0, so a reset draws a flat line at 1.0 until
 * they change. Any module data update runs Refresh and then GuiRefresh. The other methods read,
 * write, scale and reset the raw slider values.
 */
using System;
using DataModel.ISPCode; //includes Pass, Filter, Threshold
using DataModel.Xml; //include XmlWrapperArrFix
using DataViewModel.Modules; //includes PassesVM
using AnrTfCore;

namespace AnrTfGui
{
    /// <summary>
    /// ViewModel class for Linear 
    /// </summary>
    public abstract class BaseLnrVM : PassesVM
    {
        /// <summary>
        /// Set with `as` in the constructor. If the configuration is another type this is null, and
        /// the constructor's loop throws on its first access.
        /// </summary>
        readonly ANRTFConfiguration m_anrTfConfig; // Reference to the configuration model (sets the data sets)


        //From the config
        protected abstract XmlWrapperArrFix GetYSlider(Pass pass, Filter filter, Threshold threshold);


        /// Properties

        public double AspectRatioWidthDivHeight { get; } = 4.0 / 3.0;

        public XmlWrapperArrFix YValues { get => GetYSlider(CurrPass, CurrFilter, CurrThreshold); }

        //the curve X0 y0 values
        public XmlWrapperFix LinearParam_X { get => m_anrTfConfig.LinearParam_X(CurrPass, CurrThreshold); }

        //the curve X1 y1 values
        public XmlWrapperFix LinearParam_Y { get => m_anrTfConfig.LinearParam_Y(CurrPass, CurrThreshold); }

        /// <summary>
        /// The sender and values are ignored, so every module data change refreshes the view model
        /// and then the GUI.
        /// </summary>
        protected override void ModuleData_ValueUpdated(XmlWrapperData sender, string oldValue, object newValue)
        {
            Refresh();
            GuiRefresh();
        }

        public string ImageBypassToolTip { get; } = "Reserved Parameter, can be found under Reserved Parameters with the name: Enable Lnr";

        public string IsEnableToolTip { get; } = "Reserved parameter, can be changed only from the Reserved Parameters window";

        // Contructor
        protected BaseLnrVM(ANRTFMainVM vm, Action guiRefresh) : base(vm, guiRefresh)
        {
            m_anrTfConfig = vm.Model.Configuration as ANRTFConfiguration;

            //Set X0 values to 1 and Y1 values to 1 
            foreach (Pass pass in Enum.GetValues(typeof(Pass)))
            {
                foreach (Filter filter in Enum.GetValues(typeof(Filter)))
                {
                    // Only the LowLight and Bright thresholds are initialised; any other Threshold
                    // values keep their stored parameters.
                    foreach (Threshold threshold in new Threshold[] { Threshold.LowLight, Threshold.Bright })
                    {
                        m_anrTfConfig.LinearParam_X(pass, threshold).ValueFractionDouble = 1.0;
                        m_anrTfConfig.LinearParam_Y(pass, threshold).ValueFractionDouble = 1.0;
                    }
                }
            }

        }

        /// <summary>
        /// Raw stored values, not GUI-scaled ones; SetYSlidersData writes the same form back.
        /// </summary>
        public long[] GetYSlidersData()
        {
            XmlWrapperArrFix wrapper = YValues;

            long[] data = new long[wrapper.ArrLength];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = wrapper.GetValue(i);
            }
            return data;
        }

        /// <summary>
        /// Writes data.Length entries starting at index 0. Entries beyond data's length keep their
        /// current values.
        /// </summary>
        public void SetYSlidersData(long[] data)
        {
            XmlWrapperArrFix wrapper = YValues;

            for (int i = 0; i < data.Length; i++)
            {
                wrapper.SetValue(i, data[i]);
            }
        }

        /// <summary>
        /// Each GUI value is narrowed from double to float.
        /// </summary>
        public float[] GetYSlidersGUI()
        {
            XmlWrapperArrFix wrapper = YValues;

            float[] values = new float[wrapper.ArrLength];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (float)wrapper.GetValueGui(i);
            }
            return values;
        }


        // ---------Methods---------


        //Increase the Y values points by 10%
        public void GainUp()
        {
            XmlWrapperArrFix wrapper = YValues;

            for (int i = 0; i < wrapper.ArrLength; i++)
            {
                long val = wrapper.GetValue(i);
                // The Max with val+1 ensures at least one raw step up. Example: 5 gives 6 and 100
                // gives 110.
                wrapper.SetValue(i, Math.Max(val * 11 / 10, val + 1));
            }
        }

        //Decrease the Y values points by 10%
        public void GainDown()
        {
            XmlWrapperArrFix wrapper = YValues;

            for (int i = 0; i < wrapper.ArrLength; i++)
            {
                long val = wrapper.GetValue(i);
                // The Min with val-1 ensures at least one raw step down. Example: 3 gives 2 and 0
                // gives -1.
                wrapper.SetValue(i, Math.Min(val * 9 / 10, val - 1));
            }
        }

        public void ResetToLinearButton()
        {
            XmlWrapperArrFix wrapper = YValues;

            double xVal = LinearParam_X.ValueFractionDouble;
            double yVal = LinearParam_Y.ValueFractionDouble;
            // Spreads the points evenly from the X parameter to the Y parameter. Example: X=1.0,
            // Y=2.0 with 5 points gives 1.0, 1.25, 1.5, 1.75, 2.0. After construction both are
            // 1.0, so the step is 0 and every point is set to 1.0.
            double step = (yVal - xVal) / (wrapper.ArrLength - 1);
            for (int i = 0; i < wrapper.ArrLength; i++)
            {
                wrapper.SetValueFractionDouble(i, xVal + step * i);
            }
        }
    }
}
