/*
 * Four play states, numbered implicitly from TownMap = 0 to WorldMap = 3.
 */
using System;

[Serializable]
public enum PlayStates  
{
    TownMap,
    Select,
    Battle,
    WorldMap
}
