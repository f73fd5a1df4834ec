/*
 * Moves a laser bolt forward at LaserSpeed while the game is unpaused. It removes the bolt when it
 * hits the surface, a turbo-laser, any "Xwing"-tagged object, or a "Player"-tagged object whose
 * player is alive.
 */
using UnityEngine;
[System.Serializable]
public class scriptGreenlaserFlat2 : MonoBehaviour {
    private Transform RLaserTransform;
    public bool playerAlive;
    public float LaserSpeed = 100;
    public void Awake () {
        RLaserTransform=transform;
    }
    public void Update () {	
        // Each unpaused frame schedules destruction three seconds out; the earliest scheduled call
        // removes the bolt.
        if(Time.timeScale > 0){
            RLaserTransform.Translate(0, 0, LaserSpeed * Time.deltaTime);
            Destroy(gameObject,3);
        }	
    }
    public void OnTriggerEnter (Collider other) {
        if(Time.timeScale > 0){
            if (other.gameObject.tag == "Player") {
                // The alive flag comes from the trench script in Level4 and Level5 and from the
                // open-space script elsewhere; when the player is dead the bolt passes through.
                if (Application.loadedLevelName == "Level4") {
                    playerAlive = scriptXwingTrench.playerAlive;
                } else if (Application.loadedLevelName == "Level5") {
                    playerAlive = scriptXwingTrench.playerAlive;
                } else {
                    playerAlive = scriptXwingOpen.playerAlive;
                }
                if (playerAlive) {
                    Destroy(gameObject);
                }
            }
            if (other.gameObject.tag == "DStarSurface") {
                Destroy(gameObject);
            }
            if (other.gameObject.tag == "DSTurboLaser") {
                Destroy(gameObject);
            }
            // Hits on "Xwing"-tagged objects remove the bolt without any alive check.
            if (other.gameObject.tag == "Xwing") {
                Destroy(gameObject);
            }
        }
    }

    public void Main(){}
}
