using System;

namespace RalnoZa
{
    /// <summary>
    /// A view that displays images
    /// </summary>
    public interface IImageViewer
    {
        /// <summary>
        /// Retrieves the image file name that is being viewed.
        /// </summary>
        string FilePath
        {
            get;
        }

        /// <summary>
        /// Contains the image data
        /// </summary>
        ChromatixImageData ImageData
        {
            // Image currently displayed by the viewer.
            get;
            set;
        }

        /// <summary>
        /// Show the metadata panel
        /// </summary>
        bool ShowMetadata
        {
            get;
            set;
        }

        /// <summary>
        /// Show the open button
        /// </summary>
        bool ShowOpenButton
        {
            get;
            set;
        }

        /// <summary>
        /// Allow ROI syncronization
        /// </summary>
        bool AllowSyncronization
        {
            get;
            set;
        }

        /// <summary>
        /// Marker type applied to the displayed image.
        /// </summary>
        ImageMarkerType Marker
        {
            get;
            set;
        }

        /// <summary>
        /// Editable metadata
        /// </summary>
        SensorData SensorData
        {
            // Raw layout used to interpret the image, editable through SensorDataWindow.
            get;
            set;
        }

        /// <summary>
        /// Marker Created/Removed
        /// </summary>
        event EventHandler MarkersChanging;

        /// <summary>
        /// Marker Created/Removed
        /// </summary>
        event EventHandler MarkersChanged;
    }
}
