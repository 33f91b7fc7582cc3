/*
 * Map states with WorldMap = 0 first, so each MissionN value equals N.
 */
using System;

[Serializable]
public enum MapStates
{
	WorldMap,
	Mission1,
	Mission2,
	Mission3,
	Mission4,
	Mission5,
	Mission6,
	Mission7,
	Mission8,
	Mission9,
	Mission10,
	Mission11,
	Mission12,
	Mission13,
	Mission14,
}
