/// <summary>
/// Seven serializable kinds of object, numbered 0 to 6 in declared order.
/// </summary>
[System.Serializable]
public enum spaceObject
{
    Station,
    satellite,
    Gate,
    Cargo_Container,
    Wreckage,
    SO_6,
    SO_7
}
