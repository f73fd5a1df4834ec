[System.Serializable]
public enum sbRift {
 /// <summary>
 /// Single_Camera (the main or right camera) is 0, the default; reordering changes saved camera choices.
 /// </summary>
 Single_Camera,
 Left_Camera,
 Both
}
