/// <summary>
/// Dogfight arenas, in the order the mission handlers test them. Each loads the scene named
/// "DogFight" followed by the value's name.
/// </summary>
[System.Serializable]
public enum Stages
{
	OrrimarDay,
	OrrimarSpace,
	OrrimarDusk,
	ArdusaiSpace,
	ArdusaiDay,
	ArdusaiNight,
	CaliosSpace,
	CaliosDay,
	CaliosDusk,
	CaliosSpace2,
	MazzureDay,
	MazzureSpace,
	MazzureDay2,
	VolcathSpace,
	VolcathMoon,
	VolcathDay,
	HadiumPrimeSpace,
	HadiumPrimeDay,
	ElysiaSpace,
	OblivionShip
}
