/// <summary>
/// Which contacts get bounds corners drawn around them. FX_3DRadar_Mgr keeps the setting but reads
/// no value yet, so the members follow the name only; Off (0) is the default.
/// </summary>
[System.Serializable]
public enum boundsShow {
 Off,
 Target_Only,
 All
}
