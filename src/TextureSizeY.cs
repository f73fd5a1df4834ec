/// <summary>
/// Matches the X sizes member for member, so _16 is 0 and _2048 is 7 on this axis too.
/// </summary>
[System.Serializable]
public enum textureSizeY {
 _16,
 _32,
 _64,
 _128,
 _256,
 _512,
 _1024,
 _2048
}
