/*
 * Four game modes, numbered implicitly from Arcade = 0 to Survival = 3.
 */
using System;

[Serializable]
public enum GameModes 
{
	Arcade,
	Story,
	Multiplayer,
	Survival,
}
