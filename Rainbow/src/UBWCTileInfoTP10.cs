/*
 * Fixes the UBWC layout parameters for TP10 data: 4 bytes per 3 pixels and 4-row tiles.
 */
namespace Rainbow
{
	public class UBWCTileInfoTP10 : UBWCTileInfo
	{
		public UBWCTileInfoTP10(long imageWidth, long imageHeight, long imageChromaWidth, long imageChromaHeight)
			: base(imageWidth, imageHeight, imageChromaWidth, imageChromaHeight,
			48, 64, 4, 256, 16, 4, 3)
		{ }
	}
}
