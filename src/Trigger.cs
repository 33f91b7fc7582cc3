/*
 * Five input triggers, numbered implicitly from OnClick = 0 to OnRelease = 4.
 */
using System;

[Serializable]
public enum Trigger  
{
	OnClick,
	OnMouseOver,
	OnMouseOut,
	OnPress,
	OnRelease
}
