/*
 * Tutorial steps Tutorial0 through Tutorial28, twenty-nine in all, numbered implicitly so that
 * each entry's value equals its numeric suffix.
 */
using System;

[Serializable]
public enum TutorialStates
{
	Tutorial0,
	Tutorial1,
	Tutorial2,
	Tutorial3,
	Tutorial4,
	Tutorial5,
	Tutorial6,
	Tutorial7,
	Tutorial8,
	Tutorial9,
	Tutorial10,
	Tutorial11,
	Tutorial12,
	Tutorial13,
	Tutorial14,
	Tutorial15,
	Tutorial16,
	Tutorial17,
	Tutorial18,
	Tutorial19,
	Tutorial20,
	Tutorial21,
	Tutorial22,
	Tutorial23,
	Tutorial24,
	Tutorial25,
	Tutorial26,
	Tutorial27,
	Tutorial28,
}
