/// <summary>
/// Serializable enum of three filter modes, with Point as 0, Bilinear as 1 and Trilinear as 2.
/// </summary>
[System.Serializable]
public enum filterMode {
 Point,
 Bilinear,
 Trilinear
}
