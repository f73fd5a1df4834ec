/*
 * The second trench segment, placed length units ahead of the scriptTrench one. It scrolls and
 * leapfrogs the same way and stops with it.
 */
[System.Serializable]
public class scriptTrenchBack : scriptTrench {
}
