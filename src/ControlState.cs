/*
 * Seven touch-control states, numbered implicitly from WaitingForFirstTouch = 0.
 */
using System;

[Serializable]
public enum ControlState  {
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
