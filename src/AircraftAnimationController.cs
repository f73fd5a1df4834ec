/*
 * Starts a looping rotor clip on this object's Animation component when the script loads, choosing
 * the clip by aircraftNumber. Numbers 2 and 3 each have their own clip, and any other number
 * starts nothing. The rotor goes on layer 1 and is blended in, so it plays alongside body
 * animation.
 */
using UnityEngine;

[System.Serializable]		// To make this script be shown on instpector of unity
public class AircraftAnimationController : MonoBehaviour 
{
	// Public variables
	public int aircraftNumber;
	/// <summary>
	/// Weight the rotor clip fades toward when it is blended in.
	/// </summary>
	public float blendTargetWeight = 0.5f;
	/// <summary>
	/// Seconds the blend takes to reach blendTargetWeight.
	/// </summary>
	public float blendFadeLength = 0.5f;
	/// <summary>
	/// Playback speed multiplier for the rotor clip; 1 is normal speed.
	/// </summary>
	public float speedRotor = 1.0f;
	
	// This function is called when the script is loaded.
	public virtual void Awake ()
	{
		// To change animation of different rotors
		if(aircraftNumber == 2)
		{
			animation["SelectAC2_Rotor"].wrapMode = WrapMode.Loop;
			animation["SelectAC2_Rotor"].speed = speedRotor;
			animation["SelectAC2_Rotor"].layer = 1;		// make different aniamtion layer for rotor and body
			// Blend fades only this clip's weight and stops no other clip, so body animation on
			// lower layers keeps playing.
			animation.Blend("SelectAC2_Rotor", blendTargetWeight, blendFadeLength);
		}
		else if(aircraftNumber == 3)
		{
			animation["SelectAC3_Rotor"].wrapMode = WrapMode.Loop;
			animation["SelectAC3_Rotor"].speed = speedRotor;
			animation["SelectAC3_Rotor"].layer = 1;		// make different aniamtion layer for rotor and body
			animation.Blend("SelectAC3_Rotor", blendTargetWeight, blendFadeLength);
		}
   	}
}
