//! enumerator for controling movement status
/// <summary>
/// Starting point of a move-in tween.
/// </summary>
public enum ePosMoveIn
{
	From_ParentPosition,
	From_SpecificPosition,
	From_UpperScreenEdge,
	From_LeftScreenEdge,
	From_RightScreenEdge,
	From_BottomScreenEdge,
	From_UpperLeft,
	From_UpperCenter,
	From_UpperRight,
	From_LeftCenter,
	From_Center,
	From_RightCenter,
	From_BottomLeft,
	From_BottomCenter,
	From_BottomRight,
	From_CurrentPos,
}

//! enumerator for controling movement status
/// <summary>
/// End point of a move-out tween.
/// </summary>
public enum ePosMoveOut
{
	To_ParentPosition,
	To_SpecificPosition,
	To_UpperScreenEdge,
	To_LeftScreenEdge,
	To_RightScreenEdge,
	To_BottomScreenEdge,
	To_UpperLeft,
	To_UpperCenter,
	To_UpperRight,
	To_LeftCenter,
	To_Center,
	To_RightCenter,
	To_BottomLeft,
	To_BottomCenter,
	To_BottomRight,
	To_CurrentPos,
}

/// <summary>
/// Axes a random move may change; None leaves position fixed.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}

/// <summary>
/// Axis a tween acts along.
/// </summary>
public enum TweenDirection
{
    X,
    Y,
    Z
}

//! enumerator for aligning objects on the screen
/// <summary>
/// Screen anchor for placing objects; Current keeps the present spot.
/// </summary>
public enum eAlignment
{
	Current,
	TopLeft,
	TopCenter,
	TopRight,
	LeftCenter,
	Center,
	RightCenter,
	BottomLeft,
	BottomCenter,
	BottomRight,
}

//! enumerator for type of interpolation
/// <summary>
/// Easing curve of a tween.
/// </summary>
public enum eEaseType
{
	InQuad,
	OutQuad,
	InOutQuad,
	InCubic,
	OutCubic,
	InOutCubic,
	InQuart,
	OutQuart,
	InOutQuart,
	InQuint,
	OutQuint,
	InOutQuint,
	InSine,
	OutSine,
	InOutSine,
	InExpo,
	OutExpo,
	InOutExpo,
	InCirc,
	OutCirc,
	InOutCirc,
	linear,
	spring,
	InBounce,
	OutBounce,
	InOutBounce,
	InBack,
	OutBack,
	InOutBack,
	InElastic,
	OutElastic,
	InOutElastic,
}
