/*
 * On enable, spawns a random pooled explosion effect and a random pooled sound at this object's
 * position. It then waits the matching entry of Times, despawns the effect, returns this object to
 * the "Player" pool and deactivates it. Explosion and Times share one index, so Times must be at
 * least as long as Explosion.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class scriptEXPXwing : MonoBehaviour {
    public Transform[] Explosion;
    public Transform[] ExplosionAudio;
    public float[] Times;
    public void OnEnable () {
        StartCoroutine(BlowUp());
    }
    public IEnumerator BlowUp () {
        var GetExplosion = Random.Range(0, Explosion.Length);
        var myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Explosion[GetExplosion].transform, transform.position, transform.rotation);
        PlayClipAt(ExplosionAudio[Random.Range(0,ExplosionAudio.Length)],transform.position);
        yield return new WaitForSeconds(Times[GetExplosion]);
        PathologicalGames.PoolManager.Pools["Explosion"].Despawn(myInstance);
        PathologicalGames.PoolManager.Pools["Player"].Despawn(transform);
        transform.active = false;
    }
    /// <summary>
    /// Plays the pooled sound with whatever settings its prefab carries, and despawns it once the
    /// clip's length has passed.
    /// </summary>
    public AudioSource PlayClipAt (Transform clip, Vector3 pos) {
        var tempGO = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        var aSource = tempGO.GetComponent(typeof(AudioSource)) as AudioSource;
        aSource.Play();
        PathologicalGames.PoolManager.Pools["Audio"].Despawn(tempGO, aSource.clip.length);
        return aSource;
    }

    public void Main(){}
}
