/// <summary>
/// Five tutorial phases, numbered implicitly from Start = 0 to End = 4.
/// </summary>
[System.Serializable]
public enum Tutorial 
{
    Start,
    EnemyBlock,
    EnemyAttack,
    EnemyRandom,
    End,
}
