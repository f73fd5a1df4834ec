[System.Serializable]
public enum sbRift {
 /// <summary>
 /// Main_Right_Camera is 0, the default; reordering changes saved camera choices.
 /// </summary>
 Main_Right_Camera,
 Left_Camera,
 Both
}
