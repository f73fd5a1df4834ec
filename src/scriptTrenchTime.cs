/*
 * Level 4's trench bars, let out on a clock. The bars wait hidden; every interval seconds the next
 * waiting one is shown at frontZ at a random height, and it moves like the bars of
 * scriptTrenchBarControl until it passes rearZ, where it is hidden again to wait its turn.
 * StopTrenchBars (the player died) freezes the bars and the clock; StartTrenchBars (respawn)
 * restarts both.
 */
using UnityEngine;

[System.Serializable]
public class scriptTrenchTime : scriptTrenchBarControl {
	public float interval = 3.0f;

	private int next;

	public virtual void Start () {
		foreach (Transform bar in TrenchBars)
			if (bar)
				bar.gameObject.SetActive(false);
		if (running)
			InvokeRepeating("NextBar", interval, interval);
	}

	public virtual void NextBar () {
		// Bars still on their way are skipped; if all are out, this tick lets none out.
		for (int i = 0; i < TrenchBars.Length; i++) {
			Transform bar = TrenchBars[(next + i) % TrenchBars.Length];
			if (bar && !bar.gameObject.activeSelf) {
				SendToFront(bar);
				bar.gameObject.SetActive(true);
				next = (next + i + 1) % TrenchBars.Length;
				return;
			}
		}
	}

	public override void BarPassed (Transform bar) {
		bar.gameObject.SetActive(false);
	}

	public override void StopTrenchBars () {
		base.StopTrenchBars();
		CancelInvoke("NextBar");
	}

	public override void StartTrenchBars () {
		base.StartTrenchBars();
		CancelInvoke("NextBar");
		InvokeRepeating("NextBar", interval, interval);
	}
}
