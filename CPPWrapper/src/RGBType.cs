/// <summary>
/// The output colour space whose RGB-to-XYZ transform the colour correction optimises for; CUSTOM
/// uses ColorCorrectionSettings.m_CustRGB2XYZ.
/// </summary>
public enum RGBType : int
{
	SRGB = 0,
	ADOBE_RGB,
	BT2020,
	CUSTOM
}
