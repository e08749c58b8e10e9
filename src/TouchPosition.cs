/*
 * Names nine screen regions as touch positions, numbered 0 to 8.
 */
using UnityEngine;

// Touch position types
public enum TouchPosition
{
	Top = 0, 
	Middle = 1, 
	Bottom = 2, 
	TopLeft = 3, 
	TopRight = 4, 
	MiddleLeft = 5, 
	MiddleRight = 6, 
	BottomLeft = 7, 
	BottomRight = 8,
};
