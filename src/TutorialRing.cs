/*
 * Marks one tutorial ring as passed when the player's proximity collider flies through it, but
 * only once every lower-numbered ring's flag on the shared Tutorial object is already true. A pass
 * sets this ring's flag, plays a pooled sound, swaps the ring's material and drops its "Ring" tag.
 * It also tags the next ring's HUD object "Ring", enables that object's HUDIndicator and refreshes
 * the SceneManager's off-screen arrows. The ring1 to ring8 flags on Tutorial are the state shared
 * by all rings. Ring 8 has no next ring and calls RingsComplete instead.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

[System.Serializable]
public class TutorialRing : MonoBehaviour
{
	/// <summary>
	/// Position in the sequence, 1 to 8; any other value matches no branch in OnTriggerEnter, so
	/// the ring can never be tripped.
	/// </summary>
	public int Ring;
	/// <summary>
	/// Set once on a successful pass and never cleared here, so each ring reacts at most once.
	/// </summary>
	public bool Tripped;
	public Tutorial TutorialCMD;
	public Transform RingSound;
	public HUDIndicator HUDIndicatorCMD;
	public SceneManager manager;
	public Material AltMat;
	public Renderer RingR;

	/// <summary>
	/// Resolves its collaborators by the object name "Tutorial" and the tag "sceneManager", so both
	/// must exist when the ring starts.
	/// </summary>
	public IEnumerator Start()
	{
		TutorialCMD = (Tutorial) GameObject.Find("Tutorial").GetComponent(typeof(Tutorial));
		HUDIndicatorCMD = (HUDIndicator) GetComponent(typeof(HUDIndicator));
		manager = (SceneManager) GameObject.FindGameObjectWithTag("sceneManager").GetComponent(typeof(SceneManager));
		RingR = (Renderer) GetComponentInChildren(typeof(Renderer));
		// Only ring 1 refreshes the arrows at startup, after a 0.1 s wait, so the refresh runs
		// once per scene rather than once per ring.
		yield return new WaitForSeconds(0.1f);
		if (Ring == 1)
		{
			manager.UpdateOffScreenArrows();
		}
	}

	/// <summary>
	/// Ignores the contact while time is paused, while the ring is inactive, when the player is
	/// dead, when the collider is not tagged PlayerProximity, or once the ring is tripped.
	/// </summary>
	public virtual void  OnTriggerEnter( Collider other )
	{
		// Always true, so each comparison against it is just a check that a flag is set.
		bool IAmOn = true;
		if (Time.timeScale <= 0)
		{
		}
		else if (gameObject.activeInHierarchy != IAmOn)
		{
		}
		else if (scriptXwingOpen.playerAlive && other.gameObject.tag=="PlayerProximity" && Tripped==false)
		{
			// Ring N needs flags 1 to N-1. For example, entering ring 3 before ring 2 does nothing
			// and leaves ring 3 untripped, so it still works once ring 2 has been passed.
			if (Ring == 1)
			{
				Tripped = true;
				TutorialCMD.ring1 = true;
				PlayClipAt(RingSound, gameObject.transform.position);
				RingR.material = AltMat;
				// The "Ring" tag moves to the next ring's HUD object and its HUDIndicator is
				// enabled before UpdateOffScreenArrows runs, so the refresh sees the new
				// assignment.
				gameObject.tag = "Untagged";
				// Target can be unset, so it is untagged only when present.
				if (HUDIndicatorCMD.Target!=null)
				{
					HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
				}
				TutorialCMD.ring2HUD.gameObject.tag = "Ring";
				((HUDIndicator) TutorialCMD.ring2HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
				manager.UpdateOffScreenArrows();
				// This ring's indicator clone and target lock are hidden; both must be assigned,
				// or the call throws after the flag has already been set.
				HUDIndicatorCMD.IndicatorClone.SetActive(false);
				HUDIndicatorCMD.HUDTargetLock.SetActive(false);
			}
			else if (Ring == 2)
			{
				// Same pass sequence as ring 1, gated on ring 1's flag.
				if (TutorialCMD.ring1 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring2 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring3HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring3HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 3)
			{
				if (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring3 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring4HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring4HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 4)
			{
				if (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn && TutorialCMD.ring3 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring4 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring5HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring5HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 5)
			{
				if (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn && TutorialCMD.ring3 == IAmOn && TutorialCMD.ring4 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring5 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring6HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring6HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 6)
			{
				if (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn && TutorialCMD.ring3 == IAmOn && TutorialCMD.ring4 == IAmOn && TutorialCMD.ring5 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring6 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring7HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring7HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 7)
			{
				if (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn && TutorialCMD.ring3 == IAmOn && TutorialCMD.ring4 == IAmOn && TutorialCMD.ring5 == IAmOn && TutorialCMD.ring6 == IAmOn)
				{
					Tripped = true;
					TutorialCMD.ring7 = true;
					PlayClipAt(RingSound, gameObject.transform.position);
					RingR.material = AltMat;
					gameObject.tag = "Untagged";
					if (HUDIndicatorCMD.Target!=null)
					{
						HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
					}
					TutorialCMD.ring8HUD.gameObject.tag = "Ring";
					((HUDIndicator) TutorialCMD.ring8HUD.gameObject.GetComponent(typeof(HUDIndicator))).enabled = true;
					manager.UpdateOffScreenArrows();
					HUDIndicatorCMD.IndicatorClone.SetActive(false);
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				}
			}
			else if (Ring == 8 && (TutorialCMD.ring1 == IAmOn && TutorialCMD.ring2 == IAmOn && TutorialCMD.ring3 == IAmOn && TutorialCMD.ring4 == IAmOn && TutorialCMD.ring5 == IAmOn && TutorialCMD.ring6 == IAmOn && TutorialCMD.ring7 == IAmOn))
			{
				// Ring 8 puts its prerequisite check in the branch condition itself, arms no next
				// ring, and calls RingsComplete last, after its own flag is set.
				Tripped = true;
				TutorialCMD.ring8 = true;
				PlayClipAt(RingSound, gameObject.transform.position);
				RingR.material = AltMat;
				gameObject.tag = "Untagged";
				if (HUDIndicatorCMD.Target!=null)
				{
					HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
				}
				manager.UpdateOffScreenArrows();
				HUDIndicatorCMD.IndicatorClone.SetActive(false);
				HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				TutorialCMD.RingsComplete();
			}
		}
	}

	/// <summary>
	/// Takes a prefab Transform rather than an AudioClip. It spawns the prefab from the "Audio"
	/// pool at pos, plays the prefab's AudioSource, and schedules the despawn after the clip's
	/// length in seconds, so the sound finishes before the instance returns to the pool.
	/// </summary>
	public virtual AudioSource PlayClipAt( Transform clip, Vector3 pos )
	{
		Transform t = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource asource = (AudioSource) t.GetComponent(typeof(AudioSource));
		asource.Play();
		PoolManager.Pools["Audio"].Despawn(t, asource.clip.length);
		return asource;
	}
	public virtual void Main() {}
}
