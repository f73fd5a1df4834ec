/*
 * Drives a pooled wreck of the player's craft. On each enable it plays a sound, takes the player's
 * current speed and starts smoke every 0.05 seconds. On each frame it flies forward, sinks and
 * rolls. Touching a collider outside the player's own tags, or reaching LifeSpan seconds, calls
 * Reset, which spawns the explosion, stops the smoke and returns the object to the pool.
 */
using UnityEngine;
using PathologicalGames;

[System.Serializable]
public class OutOfControl : MonoBehaviour
{
    public float Speed;
    public Transform ExplodedPlayer;
    public Transform OutOfControlSound;
    public float CurrentLife;
    public int LifeSpan;
    public bool exploding;
    public ParticleEmitter SmokeEmitter;
    public GameObject PlayerObject;
    public scriptXwingOpen Playerscript;
    Transform MissileTransform;

    public OutOfControl()
    {
        Speed = 25;
        LifeSpan = 4;
    }

    public new virtual void Awake()
    {
        MissileTransform = transform;
        // Smoke comes from one shared emitter found by tag; its automatic emission is turned off,
        // and EmitSmoke moves it and emits single particles.
        GameObject EmitterSource = GameObject.FindGameObjectWithTag("BlackSmoke");
        SmokeEmitter = (ParticleEmitter) EmitterSource.GetComponent(typeof(ParticleEmitter));
        SmokeEmitter.emit = false;
        {
            PlayerObject = GameObject.FindWithTag("Player");
            Playerscript = (scriptXwingOpen) PlayerObject.GetComponent(typeof(scriptXwingOpen));
        }
    }

    public new virtual void OnEnable()
    {
        PlayerOutOfControl();
    }

    public new virtual void Update()
    {
        CurrentLife += Time.deltaTime;
        if (CurrentLife >= LifeSpan && !exploding)
            Reset();
        // The wreck moves along its local forward axis and sinks 5 units per second in world Y. It
        // then rolls at 12 degrees per second per unit of Speed, which is 300 degrees per second
        // at 25.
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
        // Contact with the player, its cockpit or a proximity sensor is ignored, so only other
        // colliders set off the explosion.
        if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Cockpit") || other.gameObject.CompareTag("ProximityActivationSensor"))
            return;
        if (!exploding)
            Reset();
    }

    public new virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Cockpit") || other.gameObject.CompareTag("ProximityActivationSensor"))
            return;
        if (!exploding)
            Reset();
    }

    public virtual void Reset()
    {
        exploding = true;
        // The explosion is spawned before the wreck is moved away, so it appears where the wreck
        // was.
        PoolManager.Pools["Player"].Spawn(ExplodedPlayer.transform, MissileTransform.position, MissileTransform.rotation);
        MissileTransform.position = new Vector3(0, 0, -100000);
        Playerscript.CamScript.rumble = 0.5f;
        // Clearing the age lets the next enable of this pooled object live a full LifeSpan.
        CurrentLife = 0;
        exploding = false;
        CancelInvoke("EmitSmoke");
        PoolManager.Pools["Player"].Despawn(transform);
        active = false;
    }

    public virtual void PlayerOutOfControl()
    {
        PlayClipAt(OutOfControlSound, MissileTransform.position);
        Speed = Playerscript.playerSpeed;
        InvokeRepeating("EmitSmoke", 0.05f, 0.05f);
        // Slow craft fall faster: a player speed of 12 becomes 24, while a speed of 20 or more is
        // kept.
        if (!(Speed >= 20))
            Speed *= 2;
    }

    public virtual void EmitSmoke()
    {
        SmokeEmitter.transform.position = MissileTransform.position;
        SmokeEmitter.Emit(1);
    }

    public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
    {
        Transform instance = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        AudioSource aSource = (AudioSource) instance.GetComponent(typeof(AudioSource));
        aSource.Play();
        PoolManager.Pools["Audio"].Despawn(instance, aSource.clip.length);
        return aSource;
    }
}
