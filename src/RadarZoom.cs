/// <summary>
/// Five serializable zoom choices valued 0 to 4, with Whole as 0 and the default.
/// </summary>
[System.Serializable]
public enum radarZoom {
 Whole,
 Zoom_In_2X,
 Zoom_In_X4,
 Boost_1_5,
 Boost_2,
}
