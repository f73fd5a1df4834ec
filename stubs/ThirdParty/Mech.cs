// Stand-in for the mech scripts of Unity's AngryBots sample (global namespace): MechMovementMotor and
// MechAnimation. The scripts only find them and switch them on, so they are behaviours with nothing
// more than enabled.
using UnityEngine;

public class MechMovementMotor : MonoBehaviour { }

public class MechAnimation : MonoBehaviour { }
