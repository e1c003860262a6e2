using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RalnoZa
{
    /// <summary>
    /// Extracts the current MetadataObject from metadata tree view representations of MetadataTreeViewRow
    /// objects using the ListView object or one of its relatives
    /// </summary>
    public class MetadataTreeDataRowViewConverter : IValueConverter
    {
        /// <summary>
        /// Extracts the MetadataObject object from the tree view item
        /// </summary>
        /// <param name="value">typically a ListViewItem object (defines a row of a ListView representation of the metadata tree)</param>
        /// <param name="type">target type of the binding (not used in the code)</param>
        /// <param name="metadata">converter parameter (not used in the code)</param>
        /// <param name="culture">culture of the converter (not used in the code)</param>
        /// <returns>The retrieved row's MetadataObject, or null</returns>
        public object Convert(object value, Type type,
                              object metadata, System.Globalization.CultureInfo culture)
        {
            // Stays null unless every step below matches, so the binding receives null rather than
            // an exception for any other input.
            object result = null;
            // The "as" casts never throw: a value that is not a ListViewItem, including null,
            // simply yields null.
            var Lvi = value as ListViewItem;

            if (Lvi != null)
            {
                // The row is read from the item's DataContext, so this only works once the
                // ListView has bound the item to a MetadataTreeViewRow.
                MetadataTreeViewRow r = Lvi.DataContext as MetadataTreeViewRow;

                if (r != null)
                {
                    // A row whose Object is null or of another type also produces null.
                    result = r.Object as MetadataObject;
                }
            }
            return result;
        }

        /// <summary>
        /// Converting back is not supported
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <param name="metadata"></param>
        /// <param name="culture"></param>
        /// <returns>never returns</returns>
        public object ConvertBack(object obj, Type type,
                                  object metadata, System.Globalization.CultureInfo culture)
        {
            // The binding must be one-way, since any write-back lands here and throws.
            throw new NotSupportedException();
        }
    }
}
