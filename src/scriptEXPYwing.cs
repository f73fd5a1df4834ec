/*
 * On start, creates an explosion and a one-shot sound at this position, then destroys its own game
 * object after four seconds; the spawned explosion is not destroyed here.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class scriptEXPYwing : MonoBehaviour {
    public Transform Explosion;
    public AudioClip ExplosionAudio;
    public IEnumerator Start(){
        Instantiate(Explosion, transform.position, transform.rotation);
        AudioSource.PlayClipAtPoint(ExplosionAudio,transform.position);
        yield return new WaitForSeconds (4);
        Destroy(transform.gameObject);
    }

    public void Main(){}
}
