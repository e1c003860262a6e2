using System.Xml.Serialization;

namespace ChromatixExtension.Modules.AutoTune
{
    // Enumerated type, defines the Red and Green pixel values of different sections on color chart
    public enum DisplayColor
    {
        Red,
        /// <summary>
        /// The numeric values follow the declaration order, so reordering these changes any stored
        /// numbers.
        /// </summary>
        Green
    }

}
