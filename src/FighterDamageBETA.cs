/*
 * Tracks hit points lowered by ApplyDamage messages and draws them as a shrinking health bar whose
 * full width is read once in Awake. When hit points first reach zero, a child smoke emitter is
 * switched on and, after detonationDelay seconds, Detonate is broadcast to this object and its
 * children. Detonate destroys the plane and, if a wreck prefab is set, spawns it and reloads the
 * WW1 scene.
 */
using UnityEngine;

public class FighterDamageBETA : MonoBehaviour {
	public float hitPoints = 100.0f;
	public GUITexture healthGUI;
	private float healthGUIWidth;
	public float detonationDelay;
	public GameObject deadReplacement;
	public float maximumHitPoints = 100.0f;
	
	public void Awake () {
		healthGUIWidth = healthGUI.pixelInset.width;
	}
	
	
	public void  ApplyDamage ( float damage ) {
		// Once hit points are at or below zero, further hits are ignored, so the detonation is
		// scheduled only once.
		if (hitPoints <= 0)
			return;
		
		hitPoints -= damage;
		if (hitPoints <= 0) {
			ParticleEmitter smokeTrail = GetComponentInChildren(typeof(ParticleEmitter)) as ParticleEmitter;
			if (smokeTrail) smokeTrail.emit = true;
			Invoke("DelayedDetonate", detonationDelay);
		}
	}
	
	
	public void  DelayedDetonate () {
		// call Detonate on all children
		BroadcastMessage ("Detonate");
	}
	
	public void  Detonate () {
		// destroy self
		Destroy (gameObject);
		
		// explode self
		if (deadReplacement) {
			GameObject dead = Instantiate (deadReplacement, transform.position, transform.rotation) as GameObject;
			Application.LoadLevel ("WW1");
			
		}
	}
	
	public void  LateUpdate () {
		UpdateGUI ();
	}
	
	public void  UpdateGUI () {
		// convert to percent between zero and one
		var healthPercent = Mathf.Clamp01(hitPoints / maximumHitPoints);
		
		// calculate the length of the gui bar.
		var healthGUILength = healthGUI.pixelInset.xMin + healthGUIWidth * healthPercent;
		
		// update the size of the gui bar
		Rect inset = healthGUI.pixelInset;
		// Example: xMin 10, full width 200 and 60 of 100 hit points give xMax 10 + 120 = 130.
		inset.xMax = healthGUILength;
		healthGUI.pixelInset = inset;
	}
}
