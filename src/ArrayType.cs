/*
 * Array element kinds, numbered implicitly from Float = 0 to Color = 7.
 */
using System;

[Serializable]
public enum ArrayType
{
	Float,
	Int32,
	Bool,
	String,
	Vector2,
	Vector3,
	Quaternion,
	Color,
}
