/*
 * Dialogue scenes numbered from 0 in order. Mission4 has no End entry and Mission9 has an extra
 * Mid, so the values do not follow a fixed pattern per mission.
 */
using System;

[Serializable]
public enum DialogueStates
{
	Mission1Start,
	Mission1End,
	Mission2Start,
	Mission2End,
	Mission3Start,
	Mission3End,
	Mission4Start,
	Mission5Start,
	Mission5End,
	Mission6Start,
	Mission6End,
	Mission7Start,
	Mission7End,
	Mission8Start,
	Mission8End,
	Mission9Start,
	Mission9Mid,
	Mission9End,
	Mission10Start,
	Mission10End,
	Mission11Start,
	Mission11End,
	Mission12Start,
	Mission12End,
	Mission13Start,
	Mission13End,
	Mission14Start,
	Mission14End,
	Mission15Start,
	Mission15End,
}
