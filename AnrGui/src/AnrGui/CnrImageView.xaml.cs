/*
 * Displays a chroma noise reduction image from an AnrCnrModel and reports the pixel under the
 * cursor as Y, Cb, Cr, RGB, chroma angle, radius and |Cb|+|Cr|. Init must supply the model and the
 * source frame first; ImageData is read from the model on each access, and InFrame's crop size
 * drives every coordinate mapping. Zooming and right-button panning rewrite ImageBox's margins,
 * after which CalculateOffsetAndRatio refreshes the offset and scale that GetImagePoint uses to
 * turn a mouse position into a pixel index. Buttons, the heat-map checkbox and the Down key
 * forward view-mode changes or Run calls to the model.
 */
using System;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AnrGui
{
    /// <summary>
    /// View of the ANR image to display the chroma Noise Reduction
    /// </summary>
    public partial class CnrImageView : UserControl
    {

        /// <summary>
        /// Set to Panning by a right-button press over a loaded image and back to None on mouse up
        /// or leave; MouseMove pans only while it is Panning.
        /// </summary>
        private MouseMoveAction m_moveAction;
        /// <summary>
        /// Last pointer position in ImageGrid coordinates, used for each pan delta and replaced
        /// after every panning move.
        /// </summary>
        private Point m_movePos;

        /// <summary>
        /// Offset of the displayed image inside ImageBox and source pixels per ImageBox unit,
        /// recomputed by CalculateOffsetAndRatio and read by GetImagePoint.
        /// </summary>
        private double m_xOffset;
        private double m_yOffset;
        private double m_ratio;

        /// <summary>
        /// ZOOM_FIT and ZOOM_FULL select cases in Zoom's absolute branch; ZOOM_IN and ZOOM_OUT are
        /// factors applied to the current width.
        /// </summary>
        private const Double ZOOM_FIT  = 0.0;    // Zoom extents
        private const Double ZOOM_FULL = 1.0;    // zoom 1:1
        private const Double ZOOM_IN   = 1.1;  // zoom in by 10%
        private const Double ZOOM_OUT  = 0.9; // zoom out by 10%

        public CnrImageView()
        {
            InitializeComponent();
            m_moveAction = MouseMoveAction.None;
            // High-quality scaling makes enlarged or reduced views of the bitmap resample
            // smoothly.
            RenderOptions.SetBitmapScalingMode(ImageBox, BitmapScalingMode.HighQuality);
        }

        /// <summary>
        /// The frame data of the image displayed in the canvas
        /// </summary>
        public ScalableImage ImageData => CnrModel?.ImageData;

        /// <summary>
        /// The model that caries out all the calculations relating to chroma noise reduction
        /// </summary>
        public CNR.AnrCnrModel CnrModel { get; private set; }

        /// <summary>
        /// The frame being used to create the image's frame Data
        /// </summary>
        public RalnoZa.ChromatixImageData InFrame { get; private set; }

        /// <summary>
        /// Height over width of the cropped frame, e.g. 1000 wide by 500 high gives 0.5; the casts
        /// keep the division in floating point, and InFrame must be set before this is read.
        /// </summary>
        public double ImageXYRatio => (double) InFrame.ChannelCropHeight / (double) InFrame.ChannelCropWidth;

        /// <summary>
        /// Initializes the model this view uses and what frame will be used
        /// </summary>
        /// <param name="cnrModel">The model used</param>
        /// <param name="inFrame">The frame to be used</param>
        public void Init(CNR.AnrCnrModel cnrModel, RalnoZa.ChromatixImageData inFrame)
        {

            // Only stores the references; nothing is recalculated or redrawn here.
            CnrModel = cnrModel;
            InFrame = inFrame;
        }

        /// <summary>
        /// Zooms into the image
        /// </summary>
        /// <param name="amount">the amount to zoom in by</param>
        /// <param name="absolute">if zoom should be that amount regardless of the last zoom level</param>
        /// <param name="point">the point to zoom into, usually the mouse position</param>
        private void Zoom(double amount, bool absolute, Point point)
        {
            // ImageXYRatio needs a frame, so zooming does nothing until Init.
            if (InFrame == null) return;

            var width = ImageBox.ActualWidth;
            // height holds ImageBox's actual width plus its left and right margins, the horizontal
            // span the box takes up.
            var height = ImageBox.ActualWidth + ImageBox.Margin.Left + ImageBox.Margin.Right;

            var mouseX = point.X;
            var mouseY = point.Y;
            // The anchor is placed at half of that span horizontally and at that value times
            // ImageXYRatio vertically, replacing the coordinates taken from point.
            mouseX = height / 2;
            mouseY = mouseX * ImageXYRatio;



            double newWidth;

            // Absolute mode: an amount of 1 shows the crop at its own pixel width, 0 fits it to
            // the span above, other values scale the crop width; relative mode multiplies the
            // current width, e.g. 400 * 1.1 = 440.
            if (absolute && ImageData != null)
            {
                if (amount == Math.Round(ZOOM_FULL))
                    newWidth = InFrame.ChannelCropWidth;
                else if (amount == Math.Round(ZOOM_FIT))
                    newWidth = height;
                else
                    newWidth = InFrame.ChannelCropWidth * amount;

            }
            else
                newWidth = width * amount;

            // Fractions of the current image lying left of and above the anchor; image height is
            // taken as width * ImageXYRatio.
            var left = (mouseX - ImageBox.Margin.Left) / width;
            var top = (mouseY - ImageBox.Margin.Top) / (width * ImageXYRatio);


            // Margins that keep those fractions at the anchor after resizing. Example: width 400,
            // no margins, ratio 0.75, zoom in: anchor (200, 150), both fractions 0.5, newWidth
            // 440, so left and right become 200 - 220 = -20 and top and bottom 150 - 165 = -15;
            // negative margins let the image overflow its slot.
            var leftMargin = mouseX - (newWidth * left);
            var rightMargin = mouseX - (newWidth * (1 - left));

            var topMargin = mouseY - (newWidth * ImageXYRatio * top);
            var bottomMargin = mouseY - ((newWidth * ImageXYRatio) * (1 - top));

            // A zero-size box can give 0/0 here; those margins fall back to 0.
            if (double.IsNaN(leftMargin)) leftMargin = 0.0;
            if (double.IsNaN(rightMargin)) rightMargin = 0.0;
            if (double.IsNaN(topMargin)) topMargin = 0.0;
            if (double.IsNaN(bottomMargin)) bottomMargin = 0.0;

            // If either side has free space, both margins become their mean, centring the image on
            // that axis; zooming the example out to 360 gives 20 on each side.
            if (leftMargin >= 0 || rightMargin >= 0)
            {
                leftMargin = (leftMargin + rightMargin) / 2.0;
                rightMargin = leftMargin;
            }

            if (topMargin >= 0 || bottomMargin >= 0)
            {
                topMargin = (topMargin + bottomMargin) / 2.0;
                bottomMargin = topMargin;
            }

            // The offset and ratio depend on the new size, so they are refreshed right after the
            // margin change.
            ImageBox.Margin = new Thickness(leftMargin, topMargin, rightMargin, bottomMargin);
            CalculateOffsetAndRatio();
        }

        /// <summary>
        /// Moves the image around
        /// </summary>
        /// <param name="x">how much to move the image left or right</param>
        /// <param name="y">how much to move the image up or down</param>
        private void Pan(double x, double y)
        {
            // Moves of 4 units or less on both axes leave the margins untouched.
            if (Math.Abs(x) > 4 || Math.Abs(y) > 4)
            {
                var left = ImageBox.Margin.Left;
                var right = ImageBox.Margin.Right;
                var top = ImageBox.Margin.Top;
                var bottom = ImageBox.Margin.Bottom;

                // An axis shifts only if both its margins stay negative afterwards, so dragging
                // works only while the image overflows both edges of that axis.
                if (left + x < 0 && right - x < 0)
                {
                    left += x;
                    right -= x;
                }

                if (top + y < 0 && bottom - y < 0)
                {
                    top += y;
                    bottom -= y;
                }

                ImageBox.Margin = new Thickness(left, top, right, bottom);
            }

            CalculateOffsetAndRatio();
        }

        /// <summary>
        /// Calculates all the offsets used
        /// </summary>
        private void CalculateOffsetAndRatio()
        {
            // m_ratio is the larger per-axis source-pixels-per-unit ratio, and the spare space on
            // the other axis is split into a centring offset. Example: a 1000 x 500 crop in a 500
            // x 500 box gives ratios 2 and 1, m_ratio 2, and a y offset of (500 - 250) / 2 = 125.
            if (ImageData == null) return;

            var ratio1 = InFrame.ChannelCropWidth / ImageBox.ActualWidth;
            var ratio2 = InFrame.ChannelCropHeight / ImageBox.ActualHeight;
            m_ratio = Math.Max(ratio1, ratio2);

            m_xOffset = 0.0;
            m_yOffset = 0.0;

            if (ratio1 < ratio2)
                m_xOffset = ((ImageBox.ActualWidth - InFrame.ChannelCropWidth / m_ratio) / 2);
            else
                m_yOffset = ((ImageBox.ActualHeight - InFrame.ChannelCropHeight / m_ratio) / 2);
        }

        /// <summary>
        /// Gets the mouse point
        /// </summary>
        /// <returns>The point the mouse is in or what point the mouse is pointed to</returns>
        private Point GetImagePoint()
        {
            // Removes the offset, scales by m_ratio and truncates to whole pixels; with offset 125
            // and ratio 2, a mouse at (200, 250) maps to pixel (400, 250). Points over the empty
            // border fall outside the crop, which MouseMove checks.
            var viewportMousePos = Mouse.GetPosition(ImageBox);
            var x = (int)((viewportMousePos.X - m_xOffset) * m_ratio);
            var y = (int)((viewportMousePos.Y - m_yOffset) * m_ratio);
            return new Point(x, y);
        }

        private void ImageBox_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Positive wheel delta zooms in by 10%, negative zooms out by 10%, and zero does
            // nothing.
            if (e.Delta > 0)
                Zoom(ZOOM_IN, false, e.GetPosition(ImageBox));
            else if (e.Delta < 0)
                Zoom(ZOOM_OUT, false, e.GetPosition(ImageBox));
        }

        private void ImageBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CalculateOffsetAndRatio();
        }

        private void ImageBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (ImageData == null || InFrame == null) return;

            // Recomputed first because the box may have been zoomed or resized since the last
            // event.
            CalculateOffsetAndRatio();
            var mousePos = GetImagePoint();

            // Only pixels inside the crop are read and shown; outside it the cross cursor is
            // cleared and no panning happens.
            if (mousePos.X >= 0 && mousePos.X < InFrame.ChannelCropWidth && mousePos.Y >= 0 && mousePos.Y < InFrame.ChannelCropHeight)
            {
                // fetch the image pixel value based on the mouse position

                if (Mouse.OverrideCursor == null)
                    Mouse.OverrideCursor = Cursors.Cross;


                // Channels are indexed row first, then column.
                var c1 = ImageData.Channel1[(int)mousePos.Y, (int)mousePos.X];
                var c2 = ImageData.Channel2[(int)mousePos.Y, (int)mousePos.X];
                var c3 = ImageData.Channel3[(int)mousePos.Y, (int)mousePos.X];

                // Each channel is shifted right by 2 (divided by 4) before conversion, and the RGB
                // results are cast to byte for the colour swatch.
                RalnoZa.ChromatixImage.YCbCr2RGB((int)c1 >> 2, (int)c2 >> 2, (int)c3 >> 2, out double red, out double green, out double blue);
                ColorRectangle.Fill = new SolidColorBrush(Color.FromRgb((byte)red, (byte)green, (byte)blue));

                PixelXPos.Text = mousePos.X.ToString();
                PixelYPos.Text = mousePos.Y.ToString();

                PixelRed.Text = ((int)red).ToString();
                PixelGreen.Text = ((int)green).ToString();
                PixelBlue.Text = ((int)blue).ToString();

                // Raw channel values are shown before Cb and Cr are re-centred below.
                PixelY.Text = Math.Round(c1).ToString();
                PixelCb.Text = Math.Round(c2).ToString();
                PixelCr.Text = Math.Round(c3).ToString();

                // s256 evaluates to about 0.7071 (sqrt(524288) / 1024), so the radius below is
                // scaled up by about 1.414.
                var s256 = Math.Sqrt(1024 * 1024 / 2) / 1024;

                // Cb and Cr are shifted by 512 so angle, radius and |Cb|+|Cr| are measured around
                // that midpoint. Example: Cb 612 and Cr 512 become 100 and 0, giving radius 100 /
                // 0.7071 ≈ 141.42 and a sum of 100.
                c2 -= Math.Pow(2, 9);
                c3 -= Math.Pow(2, 9);


                UVAngle.Text = Math.Round(CNR.CnrMode.angle(c2, c3), 2).ToString();
                UVRadius.Text = Math.Round(Math.Sqrt((c2 * c2) + (c3 * c3)) / s256, 2).ToString();
                UAddV.Text = Math.Round(Math.Abs(c2) + Math.Abs(c3), 2).ToString();


                if (m_moveAction == MouseMoveAction.Panning)
                {
                    // Measured against ImageGrid rather than ImageBox, whose margins Pan changes,
                    // so the delta follows the pointer itself.
                    var newMousePos = e.GetPosition(ImageGrid);

                    // panning - move the image about

                    Pan(newMousePos.X - m_movePos.X, newMousePos.Y - m_movePos.Y);

                    // The start point advances on every move, so each Pan call gets the delta
                    // since the previous event.
                    m_movePos = newMousePos;
                }
            }
            else
            {
                if (Mouse.OverrideCursor != null)
                    Mouse.OverrideCursor = null;
            }
        }

        private void ImageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (ImageData != null)
            {
                // Only the right button starts panning, and only once an image exists.
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    m_moveAction = MouseMoveAction.Panning;
                    m_movePos = e.GetPosition(ImageGrid);
                }
            }
        }

        private void ImageBox_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the box ends any pan and drops the cross cursor set in MouseMove.
            m_moveAction = MouseMoveAction.None;
            Mouse.OverrideCursor = null;
        }

        private void ImageBox_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void ImageBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Any button release ends panning.
            m_moveAction = MouseMoveAction.None;
            
        }

        // CANVAS VIEW

        private void UseHeatMaps_Checked(object sender, RoutedEventArgs e)
        {
            // Checking and unchecking the heat-map option both rerun the model with false; the
            // Update button and Down key pass true.
            CnrModel?.Run(false);
        }

        private void UseHeatMaps_Unchecked(object sender, RoutedEventArgs e)
        {
            CnrModel?.Run(false);
        }

        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {

            CnrModel?.Run(true);
        }

        private void RGBButton_Click(object sender, RoutedEventArgs e)
        {
            // Each view-mode button passes one ViewMode to the model; before Init sets CnrModel
            // they do nothing.
            CnrModel?.SetViewMode(CNR.ViewMode.RGB);
        }

        private void LumaButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.LUMA);
        }

       

        private void AnglesButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.ANGLES);
        }

        private void ChromRadiusButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.CHROM_RADIUS);
        }

        private void ChromUaddVButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.CHROM_U_ADD_V);
        }

        private void SatRadiusButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.SAT_RADIUS);
        }

        private void SatUaddVButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.SAT_U_ADD_V);
        }

        private void LumaBinaryButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.LUMA_BINARY);
        }

        private void AngleBinaryButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.ANGLE_BINARY);
        }

        private void RadiusBinaryButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.RADIUS_BINARY);
        }

        private void SatBinaryButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.SAT_BINARY);
        }

        private void TotalBinaryButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.TOTAL_BINARY);
        }

        private void LumaWeightButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.LUMA_WEIGHT);
        }

        private void AngleWeightButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.ANGLE_WEIGHT);
        }

        private void RadiusWeightButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.RADIUS_WEIGHT);
        }

        private void SatWeightButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.SAT_WEIGHT);
        }

        private void TotalWeightButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.TOTAL_WEIGHT);
        }

        private void ColorIdMapButton_Click(object sender, RoutedEventArgs e)
        {
            CnrModel?.SetViewMode(CNR.ViewMode.COLOR_IDS_MAP);
        }
        
        private void ImageGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled, so later handlers that skip handled events ignore it;
            // only Down calls Run(true), and Up is taken without action.
            e.Handled = true;
            if (e.Key == Key.Down)
            {
                CnrModel?.Run(true);
            }
            else if (e.Key == Key.Up)
            {
            }
        }
    }
}
