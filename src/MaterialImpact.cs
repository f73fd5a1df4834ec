/*
 * Pairs a physics material with its sets of footstep and bullet-hit sound clips.
 */
using UnityEngine;
using System;

[Serializable]
public class MaterialImpact {
	public PhysicMaterial physicMaterial;
	public AudioClip[] playerFootstepSounds;
	public AudioClip[] mechFootstepSounds;
	public AudioClip[] spiderFootstepSounds;
	public AudioClip[] bulletHitSounds;
}
