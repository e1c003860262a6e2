namespace RalnoZa
{
    public enum MetadataFormat
    {
        /// <summary>
        /// Zero is the explicit base value; Spectra follows as 1.
        /// </summary>
        Legacy = 0,
        Spectra
    }
}
