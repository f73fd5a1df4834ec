/// <summary>
/// Depth buffer of the radar render texture: 0, 16 or 24 bits.
/// </summary>
[System.Serializable]
public enum dBuffer {
 None,
 _16_bit,
 _24_bit
}
