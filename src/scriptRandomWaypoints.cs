/*
 * Builds a field of 20 empty waypoint objects around this object at start and hands out random
 * sequences of them. Each waypoint lies within diameter horizontally, between FlightFloor and
 * FlightCeiling in height, and is parented here. GetTargets reads the list CreateField fills, so
 * it depends on Start having run.
 */
using System;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class scriptRandomWaypoints : UnityEngine.MonoBehaviour
{
	public System.Collections.Generic.List<UnityEngine.Transform> Waypoints;

	public UnityEngine.GameObject[] go;

	public UnityEngine.GameObject Cloud1;

	public UnityEngine.GameObject Cloud2;

	public UnityEngine.GameObject Cloud3;

	public int amount;

	public int CloudAmount;

	public int diameter;

	public int FlightCeiling;

	public int FlightFloor;

	public scriptRandomWaypoints()
	{
		this.Waypoints = new System.Collections.Generic.List<UnityEngine.Transform>();
		this.go = new UnityEngine.GameObject[3];
		this.amount = 5;
		this.CloudAmount = 3;
		this.FlightCeiling = 400;
		this.FlightFloor = 160;
	}

	public virtual void Start()
	{
		this.CreateField();
	}

	public virtual void CreateCloud()
	{
		UnityEngine.Vector3 a = UnityEngine.Random.insideUnitSphere * (float)this.diameter;
		UnityEngine.Quaternion rotation = UnityEngine.Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
		// Height uses a float range, 125 to 300, not the flight bounds used for waypoints.
		UnityEngine.GameObject cloud = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.go[UnityEngine.Random.Range(0, 3)], this.transform.position + new UnityEngine.Vector3(a.x, (float)UnityEngine.Random.Range(125f, 300f), a.z), rotation);
		UnityEngine.Transform cloudTransform = cloud.transform;
		cloudTransform.parent = this.transform;
	}

	/// <summary>
	/// Picks count random waypoints and rerolls any index equal to the previous pick. No waypoint
	/// repeats back to back, but one can recur later, e.g. 7, 12, 7. lastIndex starts at 0, so the first
	/// pick is never index 0. The list needs at least two entries or the reroll never ends.
	/// </summary>
	public virtual System.Collections.Generic.List<UnityEngine.Transform> GetTargets(int count)
	{
		int index = 0;
		int lastIndex = 0;
		System.Collections.Generic.List<UnityEngine.Transform> targets = new System.Collections.Generic.List<UnityEngine.Transform>();
		int picked = 0;
		while (picked < count)
		{
			index = UnityEngine.Random.Range(0, this.Waypoints.Count);
			while (RuntimeServices.EqualityOperator(index, lastIndex))
			{
				index = UnityEngine.Random.Range(0, this.Waypoints.Count);
			}
			lastIndex = index;
			targets.Add((UnityEngine.Transform)this.Waypoints[index]);
			picked++;
		}
		return targets;
	}

	public virtual void CreateField()
	{
		// A new list replaces the old one; waypoints from an earlier call stay as children but
		// leave the list.
		this.Waypoints = new System.Collections.Generic.List<UnityEngine.Transform>();
		UnityEngine.GameObject waypoint = null;
		int index = 0;
		while (index < 20)
		{
			UnityEngine.Vector3 a = UnityEngine.Random.insideUnitSphere * (float)this.diameter;
			UnityEngine.Quaternion rotation = UnityEngine.Quaternion.Euler(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
			waypoint = new UnityEngine.GameObject();
			waypoint.name = RuntimeServices.op_Addition("Waypoint_", index);
			waypoint.transform.position = this.transform.position + new UnityEngine.Vector3(a.x, (float)UnityEngine.Random.Range(this.FlightFloor, this.FlightCeiling), a.z);
			this.Waypoints.Add(waypoint.transform);
			waypoint.transform.parent = this.transform;
			index++;
		}
	}

	public virtual UnityEngine.Vector3 RandomReSpawn()
	{
		UnityEngine.Vector3 a = UnityEngine.Random.onUnitSphere * ((float)this.diameter * 1.25f);
		// Places a's own x and z around this object's position, plus a height. With this object
		// at the origin and diameter 100, a = (125, 0, 0) and height 200 give (125, 200, 0).
		a = this.transform.position + new UnityEngine.Vector3(a.x, (float)UnityEngine.Random.Range(this.FlightFloor, this.FlightCeiling), a.z);
		return a;
	}

	public virtual void Main()
	{
	}
}
