/// <summary>
/// The tunnel game's two camera views; input code 12 switches between them.
/// </summary>
[System.Serializable]
public enum CameraOption {
 Camera1Standart,
 Camera2Action
}
