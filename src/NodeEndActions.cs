using System;

/// <summary>
/// Six node end actions, numbered implicitly from DialogueState = 0 to EndMission = 5.
/// </summary>
[Serializable]
public enum NodeEndActions
{
	DialogueState,
	MapState,
	Level,
	UnlockNode,
	UnlockNext,
	EndMission,
}
