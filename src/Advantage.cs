/*
 * Advantage levels with explicit values: Normal 0, Bad 1, Good 2.
 */
using System;

[Serializable]
public enum Advantage
{
	Normal = 0,
	Bad = 1,
	Good = 2,
}
