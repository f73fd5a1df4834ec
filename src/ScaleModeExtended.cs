/// <summary>
/// How SetupScale adapts a texture: ScaleToFit changes its height, ScaleToFill its width; NAN
/// leaves it alone.
/// </summary>
[System.Serializable]
public enum ScaleModeExtended
{
	NAN,
	ScaleToFit,
	ScaleToFill
}
