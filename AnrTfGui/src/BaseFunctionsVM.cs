/*
 * Abstract view model for the base-functions screen. Subclasses choose which Y-slider,
 * colour-slider and UV-limit wrappers belong to a pass, filter and threshold. The properties fetch
 * these again for CurrPass, CurrFilter and CurrThreshold on every read, so they follow the current
 * selection. A change to either slider array runs Refresh and then GuiRefresh. The class also
 * stores the POI mode as one integer shown as three radio-style properties, scales the Y sliders,
 * blends eight colour-slider weights over a U/V plane, and builds a magnified popup image around a
 * point of interest.
 */
using System;
using DataModel.ISPCode; //includes Pass, Filter, Threshold
using DataModel.Xml; //include XmlWrapperArrFix
using DataViewModel.Modules; //includes PassesVM

namespace AnrTfGui
{
    // ======================================================================================
    //////////////////////////////////////////////// V M
    // ======================================================================================

    /// <summary>
    /// ViewModel class for BaseFunctions 
    /// </summary>
    public abstract class BaseFunctionsVM : PassesVM
    {
        /// <summary>
        /// These getters are called on every read of YValues, ColorValues and UVLimit. Loops that
        /// read a property on each pass therefore call the getter each time.
        /// </summary>
        protected abstract XmlWrapperArrFix GetYSlider(Pass pass, Filter filter, Threshold threshold);
        protected abstract XmlWrapperArrFix GetColorSlider(Pass pass, Filter filter, Threshold threshold);
        public abstract XmlWrapperFix GetUVLimit(Pass pass, Filter filter, Threshold threshold);


        /// Properties

        public XmlWrapperArrFix YValues { get => GetYSlider(CurrPass, CurrFilter, CurrThreshold); }

        public XmlWrapperArrFix ColorValues { get => GetColorSlider(CurrPass, CurrFilter, CurrThreshold); }

        public XmlWrapperFix UVLimit { get => GetUVLimit(CurrPass, CurrFilter, CurrThreshold); }

        /// <summary>
        /// Handlers attach to the wrappers the properties return at this moment. UnregisterUpdateds
        /// reads the properties again and detaches from whatever wrappers they return then.
        /// </summary>
        protected override void RegisterUpdateds()
        {
            RegisterUpdateds(YValues_ValueUpdated, YValues);
            RegisterUpdateds(ColorValues_ValueUpdated, ColorValues);
        }

        protected override void UnregisterUpdateds()
        {
            UnregisterUpdateds(YValues_ValueUpdated, YValues);
            UnregisterUpdateds(ColorValues_ValueUpdated, ColorValues);
        }

        /// <summary>
        /// The sender and the old and new values are ignored. Any change to a Y value refreshes the
        /// view model first and then the GUI.
        /// </summary>
        protected virtual void YValues_ValueUpdated(DataModel.Xml.XmlWrapper sender, string oldValue, string newValue)
        {
            Refresh();
            GuiRefresh();
        }

        protected virtual void ColorValues_ValueUpdated(DataModel.Xml.XmlWrapper sender, string oldValue, string newValue)
        {
            Refresh();
            GuiRefresh();
        }


        /// Properties

        //The UV limit text to show
        public string UVLimitContent
        {
            // Combines the current filter name with the string form of the UV-limit wrapper.
            get { return $"{CurrFilter} UV limit: {UVLimit}"; }
        }

        /// <summary>
        /// 0 means all: both IsPOIModePoing and IsPOIModeArea are true. 1 means point only and 2
        /// means area only. Any other value makes all three checked properties false. Assigning
        /// PoiMode directly raises no notification; only the three setters below do.
        /// </summary>
        public int PoiMode
        {
            get;
            set;
        }

        public bool IsPOIModePoing
        {
            get { return PoiMode == 0 || PoiMode == 1; }
        }

        public bool IsPOIModeArea
        {
            get { return PoiMode == 0 || PoiMode == 2; }
        }

        public event Action POIModeChanged;

        /// <summary>
        /// Only a true value for a different mode changes anything. false or null, as when a radio
        /// button unchecks, is ignored, and so is true for the mode already set.
        /// </summary>
        public bool? POIModeAllIsChecked
        {
            get { return PoiMode == 0; }
            set
            {
                if (value == true && PoiMode != 0)
                {
                    PoiMode = 0;
                    OnPOIModeChanged();
                }
            }
        }

        public bool? POIModePointIsChecked
        {
            get { return PoiMode == 1; }
            set
            {
                if (value == true && PoiMode != 1)
                {
                    PoiMode = 1;
                    OnPOIModeChanged();
                }
            }
        }

        public bool? POIModeAreaIsChecked
        {
            get { return PoiMode == 2; }
            set
            {
                if (value == true && PoiMode != 2)
                {
                    PoiMode = 2;
                    OnPOIModeChanged();
                }
            }
        }

        /// <summary>
        /// All three checked properties are raised because a mode switch flips two of them. The
        /// POIModeChanged event fires after them.
        /// </summary>
        protected void OnPOIModeChanged()
        {
            OnPropertyChanged("POIModeAllIsChecked");
            OnPropertyChanged("POIModePointIsChecked");
            OnPropertyChanged("POIModeAreaIsChecked");
            POIModeChanged?.Invoke();
        }

        //Constructor
        public BaseFunctionsVM(ANRTFMainVM vm, Action guiRefresh) : base(vm, guiRefresh) { }


        /// <summary>
        /// Writes raw value 0 to every colour slider. Each write goes through the wrapper, so
        /// registered update handlers can fire once per element.
        /// </summary>
        public void ResetColorSliders()
        {
            for (int i = 0; i < ColorValues.ArrLength; i++)
            {
                ColorValues.SetValue(i, 0);
            }
        }

        /// <summary>
        /// Integer division truncates, so val*11/10 alone would leave small values unchanged. The
        /// Max with val+1 forces at least one step. Example: 5 gives 55/10=5, so 6; 100 gives 110.
        /// For -20 it gives Max(-22, -19) = -19, toward zero.
        /// </summary>
        public void GainUp()
        {
            for (int i = 0; i < YValues.ArrLength; i++)
            {
                long val = YValues.GetValue(i);
                YValues.SetValue(i, Math.Max(val * 11 / 10, val + 1));
            }
        }

        /// <summary>
        /// The Min with val-1 forces at least one step down. Example: 100 gives 90; 3 gives
        /// 27/10=2; 0 gives -1. For -20 it gives Min(-18, -21) = -21, away from zero.
        /// </summary>
        public void GainDown()
        {
            for (int i = 0; i < YValues.ArrLength; i++)
            {
                long val = YValues.GetValue(i);
                YValues.SetValue(i, Math.Min(val * 9 / 10, val - 1));
            }
        }

        public double[] GetYSlidersValues()
        {
            double[] values = new double[YValues.ArrLength];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = YValues.GetValueGui(i);
            }
            return values;
        }

        /// <summary>
        /// Starts at 0, so an empty array or all-negative GUI values return 0.
        /// </summary>
        public double GetYSlidersMax()
        {
            double ans = 0;
            for (int i = 0; i < YValues.ArrLength; i++)
            {
                ans = Math.Max(ans, YValues.GetValueGui(i));
            }
            return ans;
        }

        public void ResetYSlidersValues()
        {
            for (int i = 0; i < YValues.ArrLength; i++)
            {
                YValues.SetValue(i, 0);
            }
        }

        public double[] GetColorSlidersValues()
        {
            double[] values = new double[ColorValues.ArrLength];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ColorValues.GetValueGui(i);
            }
            return values;
        }

        /// <summary>
        /// Colour indices 0 to 7 sit on a 3x3 grid with U across (-128, 0, 128) and V down. Row
        /// V=-128 is 0,1,2; row V=0 is 3, origin, 4; row V=128 is 5,6,7. The origin is fixed at 0.
        /// The result is a bilinear blend within the quadrant that holds (U, V). Example: U=64,
        /// V=64 gives 0.25 of the sum of indices 4, 6 and 7. Inputs beyond ±128 extrapolate
        /// linearly.
        /// </summary>
        public double InterpolateUV(double limitedU, double limitedV)
        {
            if (limitedU == 0 && limitedV == 0)
            {
                return 0.0;
            }
            else if (limitedU == 0)
            {
                // On the V axis only index 6 (V>0) or index 1 (V<0) applies. Dividing a negative V
                // by -128 keeps the factor positive, so V=-64 gives half of index 1.
                return limitedV > 0 ?
                    ColorValues.GetValueFractionDouble(6) * (limitedV / 128.0) :
                    ColorValues.GetValueFractionDouble(1) * (limitedV / -128.0); // is negative
            }
            else if (limitedV == 0)
            {
                // On the U axis, index 4 applies for U>0 and index 3 for U<0, scaled the same way.
                return limitedU > 0 ?
                    ColorValues.GetValueFractionDouble(4) * (limitedU / 128.0) :
                    ColorValues.GetValueFractionDouble(3) * (limitedU / -128.0); // is negative
            }
            else // not 0
            {
                double[,] values = new double[2, 2];
                if (limitedV < 0 && limitedU < 0)
                {
                    values[0, 0] = ColorValues.GetValueFractionDouble(3); values[0, 1] = ColorValues.GetValueFractionDouble(0);
                    values[1, 0] = 0.0; values[1, 1] = ColorValues.GetValueFractionDouble(1);
                    // d0 runs along row V=-128 from index 0 at U=-128 to index 1 at U=0. d1 runs
                    // along row V=0 from index 3 to the origin's 0. The return blends d0 and d1 by
                    // how far V has moved from -128 to 0.
                    double d0 = ColorValues.GetValueFractionDouble(0) * (1 - (limitedU - -128) / 128.0) + ColorValues.GetValueFractionDouble(1) * (                   (limitedU - -128) / 128.0);
                    double d1 = ColorValues.GetValueFractionDouble(3) * (1 - (limitedU - -128) / 128.0) + 0                                   * (                   (limitedU - -128) / 128.0);
                    return d0 * (1 - (limitedV - -128) / 128.0) + d1 * (                         (limitedV - -128) / 128.0);
                }
                if (limitedV < 0 && limitedU > 0)
                {
                    values[0, 0] = 0.0; values[0, 1] = ColorValues.GetValueFractionDouble(1);
                    values[1, 0] = ColorValues.GetValueFractionDouble(4); values[1, 1] = ColorValues.GetValueFractionDouble(2);
                    // d2 runs along row V=-128 from index 1 at U=0 to index 2 at U=128. d3 runs
                    // along row V=0 from 0 to index 4.
                    double d2 = ColorValues.GetValueFractionDouble(1) * (1 - (limitedU - 0) / 128.0) + ColorValues.GetValueFractionDouble(2) * (                (limitedU - 0) / 128.0);
                    double d3 = 0                                   * (1 - (limitedU - 0) / 128.0) + ColorValues.GetValueFractionDouble(4) * (                (limitedU - 0) / 128.0);
                    return d2 * (1 - (limitedV - -128) / 128.0) + d3 * (                      (limitedV - -128) / 128.0);
                }
                if (limitedV > 0 && limitedU < 0)
                {
                    values[0, 0] = ColorValues.GetValueFractionDouble(5); values[0, 1] = ColorValues.GetValueFractionDouble(3);
                    values[1, 0] = ColorValues.GetValueFractionDouble(6); values[1, 1] = 0.0;
                    // d4 runs along row V=0 from index 3 to 0. d5 runs along row V=128 from index
                    // 5 to index 6. They are blended by V over 0 to 128.
                    double d4 = ColorValues.GetValueFractionDouble(3) * (1 - (limitedU - -128) / 128.0) + 0                                   * (                   (limitedU - -128) / 128.0);
                    double d5 = ColorValues.GetValueFractionDouble(5) * (1 - (limitedU - -128) / 128.0) + ColorValues.GetValueFractionDouble(6) * (                   (limitedU - -128) / 128.0);
                    return d4 * (1 - (limitedV - 0) / 128.0) + d5 * (                     (limitedV - 0) / 128.0);
                }

                values[0, 0] = ColorValues.GetValueFractionDouble(6); values[0, 1] = 0.0;
                values[1, 0] = ColorValues.GetValueFractionDouble(7); values[1, 1] = ColorValues.GetValueFractionDouble(4);

                // The remaining case is U>0 and V>0. d6 runs along row V=0 from 0 to index 4, and
                // d7 runs along row V=128 from index 6 to index 7.
                double d6 = 0                                   * (1 - (limitedU - 0) / 128.0) + ColorValues.GetValueFractionDouble(4) * (                (limitedU - 0) / 128.0);
                double d7 = ColorValues.GetValueFractionDouble(6) * (1 - (limitedU - 0) / 128.0) + ColorValues.GetValueFractionDouble(7) * (                (limitedU - 0) / 128.0);
                return d6 * (1 - (limitedV - 0) / 128.0) + d7 * (                    (limitedV - 0) / 128.0);
            }
        }


        /// <summary>
        /// Checkbox i is paired with POI i, so poisCheckBoxs needs at least pois.Length entries. An
        /// unchecked or indeterminate box leaves that POI's Motion as it was.
        /// </summary>
        public void MotionTag(POI[] pois, System.Windows.Controls.CheckBox[] poisCheckBoxs, bool isMotion)
        {
            for (int i = 0; i < pois.Length; i++)
            {
                if (poisCheckBoxs[i].IsChecked == true)
                {
                    pois[i].Motion = isMotion;
                }
            }
        }

        public void CheckBoxPOIMouseEnter(System.Windows.Controls.CheckBox checkBox, int imgWidth, int imgHeight, System.Windows.Media.Imaging.BitmapSource bitmap, POI[] pois, System.Windows.Controls.Image imagePopupPOIColor, System.Windows.Controls.Primitives.Popup popupPOIColor, System.Windows.Media.Visual view)
        {
            if (checkBox == null)
            {
                return;
            }

            // The POI index is the text after the first three characters of the checkbox name. A
            // name with a trailing 5 selects pois[5]. Non-numeric text makes ToInt32 throw.
            int index = System.Convert.ToInt32(checkBox.Name.Substring(3));

            POI poiTmp = pois[index];

            // Show the picture
            int maxHeight = 600;
            // Integer arithmetic: with imgWidth 1920 and imgHeight 1080 this gives 600*1080/1920 =
            // 337.
            int maxWidth = maxHeight * imgHeight / imgWidth;

            // 600 >> 3 = 75, the half-length of the thick crosshair arms drawn below.
            int magnifyingGlassHalfWidth = maxHeight >> 3;

            // The returned area gives the crop rectangle (Left, Top, Width, Height) and the POI
            // position (X, Y) used for drawing.
            POI poiShow = poiTmp.GetArea(0, maxHeight / 2, maxWidth / 2);
            System.Windows.Int32Rect sourceRect = new System.Windows.Int32Rect(poiShow.Left, poiShow.Top, poiShow.Width, poiShow.Height);
            System.Windows.Media.PixelFormat format = System.Windows.Media.PixelFormats.Rgb24;
            // The stride is the larger of 1800 bytes and the byte width of half the image at
            // Rgb24. For imgWidth 1920 that is (960*24+7)/8 = 2880. The buffer is at least 810000
            // bytes, or stride times half the image height.
            int stride = Math.Max(1800, (imgWidth / 2 * format.BitsPerPixel + 7) / 8);
            byte[] pixels = new byte[Math.Max(810000, stride * (imgHeight / 2))];
            // Only sourceRect is copied, each row stride bytes apart from offset 0.
            // BitmapSource.Create reads the buffer back with the same stride, giving an image the
            // size of the crop.
            bitmap.CopyPixels(sourceRect, pixels, stride, 0);
            System.Windows.Media.Imaging.BitmapSource resultBitmapSource = System.Windows.Media.Imaging.BitmapSource.Create(poiShow.Width, poiShow.Height, 96, 96, format, null, pixels, stride);

            System.Windows.Media.DrawingVisual drawingVisual = new System.Windows.Media.DrawingVisual();
            using (System.Windows.Media.DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                // Converts the POI position from full-image coordinates to coordinates within the
                // crop.
                int pX = poiShow.X - poiShow.Left;
                int pY = poiShow.Y - poiShow.Top;

                drawingContext.DrawImage(resultBitmapSource, new System.Windows.Rect(0, 0, poiShow.Width, poiShow.Height));

                // A thin semi-transparent line spans the whole crop in each direction. Thicker
                // 3-pixel arms reach ±75 from the point, and a lime dot of radius 3 marks it.
                System.Windows.Media.Color myColor = System.Windows.Media.Color.FromArgb(120, 253, 99, 71);
                drawingContext.DrawLine(new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(myColor), 1.0), new System.Windows.Point(pX, 0), new System.Windows.Point(pX, poiShow.Height));
                drawingContext.DrawLine(new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(myColor), 1.0), new System.Windows.Point(0, pY), new System.Windows.Point(poiShow.Width, pY));

                drawingContext.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Tomato, 3.0), new System.Windows.Point(pX, pY - magnifyingGlassHalfWidth), new System.Windows.Point(pX, pY + magnifyingGlassHalfWidth));
                drawingContext.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Tomato, 3.0), new System.Windows.Point(pX - magnifyingGlassHalfWidth, pY), new System.Windows.Point(pX + magnifyingGlassHalfWidth, pY));
                drawingContext.DrawEllipse(System.Windows.Media.Brushes.Lime, null, new System.Windows.Point(pX, pY), 3.0, 3.0);
            }

            imagePopupPOIColor.Source = new System.Windows.Media.DrawingImage(drawingVisual.Drawing);
            popupPOIColor.IsOpen = true;
#pragma warning disable CA1416 // Validate platform compatibility
            // Finds the checkbox's top-left corner in the view's coordinates. TransformToAncestor
            // throws if view is not an ancestor of the checkbox.
            System.Windows.Point popupPOIPos = checkBox.TransformToAncestor(view).Transform(new System.Windows.Point(0, 0));
#pragma warning restore CA1416 // Validate platform compatibility
            // Places the popup 600 units to the left of the checkbox, at the same height.
            popupPOIColor.PlacementRectangle = new System.Windows.Rect(popupPOIPos.X - maxHeight, popupPOIPos.Y, 20, 20);
        }
    }
}
