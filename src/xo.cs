/// <summary>
/// Seven serializable members valued 0 to 6, from Mine as 0 through XO_7 as 6.
/// </summary>
[System.Serializable]
public enum xo
{
    Mine,
    Missile,
    Torpedo,
    XO_4,
    XO_5,
    XO_6,
    XO_7
}
