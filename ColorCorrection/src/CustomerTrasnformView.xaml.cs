/*
 * Dialog that edits two 3x3 matrices, labelled in the code as RGB to XYZ and XYZ to sRGB, through
 * eighteen value controls. The constructor copies the matrices into the controls row by row.
 * GetData writes the edited values back into arrays owned by the caller, so the caller reads
 * results after the dialog is used.
 */
using RalnoZa;
using ChromatixFramework;
using RALNOZA.WPF.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ColorCorrection
{
    public partial class CustomerTrasnformView : QWindow
    {

        /// <summary>
        /// Both arrays must be at least 3x3. Controls c00 to c08 hold the first matrix and c10 to
        /// c18 the second, in row-major order; for example, c05 holds RGB2XYZ[1, 2].
        /// </summary>
        public CustomerTrasnformView(double[,] RGB2XYZ, double[,] XYZ2sRGB)
        {
            InitializeComponent();
            c00.Value = RGB2XYZ[0, 0];
            c01.Value = RGB2XYZ[0, 1];
            c02.Value = RGB2XYZ[0, 2];
            c03.Value = RGB2XYZ[1, 0];
            c04.Value = RGB2XYZ[1, 1];
            c05.Value = RGB2XYZ[1, 2];
            c06.Value = RGB2XYZ[2, 0];
            c07.Value = RGB2XYZ[2, 1];
            c08.Value = RGB2XYZ[2, 2];

            c10.Value = XYZ2sRGB[0, 0];
            c11.Value = XYZ2sRGB[0, 1];
            c12.Value = XYZ2sRGB[0, 2];
            c13.Value = XYZ2sRGB[1, 0];
            c14.Value = XYZ2sRGB[1, 1];
            c15.Value = XYZ2sRGB[1, 2];
            c16.Value = XYZ2sRGB[2, 0];
            c17.Value = XYZ2sRGB[2, 1];
            c18.Value = XYZ2sRGB[2, 2];
        }

        /// <summary>
        /// Fills the caller's arrays in place with the same mapping as the constructor, without
        /// allocating new ones.
        /// </summary>
        public void GetData(double[,] RGB2XYZ, double[,] XYZ2sRGB)
        {
            RGB2XYZ[0, 0] = c00.Value;
            RGB2XYZ[0, 1] = c01.Value;
            RGB2XYZ[0, 2] = c02.Value;
            RGB2XYZ[1, 0] = c03.Value;
            RGB2XYZ[1, 1] = c04.Value;
            RGB2XYZ[1, 2] = c05.Value;
            RGB2XYZ[2, 0] = c06.Value;
            RGB2XYZ[2, 1] = c07.Value;
            RGB2XYZ[2, 2] = c08.Value;

            XYZ2sRGB[0, 0] = c10.Value;
            XYZ2sRGB[0, 1] = c11.Value;
            XYZ2sRGB[0, 2] = c12.Value;
            XYZ2sRGB[1, 0] = c13.Value;
            XYZ2sRGB[1, 1] = c14.Value;
            XYZ2sRGB[1, 2] = c15.Value;
            XYZ2sRGB[2, 0] = c16.Value;
            XYZ2sRGB[2, 1] = c17.Value;
            XYZ2sRGB[2, 2] = c18.Value;
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing does not copy values back, so GetData must be called to keep the edits.
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
