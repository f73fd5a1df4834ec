/*
 * Tracks the health of a destructible enemy structure, takes damage from laser particles and from
 * bomb and missile triggers, and starts the KillStructure coroutine once Life reaches zero. Start
 * caches the player, scene manager, mission manager and HUD indicator that later methods use
 * without null checks. The kill sequence spawns a pooled explosion, moves the object far away,
 * hands mission events to the mission manager, updates the shared SceneManager counters, waits
 * ExplosionTime, then deactivates the object. Slave structures report each kill to their master
 * through CheckSlaves, and the master destroys itself once enough slaves are gone.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyStructureManager : MonoBehaviour {
	/// <summary>
	/// Colliders on this object and its children, gathered in Start and again in CheckSlaves, then
	/// toggled by ReEnableColl.
	/// </summary>
	public Component[] Colls;
	public string Name = string.Empty;
	public bool IsTarget;
	/// <summary>
	/// Set once Life reaches zero; every damage branch checks it, so damage triggers the tally and
	/// kill sequence only once.
	/// </summary>
	public bool exploding;
	public bool IsTrain;
	public GameObject MyIndicator;
	public GameObject IndicatorClone;
	public GameObject HUDTargetLock;
	public GameObject HUDTarget;
	public float Life = 1f;
	public GameObject LifeBar;
	public UISlider LifeBarCMD;
	public SceneManager manager;
	public scriptXwingOpen PlayerCMD;
	public Transform ExplodedStructure;
	/// <summary>
	/// When true, the explosion spawns at this transform even if the HUD indicator has a Target.
	/// </summary>
	public bool EXPatTRNS = false;
	/// <summary>
	/// Seconds between spawning the pooled explosion and despawning it; at zero or below, the
	/// explosion is not despawned.
	/// </summary>
	public int ExplosionTime = 6;
	[System.NonSerialized]
	public static bool Easy = false;
	[System.NonSerialized]
	public static bool Medium = true;
	[System.NonSerialized]
	public static bool Hard = false;
	public bool Smoke;
	public Transform SmokeSocket;
	public Transform SmokeSocket2;
	public Transform SmokeSocket3;
	public Transform SmokeSocket4;
	public Transform SmokeSocket5;
	public Transform SmokeSocket6;
	public ParticleEmitter SmokeEmitter;
	/// <summary>
	/// Transform of the shared smoke emitter, which EmitSmoke moves to each socket before emitting.
	/// </summary>
	private Transform SmokeEmitterX;
	public GameObject[] Accessories;
	public GameObject[] Waypoints;
	public bool DetachAccessories = true;
	public HoverTrain HoverCMD;
	public MissionManager MissionManagerCMD;
	public bool ActivateSquadron;
	public int WhichSquadron;
	public bool ActivateFriendlies;
	public int WhichFriendlies;
	public bool ActivateStructure;
	public bool DeActivateStructure;
	public int WhichStructure;
	public bool FailOnEnter;
	public bool NavComplete;
	public bool IsSecondaryObjective;
	public HUDIndicator HUDIndicatorCMD;
	/// <summary>
	/// Base loss per laser particle; with the default 0.01, a blue laser needs roughly 100 hits to
	/// take Life from 1 to zero.
	/// </summary>
	public float DamageIncrement = 0.01f;
	public bool IsMasterStructure;
	public bool IsSlaveStructure;
	public Transform[] SlaveStructures;
	public EnemyStructureManager MasterStructureCMD;
	/// <summary>
	/// Counted on the master, one per CheckSlaves call, and compared with SlaveStructures.Length.
	/// </summary>
	public int SlavesDestroyed;
	public int Points = 500;
	public bool IsBuilding;
	public MissileLauncherASII[] Launchers;
	public float MissileDamage = 0.25f;
	public float BombDamage = 0.5f;
	public RandomLaserFire RLasers;
	public bool LeaveFire;
	public Transform Fire;
	public Transform FireSocket;
	public bool DoNotUpdate;
	public bool DisableOnExit;
	public Transform Player;
	public Transform MyTrans;
	/// <summary>
	/// True while the player is more than 2500 units away and gravity is switched off.
	/// </summary>
	public bool Disabled;
	
	public virtual void Start() {
		MyTrans = transform;
		Colls = gameObject.GetComponentsInChildren(typeof(Collider));
		Player = (GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))) as Transform;
		manager = (GameObject.FindGameObjectWithTag("sceneManager").GetComponent(typeof(SceneManager))) as SceneManager;
		HUDIndicatorCMD = (GetComponent(typeof(HUDIndicator))) as HUDIndicator;
		MissionManagerCMD = (GameObject.Find("MissionManager").GetComponent(typeof(MissionManager))) as MissionManager;
		PlayerCMD = (GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(scriptXwingOpen))) as scriptXwingOpen;
		// Only targets are added to ActiveEnemyUnits and get a HUD indicator.
		if(IsTarget) {
			HUDIndicatorOn();
		}

		if(Smoke) {
			// This local shares the field's name, and the field receives its transform below.
			// Every smoking structure reuses the one emitter tagged WhiteSmoke.
			GameObject SmokeEmitterX = GameObject.FindGameObjectWithTag("WhiteSmoke");
			this.SmokeEmitter = SmokeEmitterX.GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;
			this.SmokeEmitterX = SmokeEmitterX.transform;
			InvokeRepeating("EmitSmoke", 0.75f, 0.75f);
		}

		if(IsTrain) {
			HoverCMD = (GetComponent(typeof(HoverTrain))) as HoverTrain;
		}

		// Once unparented, accessories stop following the structure, but KillStructure still
		// reaches them through this array.
		if(Accessories != null && DetachAccessories) {
			int i = 0;
			GameObject[] accessories = Accessories;
			int count = accessories.Length;
			while(i < count) {
				accessories[i].transform.parent = null;
				i++;
			}
		}

		// Runs the distance check every half second, starting at once.
		if(DisableOnExit) {
			InvokeRepeating("CheckIfPlayer", 0, 0.5f);
		}
	}

	/// <summary>
	/// SmokeSocket must be assigned, while sockets 2 to 6 are optional, so each call emits one to
	/// six particles.
	/// </summary>
	public virtual void EmitSmoke() {
		SmokeEmitterX.position = SmokeSocket.position;
		SmokeEmitterX.rotation = SmokeSocket.rotation;
		SmokeEmitter.Emit(1);
		if(SmokeSocket2) {
			SmokeEmitterX.position = SmokeSocket2.position;
			SmokeEmitterX.rotation = SmokeSocket2.rotation;
			SmokeEmitter.Emit(1);
		}
		if(SmokeSocket3) {
			SmokeEmitterX.position = SmokeSocket3.position;
			SmokeEmitterX.rotation = SmokeSocket3.rotation;
			SmokeEmitter.Emit(1);
		}
		if(SmokeSocket4) {
			SmokeEmitterX.position = SmokeSocket4.position;
			SmokeEmitterX.rotation = SmokeSocket4.rotation;
			SmokeEmitter.Emit(1);
		}
		if(SmokeSocket5) {
			SmokeEmitterX.position = SmokeSocket5.position;
			SmokeEmitterX.rotation = SmokeSocket5.rotation;
			SmokeEmitter.Emit(1);
		}
		if(SmokeSocket6) {
			SmokeEmitterX.position = SmokeSocket6.position;
			SmokeEmitterX.rotation = SmokeSocket6.rotation;
			SmokeEmitter.Emit(1);
		}
	}

	/// <summary>
	/// Adds Points to the score and counts the kill as a building or, if not a building, as a tie.
	/// </summary>
	public virtual void AddTally() {
		SceneManager.score += Points;
		if(!IsBuilding) {
			SceneManager.ties++;
		}
		else {
			SceneManager.buildings++;
		}
	}

	/// <summary>
	/// Each laser particle adds 50 to the score and removes DamageIncrement scaled by colour: red
	/// 0.9, blue 1.0, yellow 1.1, green 1.2, purple 1.3. The slider always drops by the unscaled
	/// DamageIncrement; a green hit at 0.01 removes 0.012 Life but only 0.01 from the bar.
	/// </summary>
	public virtual void OnParticleCollision(GameObject other) {
		// A time scale of zero or below skips damage, so nothing is lost while paused.
		if(Time.timeScale <= 0) {
			return;
		}

		if(IsTarget) {
			if(other.gameObject.tag == "BlueLaser" && !exploding) {
				SceneManager.score += 50;
				Life -= DamageIncrement;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - DamageIncrement;
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}

			if(other.gameObject.tag == "RedLaser" && !exploding) {
				SceneManager.score += 50;
				Life -= DamageIncrement * 0.9f;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - DamageIncrement;
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}

			if(other.gameObject.tag == "YellowLaser" && !exploding) {
				SceneManager.score += 50;
				Life -= DamageIncrement * 1.1f;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - DamageIncrement;
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}

			if(other.gameObject.tag == "GreenLaser" && !exploding) {
				SceneManager.score += 50;
				Life -= DamageIncrement * 1.2f;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - DamageIncrement;
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}

			if(other.gameObject.tag == "PurpleLaser" && !exploding) {
				SceneManager.score += 50;
				Life -= DamageIncrement * 1.3f;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - DamageIncrement;
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}
		}
	}

	/// <summary>
	/// Bombs add 500 and subtract BombDamage, and missiles add 250 and subtract MissileDamage. The
	/// slider drops by a fixed 0.5 or 0.25, whatever those fields hold.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if(Time.timeScale <= 0) {
			return;
		}

		if(FailOnEnter) {
			if(other.gameObject.tag == "StopZone" && !exploding) {
				// Entering a StopZone fails the mission even when the structure is not a target.
				MissionManagerCMD.MissionFailed();
			}
		}

		if(IsTarget) {
			if(other.gameObject.tag == "Bomb" && !exploding) {
				SceneManager.score += 500;
				Life -= BombDamage;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.5f;
				ReEnableColl();
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}

			if(other.gameObject.tag == "HomingMissile" && !exploding) {
				SceneManager.score += 250;
				Life -= MissileDamage;
				HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.25f;
				ReEnableColl();
				if(Life <= 0) {
					exploding = true;
					AddTally();
					StartCoroutine(KillStructure());
				}
			}
		}
	}

	/// <summary>
	/// Steps run in order: explosion, untagging, releasing waypoints and accessories, moving away,
	/// mission and scene updates, notifying a master, waiting ExplosionTime, shutting down weapons
	/// and deactivating.
	/// </summary>
	public virtual IEnumerator KillStructure() {
		bool u = true;
		Vector3 ExplosionSocket = transform.position;
		// By default the explosion appears at the HUD indicator's Target rather than at the pivot.
		if(HUDIndicatorCMD.Target != null && !EXPatTRNS) {
			ExplosionSocket = HUDIndicatorCMD.Target.position;
		}

		Transform myInstance = PathologicalGames.PoolManager.Pools["Enemy"].Spawn(ExplodedStructure.transform, ExplosionSocket, transform.rotation);
		// A slave that leaves fire parents the fire to its master and turns on the master's first
		// child collider.
		if(LeaveFire && IsSlaveStructure) {
			Vector3 FireSocketV = FireSocket.transform.position;
			Transform myInstance2 = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Fire.transform, FireSocketV, transform.rotation);
			myInstance2.transform.parent = MasterStructureCMD.transform;
			Collider Coll = MasterStructureCMD.gameObject.GetComponentInChildren(typeof(Collider)) as Collider;
			if(Coll != null) {
				Coll.enabled = true;
			}
		}

		PlayerCMD.CamScript.rumble = 0.5f;
		// Clearing the tags keeps tag searches from finding the dying structure or its target
		// point.
		tag = "Untagged";
		if(HUDIndicatorCMD.Target != null) {
			HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
		}

		// Waypoints are detached so they stay where they are when the structure is moved away
		// below.
		if(Waypoints != null) {
			int i = 0;
			GameObject[] waypoints = Waypoints;
			int count = waypoints.Length;
			while(i < count) {
				waypoints[i].transform.parent = null;
				i++;
			}
		}

		if(Accessories != null) {
			int j = 0;
			GameObject[] accessories = Accessories;
			int count = accessories.Length;
			while(j < count) {
				// An accessory with its own manager runs its own kill sequence unless it is
				// already exploding. Any other accessory is deactivated and thrown far along x.
				if((accessories[j].GetComponent(typeof(EnemyStructureManager)) as EnemyStructureManager) != null) {
					EnemyStructureManager ObjCMD = null;
					ObjCMD = (accessories[j].GetComponent(typeof(EnemyStructureManager))) as EnemyStructureManager;
					if(!ObjCMD.exploding) {
						StartCoroutine(ObjCMD.KillStructure());
					}
				}
				else {
					accessories[j].SetActive(false);
					accessories[j].transform.position = new Vector3(accessories[j].transform.position.x + Random.Range(100000, 200000), 0f, 0f);
				}
				j++;
			}
		}

		if(IsSlaveStructure) {
			transform.parent = null;
		}

		if(IsTrain) {
			HoverCMD.KillBoxCars();
			ApplyForce();
		}
		// The object is moved out of the scene rather than deactivated, so this coroutine keeps
		// running through the wait below.
		transform.position = new Vector3(transform.position.x + Random.Range(100000, 200000), 0f, 0f);

		// The mission events run on the mission manager: this object is switched off when the
		// explosion ends, which would stop them at their first wait.
		if(ActivateSquadron) {
			if(WhichSquadron == 1) {
				MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateSquadron1());
			}
			else {
				if(WhichSquadron == 2) {
					MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateSquadron2());
				}
				else {
					if(WhichSquadron == 3) {
						MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateSquadron3());
					}
					else {
						if(WhichSquadron == 4) {
							MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateSquadron4());
						}
					}
				}
			}
		}

		if(ActivateFriendlies) {
			if(WhichFriendlies == 1) {
				MissionManagerCMD.HyperspaceGroup1();
			}
			else {
				if(WhichFriendlies == 2) {
					MissionManagerCMD.HyperspaceGroup2();
				}
			}
		}

		if(ActivateStructure) {
			if(WhichStructure == 1) {
				MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateStructure1());
			}
			else {
				if(WhichStructure == 2) {
					MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateStructure2());
				}
				else {
					if(WhichStructure == 3) {
						MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateStructure3());
					}
					else {
						if(WhichStructure == 4) {
							MissionManagerCMD.StartCoroutine(MissionManagerCMD.ActivateStructure4());
						}
					}
				}
			}
		}

		if(DeActivateStructure) {
			if(WhichStructure == 1) {
				MissionManagerCMD.DeActivateStructure1();
			}
			else {
				if(WhichStructure == 2) {
					MissionManagerCMD.DeActivateStructure2();
				}
				else {
					if(WhichStructure == 3) {
						MissionManagerCMD.DeActivateStructure3();
					}
					else {
						if(WhichStructure == 4) {
							MissionManagerCMD.DeActivateStructure4();
						}
					}
				}
			}
		}

		if(IsSecondaryObjective) {
			MissionManagerCMD.StartCoroutine(MissionManagerCMD.SecondaryObjectiveComplete());
		}

		// Masters were never counted in ActiveEnemyUnits (see HUDIndicatorOn), so only non-masters
		// are subtracted.
		if(!IsMasterStructure) {
			manager.ActiveEnemyUnits--;
			if(!IsSecondaryObjective && !DoNotUpdate) {
				StartCoroutine(manager.UpdateWingmen());
			}
		}

		if(!IsSecondaryObjective && !IsMasterStructure && !IsSlaveStructure) {
			manager.UpdateActiveEnemies();
		}

		// u is always true here, so this hides the indicator clone and lock whenever the HUD
		// indicator is enabled.
		if(HUDIndicatorCMD.enabled == u) {
			HUDIndicatorCMD.IndicatorClone.SetActive(false);
			HUDIndicatorCMD.HUDTargetLock.SetActive(false);
		}

		manager.UpdateOffScreenArrows();
		// Destroying a nav-completing master clears the whole enemy count.
		if(NavComplete && IsMasterStructure) {
			manager.ActiveEnemyUnits = 0;
		}

		if(NavComplete) {
			// The rest of the sequence waits until NavPointCleared has finished.
			yield return StartCoroutine(MissionManagerCMD.NavPointCleared());
		}

		// For non-slaves, only the first active flag in the order 1 to 5 is cleared.
		if(!IsSlaveStructure && MissionManagerCMD.Structure1Active == u) {
			MissionManagerCMD.Structure1Active = false;
		}
		else {
			if(!IsSlaveStructure && MissionManagerCMD.Structure2Active == u) {
				MissionManagerCMD.Structure2Active = false;
			}
			else {
				if(!IsSlaveStructure && MissionManagerCMD.Structure3Active == u) {
					MissionManagerCMD.Structure3Active = false;
				}
				else {
					if(!IsSlaveStructure && MissionManagerCMD.Structure4Active == u) {
						MissionManagerCMD.Structure4Active = false;
					}
					else {
						if(!IsSlaveStructure && MissionManagerCMD.Structure5Active == u) {
							MissionManagerCMD.Structure5Active = false;
						}
					}
				}
			}
		}

		if(IsSlaveStructure) {
			// The master counts this loss and may start its own kill sequence.
			MasterStructureCMD.CheckSlaves();
		}

		yield return new WaitForSeconds(ExplosionTime);
		// The pooled explosion goes back to the Enemy pool only if a positive time was set.
		if(ExplosionTime > 0) {
			PathologicalGames.PoolManager.Pools["Enemy"].Despawn(myInstance);
		}

		// The laser and missile components are disabled, and their repeating calls are cancelled
		// by name.
		if(RLasers != null) {
			RLasers.enabled = false;
			RLasers.CancelInvoke("ShouldIFire");
		}

		if(Launchers != null) {
			int j = 0;
			MissileLauncherASII[] launchers = Launchers;
			int count = launchers.Length;
			while(j < count) {
				launchers[j].enabled = false;
				launchers[j].CancelInvoke("MissileLock");
				j++;
			}
		}

		CancelInvoke("CheckIfPlayer");
		CancelInvoke("ReEnableColl");
		// Deactivation ends the object's life in the scene; the repeating checks were cancelled
		// first.
		active = false;
		yield break;
	}

	/// <summary>
	/// The non-master test guards both the count and the indicator, so masters are neither counted
	/// nor shown.
	/// </summary>
	public virtual void HUDIndicatorOn() {
		if(!IsMasterStructure) {
			manager.ActiveEnemyUnits++;
		}

		if(IsSecondaryObjective) {
			MissionManagerCMD.StartSecondaryObjective();
		}

		if(!IsMasterStructure) {
			HUDIndicatorCMD.enabled = true;
		}
	}

	/// <summary>
	/// Pushes every rigidbody within 75 units with force 100 and an upward modifier of 3.
	/// </summary>
	public virtual void ApplyForce() {
		Vector3 explosionPos = transform.position;
		Collider[] nearby = Physics.OverlapSphere(explosionPos, 75f);
		int i = 0;
		Collider[] colliders = nearby;
		int count = colliders.Length;
		while(i < count) {
			if(colliders[i] && colliders[i].rigidbody) {
				colliders[i].rigidbody.AddExplosionForce(100f, explosionPos, 75f, 3f);
			}

			i++;
		}
	}

	/// <summary>
	/// Example: with three SlaveStructures, the third call makes SlavesDestroyed 3 and starts
	/// KillStructure. Colliders are gathered again and toggled on each call.
	/// </summary>
	public virtual void CheckSlaves() {
		SlavesDestroyed++;
		Colls = gameObject.GetComponentsInChildren(typeof(Collider));
		if(Colls != null) {
			int i = 0;
			Component[] colliders = Colls;
			int count = colliders.Length;
			while(i < count) {
				(colliders[i] as Collider).enabled = false;
				(colliders[i] as Collider).enabled = true;
				i++;
			}
		}

		if(SlavesDestroyed >= SlaveStructures.Length) {
			StartCoroutine(KillStructure());
		}
	}

	public virtual void CheckIfPlayer() {
		if(!Disabled) {
			// The squared distance is compared with 2500 × 2500 = 6,250,000, which avoids a square
			// root. Beyond that range, gravity is switched off and the height is fixed.
			if((MyTrans.position - Player.position).sqrMagnitude > 2500 * 2500) {
				rigidbody.useGravity = false;
				// The structure is placed 20 above the shared MissionManager.FlightFloor.
				int FlightFloorTemp = MissionManagerCMD.FlightFloor + 20;
				Vector3 newLoc = MyTrans.position;
				newLoc.y = FlightFloorTemp;
				MyTrans.position = newLoc;
				Disabled = true;
			}
		}

		if(Disabled) {
			// The strict test keeps a structure switched off in this call from being switched back
			// on in the same call.
			if((MyTrans.position - Player.position).sqrMagnitude < 2500 * 2500) {
				rigidbody.useGravity = true;
				int FlightFloorTemp = MissionManagerCMD.FlightFloor + 20;
				Vector3 newLoc = MyTrans.position;
				newLoc.y = FlightFloorTemp;
				MyTrans.position = newLoc;
				Disabled = false;
			}
		}
	}

	/// <summary>
	/// Each cached collider is disabled and re-enabled in the same frame. KillStructure cancels any
	/// pending call of this method by name.
	/// </summary>
	public virtual void ReEnableColl() {
		if(Colls != null) {
			int i = 0;
			Component[] colliders = Colls;
			int count = colliders.Length;
			while(i < count) {
				(colliders[i] as Collider).enabled = false;
				(colliders[i] as Collider).enabled = true;
				i++;
			}
		}
	}

	public virtual void Main() {
	}
}
