/*
 * Named colours and two colour structs. QCColors lists colours as 0xRRGGBB integers and converts
 * implicitly into QCColor, which holds alpha, red, green and blue bytes; any negative member
 * becomes Undefined. QCColor can also be read from text: TryParse tries the struct's own static
 * colour fields first, then QCColors members, then hexadecimal. ToString writes #AARRGGBB, which
 * TryParse reads back. HSVColor can be built from R, G and B bytes, and derives HSL lightness and
 * saturation from its stored hue, saturation and value.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace RalnoZa
{
    /// <summary>
    /// The program's named colours as 0xRRGGBB values; negative values are no colour.
    /// </summary>
    public enum QCColors
    {
        /// <summary>
        /// None and Transparent are both negative, so both convert to QCColor.Undefined and the
        /// difference between them is lost.
        /// </summary>
        None = -3,
        Transparent = -1,
        Black = 0x000000,
        White = 0xFFFFFF,
        Red = 0xFF0000,
        Green = 0x008000,
        Blue = 0x0000FF,
        Yellow = 0xFFFF00,
        Orange = 0xFFA500,
        Maroon = 0x800000,
        DimGray = 0x696969,
        DarkGray = 0xA9A9A9,
        LightYellow = 0xFFFFE0,
        LightBlue = 0xADD8E6,
        LightGreen = 0x90EE90,
        LightPink = 0xFFB6C1,
        PaleVioletRed = 0xDB7093,
        DarkSeaGreen = 0x8FBC8F,
        DodgerBlue = 0x1E90FF,
        Coral = 0xFF7F50,
        CoralLight = 0xF08080,
        CoralDark = 0xCD5B45,
        ColdOrange = 0xF28C28,
        StrongOrange = 0xFF6600,
        OrangeTwo = 0xFF9933,
        SoftFreshPeach = 0xFFD3B5,
        FerrariPink = 0xE4007C,
        PurpleFive = 0x6A0DAD,
        CyanDonkey = 0x00B7C3,
        Brider = 0x7FFF00,
        LIME = 0x00FF00,
        /// <summary>
        /// An alias with the same value as Black, so both names give 0x000000.
        /// </summary>
        BLACK = Black,
    }

    /// <summary>
    /// An ARGB colour that does not depend on WPF or GDI+. Undefined and Automatic are
    /// transparent markers for "no colour" and "let the control choose".
    /// </summary>
    [Serializable]
    public struct QCColor : IEquatable<QCColor>
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        /// <summary>
        /// Alpha is set to 255, so every static colour below that is built with three arguments is
        /// opaque.
        /// </summary>
        public QCColor(byte r, byte g, byte b) : this(255, r, g, b) { }

        public QCColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// The colour as 0xRRGGBB.
        /// </summary>
        public int RGB
        {
            // Each channel is shifted into its own byte: R 0x1E, G 0x90 and B 0xFF give 0x1E90FF.
            get { return (R << 16) | (G << 8) | B; }
        }

        /// <summary>
        /// The colour as 0xAARRGGBB.
        /// </summary>
        public int ARGB
        {
            // When A is 128 or more, the top bit of the int is set and the result is negative:
            // opaque red gives 0xFFFF0000, which reads as -65536.
            get { return (A << 24) | RGB; }
        }

        /// <summary>
        /// IsUndefined compares all four bytes with this value, so other fully transparent colours,
        /// such as Automatic, are not undefined.
        /// </summary>
        public static readonly QCColor Undefined = new QCColor(0, 0, 0, 0);

        public bool IsUndefined
        {
            get { return Equals(Undefined); }
        }

        /// <summary>
        /// Alpha is 0, as in Undefined, but RGB is 1,1,1, so Equals tells the two markers apart.
        /// </summary>
        public static readonly QCColor Automatic = new QCColor(0, 1, 1, 1);
        public static readonly QCColor Black = new QCColor(0, 0, 0);
        public static readonly QCColor White = new QCColor(255, 255, 255);
        public static readonly QCColor Red = new QCColor(255, 0, 0);
        public static readonly QCColor Green = new QCColor(0, 128, 0);
        public static readonly QCColor Blue = new QCColor(0, 0, 255);
        public static readonly QCColor Yellow = new QCColor(255, 255, 0);
        public static readonly QCColor Magenta = new QCColor(255, 0, 255);
        public static readonly QCColor Cyan = new QCColor(0, 255, 255);
        public static readonly QCColor Aqua = new QCColor(0, 255, 255);
        public static readonly QCColor Lime = new QCColor(0, 255, 0);
        public static readonly QCColor Purple = new QCColor(128, 0, 128);
        public static readonly QCColor Orange = new QCColor(255, 165, 0);
        public static readonly QCColor Gray = new QCColor(128, 128, 128);
        public static readonly QCColor MedGray = new QCColor(160, 160, 160);
        public static readonly QCColor Sky = new QCColor(135, 206, 235);
        public static readonly QCColor MediumBlue = new QCColor(0, 0, 205);
        public static readonly QCColor Burgundy = new QCColor(128, 0, 32);
        public static readonly QCColor QCBlue = new QCColor(50, 85, 164);
        public static readonly QCColor BodyText = new QCColor(64, 64, 64);

        public static implicit operator QCColor(QCColors color)
        {
            int value = (int)color;
            // A negative member maps to Undefined. Otherwise the low three bytes become R, G and B
            // with alpha 255: Orange 0xFFA500 gives 255,165,0.
            if (value < 0)
                return Undefined;
            return new QCColor((byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }

        /// <summary>
        /// Reads a colour name of this struct or of QCColors (any case), "#RRGGBB",
        /// "#AARRGGBB" or "0xRRGGBB".
        /// </summary>
        public static bool TryParse(string text, out QCColor color)
        {
            color = Undefined;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            text = text.Trim();
            // The field lookup ignores case, so "red" and "QCBLUE" give the struct's own colours,
            // and "automatic" gives that marker.
            FieldInfo field = typeof(QCColor).GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field != null)
            {
                color = (QCColor)field.GetValue(null);
                return true;
            }
            QCColors named;
            // The digit test keeps text such as "255" away from Enum.TryParse, which would accept
            // a number as a member value.
            if (!char.IsDigit(text[0]) && Enum.TryParse(text, true, out named))
            {
                color = named;
                return true;
            }
            // Hex is read only after a "#" or "0x" prefix, so bare digits such as "FF0000" fail.
            string hex = text.StartsWith("#") ? text.Substring(1) : text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : null;
            uint value;
            if (hex == null || (hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return false;
            // Six digits give an opaque colour. Eight digits put alpha first: "#80FF0000" is alpha
            // 128 with red 255.
            byte alpha = hex.Length == 8 ? (byte)(value >> 24) : (byte)255;
            color = new QCColor(alpha, (byte)(value >> 16), (byte)(value >> 8), (byte)value);
            return true;
        }

        public static QCColor Parse(string text)
        {
            QCColor color;
            if (!TryParse(text, out color))
                throw new FormatException("Not a colour: " + text);
            return color;
        }

        public bool Equals(QCColor other)
        {
            return A == other.A && R == other.R && G == other.G && B == other.B;
        }

        public override bool Equals(object obj)
        {
            return obj is QCColor && Equals((QCColor)obj);
        }

        public override int GetHashCode()
        {
            // These are the same bits as ARGB, so equal colours hash alike.
            return (A << 24) | RGB;
        }

        public static bool operator ==(QCColor a, QCColor b) { return a.Equals(b); }

        public static bool operator !=(QCColor a, QCColor b) { return !a.Equals(b); }

        public override string ToString()
        {
            // The output always has eight hex digits with alpha first: Orange writes "#FFFFA500",
            // which TryParse reads back to the same colour.
            return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
        }
    }

    /// <summary>
    /// A colour as hue (degrees, 0..360), saturation and value (0..1).
    /// </summary>
    [Serializable]
    public struct HSVColor
    {
        public double Hue;
        public double Saturation;
        public double Value;

        public HSVColor(double hue, double saturation, double value, bool isHSV)
        {
            // The values are stored as given, with no range checks or wrapping.
            Hue = hue;
            Saturation = saturation;
            Value = value;
        }

        /// <summary>
        /// The HSV form of an 8-bit RGB colour.
        /// </summary>
        public HSVColor(byte r, byte g, byte b)
        {
            // Channels are scaled to 0..1. Value is the largest channel, saturation is the spread
            // divided by the largest, and the hue formula depends on which channel is largest.
            double red = r / 255.0, green = g / 255.0, blue = b / 255.0;
            double max = Math.Max(red, Math.Max(green, blue));
            double min = Math.Min(red, Math.Min(green, blue));
            double delta = max - min;
            Value = max;
            Saturation = max > 0 ? delta / max : 0;
            double hue = 0;
            // A grey has delta 0, so its hue stays 0; black also has max 0, so its saturation is
            // 0.
            if (delta > 0)
            {
                // Each branch adds a sector offset of 0, 2 or 4 to a position between -1 and 1,
                // and multiplying by 60 gives degrees. For orange 255,165,0 the red branch gives
                // 0.647, so hue is about 38.8.
                if (max == red)
                    hue = (green - blue) / delta;
                else if (max == green)
                    hue = 2 + (blue - red) / delta;
                else
                    hue = 4 + (red - green) / delta;
                hue *= 60;
                // Only the red branch can go below zero: 255,0,128 gives about -30.1, which
                // becomes 329.9.
                if (hue < 0)
                    hue += 360;
            }
            Hue = hue;
        }

        /// <summary>
        /// Lightness of the HSL model: (max + min) / 2.
        /// </summary>
        public double Lightness
        {
            // V times (1 - S/2) equals max - delta/2, which is (max + min)/2; orange gives 0.5.
            get { return Value * (1 - Saturation / 2); }
        }

        /// <summary>
        /// Saturation of the HSL model.
        /// </summary>
        public double HSLSaturation
        {
            get
            {
                double l = Lightness;
                // At lightness 0 or 1 the divisor would be 0, so black and white give 0. Orange
                // gives (1 - 0.5) / 0.5 = 1.
                return l <= 0 || l >= 1 ? 0 : (Value - l) / Math.Min(l, 1 - l);
            }
        }

        /// <summary>
        /// The same colour with its hue turned by angle degrees.
        /// </summary>
        public HSVColor Invert(int angle)
        {
            // The remainder brings a sum above 360 back into range: hue 300 turned by 180 gives
            // 120.
            return new HSVColor((Hue + angle) % 360, Saturation, Value, true);
        }

        public override bool Equals(object obj)
        {
            return obj is HSVColor && this == (HSVColor)obj;
        }

        public override int GetHashCode()
        {
            return Hue.GetHashCode() ^ Saturation.GetHashCode() ^ Value.GetHashCode();
        }

        public static bool operator ==(HSVColor a, HSVColor b)
        {
            // Doubles are compared exactly, so hues that differ only by rounding are not equal.
            return a.Hue == b.Hue && a.Saturation == b.Saturation && a.Value == b.Value;
        }

        public static bool operator !=(HSVColor a, HSVColor b) { return !(a == b); }
    }
}
