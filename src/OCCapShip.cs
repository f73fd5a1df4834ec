/*
 * Blows up a pooled ship in a chain. After LifeSpan seconds, or on touching anything outside the
 * skipped tags, it spawns one pooled explosion per DestructPoints entry, delay seconds apart. It
 * then resets and returns to the enemy pool. The exploding flag keeps the chain from starting
 * twice.
 */
using UnityEngine;

[System.Serializable]
public class OCCapShip : MonoBehaviour
{
    public Transform ExplodedTieF;
    public Transform[] DestructPoints;
    Transform MissileTransform;
    public float CurrentLife = 0;
    public int LifeSpan = 4;
    public bool exploding;
    public bool MultiEXP;
    public Transform myInstance;
    public int count;
    public float delay = 1f;
    public bool ExplodeOnContact = true;
    public bool DespawnIt = true;

    public virtual void Awake()
    {
        MissileTransform = transform;
    }

    public virtual void Update()
    {
        CurrentLife += Time.deltaTime;
        if (CurrentLife >= LifeSpan && !exploding)
        {
            exploding = true;
            // With three destruct points and delay 1, explosions spawn at 0.1, 1.1 and 2.1 s, and
            // Reset runs after the last.
            InvokeRepeating("EXP", 0.1f, delay);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Enemy" || other.gameObject.tag == "ProximityActivationSensor" || other.gameObject.tag == "Boundary" || other.gameObject.tag == "Debris") return;
        if (!exploding && ExplodeOnContact)
        {
            exploding = true;
            InvokeRepeating("EXP", 0.1f, delay);
        }
    }

    public virtual void EXP()
    {
        myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(ExplodedTieF.transform, DestructPoints[count].position, DestructPoints[count].rotation);
        count++;
        if (count >= DestructPoints.Length)
        {
            CancelInvoke("EXP");
            Reset();
        }
    }

    /// <summary>
    /// Clearing CurrentLife, count and exploding lets a reused ship run the chain again. With
    /// DespawnIt false the ship stays in play and explodes again after another LifeSpan.
    /// </summary>
    public virtual void Reset()
    {
        MissileTransform.position = new Vector3(0f, 0f, -100000f);
        CurrentLife = 0;
        count = 0;
        if (DespawnIt) PathologicalGames.PoolManager.Pools["Enemy"].Despawn(transform);
        exploding = false;
    }
}
