/*
 * Draws a two-dimensional grid of Data cells as equal squares on a canvas, each colored either by
 * an explicitly given color or by a banded mapping of its CCT value. Setting CCTColorMap, Height
 * or Width redraws only once the first Loaded event has set m_loaded, and size changes of the
 * canvas or the control redraw too. DrawColorMap first settles the control's size from whichever
 * of Height and Width are set, pumps pending UI work so the canvas gets its new actual size, then
 * fits square cells to that size and centers the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace RalnoZa
{
    public partial class CCTColorMapControl : UserControl
    {
        /// <summary>
        /// One cell of the map; once Color has been assigned, later CCT changes no longer recompute
        /// the color.
        /// </summary>
        public class Data
        {
            private float m_cct;
            private bool m_colorSet;
            private Color m_color = Colors.Black;

            public Data()
            {
            }

            /// <summary>
            /// Color is applied before CCT so the CCT setter already sees the explicit-color flag
            /// and keeps the given color; with a null color the color comes from GetCCTColor
            /// instead.
            /// </summary>
            public Data(float cct, Color? color = null, string tooltip = null)
            {
                if (color != null)
                {
                    Color = (Color)color;
                }
                CCT = cct;
                Tooltip = tooltip;
            }

            public float CCT
            {
                get { return (m_cct); }
                set
                {
                    m_cct = value;
                    if (!m_colorSet)
                    {
                        m_color = GetCCTColor(m_cct);
                    }
                }
            }

            public Color Color
            {
                get { return (m_color); }
                set
                {
                    m_color = value;
                    m_colorSet = true;
                }
            }

            public string Tooltip { get; set; }

            /// <summary>
            /// Fixed bands: exactly 0 is black, negatives and values below 200 are blue, and each
            /// band up to 5000 gets its own color; for example 2500 falls in 2000 to 3000 and gives
            /// (255, 174, 0), while 5000 or more keeps the initial red.
            /// </summary>
            public static Color GetCCTColor(float cct)
            {
                Color color = Color.FromRgb(255, 0, 0);
                if (cct == 0)
                {
                    color = Colors.Black;
                }
                else if (cct < 200)
                {
                    color = Color.FromRgb(0, 0, 255);
                }
                else if (cct < 500)
                {
                    color = Color.FromRgb(0, 115, 255);
                }
                else if (cct < 1000)
                {
                    color = Color.FromRgb(0, 204, 255);
                }
                else if (cct < 1500)
                {
                    color = Color.FromRgb(0, 255, 179);
                }
                else if (cct < 2000)
                {
                    color = Color.FromRgb(255, 255, 0);
                }
                else if (cct < 3000)
                {
                    color = Color.FromRgb(255, 174, 0);
                }
                else if (cct < 5000)
                {
                    color = Color.FromRgb(255, 127, 0);
                }
                return (color);
            }
        }
        /// <summary>
        /// Set by the first Loaded event; before that, property setters only store values so
        /// nothing is drawn against a canvas that has not been laid out.
        /// </summary>
        private bool m_loaded;
        private Data[,] m_colorMap;
        private double m_height;
        private double m_width;

        public CCTColorMapControl()
        {
            InitializeComponent();
            m_loaded = false;
            m_colorMap = null;
            // Starts from the base sizes, which in WPF are NaN unless set; DrawColorMap treats NaN
            // as not set.
            m_height = base.Height;
            m_width = base.Width;
        }

        public string Title
        {
            get
            {
                if (!TitleLabel.IsVisible)
                {
                    return (null);
                }
                return (TitleLabel.Content.ToString());
            }

            set
            {
                TitleLabel.Visibility = (value == null) ? Visibility.Collapsed : Visibility.Visible;
                TitleLabel.Content = value;
            }
        }

        public Data[,] CCTColorMap
        {
            get { return (m_colorMap); }
            set
            {
                m_colorMap = value;
                if (m_loaded)
                {
                    DrawColorMap();
                }
            }
        }

        /// <summary>
        /// Hides the inherited Height, so only code using this class's type reaches the redraw; a
        /// UserControl reference sets the base property directly.
        /// </summary>
        public double Height
        {
            get { return (m_height); }
            set
            {
                m_height = value;
                if (m_loaded)
                {
                    DrawColorMap();
                }
            }
        }

        public double Width
        {
            get { return (m_width); }
            set
            {
                m_width = value;
                if (m_loaded)
                {
                    DrawColorMap();
                }
            }
        }

        private void DrawColorMap()
        {
            ColorMapCanvas.Children.Clear();
            if (m_colorMap != null)
            {
                int rectSize = 4;
                int width = m_colorMap.GetLength(1);
                int height = m_colorMap.GetLength(0);
                double displayWidth = base.Width;
                double displayHeight = base.Height;
                // With Height set and Width unset, the width keeps the map's aspect over the
                // height left after the title and 6 pixels of padding; for example Height 206, a
                // 20-pixel title with no margins and a 90-column, 45-row map give 180 * 90 / 45 =
                // 360.
                if (!double.IsNaN(m_height))
                {
                    displayHeight = m_height;
                    displayWidth = m_width;
                    double availableCanvasHeight = (m_height - (TitleLabel.ActualHeight + TitleLabel.Margin.Top + TitleLabel.Margin.Bottom + 6));
                    if (double.IsNaN(m_width))
                    {
                        displayWidth = availableCanvasHeight * width / height;
                    }
                }
                else if (!double.IsNaN(m_width))
                {
                    // With only Width set, the height follows the aspect: Width 300 for 100
                    // columns and 50 rows gives a 150-pixel panel plus the title and padding.
                    displayWidth = m_width;
                    double panelHeight = m_width * height / width;
                    if (double.IsNaN(m_height))
                    {
                        displayHeight = panelHeight + TitleLabel.ActualHeight + TitleLabel.Margin.Top + TitleLabel.Margin.Bottom + 6;
                    }
                }
                else
                {
                    // With neither size set, each cell gets the default 4 pixels.
                    displayWidth = width * rectSize;
                    displayHeight = height * rectSize + TitleLabel.ActualHeight + TitleLabel.Margin.Top + TitleLabel.Margin.Bottom + 6;
                }
                // Pumping pending UI work after resizing lets the canvas take its new size before
                // ActualWidth and ActualHeight are read below.
                if (displayWidth != base.Width || displayHeight != base.Height)
                {
                    base.Width = displayWidth;
                    base.Height = displayHeight;
                    WPFUtilities.DoEvents();
                }
                // A canvas not yet laid out draws nothing here; its later SizeChanged event
                // redraws.
                if (ColorMapCanvas.ActualWidth > 0 && ColorMapCanvas.ActualHeight > 0)
                {
                    double rectWidth = ColorMapCanvas.ActualWidth / width;
                    double rectHeight = ColorMapCanvas.ActualHeight / height;
                    // Cells stay square by taking the smaller per-cell size, truncated to whole
                    // pixels; a 300 by 100 canvas with 100 columns and 50 rows gives min(3, 2) =
                    // 2, so xOffset = (300 - 200) / 2 = 50 and yOffset = 0.
                    rectSize = (int)Math.Min(rectWidth, rectHeight);
                    int xOffset = (int)((ColorMapCanvas.ActualWidth - rectSize * width) / 2);
                    int yOffset = (int)((ColorMapCanvas.ActualHeight - rectSize * height) / 2);
                    for (int y = 0; y < height; ++y)
                    {
                        for (int x = 0; x < width; ++x)
                        {
                            // The map is indexed as [row, column], and every cell must be
                            // non-null.
                            Data data = m_colorMap[y, x];
                            float cct = data.CCT;
                            Color color = data.Color;
                            Rectangle rectangle = new Rectangle();
                            rectangle.Width = rectSize;
                            rectangle.Height = rectSize;
                            rectangle.Margin = new Thickness(x * rectSize + xOffset, y * rectSize + yOffset, 0, 0);
                            rectangle.HorizontalAlignment = HorizontalAlignment.Left;
                            rectangle.VerticalAlignment = VerticalAlignment.Top;
                            // The stroke uses the fill color, so squares show no border.
                            rectangle.Stroke = new SolidColorBrush(color);
                            rectangle.Fill = new SolidColorBrush(color);
                            // Without a custom tooltip, the column, row and CCT value are shown.
                            rectangle.ToolTip = data.Tooltip != null ? data.Tooltip : string.Format("H: {0}; V: {1}; CCT: {2}", x, y, cct);
                            ColorMapCanvas.Children.Add(rectangle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first Loaded event draws, so a control loaded again is not redrawn here.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!m_loaded)
            {
                m_loaded = true;
                DrawColorMap();
            }
        }

        private void ColorMapCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (m_loaded)
            {
                DrawColorMap();
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (m_loaded)
            {
                DrawColorMap();
            }
        }
    }
}
