/*
 * Turns its ship toward waypoints[targetwaypoint]; the ship's own script moves it forward. Inside
 * waypointRadius of that waypoint it moves on to the next one. After the last one it starts over
 * when loop is set, and otherwise keeps steering at the last. An empty slot is skipped.
 * actualSensitivity sets how hard it turns, and the turn also grows with Speed, so a faster ship
 * keeps the same turning circle and can still fly through a small waypoint radius. Target and
 * alt1 are points the owner swaps into slot 0 (hunt and tether). With RandomWaypoints set, Start
 * fills an array that holds no waypoint with HowManyPoints random ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class scriptSeekSteer : MonoBehaviour
{
	public Transform[] waypoints = new Transform[1];
	public int targetwaypoint;
	public float waypointRadius = 20.4f;
	public bool loop;
	/// <summary>
	/// Forward speed of the ship, kept in step by its owner.
	/// </summary>
	public float Speed = 18.0f;
	public float actualSensitivity = 0.65f;
	public Transform Target;
	public Transform alt1;
	public bool RandomWaypoints;
	public int HowManyPoints = 4;
	/// <summary>
	/// Random waypoints lie within diameter of the ship horizontally, at a height between
	/// FlightFloor and FlightCeiling.
	/// </summary>
	public int diameter = 500;
	public int FlightFloor = 160;
	public int FlightCeiling = 400;
	private Transform xform;
	private List<Transform> ownPoints = new List<Transform>();

	public virtual void Awake()
	{
		xform = transform;
	}

	public virtual void Start()
	{
		if (RandomWaypoints && !HasWaypoint())
			GetRandomWaypoints();
	}

	public virtual void Update()
	{
		if (Time.timeScale <= 0 || waypoints == null || waypoints.Length == 0)
			return;
		if (targetwaypoint < 0 || targetwaypoint >= waypoints.Length)
			targetwaypoint = 0;

		Transform waypoint = waypoints[targetwaypoint];
		if (waypoint == null)
		{
			NextWaypoint();
			return;
		}

		Vector3 heading = waypoint.position - xform.position;
		if (heading.sqrMagnitude <= waypointRadius * waypointRadius)
		{
			NextWaypoint();
			return;
		}

		// The turn share per second is actualSensitivity * Speed / 10: 1.17 at 0.65 and speed 18.
		Quaternion look = Quaternion.LookRotation(heading);
		xform.rotation = Quaternion.Slerp(xform.rotation, look, actualSensitivity * Speed * 0.1f * Time.deltaTime);
	}

	public virtual void NextWaypoint()
	{
		if (targetwaypoint < waypoints.Length - 1)
			targetwaypoint++;
		else if (loop)
			targetwaypoint = 0;
	}

	/// <summary>
	/// Replaces waypoints with HowManyPoints random points. A scene with a scriptRandomWaypoints
	/// field of at least two points deals them from it; otherwise the ship places points of its
	/// own, reusing the same objects on every call.
	/// </summary>
	public virtual void GetRandomWaypoints()
	{
		if (HowManyPoints < 1)
			HowManyPoints = 1;
		waypoints = new Transform[HowManyPoints];

		scriptRandomWaypoints field = (scriptRandomWaypoints) FindObjectOfType(typeof(scriptRandomWaypoints));
		if (field != null && field.Waypoints.Count > 1)
		{
			List<Transform> picks = field.GetTargets(HowManyPoints);
			for (int i = 0; i < HowManyPoints; i++)
				waypoints[i] = picks[i];
			return;
		}

		for (int i = 0; i < HowManyPoints; i++)
		{
			if (ownPoints.Count <= i || ownPoints[i] == null)
			{
				GameObject point = new GameObject(name + "_Waypoint" + i);
				if (ownPoints.Count <= i)
					ownPoints.Add(point.transform);
				else
					ownPoints[i] = point.transform;
			}
			Vector3 offset = UnityEngine.Random.insideUnitSphere * diameter;
			ownPoints[i].position = new Vector3(xform.position.x + offset.x, UnityEngine.Random.Range(FlightFloor, FlightCeiling), xform.position.z + offset.z);
			waypoints[i] = ownPoints[i];
		}
	}

	private bool HasWaypoint()
	{
		if (waypoints != null)
			foreach (Transform waypoint in waypoints)
				if (waypoint != null)
					return true;
		return false;
	}

	public virtual void OnDestroy()
	{
		foreach (Transform point in ownPoints)
			if (point != null)
				Destroy(point.gameObject);
	}
}
