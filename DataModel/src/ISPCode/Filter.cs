/*
 * Names the two filter channels, luma and chroma.
 */
namespace DataModel.ISPCode
{
    public enum Filter
    {
        LUMA,
        CHROMA

    }
}
