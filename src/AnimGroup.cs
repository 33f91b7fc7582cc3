/*
 * Twenty-three animation groups, numbered implicitly from None = 0 in declaration order.
 */
using System;

[Serializable]
public enum AnimGroup
{
	None,
	Idle,
	Attack1,
	Attack2,
	Attack3,
	Special,
	Throw,
	Block,
	BlockToIdle,
	Flinch1,
	Flinch2,
	Fall,
	FallFlinch,
	StandUp,
	Dazed,
	DazedToIdle,
	Faint,
	Charge,
	Flinch3,
	BlockFlinch,
	TellAttack,
	TellBlock,
	TellBreak,
}
