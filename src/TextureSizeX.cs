/// <summary>
/// Eight serializable sizes whose values are the indices 0 to 7 (_16 is 0, _2048 is 7), not the
/// numbers they name.
/// </summary>
[System.Serializable]
public enum textureSizeX {
 _16,
 _32,
 _64,
 _128,
 _256,
 _512,
 _1024,
 _2048
}
