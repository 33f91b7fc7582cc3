/*
 * Top-level states, numbered implicitly from Loading = 0 to Dialogue = 3.
 */
using System;

[Serializable]
public enum States
{
    Loading,
    Title,
    Play,
    Dialogue,
}
