using System;
using System.Drawing;

namespace RalnoZa
{
    /// <summary>
    /// Hue saturation value relative to a reference hue and saturation.
    /// </summary>
    public class HueSaturationValue
    {
        #region Private Fields
        private int m_hue;
        private float m_saturation;
        private float m_referenceSat;
        private Hue m_parent;
        private Parameter m_hueParameter;
        private Parameter m_satParameter;
        private bool m_ignoreHueChanges;
        private bool m_ignoreSatChanges;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructs a hue saturation value.
        /// </summary>
        public HueSaturationValue(Hue parent)
        {
            // The setters for Hue and Saturation read Parent.Parent for their limits, so a parent
            // is needed before either is assigned.
            m_parent = parent;
            m_hue = 0;
            m_saturation = 0.0f;
            m_referenceSat = 0.0f;
            m_hueParameter = null;
            m_satParameter = null;
            m_ignoreHueChanges = false;
            m_ignoreSatChanges = false;
        }

        /// <summary>
        /// Constructs a hue saturation value.
        /// </summary>
        public HueSaturationValue(Hue parent, float saturation)
        {
            m_parent = parent;
            // Starting on the reference hue and saturation makes DeltaHue and DeltaSaturation
            // begin at zero. The parent must be non-null here.
            m_hue = m_parent.ReferenceHue;
            m_saturation = saturation;
            m_referenceSat = saturation;
        }

        #endregion Public Constructors

        #region Events

        /// <summary>
        /// Hue saturation value changed event.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion Events

        #region Public Properties

        /// <summary>
        /// The hue parameter for this hue saturation value.
        /// </summary>
        public Parameter HueParameter
        {
            get { return m_hueParameter; }
            set
            {
                // The old parameter is unhooked before the new one is taken, so a replaced
                // parameter no longer drives this value. Assigning null only detaches it.
                if (m_hueParameter != null)
                    m_hueParameter.ValueChanged -= this.HueParameter_ValueChanged;
                m_hueParameter = value;
                if (m_hueParameter != null)
                    m_hueParameter.ValueChanged += this.HueParameter_ValueChanged;
            }
        }

        /// <summary>
        /// The saturation parameter for this hue saturation value.
        /// </summary>
        public Parameter SaturationParameter
        {
            get { return m_satParameter; }
            set
            {
                // The saturation parameter is unhooked the same way as the hue parameter.
                if (m_satParameter != null)
                    m_satParameter.ValueChanged -= this.SatParameter_ValueChanged;
                m_satParameter = value;
                if (m_satParameter != null)
                    m_satParameter.ValueChanged += this.SatParameter_ValueChanged;
            }
        }

        /// <summary>
        /// This hue saturation values parent.
        /// </summary>
        public Hue Parent
        {
            get { return m_parent; }
        }

        /// <summary>
        /// The index of this hue saturation value.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The hue.
        /// </summary>
        public int Hue
        {
            get { return m_hue; }
            set
            {
                if (m_hue != value)
                {
                    // The hue is clamped to within MaxHueOffset of the reference hue before it is
                    // stored. The flag held around the parameter write makes
                    // HueParameter_ValueChanged ignore the change event that the write raises, so
                    // the two never loop.
                    m_hue = ValidateHue(value);
                    if (!m_ignoreHueChanges && (HueParameter != null))
                    {
                        m_ignoreHueChanges = true;
                        HueParameter.Value = m_hue;
                        m_ignoreHueChanges = false;
                    }
                    // This is raised whenever the incoming value differs from the stored hue, even
                    // when clamping leaves the stored hue as it was.
                    ValueChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets the reference hue.
        /// </summary>
        public int ReferenceHue
        {
            get { return m_parent.ReferenceHue; }
        }

        /// <summary>
        /// Gets and sets the satruation.
        /// </summary>
        public float Saturation
        {
            get { return m_saturation; }
            set
            {
                if (m_saturation != value)
                {
                    m_saturation = ValidateSat(value);
                    if (!m_ignoreSatChanges && (SaturationParameter != null))
                    {
                        m_ignoreSatChanges = true;
                        SaturationParameter.Value = m_saturation;
                        m_ignoreSatChanges = false;
                    }
                    ValueChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets and sets the reference saturation value.
        /// </summary>
        public float ReferenceSaturation
        {
            get { return m_referenceSat; }
            // Changing the reference does not re-clamp the current saturation. The new limits only
            // apply on the next assignment.
            set { m_referenceSat = value; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the offset in a circle of some hue from this hue.
        /// </summary>
        public int HueOffset(int hue)
        {
            // Normalize to hue
            int offset = hue - Hue;

            // Keep within -180 and 180
            if (offset > 180)
                offset -= 360;
            else if (offset < -180)
                offset += 360;

            return offset;
        }

        /// <summary>
        /// Gets the offset in a circle of some hue from the reference hue.
        /// </summary>
        public int HueRefOffset(int hue)
        {
            // Normalize to hue
            int offset = hue - this.ReferenceHue;

            // Keep within -180 and 180
            if (offset > 180)
                offset -= 360;
            else if (offset < -180)
                offset += 360;

            return offset;
        }

        /// <summary>
        /// Gets the offset from this saturation and some saturation.
        /// </summary>
        public float SatOffset(float sat)
        {
            return sat - Saturation;
        }

        /// <summary>
        /// Gets the offset from the reference saturation and some saturation.
        /// </summary>
        public float SatRefOffset(float sat)
        {
            return sat - this.ReferenceSaturation;
        }

        /// <summary>
        /// Validates a given hue to be within hue limits.
        /// </summary>
        public int ValidateHue(int hue)
        {
            // The offset is taken the short way round the circle. With reference 100, MaxHueOffset
            // 15 and hue 130, the offset is 30 and the hue becomes 115.
            int offset = HueRefOffset(hue);

            if (offset > Parent.Parent.MaxHueOffset)
                hue = this.ReferenceHue + Parent.Parent.MaxHueOffset;
            else if (offset < -Parent.Parent.MaxHueOffset)
                hue = this.ReferenceHue - Parent.Parent.MaxHueOffset;

            return hue;
        }

        /// <summary>
        /// Validates a given sat to be within sat limits.
        /// </summary>
        public float ValidateSat(float sat)
        {
            float offset = SatRefOffset(sat);

            // The value is clamped to reference ± MaxSatOffset first and then to 0..1, so the unit
            // range wins. With reference 0.9, MaxSatOffset 0.2 and sat 1.3, the first clamp gives
            // 1.1 and the final value is 1.0.
            if (offset > Parent.Parent.MaxSatOffset)
                sat = this.ReferenceSaturation + Parent.Parent.MaxSatOffset;
            else if (offset < -Parent.Parent.MaxSatOffset)
                sat = this.ReferenceSaturation - Parent.Parent.MaxSatOffset;

            if (sat < 0.0f)
                sat = 0.0f;
            if (sat > 1.0f)
                sat = 1.0f;

            return sat;
        }

        /// <summary>
        /// Gets the point associated with this hue sat val.
        /// </summary>
        public System.Windows.Point ToPoint(Circle circle)
        {
            // Hue 0 points along +X, and Y is subtracted so that hues grow anticlockwise on
            // screen. Saturation 0 sits at the centre and 1 on the rim. With hue 90, sat 0.5 and a
            // circle at (100,100) of radius 50, the point is (100,75).
            double h = Utilities.ToRadians(Hue);
            double radius = circle.Radius * Saturation;
            return new System.Windows.Point(circle.X + Math.Cos(h) * radius, circle.Y - Math.Sin(h) * radius);
        }

        /// <summary>
        /// Gets the point associated with this hue sat val.
        /// </summary>
        public PointF ToPointF(CircleF circle)
        {
            double h = Utilities.ToRadians(Hue);
            float radius = circle.Radius * Saturation;
            return new PointF((float)(circle.X + Math.Cos(h) * radius), (float)(circle.Y - Math.Sin(h) * radius));
        }

        /// <summary>
        /// Computes the hue associated with a given point relative to some circle.
        /// </summary>
        static public int HueFromPoint(System.Windows.Point point, Circle circle)
        {
            // Atan only spans -90..90, so the x distance is taken as absolute and the left half is
            // mirrored with 180 - hue. Negatives then wrap into 0..359. A point up and left at 45°
            // gives 135, and a point down and right at 30° gives -30, which becomes 330.
            double x = Math.Abs(point.X - circle.X);
            int hue = (int)Math.Round(Utilities.ToDegrees(Math.Atan((circle.Y - point.Y) / x)));
            if (point.X < circle.X)
                hue = 180 - hue;
            if (hue < 0)
                hue += 360;
            return hue;
        }

        /// <summary>
        /// Computes the hue associated with a given point relative to some circle.
        /// </summary>
        static public int HueFromPoint(PointF point, CircleF circle)
        {
            double x = Math.Abs(point.X - circle.X);
            int hue = (int)Math.Round(Utilities.ToDegrees(Math.Atan((circle.Y - point.Y) / x)));
            if (point.X < circle.X)
                hue = 180 - hue;
            if (hue < 0)
                hue += 360;
            return hue;
        }

        /// <summary>
        /// Computes the saturation associated with a given point relative to some circle.
        /// </summary>
        static public float SaturationFromPoint(System.Windows.Point point, Circle circle)
        {
            // Saturation is the distance from the centre as a fraction of the radius. Points
            // outside the circle give more than 1, which the Saturation setter clamps.
            return (float)(WPFUtilities.Distance(circle.X, circle.Y, point) / circle.Radius);
        }

        /// <summary>
        /// Computes the saturation associated with a given point relative to some circle.
        /// </summary>
        static public float SaturationFromPoint(PointF point, CircleF circle)
        {
            return WPFUtilities.Distance(circle.X, circle.Y, point) / circle.Radius;
        }

        /// <summary>
        /// Computes and sets the hue and saturation parameters from a point on a circle to the hue/sat parameters.
        /// </summary>
        public void FromPoint(System.Windows.Point point, Circle circle)
        {
            // Hue and saturation are set one after the other, so each one clamps, updates its own
            // parameter and raises ValueChanged separately.
            Hue = HueFromPoint(point, circle);
            Saturation = SaturationFromPoint(point, circle);
        }

        /// <summary>
        /// Computes and sets the hue and saturation parameters from a point on a circle to the hue/sat parameters.
        /// </summary>
        public void FromPoint(PointF point, CircleF circle)
        {
            Hue = HueFromPoint(point, circle);
            Saturation = SaturationFromPoint(point, circle);
        }
        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// The offset of the hue from the reference hue
        /// </summary>
        public int DeltaHue
        {
            get
            {
                // This is the same wrap as HueRefOffset, applied to the stored hue, and gives
                // -180..180.
                int offset = m_hue - ReferenceHue;
                if (offset > 180)
                    offset -= 360;
                else if (offset < -180)
                    offset += 360;
                return offset;
            }
        }

        /// <summary>
        /// The offset of the saturation from the reference saturation.
        /// </summary>
        public float DeltaSaturation
        {
            get { return m_saturation - m_referenceSat; }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Handles a hue parameter change.
        /// </summary>
        private void HueParameter_ValueChanged(object sender, Parameter parameter)
        {
            // This skips the event echoed back from the Hue setter's own write. Holding the flag
            // here also stops the setter from writing back to the parameter that just changed.
            if (!m_ignoreHueChanges)
            {
                m_ignoreHueChanges = true;
                this.Hue = Utilities.ConvertToInt(parameter.Value);
                m_ignoreHueChanges = false;
            }
        }

        /// <summary>
        /// Handles a sat parameter change.
        /// </summary>
        private void SatParameter_ValueChanged(object sender, Parameter parameter)
        {
            // As with hue, the flag breaks the round trip between this handler and the Saturation
            // setter.
            if (!m_ignoreSatChanges)
            {
                m_ignoreSatChanges = true;
                // Convert.ToSingle throws when the parameter value cannot be converted to a float.
                this.Saturation = Convert.ToSingle(parameter.Value);
                m_ignoreSatChanges = false;
            }

        }

        #endregion Private Methods
    }
}
