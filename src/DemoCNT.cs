/*
 * Turns the object named _Player from the Horizontal and Vertical input axes and keeps
 * Background_Camera's rotation equal to the player's, while OnGUI draws the key help. Start must
 * find both objects by name before Update runs, and Start throws if either one is missing.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoCNT : MonoBehaviour
{
    private Transform BGC;
    private Transform Player;
    public Vector2 speed;

    public DemoCNT()
    {
        speed = new Vector2(50f, 50f);
    }

    public virtual void Start()
    {
        Player = GameObject.Find("_Player").transform;
        BGC = GameObject.Find("Background_Camera").transform;
    }

    public virtual void Update()
    {
        float deltaTime = Time.smoothDeltaTime;
        // Horizontal drives rotation about Y and Vertical drives rotation about X, in degrees per
        // second. For example, axis 1, speed 50 and delta 0.02 give 1 degree.
        float yaw = Input.GetAxis("Horizontal") * speed.x * deltaTime;
        float z = Input.GetAxis("Vertical") * speed.y * deltaTime;
        Player.Rotate(new Vector3(z, yaw, 0f));
        BGC.rotation = Player.rotation;
    }

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(10f, 10f, 300f, 300f), " E : Closest Hostile \n R : Next Hostile \n F : Previous Hostile \n \n T : Next target \n Y : Previous target \n U : Closest target \n \n M : Next SubComponent Target \n N: Previous SubComponent Target \n \n B: Clear SubComponent Target  \n C : Clear target \n \n L : Display Target Scrolling List \n H: Display Only Hostile Contacts \n \n Z : Switch 3D <--> 2D Radar \n X : Toggle Target Indicators");
        GUI.Label(new Rect(10f, 350f, 300f, 300f), " A : Rotate left \n D : Rotate Right \n S : Rotate Up \n W : Rotate Down");
        // Anchored 100 pixels left of the bottom-right corner and 20 pixels above it.
        GUI.Label(new Rect(Screen.width - 100, Screen.height - 20, 300f, 300f), " Version 1.1.9a");
    }
}
