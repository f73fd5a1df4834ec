/*
 * On start, sets scene-wide physics gravity to GravityNumber along the y axis.
 */
using UnityEngine;
[System.Serializable]
public class scriptGravity : MonoBehaviour {
    public float GravityNumber = -9.81f;
    public void Start() {
        Physics.gravity = new Vector3 (0, GravityNumber, 0);
    }

    public void Main(){}
}
