/*
 * Sets the global AudioListener volume to 0 or 1, muting or restoring all sound.
 */
using UnityEngine;

[System.Serializable]
public class scriptCamAudio : MonoBehaviour {
	
	public virtual void AudioStop (){
		UnityEngine.AudioListener.volume = 0;
	}
	
	public virtual void AudioStart (){
		UnityEngine.AudioListener.volume = 1;
	}
}
