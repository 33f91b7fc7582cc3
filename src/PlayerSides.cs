/*
 * Player sides, numbered implicitly: P1 0, P2 1.
 */
using System;

[Serializable]
public enum PlayerSides
{
	P1,
	P2,
}
