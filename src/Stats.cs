using System;

/// <summary>
/// Stat indexes with explicit values from 0 to 12, Health through ReviveHealth.
/// </summary>
[Serializable]
public enum Stats                     
{
	Health = 0,
	Attack = 1,
	Defense = 2,
	Throw = 3,
	AttackExp = 4,
	DefenseExp = 5,
	ThrowExp = 6,
	Level = 7,
	Unlocked = 8,
	ArcadeLevel = 9,
	Special = 10,
	Foresight = 11,
	ReviveHealth = 12,
}
