namespace RalnoZa
{
    /// <summary>
    /// Light level an image was captured at, passed along with an image to the processing
    /// calls. No caller names a level, so no member is defined.
    /// </summary>
    public enum ImageLightLevel
    {
    }
}
