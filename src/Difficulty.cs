/// <summary>
/// Three difficulty levels, numbered from 0 for EASY to 2 for HARD.
/// </summary>
[System.Serializable]
public enum Difficulty
{
	EASY,
	MEDIUM,
	HARD
}
