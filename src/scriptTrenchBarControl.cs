/*
 * Moves the trench bars toward the ship at speed, like the trench walls, and sends each bar that
 * has passed rearZ back to frontZ at a new random height between minY and maxY, the range the
 * ship can fly in. The ship script calls StopTrenchBars when the player dies, which freezes the
 * bars where they are; StartTrenchBars sets them moving again.
 */
using UnityEngine;

[System.Serializable]
public class scriptTrenchBarControl : MonoBehaviour {
	public Transform[] TrenchBars;
	public float speed = 20.0f;
	public float frontZ = 96.0f;
	public float rearZ = -36.0f;
	public float minY = -1.9f;
	public float maxY = 5.0f;
	public bool running = true;

	public virtual void Update () {
		if (!running || Time.timeScale <= 0)
			return;
		foreach (Transform bar in TrenchBars) {
			if (!bar || !bar.gameObject.activeSelf)
				continue;
			bar.Translate(Vector3.back * speed * Time.deltaTime, Space.World);
			if (bar.position.z <= rearZ)
				BarPassed(bar);
		}
	}

	public virtual void BarPassed (Transform bar) {
		SendToFront(bar);
	}

	public virtual void SendToFront (Transform bar) {
		Vector3 pos = bar.position;
		pos.z = frontZ;
		pos.y = Random.Range(minY, maxY);
		bar.position = pos;
	}

	public virtual void StopTrenchBars () {
		running = false;
	}

	public virtual void StartTrenchBars () {
		running = true;
	}
}
