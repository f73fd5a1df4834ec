/*
 * On Start, sets the time objective: 15 × squad size × (waves + 1), plus 15; size 4, waves 2 gives
 * 195.
 */
using UnityEngine;
[System.Serializable]
public class DogFightTimeGoal : MonoBehaviour {
	public MissionManager MissionCMD;
    public DogFightTimeGoal() {
    }
    public virtual void Start() {
		MissionCMD = (MissionManager) GetComponent(typeof(MissionManager));
		MissionCMD.TimeObjective = 15 * (MissionCMD.Squad1Size * (MissionCMD.Squadron1Waves+ 1) ) + 15;
	}
}
