/// <summary>
/// Title screen states, numbered implicitly: Main 0, Options 1.
/// </summary>
[System.Serializable]
public enum TitleStates
{
	Main,
	Options,
}
