/*
 * Slides this object toward negative world z at 200 units per second until its z drops below 1,
 * spinning it about its own y axis at −20.5 degrees per second.
 */
using System;
[Serializable]
public class scriptRebelLogo : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform YavinTransform;

	public scriptRebelLogo()
	{
	}

	public virtual void Awake()
	{
		this.YavinTransform = this.transform;
	}

	public virtual void Update()
	{
		if (!(this.YavinTransform.position.z < 1f))
		{
			this.YavinTransform.Translate(UnityEngine.Vector3.back * 200f * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
		}
		this.YavinTransform.Rotate(0f, -20.5f * UnityEngine.Time.deltaTime, 0f, UnityEngine.Space.Self);
	}

	public virtual void Main()
	{
	}
}
