/*
 * Three character types, numbered implicitly: Power 0, Defense 1, Speed 2.
 */
using System;

[Serializable]
public enum CharacterType 
{
	Power,
	Defense,
	Speed,
}
