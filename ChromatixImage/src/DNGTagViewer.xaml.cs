/*
 * Shows and exports the DNG tag entries of every image held by a ChromatixImage. Each image
 * becomes a tab; choosing a tab fills the dataset's TagTable with one row per DNGIFD from that
 * image's main IFD, EXIF and GPS collections, and each row keeps the DNGIFD object itself.
 * Choosing a row fills TagDataTable with one row per data element, with hex, character or
 * numerator/denominator columns shown to suit the entry's type. The Loaded handler must run before
 * the selection handlers, because it fetches the dataset they both write to. Export writes the
 * same three collections for every image to a CSV file.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
    /// <summary>
    /// Interaction logic for DNGTagViewer.xaml
    /// </summary>
    public partial class DNGTagViewer : Window
    {
        /// <summary>
        /// Source of the per-image data; it is enumerated both to build the tabs and to write the
        /// export.
        /// </summary>
        private ChromatixImage m_image;
        /// <summary>
        /// Stays null until the Loaded handler runs; the tab handler checks for null, and the row
        /// handler relies on it being set.
        /// </summary>
        private DNGTagViewerDataSet m_dataSet;

        public DNGTagViewer(ChromatixImage image)
        {
            InitializeComponent();

            // Only stored here; the tabs are built later, when the window has loaded and the
            // dataset resource can be found.
            m_image = image;
        }

        /// <summary>
        /// Exports all of the tags to a CSV file
        /// </summary>
        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            // The file name comes only from the save dialog; OverwritePrompt asks the user to
            // confirm before an existing file is replaced.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog.OverwritePrompt = true;
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel
            // (false) and no result (null) as no export.
            if (saveFileDialog.ShowDialog() == true)
            {
                // The writer replaces any existing contents of the chosen file rather than
                // appending to it.
                StreamWriter writer = new StreamWriter(saveFileDialog.FileName);
                int imageIndex = 0;
                // Each image gets its own header block, with the header row repeated, so a file
                // for two images holds two tables one after the other.
                foreach (ChromatixImageData imageData in m_image)
                {
                    DNGData dngData = imageData.DNG;
                    // Incremented before it is written, so numbering starts at 1: the first image
                    // is labelled "Image 1:".
                    imageIndex++;
                    writer.WriteLine("Image " + imageIndex.ToString() + ":");
                    writer.WriteLine("Collection,Tag,Name,Type,Offset,Count,Values ...");
                    // The main IFD, EXIF and GPS collections are exported, as shown in the grid.
                    foreach (IFDCollection ifds in new IFDCollection[] { dngData.IFD, dngData.EXIF, dngData.GPS })
                    if (ifds != null)
                    foreach (DNGIFD ifd in ifds)
                    {
                        writer.Write(ifd.Collection + ",");
                        writer.Write("0x" + ifd.Tag.ToString("x4") + ",");
                        writer.Write(Utilities.NameToString(ifd.Name) + ",");
                        writer.Write(ifd.Type.ToString() + ",");
                        // This is the raw offset field of the entry; when the data fits in four
                        // bytes the field holds the values themselves, not a position in the file.
                        writer.Write(ifd.Offset.ToString() + ",");
                        // Count is the raw IFD count, so for an ASCII entry it is the number of
                        // bytes, while the values written below are its separate strings.
                        writer.Write(ifd.Count.ToString() + ",");
                        // Data.Length, not Count, bounds the loop, because ASCII entries keep one
                        // element per string; for the other types the two are equal.
                        for (int i = 0; i < ifd.Data.Length; ++i)
                        {
                            writer.Write(ifd.GetValueString(i));
                            // A separator goes only between values, so the last value ends the
                            // line with no trailing comma.
                            if (i < ifd.Data.Length - 1)
                            {
                                writer.Write(", ");
                            }
                        }
                        writer.WriteLine();
                    }
                }
                // Flushing happens on close; until this line runs the data may not yet be on disk.
                writer.Close();
            }
        }

        /// <summary>
        /// Initializes the data and populates the tag tabs
        /// </summary>
        private void DNGTagViewerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The key must match the resource declared in the window's XAML; the cast fails if
            // that resource is of another type.
            DNGTagViewerDataSet dataSet = (DNGTagViewerDataSet)this.FindResource("dNGTagViewerDataSet");
            // Stored before the tabs are filled, so the SelectionChanged raised when a tab is
            // selected below already finds the dataset and fills the grid.
            m_dataSet = dataSet;

            // Populate the tabs
            MainTabControl.Items.Clear();
            foreach(ChromatixImageData imageData in m_image)
            {
                // The ChromatixImageData object itself is the tab item, so the tab handler can
                // read it straight back from SelectedItem.
                MainTabControl.Items.Add(imageData);
            }
            if (MainTabControl.Items.Count > 0)
            {
                // Selecting the first tab raises MainTabControl_SelectionChanged, which fills the
                // tag table for the first image.
                MainTabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Updates the data grid with the IFDs for each tag tab
        /// </summary>
        private void MainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when no tab is selected; the tables are still cleared in that
            // case so no stale rows remain.
            ChromatixImageData imageData = MainTabControl.SelectedItem as ChromatixImageData;
            if (m_dataSet != null)
            {
                // Both tables are cleared, because the element rows belong to a tag of the
                // previously shown image.
                m_dataSet.TagTable.Clear();
                m_dataSet.TagDataTable.Clear();

                if (imageData != null)
                {
                    // Rows are added in this order, main IFD, then EXIF, then GPS, which is the
                    // order they appear in the grid.
                    AddIFDs(imageData.DNG.IFD);
                    AddIFDs(imageData.DNG.EXIF);
                    AddIFDs(imageData.DNG.GPS);
                    if (this.TagTableDataGrid.Items.Count > 0)
                    {
                        // Selecting the first row raises TagTableDataGrid_SelectionChanged, so the
                        // element table is filled without a click from the user.
                        this.TagTableDataGrid.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the IFDs to the table
        /// </summary>
        /// <param name="ifds">The IFDs to add</param>
        private void AddIFDs(IFDCollection ifds)
        {
            // EXIF and GPS collections may be null for an image; those are simply skipped.
            if (ifds != null)
            {
                foreach (DNGIFD ifd in ifds)
                {
                    // The tag is passed twice, as a number and as a four-digit hex string such as
                    // 0x0100 for 256; the last argument stores the DNGIFD so the row handler can
                    // reach its data.
                    m_dataSet.TagTable.AddTagTableRow(
                        ifd.Collection,
                        ifd.Tag,
                        "0x" + ifd.Tag.ToString("x4"),
                        ifd.Name,
                        ifd.Type.ToString(),
                        ifd.Count,
                        ifd.Description,
                        ifd);
                }
            }
        }

        /// <summary>
        /// When a new tag table element is selected, display the data in the array
        /// </summary>
        private void TagTableDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clear the table
            m_dataSet.TagDataTable.Rows.Clear();

            // After TagTable is cleared the selection is gone and SelectedItem is null, so only
            // the clear above takes effect.
            DataRowView selectedRow = this.TagTableDataGrid.SelectedItem as DataRowView;
            if (selectedRow != null)
            {
                DNGTagViewerDataSet.TagTableRow tagTableRow = selectedRow.Row as DNGTagViewerDataSet.TagTableRow;
                if (tagTableRow != null)
                {
                    // This is the same object stored by AddIFDs, so its Data, Numerator and
                    // Denominator arrays are read directly.
                    DNGIFD ifd = tagTableRow.IFD as DNGIFD;

                    // Set the display options
                    switch (ifd.Type)
                    {
                        // Byte-like values get both a hex and a character column; types not listed
                        // here, such as Invalid, leave the columns as they were.
                        case DNGIFD.TypeEnum.Byte:
                        case DNGIFD.TypeEnum.SByte:
                        case DNGIFD.TypeEnum.Undefined:
                            HexDataColumn.Visibility = Visibility.Visible;
                            CharDataColumn.Visibility = Visibility.Visible;
                            NumeratorDataColumn.Visibility = Visibility.Hidden;
                            DenominatorDataColumn.Visibility = Visibility.Hidden;
                            break;
                        case DNGIFD.TypeEnum.ASCII:
                        case DNGIFD.TypeEnum.Float:
                        case DNGIFD.TypeEnum.Double:
                            HexDataColumn.Visibility = Visibility.Hidden;
                            CharDataColumn.Visibility = Visibility.Hidden;
                            NumeratorDataColumn.Visibility = Visibility.Hidden;
                            DenominatorDataColumn.Visibility = Visibility.Hidden;
                            break;
                        case DNGIFD.TypeEnum.Short:
                        case DNGIFD.TypeEnum.Long:
                        case DNGIFD.TypeEnum.SShort:
                        case DNGIFD.TypeEnum.SLong:
                            HexDataColumn.Visibility = Visibility.Visible;
                            CharDataColumn.Visibility = Visibility.Hidden;
                            NumeratorDataColumn.Visibility = Visibility.Hidden;
                            DenominatorDataColumn.Visibility = Visibility.Hidden;
                            break;
                        case DNGIFD.TypeEnum.Rational:
                        case DNGIFD.TypeEnum.SRational:
                            HexDataColumn.Visibility = Visibility.Hidden;
                            CharDataColumn.Visibility = Visibility.Hidden;
                            NumeratorDataColumn.Visibility = Visibility.Visible;
                            DenominatorDataColumn.Visibility = Visibility.Visible;
                            break;
                    }

                    int index = 0;
                    foreach (object data in ifd.Data)
                    {
                        switch (ifd.Type)
                        {
                            case DNGIFD.TypeEnum.Byte:
                            case DNGIFD.TypeEnum.Undefined:
                                // Each unboxing cast must match the exact type that DNGIFD.GetData
                                // boxed for this type (byte here, then sbyte, ushort, uint, short
                                // and int); any other type throws InvalidCastException.
                                byte byteValue = (byte)data;
                                string byteChar = "";
                                // Only printable ASCII, codes 32 to 126, gets a character: 0x41
                                // shows as "A", while 0x0A leaves the column empty.
                                if (byteValue >= 32 && byteValue <= 126)
                                {
                                    byteChar = new ASCIIEncoding().GetString(new byte[] { (byte)data });
                                }
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          "0x" + byteValue.ToString("x2"),
                                                                          byteChar,
                                                                          null,
                                                                          null);
                               break;
                            case DNGIFD.TypeEnum.SByte:
                                // Negative values fail the printable range check and get no
                                // character; their hex is the two's-complement byte, so -1 shows
                                // as 0xff.
                                sbyte sbyteValue = (sbyte)data;
                                string sbyteChar = "";
                                if (sbyteValue >= 32 && sbyteValue <= 126)
                                {
                                    sbyteChar = new ASCIIEncoding().GetString(new byte[] { (byte)sbyteValue });
                                }
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          "0x" + sbyteValue.ToString("x2"),
                                                                          sbyteChar,
                                                                          null,
                                                                          null);
                               break;
                            // Each row here is a whole string, not a single character, because
                            // DNGIFD splits ASCII data into strings.
                            case DNGIFD.TypeEnum.ASCII:
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          null,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.Short:
                                ushort ushortValue = (ushort)data;
                                string ushortHex = "0x" + ushortValue.ToString("x4");
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          ushortHex,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.Long:
                                uint uintValue = (uint)data;
                                string uintHex = "0x" + uintValue.ToString("x8");
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          uintHex,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.SShort:
                                short shortValue = (short)data;
                                string shortHex = "0x" + shortValue.ToString("x4");
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          shortHex,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.SLong:
                                int intValue = (int)data;
                                string intHex = "0x" + intValue.ToString("x4");
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          intHex,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.Rational:
                            case DNGIFD.TypeEnum.SRational:
                                // The numerator and denominator come from the arrays that DNGIFD
                                // fills as it reads each rational, at the same index as the value.
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          null,
                                                                          null,
                                                                          ifd.Numerator[index].ToString(),
                                                                          ifd.Denominator[index].ToString());
                                break;
                            case DNGIFD.TypeEnum.Float:
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          null,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                            case DNGIFD.TypeEnum.Double:
                                m_dataSet.TagDataTable.AddTagDataTableRow(index,
                                                                          ifd.GetValueString(index),
                                                                          null,
                                                                          null,
                                                                          null,
                                                                          null);
                                break;
                        }
                        // The index advances once per element, matching the positions
                        // GetValueString and the rational arrays use.
                        index++;
                    }
                }
            }
        }
     }
}
