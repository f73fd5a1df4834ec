/// <summary>
/// Four serializable section names valued 0 to 3; the trailing comma adds no member.
/// </summary>
[System.Serializable]
public enum rsi {
 Radar_Setup,
 Radar_Rendering_Settings,
 Radar_HUD_Display_Settings,
 HUD_Status_Bar_Settings,
}
