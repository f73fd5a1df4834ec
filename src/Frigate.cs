/// <summary>
/// Seven serializable members valued 0 to 6, from Frigate_1 as 0 up to Frigate_7 as 6.
/// </summary>
[System.Serializable]
public enum frigate
{
    Frigate_1,
    Frigate_2,
    Frigate_3,
    Frigate_4,
    Frigate_5,
    Frigate_6,
    Frigate_7
}
