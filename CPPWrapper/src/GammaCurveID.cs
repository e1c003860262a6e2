/// <summary>
/// Numbers gamma curve presets from 0 upward in declaration order, so ID_GAMMA_HDR is 10.
/// </summary>
public enum GammaCurveID : int
{
	ID_GAMMA_NORMAL = 0,
	ID_GAMMA_LOWLIGHT,
	ID_GAMMA_OUTDOOR,
	ID_GAMMA_OUTDOOR_HIGH_CONTRAST,
	ID_GAMMA_OUTDOOR_MORE_DETAIL,
	ID_GAMMA_BACKLIGHT,
	ID_GAMMA_NORMAL_MEDIUM_DETAIL,
	ID_GAMMA_OUTDOOR_MEDIUM_DETAIL,
	ID_GAMMA_SRGB,
	ID_GAMMA_NEXUS5,
	ID_GAMMA_HDR
}
