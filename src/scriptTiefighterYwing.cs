/*
 * A TIE fighter of Level 3 that hunts the escorted Y-wing bombers. It turns toward YwingTarget at
 * turnSpeed while flying ahead at speed, and fires a bolt from LaserSocket every fireRate seconds
 * while the target is within fireDistance and fireAngle degrees of its nose. Once its Y-wing is
 * gone (scriptLevel3Ywing clears YwingAlive) it goes after the player instead. While playerAlive
 * is false (the player ship clears it on death and sets it on respawn) it holds its fire. Player
 * bolts ("RedLasers") take 10 from its shield and a ram ("Player" or "Xwing") destroys it; then it
 * leaves ExplodedTie, scores, and reports the kill to the SceneManager on managerObject.
 */
using UnityEngine;

[System.Serializable]
public class scriptTiefighterYwing : MonoBehaviour {
	public bool playerAlive = true;
	public bool YwingAlive = true;
	public Transform YwingTarget;
	public Transform Player;
	public Transform Laser;
	public Transform LaserSocket;
	public AudioClip LaserSound;
	public Transform ExplodedTie;
	public Transform damageFX;
	public AudioClip damageFXAudio;
	public GameObject managerObject;
	public int shield = 30;
	public float speed = 18.0f;
	public float turnSpeed = 1.5f;
	public float fireDistance = 120.0f;
	public float fireAngle = 10.0f;
	public float fireRate = 0.5f;

	private bool exploded;
	private float nextFire;
	private Transform TTransform;

	public virtual void Awake () {
		TTransform = transform;
	}

	public virtual void Start () {
		if (!Player) {
			GameObject player = GameObject.FindWithTag("Player");
			if (player)
				Player = player.transform;
		}
	}

	public virtual void Update () {
		if (Time.timeScale <= 0 || exploded)
			return;
		Transform target = (YwingAlive && YwingTarget) ? YwingTarget : Player;
		if (target) {
			Vector3 toTarget = target.position - TTransform.position;
			if (toTarget != Vector3.zero)
				TTransform.rotation = Quaternion.Slerp(TTransform.rotation, Quaternion.LookRotation(toTarget), Time.deltaTime * turnSpeed);
			if (playerAlive && Time.time > nextFire && toTarget.magnitude < fireDistance && Vector3.Angle(TTransform.forward, toTarget) < fireAngle) {
				nextFire = Time.time + fireRate;
				Instantiate(Laser, LaserSocket.position, LaserSocket.rotation);
				if (LaserSound)
					AudioSource.PlayClipAtPoint(LaserSound, TTransform.position);
			}
		}
		TTransform.Translate(Vector3.forward * speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (exploded)
			return;
		if (other.gameObject.tag == "RedLasers") {
			if (damageFX) {
				Instantiate(damageFX, TTransform.position, TTransform.rotation);
				AudioSource.PlayClipAtPoint(damageFXAudio, TTransform.position);
			}
			shield -= 10;
			if (shield <= 0)
				Explode();
		}
		if (other.gameObject.tag == "Player" || other.gameObject.tag == "Xwing")
			Explode();
	}

	public virtual void Explode () {
		exploded = true;
		if (ExplodedTie)
			Instantiate(ExplodedTie, TTransform.position, TTransform.rotation);
		SceneManager.AddScore();
		if (managerObject)
			((SceneManager)managerObject.GetComponent(typeof(SceneManager))).YwingTFKilled();
		gameObject.SetActive(false);
	}
}
