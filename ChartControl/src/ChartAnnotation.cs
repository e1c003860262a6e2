/*
 * Wraps one OxyPlot annotation, either a text label or an ellipse drawn as a circle, and exposes
 * its position, text, color, weight, thickness and alignment through one set of properties. Each
 * constructor builds the matching OxyPlot object, fills it in and tags it with the wrapper. The
 * property accessors check which kind is held: most text-only properties return a fixed default
 * for a circle and ignore writes to it. Each setter that takes effect calls Refresh on the owning
 * chart so the change shows at once.
 */
using OxyPlot;
using OxyPlot.Annotations;

namespace RalnoZa
{
    /// <summary>
    /// Represents a text- or circle-based chart annotation.
    /// </summary>
    public class ChartAnnotation
    {
        /// <summary>
        /// May be null; every setter checks for null before asking it to redraw, so values still
        /// change without a chart.
        /// </summary>
        private ChartControl m_chart;
        /// <summary>
        /// Set once by a constructor to either a TextAnnotation or an EllipseAnnotation, so the
        /// accessors treat anything that is not text as an ellipse.
        /// </summary>
        private Annotation m_annotation;

        #region Constructors

        /// <summary>
        /// Creates a text-base chart annotation.
        /// </summary>
        public ChartAnnotation(ChartControl chart, string annotation, double x, double y, QCColor color, double weight, double borderThickness, ChartAnnotation.HorizontalAlignment hAlign, ChartAnnotation.VerticalAlignment vAlign)
        {
            TextAnnotation ta = new TextAnnotation();
            m_annotation = ta;

            // The text is anchored at the data point (x, y) in chart coordinates.
            ta.TextPosition = new DataPoint(x, y);
            ta.Text = annotation;
            // The cast maps by numeric value, so it relies on this class's enum values lining up
            // with OxyPlot's (Left = -1, Center = 0, Right = 1).
            ta.TextHorizontalAlignment = (OxyPlot.HorizontalAlignment)hAlign;
            ta.TextVerticalAlignment = (OxyPlot.VerticalAlignment)vAlign;
            ta.StrokeThickness = borderThickness;

            ta.TextColor = FromColor(color);
            ta.FontWeight = weight;
            // Tagging with the wrapper lets code that only holds the OxyPlot annotation get back
            // to this object.
            ta.Tag = this;

            m_chart = chart;
        }

        /// <summary>
        /// Creates a circle-based chart annotation.
        /// </summary>
        public ChartAnnotation(ChartControl chart, double x, double y, double radius, QCColor borderColor, double borderThickness, QCColor? fillColor = null)
        {
            EllipseAnnotation ea = new EllipseAnnotation();
            m_annotation = ea;

            // With no fill color the ellipse's Fill keeps OxyPlot's default.
            if (fillColor.HasValue)
            {
                ea.Fill = FromColor(fillColor.Value);
            }

            ea.Stroke = FromColor(borderColor);
            ea.StrokeThickness = borderThickness;
            // Width and Height are full extents, so a radius of 5 gives a 10 by 10 circle centered
            // at (x, y).
            ea.Width = radius * 2.0;
            ea.Height = radius * 2.0;
            ea.X = x;
            ea.Y = y;
            ea.Tag = this;

            m_chart = chart;
        }

        #endregion Constructors

        /// <summary>
        /// Gets the annotation text.
        /// </summary>
        public string Text
        {
            // A circle has no text, so it reads as null.
            get { return (m_annotation is TextAnnotation ? (m_annotation as TextAnnotation).Text : null); }
            set
            {
                // Writing text to a circle does nothing and skips the redraw.
                if (m_annotation is TextAnnotation)
                {
                    (m_annotation as TextAnnotation).Text = value;

                    if (m_chart != null)
                    {
                        m_chart.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the annotation position.
        /// </summary>
        public PointD Point
        {
            get
            {
                if (m_annotation is TextAnnotation)
                {
                    TextAnnotation ta = m_annotation as TextAnnotation;
                    return new PointD(ta.TextPosition.X, ta.TextPosition.Y);
                }
                else
                {
                    // The ellipse's X and Y are its center, the same values the constructor took
                    // as x and y.
                    EllipseAnnotation ea = m_annotation as EllipseAnnotation;
                    return new PointD(ea.X, ea.Y);
                }
            }

            set
            {
                if (m_annotation is TextAnnotation)
                {
                    (m_annotation as TextAnnotation).TextPosition = new DataPoint(value.X, value.Y);
                }
                else
                {
                    EllipseAnnotation ea = m_annotation as EllipseAnnotation;
                    ea.X = value.X;
                    ea.Y = value.Y;
                }

                if (m_chart != null)
                {
                    m_chart.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the annotation color.
        /// </summary>
        public QCColor Color
        {
            // Reads the base annotation's TextColor for both kinds; the circle constructor sets
            // Stroke and Fill instead, not this value.
            get { return FromColor(m_annotation.TextColor); }
            set
            {
                // Writes TextColor even for a circle, where the border and fill set in the
                // constructor stay as they were.
                m_annotation.TextColor = FromColor(value);

                if (m_chart != null)
                {
                    m_chart.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets or sets the (text) annotation weight.
        /// </summary>
        public double Weight
        {
            // Uses the base annotation's FontWeight, so it can be read and written for a circle as
            // well; see the FontWeight constants below for the usual values.
            get { return m_annotation.FontWeight; }
            set
            {
                m_annotation.FontWeight = value;

                if (m_chart != null)
                {
                    m_chart.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the annotation thickness.
        /// </summary>
        public double Thickness
        {
            // For text this is the border around the label; for a circle it is the outline width.
            get { return (m_annotation is TextAnnotation ? (m_annotation as TextAnnotation).StrokeThickness : (m_annotation as EllipseAnnotation).StrokeThickness); }
            set
            {
                if (m_annotation is TextAnnotation)
                {
                    (m_annotation as TextAnnotation).StrokeThickness = value;
                }
                else
                {
                    (m_annotation as EllipseAnnotation).StrokeThickness = value;
                }

                if (m_chart != null)
                {
                    m_chart.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets or sets the annotation horizontal alignment.
        /// </summary>
        public ChartAnnotation.HorizontalAlignment HAlign
        {
            // A circle has no text alignment and reports Center; the cast back relies on the same
            // matching enum values.
            get { return (m_annotation is TextAnnotation ? (ChartAnnotation.HorizontalAlignment)(m_annotation as TextAnnotation).TextHorizontalAlignment : ChartAnnotation.HorizontalAlignment.Center); }
            set
            {
                if (m_annotation is TextAnnotation)
                {
                    (m_annotation as TextAnnotation).TextHorizontalAlignment = (OxyPlot.HorizontalAlignment)value;

                    if (m_chart != null)
                    {
                        m_chart.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the annotation vertical alignment.
        /// </summary>
        public ChartAnnotation.VerticalAlignment VAlign
        {
            // A circle reports Middle, the value 0 in both enums.
            get { return (m_annotation is TextAnnotation ? (ChartAnnotation.VerticalAlignment)(m_annotation as TextAnnotation).TextVerticalAlignment : ChartAnnotation.VerticalAlignment.Middle); }
            set
            {
                if (m_annotation is TextAnnotation)
                {
                    (m_annotation as TextAnnotation).TextVerticalAlignment = (OxyPlot.VerticalAlignment)value;

                    if (m_chart != null)
                    {
                        m_chart.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the annotation's chart.
        /// </summary>
        public ChartControl Chart { get { return m_chart; } }

        /// <summary>
        /// Gets the OxyPlot annotation.
        /// </summary>
        public Annotation Annotation { get { return m_annotation; } }

        /// <summary>
        /// Both overloads copy the alpha, red, green and blue channels one by one, so converting a
        /// color there and back keeps it unchanged.
        /// </summary>
        private static OxyColor FromColor(QCColor color) { return OxyColor.FromArgb(color.A, color.R, color.G, color.B); }
        private static QCColor FromColor(OxyColor color) { return new QCColor(color.A, color.R, color.G, color.B); }

        /// <summary>
        /// Horizontal text alignment
        /// </summary>
        public enum HorizontalAlignment
        {
            //
            // Summary:
            //     The left-aligned text.
            Left = -1,
            //
            // Summary:
            //     The centered (horizontal) text.
            Center = 0,
            //
            // Summary:
            //     The right-aligned text.
            Right = 1
        }

        /// <summary>
        /// Vertical text alignment
        /// </summary>
        public enum VerticalAlignment
        {
            //
            // Summary:
            //     The top-aligned text.
            Top = -1,
            //
            // Summary:
            //     The middle-aligned (vertically) text.
            Middle = 0,
            //
            // Summary:
            //     The bottom-alighned text.
            Bottom = 1
        }

        /// <summary>
        /// Common font weight values, 400 for normal and 700 for bold, for the weight parameter and
        /// the Weight property.
        /// </summary>
        public class FontWeight
        {
            public const double Normal = 400;
            public const double Bold = 700;
        }
    }
}
