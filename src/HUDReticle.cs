/*
 * Spawns one reticle prefab at Start that follows this object through the main and UI cameras,
 * then hands it to the player's scriptXwingOpen. Which of the player's reticle slots receives it
 * is chosen by this component's flags.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HUDReticle:
	MonoBehaviour {
	
	public HUDReticle() {
	}
	
	public virtual void Start() {
		// Needs an object tagged "Player" with scriptXwingOpen; it is fetched first because
		// HUDIndicatorOn writes into it.
		this.PlayerCMD = ((scriptXwingOpen)(UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(scriptXwingOpen))));
		this.HUDIndicatorOn();
	}
	
	public virtual void HUDIndicatorOn() {
		this.IndicatorClone = ((GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)(this.MyIndicator)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
		((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).target = this.gameObject.transform;
		((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).gameCamera = UnityEngine.Camera.main;
		GameObject uiCam = ((GameObject)(UnityEngine.GameObject.FindGameObjectWithTag("UI Camera")));
		((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).uiCamera = ((UnityEngine.Camera)(uiCam.GetComponent(typeof(UnityEngine.Camera))));
		// Flags are tested in order and the first true one wins; if none is set, the clone still
		// exists but no slot receives it.
		if (this.IsReticle1) this.PlayerCMD.Reticle = ((GameObject)(this.IndicatorClone));
		else if (this.IsReticle2)this.PlayerCMD.Reticle2 = ((GameObject)(this.IndicatorClone));
		else if (this.IsBombReticle) {
			this.PlayerCMD.BombReticle = ((GameObject)(this.IndicatorClone));
			// The bomb reticle is hidden right after assignment, so it starts invisible.
			this.PlayerCMD.BombReticle.SetActive(false);
		}
	}
	
	public virtual void Main() {
	}
	
	public GameObject MyIndicator = null;
	
	public GameObject IndicatorClone = null;
	
	public bool IsReticle1;
	
	public bool IsReticle2;
	
	public bool IsBombReticle;
	
	public scriptXwingOpen PlayerCMD;
}
