/*
 * Hit strengths, numbered implicitly from None = 0 to Low = 4.
 */
using System;

[Serializable]
public enum HitType 
{
	None,
	Weak,
	Medium,
	Strong,
	Low,
}
