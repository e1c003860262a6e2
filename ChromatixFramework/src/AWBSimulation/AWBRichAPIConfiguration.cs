using System;
using System.Linq;

namespace ChromatixFramework.AWBSimulation
{
    public class AWBRichAPIConfiguration
    {
        /// <summary>
        /// Enable RichAPI for AWB simulation
        /// </summary>
        public bool Enable
        {
            get;
            set;
        }

        /// <summary>
        /// Data source of extenal trigger data, apply to Luxindex and CCT
        /// </summary>
        public ExternalDataSource DataSource
        {
            get;
            set;
        }

        /// <summary>
        /// Actual XML filename that contains external trigger data and SA order and weights
        /// </summary>
        public string JPGFileName
        {
            // This holds a file path despite its name. The text above calls it the XML file with
            // the trigger data and the SA order and weights.
            get;
            set;
        }
        /// <summary>
        /// By default the rich API is disabled, trigger data comes from EXIF, and no file is named.
        /// </summary>
        public AWBRichAPIConfiguration()
        {
            Enable = false;
            DataSource = ExternalDataSource.EXIF;
            JPGFileName = String.Empty;
        }

        /// <summary>
        /// Data source of extenal trigger data (Lux index and CCT) for AWB algo
        /// </summary>
        public enum ExternalDataSource
        {
            /// <summary>
            /// Extract data from EXIF info of JPG file
            /// </summary>
            EXIF,

            /// <summary>
            /// Extract data from XML file
            /// </summary>
            XML,

            // The host's names for the same two sources (Source 0 and 1 of a JPEG simulation
            // configuration)
            RICH_STATS_EXTERNAL = EXIF,
            RICH_STATS_FILE = XML
        }
    }
}
