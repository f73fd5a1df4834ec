/*
 * Shows a loading view and keeps the scene nearly frozen while this object spins. When the spin
 * ends, it restores time and audio, hides the loading screen, starts the first cutscene unless
 * attract mode is on, and deactivates itself. Start pauses the listener, stops the main camera's
 * audio script, enables the second camera and slows time. Update turns the object and waits for
 * the end condition.
 */
using UnityEngine;

public class scriptCameraRotate : MonoBehaviour
{
	public Camera Maincamera1;
	public Camera camera2;
	public GameObject LoadingScreen;
	public MissionManager MissionCMD;

	void Awake () 
	{
		AudioListener.pause = true;
	}

	void Start ()
	{
		//Stop Default Scene Audio
		scriptCamAudio myScripts = (scriptCamAudio) Maincamera1.GetComponent(typeof(scriptCamAudio));
		myScripts.AudioStop();
		//Turn on Camera2 Video
		camera2.enabled = true;
		//Set Time to a lower value
		Time.timeScale = 0.0000001f;
	}

	void Update ()
	{
		// The turn is 10 degrees per frame and is not scaled by deltaTime, so it continues while
		// time is nearly stopped.
		transform.Rotate (0, 10, 0, Space.World);

		// The quaternion's y component stays positive through one full yaw turn and drops to zero
		// or below near 360 degrees. From a zero yaw this takes about 36 frames.
		if (!(this.transform.rotation.y > 0))
		{
			//Reset the Time Scale
			Time.timeScale = 1;
			//Turn On Audio
			AudioListener.pause = false;
			//Deactivate Loading Screen
			LoadingScreen.SetActive(false);
			//Play CutScene
			if (!MissionCMD.AttractMode)
				MissionCMD.PlayCutscene1();
			//Turn On Default Camera(Main Camera) Audio
			scriptCamAudio myScripts = (scriptCamAudio) Maincamera1.GetComponent(typeof(scriptCamAudio));
			// Camera audio restarts only if effects are not muted in the pause options.
			if (!scriptPauseOptions.FXMuted)
				myScripts.AudioStart();
			//Deactivate GameObject
			this.gameObject.SetActive(false);
		}
	}

    public void Main() {}
}
