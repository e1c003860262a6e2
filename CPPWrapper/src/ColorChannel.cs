/// <summary>
/// Selects a color channel by integer; All and Red both equal 0, so they compare equal.
/// </summary>
public enum ColorChannel : int
{
	All = 0,
	Red = 0,
	Green = 1,
	Blue = 2
}
