/*
 * Sets the clip on the attached AudioSource according to the aircraft that
 * ControllerXCode.selectedAircraft reports when the scene starts, then plays it.
 */
using System ;
using UnityEngine;

[Serializable]
public class ControllerMusicGame : MonoBehaviour
{
	public AudioSource heartBeatSound;
	public AudioSource shieldBonusUseSound;
	public AudioClip musicGameClip1;
	public AudioClip musicGameClip2;
	public AudioClip musicGameClip3;
	public AudioClip musicGameClip4;
	// Use this for initialization
	public virtual void  Start (){
		InitializeMusic(ControllerXCode.selectedAircraft);
	}
	public virtual void  InitializeMusic (AircraftOption selectedAircraft ){
		
		// Each branch also requires its clip to be assigned. A missing clip, or any other
		// aircraft, clears the clip and logs a note.
		if(selectedAircraft == AircraftOption.Aircraft1 && musicGameClip1)
			audio.clip = musicGameClip1;
		
		else if(selectedAircraft == AircraftOption.Aircraft2 && musicGameClip2)
			audio.clip = musicGameClip2;
		
		else if(selectedAircraft == AircraftOption.Aircraft3 && musicGameClip3)
			audio.clip = musicGameClip3;
		
		else if(selectedAircraft == AircraftOption.Aircraft4 && musicGameClip4)
			audio.clip = musicGameClip4;
		else
		{
			audio.clip = null;
			Debug.Log("NOTE - There is no music for aircraft index: "+selectedAircraft);
		}	
		
		if(audio.clip != (AudioClip)null)
			audio.Play();
		else
			audio.Play();
	}
}
