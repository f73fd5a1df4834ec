/// <summary>
/// Three serializable map types, with Aerial as 0, AerialWithLabels as 1 and Road as 2.
/// </summary>
[System.Serializable]
public enum map_type_enum
{
    Aerial,
    AerialWithLabels,
    Road
}
