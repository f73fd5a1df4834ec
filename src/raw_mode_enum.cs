/// <summary>
/// Two serializable modes, with Windows as 0 and the default and Mac as 1.
/// </summary>
[System.Serializable]
public enum raw_mode_enum {
 Windows,
 Mac
}
