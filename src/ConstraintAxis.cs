/*
 * Axis choices, numbered implicitly as X 0, Y 1, Z 2.
 */
using System;

[Serializable]
public enum ConstraintAxis 
{
	X,
	Y,
	Z,
}
