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
	illum_LED2,
	/// <summary>
	/// The names the program's views use for the same illuminants: DAY_LIGHT and StdD65 are D65,
	/// TUNGSTEN and StdA are A, StdF11 is TL84 (F11), H is Horizon.
	/// </summary>
	Invalid = illum_unknown,
	INVALID = illum_unknown,
	A = illum_A,
	TUNGSTEN = illum_A,
	StdA = illum_A,
	D65 = illum_D65,
	DAY_LIGHT = illum_D65,
	StdD65 = illum_D65,
	TL84 = illum_TL84,
	StdF11 = illum_TL84,
	H = illum_Horizon,
	D75 = illum_D75
}
