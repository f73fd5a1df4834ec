/*
 * Keeps a list of the enemies around its ship, sorted nearest first. NewTargets rebuilds the list
 * from every active object tagged "Enemy" and sorts it by distance. TargetEnemy drops entries that
 * are gone, inactive or no longer tagged Enemy (a dead fighter is untagged until it respawns),
 * sorts the rest again and selects the nearest. With nothing left it rebuilds the list once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Targeting : MonoBehaviour
{
	public List<Transform> targets = new List<Transform>();
	public Transform selectedTarget;
	private Transform myTransform;

	public virtual void Awake()
	{
		myTransform = transform;
	}

	public virtual void Start()
	{
		NewTargets();
	}

	public virtual void NewTargets()
	{
		targets.Clear();
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject enemy in enemies)
			targets.Add(enemy.transform);
		SortTargetsByDistance();
	}

	public virtual void TargetEnemy()
	{
		targets.RemoveAll(t => t == null || !t.gameObject.activeInHierarchy || t.tag != "Enemy");
		if (targets.Count == 0)
			NewTargets();
		else
			SortTargetsByDistance();
		selectedTarget = targets.Count > 0 ? targets[0] : null;
	}

	/// <summary>
	/// Squared distances keep the same order as distances. Ties keep no particular order.
	/// </summary>
	private void SortTargetsByDistance()
	{
		Vector3 here = myTransform.position;
		targets.Sort(delegate(Transform t1, Transform t2) {
			return (t1.position - here).sqrMagnitude.CompareTo((t2.position - here).sqrMagnitude);
		});
	}
}
