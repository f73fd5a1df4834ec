/// <summary>
/// Anti-aliasing samples of the radar render texture: 1, 2, 4 or 8.
/// </summary>
[System.Serializable]
public enum aaLevel {
 Off,
 Samples_2,
 Samples_4,
 Samples_8
}
