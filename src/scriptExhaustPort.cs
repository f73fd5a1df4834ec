/*
 * Runs a timed sequence on start. After one second it plays the ObiWan clip, turns on ProtonTorp
 * in the scriptXwingTrench found on the "Xwing"-tagged object, and spawns PortDist at its socket.
 * One second later it calls Destroy on the M5Music object's script and spawns the alert and music
 * objects here. Both tagged objects must exist when their lookups run.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class scriptExhaustPort : MonoBehaviour {
    public AudioClip ObiWan;
    public GameObject XwingObject;
    public Transform ProtonTorpAlert;
    public Transform ObiWanMusic;
    public Transform PortDist;
    public Transform PortDistSocket;
    public IEnumerator Start(){
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(ObiWan, transform.position);
        var XwingObject = GameObject.FindWithTag("Xwing");
        var Xwing = XwingObject.GetComponent(typeof(scriptXwingTrench)) as scriptXwingTrench;
        Xwing.ProtonTorp = true;
        Instantiate(PortDist, PortDistSocket.position, PortDistSocket.rotation);
        yield return new WaitForSeconds(1);
        var M5MusicObject = GameObject.FindWithTag("M5Music");
        var Music = M5MusicObject.GetComponent(typeof(scriptM5Music)) as scriptM5Music;
        Music.Destroy();
        Instantiate(ProtonTorpAlert, transform.position, transform.rotation);
        Instantiate(ObiWanMusic, transform.position, transform.rotation);
    }

    public void Main(){}
}
