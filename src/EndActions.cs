/*
 * Four end actions, numbered implicitly from MapState = 0 to TutorialState = 3.
 */
using System;

[Serializable]
public enum EndActions 
{
	MapState,
	DialogueState,
	Level,
	TutorialState,
}
