/*
 * Draws a hue/saturation color wheel with a grid of editable points (each hue holds one point per
 * saturation level) and lets the user select and drag those points. DrawWheel caches a background
 * bitmap in m_colorWheel with the color wheel, dotted spokes and rings. On each redraw it clones
 * that bitmap, overlays arcs, lines and dots, and shows the result in WheelImage. Mouse handlers
 * drive the editing: a press on the already selected point snapshots it and its neighbors,
 * MouseMove calls MoveHSV, and MouseUp or MouseLeave raise Moved and end the drag. m_ignoreChanges
 * and m_suspend hold back redraws during batch edits and during drawing itself.
 */
namespace RalnoZa
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Drawing.Drawing2D;
    using Point = System.Windows.Point;
    using Color = System.Windows.Media.Color;
    using Rect = System.Windows.Rect;
    using Size = System.Windows.Size;
    using DashStyle = System.Drawing.Drawing2D.DashStyle;

    public partial class HueSaturationEditor : UserControl
    {
        /// <summary>
        /// Signature shared by all three events; the second argument is the point that was selected
        /// or moved.
        /// </summary>
        public delegate void HSVEventHandler(object sender, HueSaturationValue hsv);

        /// <summary>
        /// Hue is kept in whole degrees 0..359; HUE_RANGE (360) is what the wrap arithmetic adds or
        /// subtracts.
        /// </summary>
        public const int HUE_MIN = 0;
        public const int HUE_MAX = 359;
        public const int HUE_RANGE = 360;

        /// <summary>
        /// Saturation is a fraction of the wheel radius, so 1 lies on the rim and 0 at the center.
        /// </summary>
        public const float SATURATION_MIN = 0;
        public const float SATURATION_MAX = 1f;
        public const float SATURATION_RANGE = 1f;

        /// <summary>
        /// Set by MoveHSV, so MouseUp and MouseLeave raise Moved only when the pointer actually
        /// dragged, not on a bare press.
        /// </summary>
        private bool m_moving = false;
        private HueSaturation m_values;
        /// <summary>
        /// The point drawn red; a second press on it starts a drag rather than reselecting.
        /// </summary>
        private HueSaturationValue m_selection;
        /// <summary>
        /// Non-null only while a drag is armed, from MouseDown on the selection until MouseUp,
        /// MouseLeave or a selection change.
        /// </summary>
        private HueSaturationValue m_movePoint;
        /// <summary>
        /// Snapshot grid indexed [hueOffset + MoveHueNeighbors, satOffset +
        /// MoveSaturationNeighbors], so the dragged point sits in the center cell; cells that fall
        /// off the model stay null.
        /// </summary>
        private OriginalValues[,] m_moveOriginalValues;
        /// <summary>
        /// Cached background; setting it to null forces DrawWheel to rebuild it at the current
        /// size.
        /// </summary>
        private System.Drawing.Bitmap m_colorWheel = null;
        /// <summary>
        /// While true, AddHue, AddSaturation and HSV_ValueChanged skip redrawing; DrawWheel also
        /// sets it around its own drawing.
        /// </summary>
        private bool m_ignoreChanges = false;
        private bool m_suspend = false;

        public HueSaturationEditor()
        {
            this.InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Resets to an empty model and zero neighbor counts, so a drag moves only the grabbed
        /// point; it does not redraw.
        /// </summary>
        public void Init()
        {
            this.m_suspend = false;
            this.m_values = new HueSaturation();
            this.m_colorWheel = null;
            this.m_ignoreChanges = false;
            this.MoveHueNeighbors = 0;
            this.MoveSaturationNeighbors = 0;
        }

        /// <summary>
        /// Setting true makes DrawWheel a no-op; setting false redraws at once so pending changes
        /// appear.
        /// </summary>
        public bool SuspendRefresh
        {
            get { return m_suspend; }
            set
            {
                m_suspend = value;
                if (!value)
                {
                    this.DrawWheel();
                }
            }
        }


        public event HSVEventHandler SelectionChanged;
        public event HSVEventHandler Moving;
        public event HSVEventHandler Moved;

        /// <summary>
        /// Forwarded to the model's MaxHueOffset; the control itself does not read it.
        /// </summary>
        public int HueRange
        {
            get { return this.m_values.MaxHueOffset; }
            set { this.m_values.MaxHueOffset = value; }
        }

        public float SatRange
        {
            get { return this.m_values.MaxSatOffset; }
            set { this.m_values.MaxSatOffset = value; }
        }

        /// <summary>
        /// Number of hue and saturation indices on each side that follow a drag. Both are read at
        /// MouseDown to size the snapshot grid and again on every move, so they must not change
        /// mid-drag.
        /// </summary>
        public int MoveHueNeighbors { get; set; }
        public int MoveSaturationNeighbors { get; set; }
        

        /// <summary>
        /// The setter acts only on a different value: it cancels any armed drag, updates the status
        /// text, redraws and raises SelectionChanged. Null clears the selection.
        /// </summary>
        public HueSaturationValue Selection
        {
            get { return m_selection; }
            set
            {
                if (m_selection != value)
                {
                    m_selection = value;
                    m_movePoint = null;
                    m_moveOriginalValues = null;
                    SetStatus( value );
                    this.DrawWheel();
                    if (SelectionChanged != null)
                    {
                        this.SelectionChanged(this, value);
                    }
                }
            }
        }

        public int HueCount
        {
            get
            {
                return m_values.Count;
            }
        }

        /// <summary>
        /// Replacing the model here neither clears the cached background nor redraws, and does not
        /// hook ValueChanged on the new points.
        /// </summary>
        public HueSaturation HueSatData
        {
            get
            {
                return m_values;
            }
            set
            {
                m_values = value;
            }
        }

        /// <summary>
        /// Read from the first hue only; DrawWheel indexes every hue with this count.
        /// </summary>
        public int SaturationCount
        {
            get
            {
                if (HueCount > 0)
                {
                    return m_values[0].Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns true only when the model reports a newly created hue; the background is rebuilt
        /// because spokes are baked into it.
        /// </summary>
        public bool AddHue(int hue)
        {
            Hue reference = m_values.AddHue( hue );
            bool foundNew = (reference != null);
            if (foundNew)
            {
                if (!m_ignoreChanges)
                {
                    this.m_colorWheel = null;
                    this.DrawWheel();
                }
            }
            return foundNew;
        }
        /// <summary>
        /// Suppresses the per-hue rebuild so the whole batch costs a single background rebuild and
        /// redraw.
        /// </summary>
        public void AddHues(int[] values)
        {
            this.m_ignoreChanges = true;
            foreach (int value in values)
            {
                this.AddHue(value);
            }
            this.m_ignoreChanges = false;
            this.m_colorWheel = null;
            this.DrawWheel();
        }

        /// <summary>
        /// Hooks ValueChanged on each created point so later edits to it trigger a redraw. Returns
        /// true if the model created any points; the background is rebuilt even when none were
        /// created, unless changes are being ignored.
        /// </summary>
        public bool AddSaturation(float value)
        {
            HueSaturationValue[] references = m_values.AddSaturation( value );
            foreach (HueSaturationValue hsv in references)
            {
                hsv.ValueChanged += this.HSV_ValueChanged;
            }
            if (!m_ignoreChanges)
            {
                this.m_colorWheel = null;
                this.DrawWheel();
            }
            return (references.Length > 0);
        }

        /// <summary>
        /// Batch form of AddSaturation with one rebuild at the end, as in AddHues.
        /// </summary>
        public void AddSaturations(float[] values)
        {
            this.m_ignoreChanges = true;
            foreach (float value in values)
            {
                this.AddSaturation(value);
            }
            this.m_ignoreChanges = false;
            this.m_colorWheel = null;
            this.DrawWheel();
        }

        /// <summary>
        /// Indexes the model directly, so an out-of-range index throws; no redraw follows.
        /// </summary>
        public void SetParameter(int hueIndex, int satIndex, Parameter hueParameter, Parameter saturationParameter)
        {
            m_values[hueIndex].Values[satIndex].HueParameter = hueParameter;
            m_values[hueIndex].Values[satIndex].SaturationParameter = saturationParameter;
        }

        /// <summary>
        /// Raised by points whose setters change; suppressed while drawing or moving so it does not
        /// redraw once per property.
        /// </summary>
        private void HSV_ValueChanged(object sender, EventArgs e)
        {
            if (!m_ignoreChanges)
            {
                this.DrawWheel();
            }
        }

        /// <summary>
        /// Falls back to 250×250 before layout, then insets 6 on each side; for example 250×250
        /// gives the rectangle 6,6,238,238 for the Circle.
        /// </summary>
        private Circle Circle
        {
            get
            {
                double width = this.WheelImage.ActualWidth;
                double height = this.WheelImage.ActualHeight;
                if (width == 0 || height == 0)
                {
                    width = 250;
                    height = 250;
                }
                Rect rectangle = new Rect( 0, 0, width, height );
                rectangle.Inflate( -6, -6 );
                return new Circle( rectangle );
            }
        }

        /// <summary>
        /// Squares the area to its shorter side, then insets 12; for example 300×200 becomes a 200
        /// square and then 12,12,176,176.
        /// </summary>
        private System.Drawing.Rectangle WheelRectangle
        {
            get
            {
                double width = this.WheelImage.ActualWidth;
                double height = this.WheelImage.ActualHeight;
                if (width == 0 || height == 0)
                {
                    width = 250;
                    height = 250;
                }
                System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle( 0, 0, (int)width, (int)height );
                int size = Math.Min( rectangle.Width, rectangle.Height );
                rectangle.Width = size;
                rectangle.Height = size;
                rectangle.Inflate( -12, -12 );
                return rectangle;
            }
        }

        /// <summary>
        /// Dotted white spoke from the hue's position on the circle to the center.
        /// </summary>
        private void DrawBackgroundLine(System.Drawing.Graphics graphics, Hue hue)
        {
            Circle circle = this.Circle;

            Point pt1 = hue.ToPoint( circle );

            System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.White, 1 );
            pen.DashStyle = DashStyle.Dot;
            graphics.DrawLine( pen, (float)pt1.X, (float)pt1.Y, (float)circle.X, (float)circle.Y );
        }

        /// <summary>
        /// Dot radius is one hundredth of the wheel radius, for example 1.19 px when the radius is
        /// 119. Points at zero saturation are not drawn, and the selection is filled red with a
        /// white outline.
        /// </summary>
        private void DrawPoint(System.Drawing.Graphics graphics, HueSaturationValue hsv)
        {
            Circle circle = this.Circle;

            float size = (float)circle.Radius / 100f;
            Point pt1 = hsv.ToPoint( circle );
            if (hsv.Saturation > 0)
            {
                if (hsv == this.m_selection)
                {
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush( System.Drawing.Color.Red );
                    System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.White, 2f );
                    graphics.DrawEllipse( pen, (float)pt1.X - size, (float)pt1.Y - size, size * 2, size * 2 );
                    graphics.FillEllipse( brush, (float)pt1.X - size, (float)pt1.Y - size, size * 2, size * 2 );
                }
                else
                {
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush( System.Drawing.Color.Black );
                    graphics.FillEllipse( brush, (float)pt1.X - size, (float)pt1.Y - size, size * 2, size * 2 );
                }
            }
        }

        /// <summary>
        /// Dotted black segment between two points, with their dots drawn on top so the line does
        /// not cover them.
        /// </summary>
        private void DrawHSVLine(System.Drawing.Graphics graphics, HueSaturationValue hsv1, HueSaturationValue hsv2)
        {
            Circle circle = this.Circle;

            Point pt1 = hsv1.ToPoint( circle );
            Point pt2 = hsv2.ToPoint( circle );

            System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.Black, 1 );
            pen.DashStyle = DashStyle.Dot;
            graphics.DrawLine( pen, (float)pt1.X, (float)pt1.Y, (float)pt2.X, (float)pt2.Y );
            this.DrawPoint( graphics, hsv1 );
            this.DrawPoint( graphics, hsv2 );
        }

        /// <summary>
        /// Dotted white ring at this saturation's radius, for example 0.5 × 119 = 59.5 px; zero
        /// saturation draws nothing.
        /// </summary>
        private void DrawBackgroundCircle(System.Drawing.Graphics graphics, HueSaturationValue hsv)
        {
            if (hsv.Saturation > 0)
            {
                Circle circle = this.Circle;

                System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.White, 1 );
                pen.DashStyle = DashStyle.Dot;
                float radius = (float)circle.Radius * hsv.Saturation;
                float x = (float)circle.X - radius;
                float y = (float)circle.Y - radius;
                graphics.DrawEllipse( pen, x, y, radius * 2, radius * 2 );
            }
        }

        /// <summary>
        /// Finds a circle through both points whose radius is the average of their saturations
        /// times the wheel radius. It then returns the start angle and the sweep in degrees for
        /// Graphics.DrawArc.
        /// </summary>
        private void CalculateCircle(HueSaturationValue hsv1, HueSaturationValue hsv2, Circle circle, out Point center, out double radius, out int start, out int sweep)
        {
            radius = (float)circle.Radius * (hsv1.Saturation + hsv2.Saturation) / 2f;
            Point pt1 = hsv1.ToPoint( circle );
            Point pt2 = hsv2.ToPoint( circle );

            double dist = Utilities.Distance( pt1, pt2 );
            Point mid = new Point( (pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2 );

            // Get two possible results
            Point[] centers = new Point[2];
            int resultIndex = 0;
            // The center lies on the chord's perpendicular bisector at sqrt(r² − (d/2)²) from the
            // midpoint. (pt1.Y − pt2.Y, pt2.X − pt1.X) / dist is the unit normal, and adding or
            // subtracting it gives the two candidates.
            double x = mid.X + Math.Sqrt( Math.Pow( radius, 2 ) - Math.Pow( dist / 2, 2 ) ) * (pt1.Y - pt2.Y) / dist;
            double y = mid.Y + Math.Sqrt( Math.Pow( radius, 2 ) - Math.Pow( dist / 2, 2 ) ) * (pt2.X - pt1.X) / dist;
            centers[0] = new Point( x, y );
            x = mid.X - Math.Sqrt( Math.Pow( radius, 2 ) - Math.Pow( dist / 2, 2 ) ) * (pt1.Y - pt2.Y) / dist;
            y = mid.Y - Math.Sqrt( Math.Pow( radius, 2 ) - Math.Pow( dist / 2, 2 ) ) * (pt2.X - pt1.X) / dist;
            centers[1] = new Point( x, y );

            // Now compare to determine which to take
            Point origin = new Point( circle.X, circle.Y );
            // The candidate nearer the wheel center is kept, and the first one on a tie.
            if (Utilities.Distance( origin, centers[0] ) <= Utilities.Distance( origin, centers[1] ))
            {
                resultIndex = 0;
            }
            else
            {
                resultIndex = 1;
            }

            center = centers[resultIndex];
            // The angle of each point as seen from the chosen center; start is 360 minus the
            // second point's angle and sweep is the difference.
            int hue1 = (int)Math.Round( Utilities.ToDegrees( Utilities.Angle( pt1, center ) ) );
            int hue2 = (int)Math.Round( Utilities.ToDegrees( Utilities.Angle( pt2, center ) ) );
            start = HUE_RANGE - hue2;
            sweep = hue2 - hue1;
        }

        /// <summary>
        /// Both points need a saturation above zero. The radius computed here is replaced by the
        /// one from CalculateCircle.
        /// </summary>
        private void DrawHSVArc(System.Drawing.Graphics graphics, HueSaturationValue hsv1, HueSaturationValue hsv2)
        {
            if (hsv1.Saturation > 0 && hsv2.Saturation > 0)
            {
                Circle circle = this.Circle;
                System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.Black, 1 );
                pen.DashStyle = DashStyle.Dot;
                Point center;
                double radius = (float)circle.Radius * (hsv1.Saturation + hsv2.Saturation) / 2f;
                int start, sweep;
                this.CalculateCircle( hsv1, hsv2, circle, out center, out radius, out start, out sweep );
                float x = (float)(center.X - radius);
                float y = (float)(center.Y - radius);
                // These steps bring a sweep within ±360 into (−180, 180] so the short arc is
                // drawn: −350 becomes 10, and 300 becomes −60.
                if (sweep < 0)
                {
                    sweep += HueSaturationEditor.HUE_RANGE;
                }
                if (sweep > 180)
                {
                    sweep -= HueSaturationEditor.HUE_RANGE;
                }
                // A second point at angle 0 gives a start of 360, which becomes 0.
                if (start >= HueSaturationEditor.HUE_RANGE)
                {
                    start -= HueSaturationEditor.HUE_RANGE;
                }
                graphics.DrawArc( pen, x, y, (float)(radius * 2), (float)(radius * 2), start, sweep );
            }
        }

        /// <summary>
        /// Does nothing while suspended. m_ignoreChanges is held true during drawing and cleared at
        /// the end, including after a caught exception.
        /// </summary>
        private void DrawWheel()
        {
            if (!m_suspend)
            {
                System.Drawing.Graphics graphics = null;
                int width = (int)this.WheelImage.ActualWidth;
                int height = (int)this.WheelImage.ActualHeight;
                m_ignoreChanges = true;
                if (width == 0 || height == 0)
                {
                    width = 250;
                    height = 250;
                }
                try
                {
                    System.Drawing.Bitmap clone;

                    if (this.m_colorWheel == null)
                    {
                        // The background is built only when the cache is empty. It holds spokes
                        // for every hue and rings taken from the first hue's saturations.
                        this.m_colorWheel = WPFUtilities.DrawColorWheel( width, height, 0, 0, this.MainGrid.Background );
                        graphics = System.Drawing.Graphics.FromImage( this.m_colorWheel );
                        if (this.HueCount > 0)
                        {
                            foreach (Hue hue in this.m_values.Values)
                            {
                                this.DrawBackgroundLine( graphics, hue );
                            }
                            foreach (HueSaturationValue value in this.m_values[0].Values)
                            {
                                this.DrawBackgroundCircle( graphics, value );
                            }
                        }
                        graphics.Dispose();
                        graphics = null;
                    }
                    // Overlays go on a clone so the cached background stays free of points and
                    // arcs.
                    clone = this.m_colorWheel.Clone() as System.Drawing.Bitmap;
                    graphics = System.Drawing.Graphics.FromImage( clone );
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if (this.HueCount > 0)
                    {
                        int hueCount = this.HueCount;
                        int satCount = this.SaturationCount;
                        // Draw circles
                        for (int s = 0; s < satCount; s++)
                        {
                            for (int h = 0; h < hueCount - 1; h++)
                            {
                                this.DrawHSVArc( graphics, this.m_values[h].Values[s], this.m_values[h + 1].Values[s] );
                            }
                            this.DrawHSVArc( graphics, this.m_values[hueCount - 1].Values[s], this.m_values[0].Values[s] );
                        }
                        // Dotted lines join a hue's points in saturation order, forming the spokes
                        // of the grid.
                        foreach (Hue hue in this.m_values.Values)
                        {
                            HueSaturationValue[] values = hue.Values;
                            for (int index = 0; index < values.Length - 1; index++)
                            {
                                this.DrawHSVLine( graphics, values[index], values[index + 1] );
                            }
                        }
                    }
                    graphics.Dispose();
                    graphics = null;
                    WheelImage.Source = WPFUtilities.SourceFromBitmap( clone );
                }
                catch
                {
                    if (graphics != null)
                    {
                        graphics.Dispose();
                        graphics = null;
                    }
                }
                m_ignoreChanges = false;
            }
        }

        /// <summary>
        /// Returns −1 when pt1 is nearer the reference, 1 when pt2 is nearer, and 0 when they are
        /// equally far.
        /// </summary>
        private int ClosestHSV(System.Drawing.PointF reference, System.Drawing.PointF pt1, System.Drawing.PointF pt2)
        {
            int result = 0;
            float dist1;
            float dist2;

            dist1 = WPFUtilities.Distance( reference, pt1 );
            dist2 = WPFUtilities.Distance( reference, pt2 );
            if (dist1 < dist2)
            {
                result = -1; // The first point is closer
            }
            else if (dist1 > dist2)
            {
                result = 1; // The second point is closer
            }
            return result;
        }

        /// <summary>
        /// Scans every point for the nearest to the mouse, then keeps it only if it lies inside the
        /// rectangle PointToRect builds around the mouse with size 6. Returns null on a miss or an
        /// empty model.
        /// </summary>
        private HueSaturationValue GetHSV(Point point)
        {
            HueSaturationValue choice = null;
            double minDist = double.MaxValue;

            foreach (Hue hue in m_values.Values)
            {
                foreach (HueSaturationValue hsv in hue.Values)
                {
                    Point reference = hsv.ToPoint( this.Circle );
                    double dist = WPFUtilities.Distance( point, reference );
                    if (dist < minDist)
                    {
                        minDist = dist;
                        choice = hsv;
                    }
                }
            }

            if (choice != null)
            {
                if (!WPFUtilities.PointToRect( point, 6 ).Contains( choice.ToPoint( this.Circle ) ))
                {
                    // Not quite close enough
                    choice = null;
                }
            }

            return choice;
        }

        /// <summary>
        /// Wraps only once: with 8 hues, −1 becomes 7 and 8 becomes 0. Larger offsets stay out of
        /// range and the callers' bounds checks reject them.
        /// </summary>
        private int WrapHueIndex(int hue, HueSaturation root)
        {
            if (hue < 0)
            {
                hue += root.HueCount;
            }
            else if (hue >= root.HueCount)
            {
                hue -= root.HueCount;
            }
            return hue;
        }

        /// <summary>
        /// Moves one neighbor by the dragged point's displacement, scaled down linearly with
        /// distance. With MoveHueNeighbors 2 and no saturation neighbors, offset ±1 gets 2/3 and ±2
        /// gets 1/3.
        /// </summary>
        private void MoveNeighbor(int hueIndexOffset, int satIndexOffset)
        {
            // Bail early if nothing is supposed to be moved
            if (hueIndexOffset == 0 && satIndexOffset == 0)
            {
                return;
            }

            // Hue indices wrap around the wheel but saturation indices do not, so neighbors past
            // the innermost or outermost level are skipped.
            Hue hue = m_movePoint.Parent;
            int hueIndex = m_movePoint.Parent.Index;
            int satIndex = m_movePoint.Index;
            HueSaturation root = m_movePoint.Parent.Parent;
            int newHueIndex = WrapHueIndex( hueIndex + hueIndexOffset, root);
            int newSatIndex = satIndex + satIndexOffset;

            if (newHueIndex >= 0 && newHueIndex < root.HueCount && newSatIndex >= 0 && newSatIndex < root.SaturationCount)
            {
                if (hueIndexOffset != 0)
                {
                    hue = root[newHueIndex];
                }
                int neighbors = this.MoveHueNeighbors;
                int satNeighbors = this.MoveSaturationNeighbors;

                // The center cell holds the dragged point's own snapshot, which is the base for
                // the displacement.
                OriginalValues anchorOriginalValues = m_moveOriginalValues[neighbors, satNeighbors];
                OriginalValues originalValues = m_moveOriginalValues[hueIndexOffset + neighbors, satIndexOffset + satNeighbors];
                HueSaturationValue hsv = hue[newSatIndex];
                // MoveHSV calls this before updating the dragged point, so the displacement
                // reflects the dragged point's position from the previous mouse move.
                int hueDiff = -m_movePoint.HueOffset( anchorOriginalValues.Hue );
                float sateDiff = -m_movePoint.SatOffset( anchorOriginalValues.Saturation );
                double hueScale = (double)(neighbors + 1 - Math.Abs( hueIndexOffset )) / (neighbors + 1);
                double satScale = (double)(satNeighbors + 1 - Math.Abs( satIndexOffset )) / (satNeighbors + 1);
                double scale = hueScale * satScale;
                // Each neighbor starts from its snapshot rather than its current value, so
                // repeated moves do not compound. The int cast truncates the scaled hue shift.
                int newHue = originalValues.Hue + (int)(hueDiff * scale);
                float newSat = originalValues.Saturation + (float)(sateDiff * scale);
                // Only one wrap below zero is applied; values above 359 and the saturation are
                // passed to the setters unchanged.
                if (newHue < 0)
                {
                    newHue += HUE_RANGE;
                }
                hsv.Hue = newHue;
                hsv.Saturation = newSat;
            }
        }

        /// <summary>
        /// Converts the mouse position to a hue and saturation, moves the neighbors first and then
        /// the grabbed point, redraws once and raises Moving.
        /// </summary>
        private void MoveHSV(Point point)
        {
            m_moving = true;

            Circle circle = this.Circle;
            // Get new position
            int newHue = HueSaturationValue.HueFromPoint( point, circle );
            float newSat = HueSaturationValue.SaturationFromPoint( point, circle );
            // Keeps each property change from triggering its own redraw; DrawWheel clears the flag
            // when it finishes.
            this.m_ignoreChanges = true;
            if (this.MoveHueNeighbors > 0 || this.MoveSaturationNeighbors > 0)
            {
                // Move neighbors first
                for (int hueIndexOffset = -this.MoveHueNeighbors; hueIndexOffset <= this.MoveHueNeighbors; hueIndexOffset++)
                {
                    for (int satIndexOffset = -this.MoveSaturationNeighbors; satIndexOffset <= this.MoveSaturationNeighbors; satIndexOffset++)
                    {
                        this.MoveNeighbor( hueIndexOffset, satIndexOffset );
                    }
                }
            }

            // Finally move the main one
            this.m_movePoint.Hue = newHue;
            this.m_movePoint.Saturation = newSat;
            this.m_ignoreChanges = true;
            this.DrawWheel();
            if (this.Moving != null)
            {
                this.Moving( this, this.m_movePoint );
            }
        }

        /// <summary>
        /// The flat index is row-major over hues: hue 2 with 4 saturations and saturation index 1
        /// gives 9. A null point clears the text.
        /// </summary>
        private void SetStatus(HueSaturationValue hsv)
        {
            if (hsv != null)
            {
                int index = hsv.Parent.Index * hsv.Parent.Count + hsv.Index;
                this.StatusText.Text = "Position: " + hsv.Parent.Index.ToString() + ", " +
                                       hsv.Index.ToString() + " Index: " + index.ToString() +
                                       " Hue: " + hsv.Hue.ToString() + " Saturation: " + hsv.Saturation.ToString( "0.00000" );
            }
            else
            {
                this.StatusText.Text = "";
            }
        }

        private void HueSaturationEditor_Loaded(object sender, RoutedEventArgs e)
        {
            this.DrawWheel();
        }

        /// <summary>
        /// Immutable snapshot taken at the start of a drag so neighbor offsets have a fixed base.
        /// </summary>
        private class OriginalValues
        {
            public OriginalValues(HueSaturationValue hsv)
            {
                this.Hue = hsv.Hue;
                this.Saturation = hsv.Saturation;
            }

            public int Hue { get; private set; }
            public float Saturation { get; private set; }
        }

        /// <summary>
        /// Left button only. A first press on a point with saturation above zero selects it, and a
        /// press on the current selection arms a drag. A press on empty space or on a center point
        /// clears the selection.
        /// </summary>
        private void WheelImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                Point ptMouse = e.GetPosition( this.WheelImage );
                HueSaturationValue hsv = this.GetHSV( ptMouse );
                if (hsv != null && hsv.Saturation > 0)
                {
                    if (m_selection == hsv)
                    {
                        // Start of a move
                        m_movePoint = hsv;
                        // Init the neighbors
                        if (this.MoveHueNeighbors > 0 || this.MoveSaturationNeighbors > 0)
                        {
                            // The grid spans 2n+1 cells per axis; for example 2 hue and 1
                            // saturation neighbors give 5×3.
                            int arraySize1 = this.MoveHueNeighbors * 2 + 1;
                            int arraySize2 = this.MoveSaturationNeighbors * 2 + 1;
                            this.m_moveOriginalValues = new OriginalValues[arraySize1, arraySize2];
                            for (int hueIndexOffset = -this.MoveHueNeighbors; hueIndexOffset <= this.MoveHueNeighbors; hueIndexOffset++)
                            {
                                for (int satIndexOffset = -this.MoveSaturationNeighbors; satIndexOffset <= this.MoveSaturationNeighbors; satIndexOffset++)
                                {
                                    Hue hue = m_movePoint.Parent;
                                    int hueIndex = m_movePoint.Parent.Index;
                                    int satIndex = m_movePoint.Index;
                                    HueSaturation root = m_movePoint.Parent.Parent;
                                    int newHueIndex = WrapHueIndex( hueIndex + hueIndexOffset, root);
                                    int newSatIndex = satIndex + satIndexOffset;
                                    // Uses the same wrap and bounds rules as MoveNeighbor, so
                                    // MoveNeighbor never reads the null cells left here.
                                    if (newHueIndex >= 0 && newHueIndex < root.HueCount && newSatIndex >= 0 && newSatIndex < root.SaturationCount)
                                    {
                                        if (hueIndexOffset != 0)
                                        {
                                            hue = root[newHueIndex];
                                        }
                                        HueSaturationValue newHsv = hue[newSatIndex];
                                        m_moveOriginalValues[hueIndexOffset + this.MoveHueNeighbors, satIndexOffset + this.MoveSaturationNeighbors] = new OriginalValues( newHsv );
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.Selection = hsv;
                    }
                }
                else
                {
                    this.Selection = null;
                }
            }
        }

        /// <summary>
        /// Shows the SizeAll cursor over the selected point. While a drag is armed it moves the
        /// point and shows the point under the mouse, or clears the status if there is none. With
        /// no selection, the status tracks whichever point is hovered.
        /// </summary>
        private void WheelImage_MouseMove(object sender, MouseEventArgs e)
        {
            Point ptMouse = e.GetPosition( this.WheelImage );
            HueSaturationValue hsv = this.GetHSV( ptMouse );
            if (hsv != null && hsv == this.m_selection)
            {
                Mouse.OverrideCursor = Cursors.SizeAll;
            }
            else
            {
                Mouse.OverrideCursor = null;
            }
            System.Windows.Input.Mouse.UpdateCursor();
            if (m_movePoint != null)
            {
                // Move
                this.MoveHSV( ptMouse );
                this.SetStatus( hsv );
            }
            else
            {
                // Bail out if neither
                if (m_selection == null)
                {
                    Mouse.OverrideCursor = null;
                    System.Windows.Input.Mouse.UpdateCursor();
                    this.SetStatus( hsv );
                }
            }
        }

        /// <summary>
        /// Fires on any button; it raises Moved only after a real drag, and always disarms the drag
        /// and restores the cursor.
        /// </summary>
        private void WheelImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (m_movePoint != null && this.m_moving)
            {
                // Finish a move
                if (this.Moved != null)
                {
                    this.Moved( this, m_movePoint );
                }
            }
            m_movePoint = null;
            m_moving = false;
            Mouse.OverrideCursor = null;
            System.Windows.Input.Mouse.UpdateCursor();
        }

        /// <summary>
        /// Same as MouseUp, so a drag ends when the pointer leaves the image.
        /// </summary>
        private void WheelImage_MouseLeave(object sender, MouseEventArgs e)
        {
            if (m_movePoint != null && this.m_moving)
            {
                // Finish a move
                if (this.Moved != null)
                {
                    this.Moved( this, m_movePoint );
                }
            }
            m_movePoint = null;
            m_moving = false;
            Mouse.OverrideCursor = null;
            System.Windows.Input.Mouse.UpdateCursor();
        }

        /// <summary>
        /// The background depends on the current size, so the cache is dropped and rebuilt.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            m_colorWheel = null;
            this.DrawWheel();
        }
    }
}
