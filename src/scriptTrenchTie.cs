/*
 * A TIE fighter on the ship's tail in the trench. It keeps distance units behind the ship, drifts
 * after its x and y at followSpeed, and fires a bolt from LaserSocket every fireRate seconds,
 * give or take half, while playerAlive. The ship script clears playerAlive while the player is
 * dead, so the fighter holds its fire, and sets it again on respawn. Without a Player set, the
 * ship is found by its "Xwing" tag.
 */
using UnityEngine;

[System.Serializable]
public class scriptTrenchTie : MonoBehaviour {
	public bool playerAlive = true;
	public Transform Player;
	public Transform Laser;
	public Transform LaserSocket;
	public AudioClip LaserSound;
	public float distance = 12.0f;
	public float followSpeed = 1.0f;
	public float fireRate = 1.5f;

	private float nextFire;

	public virtual void Start () {
		if (!Player) {
			GameObject ship = GameObject.FindWithTag("Xwing");
			if (ship)
				Player = ship.transform;
		}
		nextFire = Time.time + fireRate;
	}

	public virtual void Update () {
		if (Time.timeScale <= 0 || !Player)
			return;
		Vector3 wanted = Player.position - Vector3.forward * distance;
		transform.position = Vector3.Lerp(transform.position, wanted, Time.deltaTime * followSpeed);
		if (playerAlive && Time.time > nextFire) {
			nextFire = Time.time + Random.Range(fireRate * 0.5f, fireRate * 1.5f);
			Fire();
		}
	}

	public virtual void Fire () {
		Instantiate(Laser, LaserSocket.position, LaserSocket.rotation);
		if (LaserSound)
			AudioSource.PlayClipAtPoint(LaserSound, transform.position);
	}
}
