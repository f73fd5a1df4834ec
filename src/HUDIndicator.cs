/*
 * Builds the on-screen markers for one tracked object each time the component is enabled, by
 * spawning two prefab copies that follow Target, or this object when Target is unset, projected
 * from the main camera onto the UI camera. The first copy carries the name label, the life slider
 * and, as its second child, the acquire glyph. The second copy is the lock marker: it starts
 * hidden and holds the missile glyph. The lock and acquire methods drive those glyph scripts, so
 * they work only after OnEnable has filled the references.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HUDIndicator:
	MonoBehaviour {
	
	/// <summary>
	/// Life starts full at 1, so a fresh marker shows a complete life bar unless the value is
	/// changed before enabling.
	/// </summary>
	public HUDIndicator() {
		this.Life = 1;
	}
	
	public virtual void OnEnable() {
		this.IndicatorClone = ((GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)(this.MyIndicator)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
		this.IndicatorClone2 = ((GameObject)(UnityEngine.Object.Instantiate(((UnityEngine.Object)(this.MyIndicator2)), new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
		// The missile glyph is looked up now, before the lock marker is hidden, so TargetLockStart
		// can reach it directly.
		this.TargetGlyph = ((scriptHUDMissileTargetScale)(this.IndicatorClone2.GetComponentInChildren(typeof(scriptHUDMissileTargetScale))));
		if (this.Target == null) {
			((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).target = this.gameObject.transform;
			((UIFollowTarget)(this.IndicatorClone2.GetComponent(typeof(UIFollowTarget)))).target = this.gameObject.transform;
		} else {
			((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).target = this.Target;
			((UIFollowTarget)(this.IndicatorClone2.GetComponent(typeof(UIFollowTarget)))).target = this.Target;
		}
		((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).gameCamera = UnityEngine.Camera.main;
		((UIFollowTarget)(this.IndicatorClone2.GetComponent(typeof(UIFollowTarget)))).gameCamera = UnityEngine.Camera.main;
		// An object tagged "UI Camera" with a Camera component must exist when this runs, or both
		// UI camera assignments fail.
		GameObject uiCam = ((GameObject)(UnityEngine.GameObject.FindGameObjectWithTag("UI Camera")));
		((UIFollowTarget)(this.IndicatorClone.GetComponent(typeof(UIFollowTarget)))).uiCamera = ((UnityEngine.Camera)(uiCam.GetComponent(typeof(UnityEngine.Camera))));
		((UIFollowTarget)(this.IndicatorClone2.GetComponent(typeof(UIFollowTarget)))).uiCamera = ((UnityEngine.Camera)(uiCam.GetComponent(typeof(UnityEngine.Camera))));
		// With no Name set, the label keeps whatever text the prefab already has.
		if (this.Name != null) ((UILabel)(this.IndicatorClone.GetComponentInChildren(typeof(UILabel)))).text = this.Name;
		((UIProgressBar)(((UISlider)(this.IndicatorClone.GetComponentInChildren(typeof(UISlider)))))).value = this.Life;
		// Assumes the first prefab has at least two children; index 1 is taken as the acquire
		// glyph used by the acquire methods.
		Transform targetChild = ((Transform)(this.IndicatorClone.transform.GetChild(1)));
		this.HUDTarget = targetChild.gameObject;
		HUDTargetLock = ((GameObject)(this.IndicatorClone2.gameObject));
		HUDTargetLock.SetActive(false);
		LifeBarCMD = ((UISlider)(this.IndicatorClone.GetComponentInChildren(typeof(UISlider))));
	}
	
	public virtual void TargetLockStart() {
		TargetGlyph.TargetLock();
	}
	
	public virtual void TargetAcuireStart() {
		scriptHUDTargetScale scale = ((scriptHUDTargetScale)(this.HUDTarget.GetComponent(typeof(scriptHUDTargetScale))));
		// Acquiring starts only while the glyph is neither growing nor shrinking, so repeated
		// calls during an animation are ignored rather than restarting it.
		if (!scale.Growing && !scale.Shrinking) {
			scale.TargetAcquiring();
		}
	}
	
	public virtual void TargetAcuireStop() {
		scriptHUDTargetScale scale = ((scriptHUDTargetScale)(this.HUDTarget.GetComponent(typeof(scriptHUDTargetScale))));
		scale.TargetAcquiringStop();
	}
	
	public virtual void Main() {
	}
	
	public float Life;
	
	public string Name;
	
	public GameObject HUDTargetLock;
	
	public GameObject HUDTarget;
	
	public Transform Target;
	
	public GameObject LifeBar;
	
	public UISlider LifeBarCMD;
	
	public GameObject MyIndicator = null;
	
	public GameObject MyIndicator2 = null;
	
	public GameObject IndicatorClone;
	
	public GameObject IndicatorClone2;
	
	public scriptHUDMissileTargetScale TargetGlyph;
}
