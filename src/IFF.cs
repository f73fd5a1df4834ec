/// <summary>
/// Eight serializable categories valued 0 to 7, with Abandoned as the zero default.
/// </summary>
[System.Serializable]
public enum iff
{
    Abandoned,
    Neutral,
    Friendly,
    Hostile,
    Unknown,
    Owned,
    NAV,
    Objective
}
