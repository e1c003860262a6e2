namespace RalnoZa
{
    public enum MetadataFormat
    {
        /// <summary>
        /// Zero is the explicit base value; Spectra follows as 1.
        /// </summary>
        Legacy = 0,
        Spectra,
        /// <summary>
        /// Formats AWB reads (its simulation debug data, AWB stats and Bayer grid stats images);
        /// no parser here produces them yet.
        /// </summary>
        XML,
        AWBStats,
        AWBBayerGridStats
    }
}
