/*
 * Moves a projectile forward and plays its launch sound once. On touching an object tagged
 * ExhaustPortBlow it calls Win on the SceneManager held by managerObject and destroys itself.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class scriptProtonTorpedo : UnityEngine.MonoBehaviour
{
	public float redlaserSpeed;

	public float redlaserAliveTime;

	public UnityEngine.GameObject managerObject;

	public UnityEngine.AudioClip ProtonTorpedoAudio;

	public scriptProtonTorpedo()
	{
		this.redlaserSpeed = 10f;
		this.redlaserAliveTime = 6f;
	}

	public virtual void Start()
	{
		UnityEngine.AudioSource.PlayClipAtPoint(this.ProtonTorpedoAudio, this.transform.position);
	}

	public virtual void Update()
	{
		// Moves along local z at redlaserSpeed × 5 per second; the default 10 gives 50 units per
		// second.
		this.transform.Translate(0f, 0f, this.redlaserSpeed * UnityEngine.Time.deltaTime * 5f);
		UnityEngine.Object.Destroy(this.gameObject, this.redlaserAliveTime);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (RuntimeServices.EqualityOperator(other.gameObject.tag, "ExhaustPortBlow"))
		{
			SceneManager component = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
			component.Win();
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
