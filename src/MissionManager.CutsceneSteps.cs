/*
 * Each Scene method loads one cutscene's portrait text, message list and message timings into
 * shared fields, then starts the PlayCutSceneMsgs coroutine, which reads those fields. Scenes 1S3
 * to 2S4 also set CSMsgSound. turnCam and LerpVolume separately adjust the main camera's pitch and
 * audio volume.
 */
using UnityEngine;
using System.Collections;

public partial class MissionManager : MonoBehaviour {
	public virtual void Scene1S3() {
		CSMsgSound = null;
		// Adding to string.Empty turns the character value into a string. A null value becomes an
		// empty string.
		Portrait = string.Empty + Scene1S3Character;
		Msgs = Scene1S3Msgs;
		MsgTimes = Scene1S3MsgTimes;
		CSMsgSound = Scene1S3MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene1S4() {
		CSMsgSound = null;
		Portrait = string.Empty + Scene1S4Character;
		Msgs = Scene1S4Msgs;
		MsgTimes = Scene1S4MsgTimes;
		CSMsgSound = Scene1S4MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene2S1() {
		CSMsgSound = null;
		Portrait = string.Empty + Scene2S1Character;
		Msgs = Scene2S1Msgs;
		MsgTimes = Scene2S1MsgTimes;
		CSMsgSound = Scene2S1MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene2S2() {
		CSMsgSound = null;
		Portrait = string.Empty + Scene2S2Character;
		Msgs = Scene2S2Msgs;
		MsgTimes = Scene2S2MsgTimes;
		CSMsgSound = Scene2S2MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene2S3() {
		CSMsgSound = null;
		Portrait = string.Empty + Scene2S3Character;
		Msgs = Scene2S3Msgs;
		MsgTimes = Scene2S3MsgTimes;
		CSMsgSound = Scene2S3MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene2S4() {
		CSMsgSound = null;
		Portrait = string.Empty + Scene2S4Character;
		Msgs = Scene2S4Msgs;
		MsgTimes = Scene2S4MsgTimes;
		CSMsgSound = Scene2S4MsgsAudio;
		StartCoroutine(PlayCutSceneMsgs());
	}

	/// <summary>
	/// From here on, the scenes never assign CSMsgSound. It keeps whatever value the last earlier
	/// scene left in it.
	/// </summary>
	public virtual void Scene3S1() {
		Portrait = string.Empty + Scene3S1Character;
		Msgs = Scene3S1Msgs;
		MsgTimes = Scene3S1MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene3S2() {
		Portrait = string.Empty + Scene3S2Character;
		Msgs = Scene3S2Msgs;
		MsgTimes = Scene3S2MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene3S3() {
		Portrait = string.Empty + Scene3S3Character;
		Msgs = Scene3S3Msgs;
		MsgTimes = Scene3S3MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene3S4() {
		Portrait = string.Empty + Scene3S4Character;
		Msgs = Scene3S4Msgs;
		MsgTimes = Scene3S4MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene4S1() {
		Portrait = string.Empty + Scene4S1Character;
		Msgs = Scene4S1Msgs;
		MsgTimes = Scene4S1MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene4S2() {
		Portrait = string.Empty + Scene4S2Character;
		Msgs = Scene4S2Msgs;
		MsgTimes = Scene4S2MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene4S3() {
		Portrait = string.Empty + Scene4S3Character;
		Msgs = Scene4S3Msgs;
		MsgTimes = Scene4S3MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void Scene4S4() {
		Portrait = string.Empty + Scene4S4Character;
		Msgs = Scene4S4Msgs;
		MsgTimes = Scene4S4MsgTimes;
		StartCoroutine(PlayCutSceneMsgs());
	}

	public virtual void turnCam() {
		float x;
		Quaternion rotation = MainCam.transform.rotation;
		// Only the X angle changes, to 90 degrees, so the camera points straight down. The Y and Z
		// angles are kept.
		rotation = Quaternion.Euler(x = 90, rotation.eulerAngles.y, rotation.eulerAngles.z);
		MainCam.transform.rotation = rotation;
	}

	public virtual IEnumerator LerpVolume(float start, float end, float time) {
		float t = 0;
		// The rate is set so that t reaches 1 after about `time` seconds. For example, with start
		// 1, end 0 and time 2, t is near 0.5 after one second and the volume is 0.5.
		float rate = (1f / time);
		while ((t < 1f)) {
			t += Time.deltaTime * rate;
			// Mathf.Lerp clamps t to 1. If t overshoots on the last frame, the volume still lands
			// exactly on end.
			MainCam.audio.volume = Mathf.Lerp(start, end, t);
			// Yielding null waits one frame before the next step.
			yield return null;
		}
	}
}
