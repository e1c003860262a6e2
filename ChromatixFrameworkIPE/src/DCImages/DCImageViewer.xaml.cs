using System;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;
using DataModel.Simulator;

namespace ChromatixFrameworkIPE.DCImages
{
    /// <summary>
    /// Interaction logic for DCImageViewer.xaml.
    /// This class is the code behind of the DCImageViewer class derived from UserControl(because the xaml root is a UserControl).
    /// 
    /// In this class, set the view model of the user control and manipulate the views to provide a richer UI.
    /// </summary>
    public partial class DCImageViewer : IDCImageViewer
    {
        private DCImageVM m_actualDCImageViewModel;
        public DCImageViewer()
        {
            InitializeComponent();
        }

        public void SetDCImageVM(IDCImageVM dcImageViewModel)
        {
            // A view model that is not a DCImageVM still becomes the DataContext below, but it
            // gets no viewer and the picture is cleared.
            m_actualDCImageViewModel = dcImageViewModel as DCImageVM;
            DataContext = dcImageViewModel;

            if (m_actualDCImageViewModel != null)
            {
                m_actualDCImageViewModel.ImageViewer = ImageViewer;
                // Reassigned after ImageViewer is set, so any work this assignment triggers sees
                // the new viewer.
                m_actualDCImageViewModel.DataIndex = m_actualDCImageViewModel.DataIndex;
            }
            else
            {
                ImageViewer.ImageData = null;
            }
        }

        private void ImageViewer_MarkersChanged(object sender, EventArgs e)
        {
            m_actualDCImageViewModel?.DCImageViewer_ROIMarkersChanged();
        }

        private void ImageViewer_OnPixelYuvUpdate(Point point, out double y, out double cb, out double cr, out string extraData1, out string extraData2)
        {
            // Out values must be set before returning, so with no view model the pixel reads as
            // zeros and empty text.
            y = cb = cr = 0;
            extraData1 = extraData2 = string.Empty;
            m_actualDCImageViewModel?.ImageViewer_PixelUpdate(point, out y, out cb, out cr, out extraData1, out extraData2);
        }
    }
}
