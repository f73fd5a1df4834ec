/*
 * Moves a pooled bullet forward each frame and removes it through Spawner.Destroy once lifeTime
 * seconds pass or its dist budget drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class SimpleBullet : MonoBehaviour
{
    public float speed;
    public float lifeTime;
    public float dist;
    private float spawnTime;
    private float remaining;
    private Transform tr;

    public SimpleBullet()
    {
        speed = 10;
        lifeTime = 0.5f;
        dist = 10000;
    }

    public virtual void OnEnable()
    {
        // The spawn time is reset on every enable, so a reused pooled bullet gets a fresh
        // lifetime.
        tr = transform;
        spawnTime = Time.time;
        remaining = dist;
    }
		
    public virtual void Update()
    {
        tr.position = tr.position + tr.forward * speed * Time.deltaTime;
        remaining -= speed * Time.deltaTime;
        // With the defaults (speed 10, lifeTime 0.5) the time limit ends the bullet after about 5
        // units, long before dist runs out.
        if (!(Time.time > spawnTime + lifeTime || !(remaining >= 0))) return;
            Spawner.Destroy(gameObject);
    }

    public virtual void Main() {}
}
