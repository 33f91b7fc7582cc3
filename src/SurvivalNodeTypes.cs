/*
 * Survival node kinds, numbered implicitly: Enemy 0, Reward 1.
 */
using System;

[Serializable]
public enum SurvivalNodeTypes
{
	Enemy,
	Reward,
}
