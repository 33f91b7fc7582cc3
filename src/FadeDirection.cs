/*
 * Fade directions, numbered implicitly: FadeOut 0, FadeIn 1.
 */
using System;

[Serializable]
public enum FadeDirection 
{
	FadeOut,
	FadeIn,
}
