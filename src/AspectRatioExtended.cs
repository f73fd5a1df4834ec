/// <summary>
/// Screen shapes SetupScale knows: iPhone is 3:2, iPad is 4:3, NAN is any other or unset.
/// </summary>
[System.Serializable]
public enum AspectRatioExtended
{
	NAN,
	iPhone,
	iPad
}
