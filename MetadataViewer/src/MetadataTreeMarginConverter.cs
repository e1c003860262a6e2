using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RalnoZa
{
    /// <summary>
    ///   Translates the depth of a tree entry into a thickness object, which is used to
    ///   locate the linear panel housing the entry's name in the correct location
    ///   according to the element's position in the object tree
    /// </summary>
    public class MetadataTreeMarginConverter : IValueConverter
    {
        /// <summary>
        ///   Defines the number of columns by which each level must be indented
        /// </summary>
        public const int OFFSET = 8;

        /// <summary>
        ///   Defines the number of columns
        ///   between the left edge of the entry box and the parent item's bounding box
        /// </summary>
        public const int MARGIN = 2;
        /// <summary>
        /// Convert does not read Left or Other; the margin comes only from OFFSET and MARGIN.
        /// </summary>
        public int Left
        {
            get; set;
        }
        public int Other
        {
            get; set;
        }
        /// <summary>
        ///   Generates the thickness object for the linear panel displaying the tree entry
        /// </summary>
        /// <param name="value">
        ///   The depth level of the tree element,
        ///   which is used to compute the indent length
        /// </param>
        /// <param name="type">Class type of the target (not used in the code)</param>
        /// <param name="obj">Not used in the code</param>
        /// <param name="culture">Culture of the converter (not used in the code)</param>
        /// <returns>
        ///   Thickness object for the linear panel <br />
        ///   the left value is <see cref="OFFSET"/> multiplied by the panel's level in the tree
        /// </returns>
        public object Convert(object value, Type type,
                              object obj, CultureInfo culture)
        {
            // Unboxing needs a boxed int exactly: null, a long or a string throws here. Example:
            // depth 3 gives Thickness(24, 2, 2, 2), so 24 left and 2 on the other sides; depth 0
            // gives (0, 2, 2, 2). A negative depth gives a negative left margin.
            return new Thickness(OFFSET * (int)value, MARGIN, MARGIN, MARGIN);
        }

        /// <summary>
        ///   Converting the thickness object back into a single value is not supported
        /// </summary>
        /// <param name="value">the thickness value</param>
        /// <param name="targetType">the type of the class</param>
        /// <param name="metadata">not used in the code</param>
        /// <param name="culture">the converter culture (not used in the code)</param>
        /// <returns>never returns</returns>
        public object ConvertBack(object value, Type targetType,
                                  object metadata, System.Globalization.CultureInfo culture)
        {
            // Any two-way binding that writes back through this converter throws.
            throw new NotSupportedException();
        }
    }
}
