/*
 * Ship flags shared across scenes. The menu and dogfight handlers switch E15, EB2 and E17 on for
 * the missions that allow them; the hangar reads them to lift the padlock, and sets E22 and the
 * Hadian ships and the shuttle once a purchase goes through.
 */
[System.Serializable]
public class AIModule {
	static public bool E15;
	static public bool EB2;
	static public bool E17;
	static public bool E22;
	static public bool HWarbird;
	static public bool HBomber;
	static public bool HInterceptor;
	static public bool Shuttle;
}
