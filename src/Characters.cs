/// <summary>
/// Speakers and wingmen. The name is also the portrait sprite and the label text, since callers
/// turn the value into a string.
/// </summary>
[System.Serializable]
public enum Characters
{
	ARIES,
	SELINA,
	RORTAN
}
