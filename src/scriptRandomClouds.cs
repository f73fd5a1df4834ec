/*
 * Scatters CloudAmount copies of three cloud prefabs around this object at start, each picked at
 * random, placed at a random horizontal offset and height, parented here and scaled to size. With
 * Asteroid set, each copy gets a fully random rotation instead of a turn about the vertical axis
 * only.
 */
using System;
[Serializable]
public class scriptRandomClouds : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] go;

	public UnityEngine.GameObject Cloud1;

	public UnityEngine.GameObject Cloud2;

	public UnityEngine.GameObject Cloud3;

	public int amount;

	public int CloudAmount;

	public int diameter;

	public int floor;

	public int ceiling;

	public float size;

	public bool Asteroid;

	public scriptRandomClouds()
	{
		this.go = new UnityEngine.GameObject[3];
		this.amount = 5;
		this.CloudAmount = 3;
		this.floor = 125;
		this.ceiling = 300;
		this.size = 0.001f;
	}

	public virtual void Start()
	{
		this.go[0] = this.Cloud1;
		this.go[1] = this.Cloud2;
		this.go[2] = this.Cloud3;
		// amount is reset so the loop count comes from CloudAmount alone.
		this.amount = 0;
		while (this.amount < this.CloudAmount)
		{
			this.CreateCloud();
			this.amount++;
		}
	}

	public virtual void CreateCloud()
	{
		UnityEngine.Vector3 a = UnityEngine.Random.insideUnitSphere * (float)this.diameter;
		UnityEngine.Quaternion quaternion;
		if (!this.Asteroid)
		{
			quaternion = UnityEngine.Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
		}
		else
		{
			quaternion = UnityEngine.Quaternion.Euler((float)UnityEngine.Random.Range(0, 360), (float)UnityEngine.Random.Range(0, 360), (float)UnityEngine.Random.Range(0, 360));
		}
		// Random.Range(0, 3) on ints excludes 3, giving an index 0 to 2 into go. Height is an
		// integer from floor to ceiling − 1, which is 125 to 299 by default. x and z lie within
		// diameter of this object.
		UnityEngine.GameObject gameObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.go[UnityEngine.Random.Range(0, 3)], this.transform.position + new UnityEngine.Vector3(a.x, (float)UnityEngine.Random.Range(this.floor, this.ceiling), a.z), quaternion);
		UnityEngine.Transform component = gameObject.transform;
		component.parent = this.transform;
		component.localScale = new UnityEngine.Vector3(this.size, this.size, this.size);
	}

	public virtual void Main()
	{
	}
}
