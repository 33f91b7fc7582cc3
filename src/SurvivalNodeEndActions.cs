/*
 * Survival node end actions, numbered implicitly: UnlockNode 0, UnlockReward 1.
 */
using System;

[Serializable]
public enum SurvivalNodeEndActions
{
	UnlockNode,
	UnlockReward,
}
