using System;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Specifies the position of contents inside a rectangle.
	/// </summary>
	public enum ContentAlignment
	{
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	/// <summary>
	/// Specifies the position of text inside a rectangle.
	/// </summary>
	public enum TextAlignment
	{
		Unspecified = -1,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	/// <summary>
	/// Specifies how an image is placed in a rectangle; the side flags combine, and Center is none of them.
	/// </summary>
	[Flags]
	public enum ImageAlignment
	{
		Unspecified = -1,
		Center = 0,
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8,
		Uniform = 16,
		Tile = 32,
		TopLeft = Top | Left,
		TopCenter = Top,
		TopRight = Top | Right,
		MiddleLeft = Left,
		MiddleRight = Right,
		BottomLeft = Bottom | Left,
		BottomCenter = Bottom,
		BottomRight = Bottom | Right
	}

	/// <summary>
	/// Specifies how a line is drawn.
	/// </summary>
	public enum LineStyle
	{
		Unspecified = -1,
		None = 0,
		Solid,
		Dot
	}
}
