/// <summary>
/// Nine screen regions laid out as a three-by-three grid.
/// </summary>
public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
