/*
 * Moves a laser bolt forward at 160 units per second. It removes the bolt on hitting a deflection
 * tower, a trench bar, or the "Xwing"-tagged player while that player is alive.
 */
using UnityEngine;
[System.Serializable]
public class scriptGreenTurboLaser : MonoBehaviour {
    public float greenlaserAliveTime = 2f;
    public bool playerAlive = true;
    private Transform TLaserTransform;
    public void Awake () {
        TLaserTransform=transform;
    }
    public void Update (){
        TLaserTransform.Translate(0, 0, 160 * Time.deltaTime);
        // Every frame schedules destruction greenlaserAliveTime later, and the earliest scheduled
        // call removes the bolt, so it lives about that long from its first frame.
        Destroy(gameObject,greenlaserAliveTime);
    }
    public void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Xwing") {
            // Level4 and Level5 read the trench script's static alive flag, and any other scene
            // reads the open-space one; a bolt that hits a dead player keeps flying.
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
        if (other.gameObject.tag == "DeflectionTower") {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "TrenchBar") {
            Destroy(gameObject);
        }
    }

    public void Main(){}
}
