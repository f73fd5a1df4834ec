/*
 * Start detaches the launcher's single missile, finds the targeting script, scene manager and
 * player, and schedules MissileLock. Each lock picks a random tagged object. If it is in range and
 * a random roll passes, the launcher fires unless the target is a dead player. Firing reuses the
 * missile only while it is inactive. It also shows the missile alert only for a player target
 * outside attract mode.
 */
using System;
using UnityEngine;

public class MissileLauncherASII : MonoBehaviour {

    public Transform Missle1;

    public Transform MissileSound;

    public Transform target;

    public int MissileFireDistance = 200;

    public scriptEnemyTargeting Targeting;

    public float TFshoot = 1.0f;

    private Transform TFTransform;

    public SceneManager manager;

    public Transform Player;

    public scriptXwingOpen PlayerCMD;

    public void Start() {
        TFTransform = transform;
        // The missile is unparented so its flight doesn't follow the launcher's movement.
        Missle1.transform.parent = null;
        this.Targeting = (scriptEnemyTargeting) this.GetComponent(typeof(scriptEnemyTargeting));
        // The repeat interval, between 1 and 3 seconds, is drawn once here. The first lock happens
        // after 1 second.
        InvokeRepeating("MissileLock",1f,UnityEngine.Random.Range(1f,3f));
        manager = (SceneManager)GameObject.FindGameObjectWithTag("sceneManager").GetComponent(typeof(SceneManager));
        Player = GameObject.FindWithTag("Player").transform;
        PlayerCMD = (scriptXwingOpen)Player.gameObject.GetComponent(typeof(scriptXwingOpen));
    }

    public virtual Transform GetRandomSnubTarget() {
        GameObject gameobject = this.Targeting.gameObjectsWithMyTags[UnityEngine.Random.Range(0,this.Targeting.gameObjectsWithMyTags.Length)];
        return gameobject.transform;
    }

    public virtual void MissileLock() {
        bool wasCaughtOnAttactMode = true;
        target = GetRandomSnubTarget();
        if (target != null && Time.timeScale > 0f) {
            // Squared lengths avoid a square root. A range of 200 compares against 40000. With
            // TFshoot 1, the roll passes about one time in five.
            if ((TFTransform.position - target.position).sqrMagnitude < MissileFireDistance * MissileFireDistance && UnityEngine.Random.Range(0,5.0f) <= TFshoot) {
                if (target == Player && scriptXwingOpen.playerAlive == wasCaughtOnAttactMode) {
                    FireMissile();
                }
                else if (target != Player) {
                    FireMissile();
                }
            }
        }
    }

    public virtual void FireMissile() {
        // There is one missile per launcher, so while it is in flight, further locks fire nothing.
        if(!Missle1.active) {
	        scriptHomingMissleEnemy missile = (scriptHomingMissleEnemy) Missle1.GetComponent(typeof(scriptHomingMissleEnemy));
	        missile.Target = target.gameObject;
	        Missle1.transform.position = TFTransform.position;
	        Missle1.transform.rotation = TFTransform.rotation;
	        Missle1.active = true;
	        if (target.gameObject.tag == "Player" && !manager.AttractMode) {
	            missile.MissileAlert.SetActive(true);
	            missile.MissileAlertOn();
	        }
	        else {
	            missile.MissileAlert.SetActive(false);
	            missile.MissileAlertOff();
	        }
	        this.PlayClipAt(MissileSound, this.TFTransform.position);
    	}
    }

    public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos) {
        Transform transform = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        AudioSource component = (AudioSource) transform.GetComponent(typeof(AudioSource));
        component.Play();
        // The sound object goes back to the Audio pool once its clip has finished playing.
        PathologicalGames.PoolManager.Pools["Audio"].Despawn(transform, component.clip.length);
        return component;
    }
}
