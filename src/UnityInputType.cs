/// <summary>
/// Input codes passed to ControllerXCode.getInput; each value is the code it handles (9 is
/// unused). UnityInputTypeNAN (0) means no input, so a button left at the default sends nothing.
/// </summary>
[System.Serializable]
public enum UnityInputType {
 UnityInputTypeNAN = 0,
 UnityInputTypePause = 1,
 UnityInputTypeResume = 2,
 UnityInputTypePauseResume = 3,
 UnityInputTypeReset = 4,
 UnityInputTypeCalibrate = 5,
 UnityInputTypeWeaponBonus = 6,
 UnityInputTypeTimeBonus = 7,
 UnityInputTypeShieldBonus = 8,
 UnityInputTypeTurnStart = 10,
 UnityInputTypeTurnEnd = 11,
 UnityInputTypeCameraChange = 12
}
