/*
 * Kinds of action, numbered implicitly from None = 0 in declaration order.
 */
using System;

[Serializable]
public enum ActionTypes
{
	None,
	Attack,
	FastAttack,
	ChargeAttack,
	Defend,
	Taunt,
	Counter,
	Break,
	DamageBreak,
	HealthBreak,
	Special,
}
