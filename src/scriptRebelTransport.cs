/*
 * Flies a transport along its local z axis, optionally arriving from hyperspace, and runs a
 * docking cycle driven by trigger zones. A LandingZone starts repeated SlowDown calls, and
 * reaching zero speed runs Stop. Stop marks the SceneManager as docking, may launch one
 * MissionManager squadron and starts a once-per-second wait countdown. When the countdown ends,
 * SpeedUp regains cruising speed, clears docking and updates wingmen.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using PathologicalGames;
using UnityEngine;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class scriptRebelTransport : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Static, so shared by every transport; each Start clears it.
	/// </summary>
	[NonSerialized]
	public static bool WeWon;

	public string Tag;

	public UnityEngine.Transform ExplodedShip;

	public UnityEngine.Transform GraveYard;

	public UnityEngine.Transform HyperSpaceFX;

	public bool RebelTransCount;

	public SceneManager manager;

	public float DamageRate;

	public bool exploding;

	public bool Stopped;

	public bool Stopping;

	/// <summary>
	/// Seconds the transport stays docked, counted down by wait once per second.
	/// </summary>
	public int waitTime;

	public bool InHyperSpace;

	public float Speed;

	public float CruisingSpeed;

	public float HyperSpaceSpeed;

	public float HyperDamping;

	public MissionManager MissionManagerCMD;

	public bool ActivateSquadron;

	public bool SquadronActivated;

	public int WhichSquadron;

	public bool DockingEnd;

	private UnityEngine.Transform TFTransform;

	private int DockWaitTime;

	public scriptRebelTransport()
	{
		this.DamageRate = 0.25f;
		this.waitTime = 60;
		this.Speed = 4f;
		this.CruisingSpeed = 4f;
		this.HyperSpaceSpeed = (float)400;
		this.HyperDamping = 20f;
		this.DockingEnd = true;
	}

	static scriptRebelTransport()
	{
		scriptRebelTransport.WeWon = false;
	}

	public virtual void Awake()
	{
		this.TFTransform = this.transform;
		this.DockWaitTime = this.waitTime;
	}

	public virtual void Start()
	{
		this.manager = (SceneManager)UnityEngine.GameObject.FindGameObjectWithTag("sceneManager").GetComponent(typeof(SceneManager));
		this.MissionManagerCMD = (MissionManager)UnityEngine.GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
		if (this.InHyperSpace)
		{
			// Moves the transport 10000 units back along world z at hyperspace speed; HyperspaceIn
			// then brakes it.
			float z = this.TFTransform.position.z - (float)10000;
			UnityEngine.Vector3 position = this.TFTransform.position;
			position.z = z;
			this.TFTransform.position = position;
			this.Speed = this.HyperSpaceSpeed;
			this.StartCoroutine(this.HyperspaceIn());
		}
		scriptRebelTransport.WeWon = false;
	}

	public virtual void Update()
	{
		// Movement is skipped while the game is paused at time scale zero.
		if (!(UnityEngine.Time.timeScale <= 0f))
		{
			this.TFTransform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * this.Speed);
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "LandingZone") && !this.Stopping && !this.exploding)
		{
			// SlowDown runs every 0.5 s; Stopping keeps a second contact from starting it again.
			this.InvokeRepeating("SlowDown", (float)0, 0.5f);
			this.Stopping = true;
		}
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "StopZone") && !this.Stopped && !this.exploding)
		{
			this.StartCoroutine(this.Stop());
		}
	}

	public virtual System.Collections.IEnumerator Stop()
	{
		this.Stopped = true;
		this.Speed = 0f;
		this.manager.Docking = true;
		this.CancelInvoke("SlowDown");
		this.InvokeRepeating("wait", (float)0, 1f);
		// The squadron launch waits a random 1 to 10 seconds while the wait countdown already
		// runs.
		yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(1f, 10f));
		// SquadronActivated stops a second launch; WhichSquadron values other than 1 to 4 launch
		// nothing.
		if (this.ActivateSquadron && !this.SquadronActivated)
		{
			if (this.WhichSquadron == 1)
			{
				this.StartCoroutine(this.MissionManagerCMD.ActivateSquadron1());
				this.SquadronActivated = true;
			}
			else
			{
				if (this.WhichSquadron == 2)
				{
					this.StartCoroutine(this.MissionManagerCMD.ActivateSquadron2());
					this.SquadronActivated = true;
				}
				else
				{
					if (this.WhichSquadron == 3)
					{
						this.StartCoroutine(this.MissionManagerCMD.ActivateSquadron3());
						this.SquadronActivated = true;
					}
					else
					{
						if (this.WhichSquadron == 4)
						{
							this.StartCoroutine(this.MissionManagerCMD.ActivateSquadron4());
							this.SquadronActivated = true;
						}
					}
				}
			}
		}
		yield break;
	}

	public virtual void SlowDown()
	{
		// With the defaults, cruising speed 4 minus HyperDamping 20 gives −16 on the first call,
		// so the transport stops at once.
		this.Speed -= this.HyperDamping;
		if (!(this.Speed > 0f) && this.Stopping)
		{
			this.StartCoroutine(this.Stop());
		}
	}

	public virtual void wait()
	{
		// With waitTime 60 this reaches zero on the 60th call, about a minute after stopping.
		if (--this.waitTime == 0)
		{
			this.CancelInvoke("wait");
			this.waitTime = this.DockWaitTime;
			this.InvokeRepeating("SpeedUp", (float)0, 1f);
		}
	}

	public virtual void SpeedUp()
	{
		// Starting from 0 and adding 0.5 per second, the default cruising speed 4 returns after 8
		// calls. Finishing also needs Stopping to be set.
		this.Speed += 0.5f;
		if (!(this.Speed < this.CruisingSpeed) && this.Stopping)
		{
			this.Speed = this.CruisingSpeed;
			this.Stopping = false;
			this.Stopped = false;
			this.CancelInvoke("SpeedUp");
			if (this.DockingEnd)
			{
				this.manager.Docking = false;
			}
			this.StartCoroutine(this.manager.UpdateWingmen());
		}
	}

	public virtual void Depart()
	{
		this.InvokeRepeating("SpeedUp", (float)0, 1f);
	}

	public virtual void SpeedUp2()
	{
		this.Speed += 0.5f;
		if (!(this.Speed < 4.5f))
		{
			this.Speed = 4.5f;
			this.CancelInvoke("SpeedUp");
		}
	}

	public virtual void ResetEnemy()
	{
		this.gameObject.active = false;
		this.TFTransform.position = this.GraveYard.position;
	}

	public virtual System.Collections.IEnumerator HyperspaceIn()
	{
		// Brakes by HyperDamping every 0.1 s: 400 minus 20 per step reaches 0 after 20 steps,
		// about 2 seconds, then speed is set to cruising.
		while (!(this.Speed <= this.CruisingSpeed) && this.InHyperSpace)
		{
			this.Speed -= this.HyperDamping;
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}
		this.PlayClipAt(this.HyperSpaceFX, this.TFTransform.position);
		this.Speed = this.CruisingSpeed;
		this.InHyperSpace = false;
		// The transport takes its Tag only on arrival.
		this.tag = RuntimeServices.op_Addition(string.Empty, this.Tag);
		yield break;
	}

	public virtual void HyperspaceOut()
	{
		while (!(this.Speed >= this.HyperSpaceSpeed) && this.InHyperSpace)
		{
			this.Speed += 20f;
		}
		// Leaves the transport stopped, untagged and inactive.
		this.Speed = 0f;
		this.InHyperSpace = false;
		this.tag = string.Empty;
		this.gameObject.SetActive(false);
	}

	public virtual UnityEngine.AudioSource PlayClipAt(UnityEngine.Transform clip, UnityEngine.Vector3 pos)
	{
		SpawnPool spawnPool = PoolManager.Pools["Audio"];
		// Spawns the audio prefab from the Audio pool, plays it, and returns it to the pool after
		// the clip's length for reuse.
		UnityEngine.Transform transform = spawnPool.Spawn(clip.transform, pos, UnityEngine.Quaternion.identity);
		UnityEngine.AudioSource component = (UnityEngine.AudioSource)transform.GetComponent(typeof(UnityEngine.AudioSource));
		component.Play();
		spawnPool.Despawn(transform, component.clip.length);
		return component;
	}

	public virtual void Main()
	{
	}
}
