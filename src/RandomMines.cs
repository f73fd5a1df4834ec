/*
 * Spawns MineAmount copies of go[0] at random spots around this object and links them to
 * EnemyStructureCMD as slave structures. Start builds the mines, copies their transforms into a
 * fresh SlaveStructures array, and then fills the mission manager's EnemyStructures5 with every
 * object carrying one of the tags.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class RandomMines : MonoBehaviour
{
	public GameObject[] go = new GameObject[1];
	public int amount = 5;
	public int MineAmount = 3;
	
	public int diameter;
	public int floor = 125;
	public int ceiling = 300;
	public EnemyStructureManager EnemyStructureCMD;

	public List<Transform> MineOBJs = new List<Transform>();

	public GameObject[] gameObjectsWithMyTags;
	public string[] tags = new []{ "Mine" } as string[];

	public virtual void Start()
	{
		// Reset to 0 so the loop runs exactly MineAmount times.
		amount = 0;
		while (amount < MineAmount)
		{
			CreateMines();
			amount++;
		}
		EnemyStructureCMD.SlaveStructures = new Transform[MineAmount];
		EnemyStructureCMD.MissionManagerCMD.EnemyStructures5 = new GameObject[MineAmount];
		int i = 0;
		foreach (Transform MineO in MineOBJs)
		{
			EnemyStructureCMD.SlaveStructures[i] = MineOBJs[i];
			i++;
		}
		// Replaces the array sized above with the tag search result, which covers every
		// Mine-tagged object in the scene, not only these.
		EnemyStructureCMD.MissionManagerCMD.EnemyStructures5 = FindGameObjectsWithTags(tags);
	}

	public virtual void CreateMines()
	{
		Vector3 randomPointOnSphere;
		// x and z come from a sphere whose radius is diameter; the height is drawn separately as
		// an integer from floor up to ceiling minus one.
		randomPointOnSphere = UnityEngine.Random.insideUnitSphere * diameter;
		var randomRot = Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0);
		var tempMine = (GameObject)Instantiate(go[0], transform.position + new Vector3(randomPointOnSphere.x, UnityEngine.Random.Range(floor, ceiling), randomPointOnSphere.z), randomRot);
		var tempMineSCRIPT = (EnemyStructureManager)tempMine.GetComponent(typeof(EnemyStructureManager));
		tempMineSCRIPT.IsSlaveStructure = true;
		tempMineSCRIPT.MasterStructureCMD = EnemyStructureCMD;
		MineOBJs.Add(tempMine.transform);
		var tempXform = tempMine.transform;
		tempXform.parent = transform;
	}

	public virtual GameObject[] FindGameObjectsWithTags(string[] tags)
	{
		var taggedObjects = new UnityScript.Lang.Array();
		foreach (string tag in tags)
		{
			taggedObjects = taggedObjects.Concat(GameObject.FindGameObjectsWithTag(tag));
		}
		return taggedObjects.ToBuiltin(typeof(GameObject)) as GameObject[];
	}
}
