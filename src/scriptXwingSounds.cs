/*
 * Plays the attached audio source once, five seconds after the component starts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class scriptXwingSounds : MonoBehaviour
{
	public IEnumerator Start () 
	{
	// Unity runs this Start as a coroutine, so only this script waits.
	yield return new WaitForSeconds (5);
	audio.Play();
	}
}
