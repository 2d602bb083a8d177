/// <summary>
/// Enums for GUI move targets and fade in and out timing.
/// </summary>
public enum eGUIMove
{
    Self,
    Children,
    SelfAndChildren
}

public enum FadeInOutStatus
{
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision,
}
