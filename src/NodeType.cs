/*
 * Node kinds, numbered implicitly: Enemy 0, Item 1.
 */
using System;

[Serializable]
public enum NodeType 
{
    Enemy,
	Item,
}
