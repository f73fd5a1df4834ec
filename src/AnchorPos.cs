/// <summary>
/// Where a status bar is anchored: a screen corner, edge middle or centre (BarSetup), or TSB, the
/// target select box, which RIDS makes the bar follow. Stored by index, so only append.
/// </summary>
[System.Serializable]
public enum AnchorPos {
 Bottom_Left,
 Bottom_Center,
 Bottom_Right,
 Midle_Left,
 Midle_Center,
 Midle_Right,
 Top_Left,
 Top_Center,
 Top_Right,
 TSB
}
