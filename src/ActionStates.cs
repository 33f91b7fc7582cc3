/*
 * Player action codes with explicit values. The P2 entries 7–12 mirror the P1 entries 1–6 offset
 * by six, e.g. P1Throw 3 and P2Throw 9, while the fast, charge and counter pairs are numbered
 * 14–19 after Skip.
 */
using System;

[Serializable]
public enum ActionStates
{
	None = 0,
	P1Attack = 1,
	P1Defend = 2,
	P1Throw = 3,
	P1Special = 4,
	P1DefendSpecial = 5,
	P1Taunt = 6,
	P2Attack = 7,
	P2Defend = 8,
	P2Throw = 9,
	P2Special = 10,
	P2DefendSpecial = 11,
	P2Taunt = 12,
	Skip = 13,
	P1FastAttack = 14,
	P1ChargeAttack = 15,
	P2FastAttack = 16,
	P2ChargeAttack = 17,
	P1Counter = 18,
	P2Counter = 19,	
}
