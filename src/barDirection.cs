/// <summary>
/// The way a status bar fills; BarSetup turns the bar quad by 0, 180, 90 or 270 degrees.
/// </summary>
[System.Serializable]
public enum barDirection {
 Horizontal_Left_Right,
 Horizontal_Right_Left,
 Vertical_Bottom_Top,
 Vertical_Top_Bottom
}
