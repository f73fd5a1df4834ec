/// <summary>
/// Nine serializable modes, from Automatic as 0 up to Colormap as 8.
/// </summary>
[System.Serializable]
public enum resolution_mode_enum
{
    Automatic,
    Heightmap,
    Splatmap,
    Tree,
    Detailmap,
    Object,
    Units,
    Custom,
    Colormap    
}
