/// <summary>
/// Serializable enum of seven members where Pilot is 0 and so the default value.
/// </summary>
[System.Serializable]
public enum misc
{
    Pilot,
    Misc_2,
    Misc_3,
    Misc_4,
    Misc_5,
    Misc_6,
    Misc_7
}
