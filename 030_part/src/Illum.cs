public enum Illum : int
{
	illum_unknown = -1,
	illum_A = 0,
	illum_D65,
	illum_TL84,
	illum_Outdoor,
	illum_Lowlight,
	illum_LED,
	illum_Strobe,
	illum_Max,
	/// <summary>
	/// Equals illum_Max (7); likewise Max304/Horizon are 8 and Max306/CoolWhite are 9.
	/// </summary>
	illum_D50 = 7,
	illum_Max304,
	illum_Horizon = 8,
	illum_Max306,
	illum_CoolWhite = 9,
	illum_D75,
	illum_LED1,
	illum_LED2
}
