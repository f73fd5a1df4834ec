/*
 * Scrolls this object toward negative z at 20 units per second while the trench player is alive;
 * once it reaches z = -36 it may be sent back to z = 80.
 */
using UnityEngine;
[System.Serializable]
public class scriptExhaustPortMove : MonoBehaviour {
    public bool playerAlive = true;
    public void Start(){
    }
    public void Update (){
        var Xwing1Object = GameObject.FindWithTag("Xwing");
        var Xwing1 = Xwing1Object.GetComponent(typeof(scriptXwingTrench)) as scriptXwingTrench;
        playerAlive = scriptXwingTrench.playerAlive;
        if (playerAlive){
            transform.Translate(Vector3.back * Time.deltaTime * 20);	
            if ((transform.position.z) <= -36) {
                ResetTrenchTurret();
            }
        }
    }
    public void ResetTrenchTurret () {
        // This check runs on every frame the object stays past -36. A value in 0 to 10 is at or
        // under 0.02 with about a 0.2% chance, so the jump back takes around 500 frames on
        // average.
        if (Random.Range(0f, 10f) <= 0.02f) {
            var Change = 80f;
            var newPosition = transform.position;
            var newZ = Change;
            newPosition.z = newZ;
            transform.position = newPosition;
        }
    }

    public void Main(){}
}
