using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace RalnoZa
{
    /// <summary>
    /// Helpers shared by every part: case-insensitive string tests, value conversions with
    /// defaults, XML attribute reads, geometry and the project's ".cxl" link files.
    /// </summary>
    public static class Utilities
    {
        #region Strings
        public static bool StringCompare(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static bool StringContains(string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// A name for display: underscores become spaces; null gives "".
        /// </summary>
        public static string NameToString(string name)
        {
            return name == null ? "" : name.Replace('_', ' ');
        }

        /// <summary>
        /// The Description attribute of an enum value, else its name for display.
        /// </summary>
        public static string EnumToString(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute description = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : NameToString(value.ToString());
        }
        #endregion

        #region Conversions
        /// <summary>
        /// Converts a value (a string, a number, an enum name or number) to T; a null or
        /// unconvertible value gives the default.
        /// </summary>
        public static T Convert<T>(object value, T defaultValue)
        {
            object result;
            return TryConvert(value, typeof(T), out result) ? (T)result : defaultValue;
        }

        /// <summary>
        /// Converts a value to T; a null or unconvertible value gives default(T).
        /// </summary>
        public static T Convert<T>(object value)
        {
            return Convert<T>(value, default(T));
        }

        /// <summary>
        /// Converts a value to the given type; null when it can't.
        /// </summary>
        public static object Convert(object value, Type type)
        {
            object result;
            return TryConvert(value, type, out result) ? result : null;
        }

        static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            if (value == null)
                return false;
            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                string text = value as string;
                if (text != null)
                {
                    text = text.Trim();
                    if (target.IsEnum)
                    {
                        result = Enum.Parse(target, text, true);
                        return true;
                    }
                    if (target == typeof(bool))
                    {
                        double number;
                        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                            result = number != 0;
                        else
                            result = bool.Parse(text);
                        return true;
                    }
                    if (target != typeof(string) && target.IsPrimitive && text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        result = System.Convert.ChangeType(ulong.Parse(text.Substring(2), NumberStyles.HexNumber), target, CultureInfo.InvariantCulture);
                        return true;
                    }
                    if (target.IsPrimitive && target != typeof(char) && target != typeof(float) && target != typeof(double)
                        && text.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0)
                    {
                        result = System.Convert.ChangeType(Math.Round(double.Parse(text, CultureInfo.InvariantCulture)), target, CultureInfo.InvariantCulture);
                        return true;
                    }
                }
                if (target.IsEnum)
                {
                    result = Enum.ToObject(target, System.Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
                    return true;
                }
                result = System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool ConvertToBool(object value) { return Convert<bool>(value, false); }
        public static byte ConvertToByte(object value) { return Convert<byte>(value, 0); }
        public static sbyte ConvertToSByte(object value) { return Convert<sbyte>(value, 0); }
        public static short ConvertToShort(object value) { return Convert<short>(value, 0); }
        public static ushort ConvertToUShort(object value) { return Convert<ushort>(value, 0); }
        public static int ConvertToInt(object value) { return Convert<int>(value, 0); }
        public static uint ConvertToUInt(object value) { return Convert<uint>(value, 0); }
        public static long ConvertToLong(object value) { return Convert<long>(value, 0); }
        public static ulong ConvertToULong(object value) { return Convert<ulong>(value, 0); }
        public static float ConvertToFloat(object value) { return Convert<float>(value, 0f); }
        public static double ConvertToDouble(object value) { return Convert<double>(value, 0d); }
        #endregion

        #region XML
        /// <summary>
        /// The value of the attribute named by name (an enum value or a string), matched without
        /// regard to case; null when the node has no such attribute.
        /// </summary>
        public static string GetAttribute<T>(T name, XmlNode node)
        {
            if (node == null || node.Attributes == null || name == null)
                return null;
            string attributeName = name.ToString();
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (StringCompare(attribute.Name, attributeName))
                    return attribute.Value;
            }
            return null;
        }

        public static V GetAttribute<T, V>(T name, XmlNode node, V defaultValue)
        {
            return Convert<V>(GetAttribute<T>(name, node), defaultValue);
        }
        #endregion

        #region Maths
        public static T Clamp<T>(T min, T max, T value) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }

        /// <summary>
        /// A fixed-point number with q fractional bits as a float: value / 2^q.
        /// </summary>
        public static float Q2Float(long value, int q) { return (float)(value / Math.Pow(2, q)); }

        public static float Q2Float(ulong value, int q) { return (float)(value / Math.Pow(2, q)); }

        public static double ToRadians(double degrees) { return degrees * Math.PI / 180.0; }

        public static double ToDegrees(double radians) { return radians * 180.0 / Math.PI; }

        public static double Distance(System.Windows.Point a, System.Windows.Point b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        public static double Distance(PointD a, PointD b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>
        /// The angle, in radians, of point seen from center, in the point's own coordinates.
        /// </summary>
        public static double Angle(System.Windows.Point point, System.Windows.Point center)
        {
            return Math.Atan2(point.Y - center.Y, point.X - center.X);
        }
        #endregion

        #region Paths and link files
        public static bool IsValidPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            try
            {
                Path.GetFullPath(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// path written relative to the folder basePath (or to the folder of the file basePath);
        /// a path on another root stays absolute.
        /// </summary>
        public static string GetRelativePath(string path, string basePath)
        {
            string folder = Directory.Exists(basePath) || !File.Exists(basePath) ? basePath : Path.GetDirectoryName(basePath);
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Uri from = new Uri(fullFolder);
            Uri to = new Uri(Path.GetFullPath(path));
            if (from.Scheme != to.Scheme)
                return path;
            string relative = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString());
            if (Path.IsPathRooted(relative))
                return relative;
            return relative.Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// An absolute path stays; a relative one is taken from basePath.
        /// </summary>
        public static string GetAbsolutePath(string path, string basePath)
        {
            if (path == null || Path.IsPathRooted(path) || basePath == null)
                return path;
            return Path.GetFullPath(Path.Combine(basePath, path));
        }

        /// <summary>
        /// Writes "&lt;path&gt;.cxl": a comment line, then the linked path.
        /// </summary>
        public static void CreateLinkFile(string path, string linkedPath, string comment)
        {
            File.WriteAllLines(path + ".cxl", new[] { "# " + comment, linkedPath });
        }

        /// <summary>
        /// The first line of a .cxl file that is not a comment: an existing absolute folder, else
        /// a path relative to the project root.
        /// </summary>
        public static string GetLinkFromFile(string linkFile, string projectRoot)
        {
            foreach (string line in File.ReadAllLines(linkFile))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    continue;
                return Directory.Exists(text) || File.Exists(text) ? text : GetAbsolutePath(text, projectRoot);
            }
            return null;
        }

        public static void RemoveLinkFile(string path)
        {
            if (File.Exists(path + ".cxl"))
                File.Delete(path + ".cxl");
        }
        #endregion
    }
}
