/*
 * Spins this object about its local y axis; one turn per minute is 6 degrees per second, so 60 rpm
 * gives 360 per second.
 */
using System;
[Serializable]
public class scriptRotationLoop : UnityEngine.MonoBehaviour
{
	public float rotationsPerMinute;

	private UnityEngine.Transform xform;

	public scriptRotationLoop()
	{
		this.rotationsPerMinute = 60f;
	}

	public virtual void Start()
	{
		this.xform = this.transform;
	}

	public virtual void LateUpdate()
	{
		this.xform.Rotate(0f, 6f * this.rotationsPerMinute * UnityEngine.Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}
