/// <summary>
/// The four aircraft of the tunnel game; ControllerXCode spawns the matching prefab and
/// ControllerMusicGame and GameLogic pick its music and weapon.
/// </summary>
[System.Serializable]
public enum AircraftOption {
 Aircraft1,
 Aircraft2,
 Aircraft3,
 Aircraft4
}
