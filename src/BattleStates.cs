/*
 * Battle phases with explicit values, from None = 0 to Revive = 9.
 */
using System;

[Serializable]
public enum BattleStates
{
    None = 0,
    Start = 1,
    Select = 2,
    Action = 3,
    Counter = 4,
    BonusChance = 5,
    Bonus = 6,
	EndTurn = 7,
	End = 8,
	Revive = 9,
}
