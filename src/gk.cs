/// <summary>
/// The interface type: 3 and up are joysticks 0, 1, and so on.
/// </summary>
public enum gk
{
	gev,
	gew,
	gex
}
