/*
 * Plays a random pooled explosion and a pooled sound with random pitch whenever the object is
 * enabled, then returns both the effect and this object to the "Explosion" pool. Start caches the
 * player transform and the player command script from the MissionManager object. If the player is
 * closer than MinimumDist, the player's camera gets a rumble. Explosion and Times are parallel
 * arrays: one random index picks both the effect and how long to wait before despawning.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class scriptEXPTie : MonoBehaviour {
    public Transform[] Explosion;
    public Transform[] ExplosionAudio;
    public float[] Times;
    public float ApitchLow = 1;
    public float ApitchHigh = 1;
    public int SoundDist = 50;
    public scriptXwingOpen PlayerCMD;
    public int MinimumDist = 500;
    public Transform Player;
    public void Start(){
        var MissTie = GameObject.Find("MissionManager").GetComponent(typeof(MissionManager)) as MissionManager;
        PlayerCMD = MissTie.PlayerCMD;
        Player = MissTie.PlayerObject.transform;
    }
    public void OnEnable () {
        StartCoroutine(Explode());
    }
    /// <summary>
    /// The index is drawn from Explosion's length but is also used on Times, so Times needs at
    /// least as many entries as Explosion.
    /// </summary>
    public IEnumerator Explode () {
        var GetExplosion = Random.Range(0, Explosion.Length);
        var myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Explosion[GetExplosion].transform, transform.position, transform.rotation);
        PlayClipAt(ExplosionAudio[Random.Range(0,ExplosionAudio.Length)],transform.position);	
        // OnEnable can run before Start on first activation, so Player and PlayerCMD may still be
        // null here, and the shake is then skipped.
        if (Player != null) {		
            var MyXplode = (Vector3.Distance(Player.position, transform.position));
            if (MyXplode < MinimumDist) {
                if (PlayerCMD != null) {
                    PlayerCMD.CamScript.rumble = 0.5f;
                }
            }
        }
        yield return new WaitForSeconds(Times[GetExplosion]);
        PathologicalGames.PoolManager.Pools["Explosion"].Despawn(myInstance);
        PathologicalGames.PoolManager.Pools["Explosion"].Despawn(transform);
    }
    public AudioSource PlayClipAt (Transform clip, Vector3 pos) {
        var tempGO = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        var aSource = tempGO.GetComponent(typeof(AudioSource)) as AudioSource;
        aSource.audio.pitch = Random.Range(ApitchLow, ApitchHigh);
        aSource.minDistance = SoundDist;
        aSource.panLevel = 0.75f;
        aSource.Play();
        // The audio object goes back to the pool after the clip's length scaled by its pitch, so
        // the sound plays through before the object is reused.
        PathologicalGames.PoolManager.Pools["Audio"].Despawn(tempGO, aSource.clip.length / aSource.pitch);
        return aSource;
    }

    public void Main(){}
}
