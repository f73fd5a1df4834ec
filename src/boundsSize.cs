/// <summary>
/// How the bounds corners are sized. FX_3DRadar_Mgr keeps the setting but reads no value yet, so
/// the members follow the name only.
/// </summary>
[System.Serializable]
public enum boundsSize {
 Dynamic,
 Fixed
}
