/// <summary>
/// What a contact's bounds are measured from. FX_3DRadar_Mgr keeps the setting but reads no value
/// yet, so the members follow the name only.
/// </summary>
[System.Serializable]
public enum boundsCalculation {
 Renderer_Bounds,
 Collider_Bounds
}
