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
        /// Formats AWB reads (its simulation debug data, AWB stats and Bayer grid stats images),
        /// all produced by XMLMetadata.
        /// </summary>
        XML,
        AWBStats,
        AWBBayerGridStats
    }
}
