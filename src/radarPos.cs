/// <summary>
/// Seven serializable placement options valued 0 to 6, with Custom_Position as 0 and the default.
/// </summary>
[System.Serializable]
public enum radarPos {
 Custom_Position,
 Top_Left,
 Top_Right,
 Bottom_Left,
 Bottom_Right,
 Render_To_Texture_Unity_Pro,
 Anchor_To,
}
