/*
 * Runs the same out-of-control wreck behaviour for an enemy craft. On enable it plays a sound,
 * starts smoke every 0.05 seconds and doubles a Speed below 20; on each frame it advances, sinks 5
 * units per second and rolls. A collider that is not an enemy, proximity sensor or boundary, or
 * reaching LifeSpan seconds, triggers Reset. Reset spawns the explosion from the Explosion pool
 * and despawns into the Enemy pool.
 */
using UnityEngine;
using PathologicalGames;

[System.Serializable]
public class OutOfControlEnemy : MonoBehaviour
{
    public float Speed;
    public Transform ExplodedTieF;
    public Transform OutOfControlSound;
    public float CurrentLife;
    public int LifeSpan;
    public bool exploding;
    public ParticleEmitter SmokeEmitter;
    Transform MissileTransform;

    public OutOfControlEnemy()
    {
        Speed = 25;
        LifeSpan = 4;
    }

    public new virtual void Awake()
    {
        MissileTransform = transform;
        GameObject EmitterSource = GameObject.FindGameObjectWithTag("BlackSmoke");
        SmokeEmitter = (ParticleEmitter) EmitterSource.GetComponent(typeof(ParticleEmitter));
        SmokeEmitter.emit = false;
    }

    public new virtual void OnEnable()
    {
        EnemyOutOfControl();
    }

    public new virtual void Update()
    {
        CurrentLife += Time.deltaTime;
        // CurrentLife counts seconds since enable; with LifeSpan 4 the wreck explodes after 4
        // seconds if it hits nothing.
        if (CurrentLife >= LifeSpan && !exploding)
            Reset();
        MissileTransform.Translate(Vector3.forward * Speed * Time.deltaTime);
        {
            float newY = MissileTransform.position.y - 5 * Time.deltaTime;
            Vector3 position = MissileTransform.position;
            position.y = newY;
            MissileTransform.position = position;
        }
        MissileTransform.Rotate(Vector3.forward * (Speed * 12) * Time.deltaTime);
    }

    public new virtual void OnTriggerEnter(Collider other)
    {
        // Contact with other enemies, proximity sensors and the boundary is ignored; anything else
        // ends the wreck.
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Enemy" || other.gameObject.tag == "ProximityActivationSensor" || other.gameObject.tag == "Boundary")
            return;
        if (!exploding)
            Reset();
    }

    public new virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Enemy" || other.gameObject.tag == "ProximityActivationSensor" || other.gameObject.tag == "Boundary")
            return;
        if (!exploding)
            Reset();
    }

    public virtual void Reset()
    {
        exploding = true;
        PoolManager.Pools["Explosion"].Spawn(ExplodedTieF.transform, MissileTransform.position, MissileTransform.rotation);
        MissileTransform.position = new Vector3(0, 0, -100000);
        CurrentLife = 0;
        exploding = false;
        // Stops the repeating EmitSmoke started in EnemyOutOfControl.
        CancelInvoke("EmitSmoke");
        PoolManager.Pools["Enemy"].Despawn(transform);
    }

    public virtual void EmitSmoke()
    {
        SmokeEmitter.transform.position = MissileTransform.position;
        SmokeEmitter.Emit(1);
    }

    public virtual void EnemyOutOfControl()
    {
        PlayClipAt(OutOfControlSound, MissileTransform.position);
        InvokeRepeating("EmitSmoke", 0.05f, 0.05f);
        // Speed keeps its value between enables of the same instance, so a Speed of 8 becomes 16
        // and then 32 on the next enable; the default 25 is never doubled.
        if (!(Speed >= 20))
            Speed *= 2;
    }

    public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
    {
        Transform instance = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        AudioSource aSource = (AudioSource) instance.GetComponent(typeof(AudioSource));
        aSource.Play();
        // The pooled audio object is returned after the clip's length, so the sound can finish
        // first.
        PoolManager.Pools["Audio"].Despawn(instance, aSource.clip.length);
        return aSource;
    }
}
