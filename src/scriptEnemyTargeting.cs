/*
 * Picks the nearest object among those carrying any of a fixed list of tags. The candidate array
 * is built once in Start and rebuilt only when RefreshTargets is called, so objects tagged later
 * are not seen until then. ScanForTarget stores the nearest candidate in target and logs its tag,
 * and does nothing while time is paused.
 */
using UnityEngine;
using System;
[System.Serializable]
public class scriptEnemyTargeting : MonoBehaviour {
    public Transform target;
    public GameObject[] gameObjectsWithMyTags;
    public String[] tags = new String[]{"Player", "WingManLeft", "WingManRight", "ElysianShuttle", "ElysianTransport", "ElysianCapitalShip", "ElysianStructure"};
    private Transform TTransform;

    public void Awake(){
        TTransform = transform;
    }

    public void Start(){
        gameObjectsWithMyTags = FindGameObjectsWithTags(tags);			
    }

    public void ScanForTarget(){
        if(Time.timeScale > 0){
            target=GetNearestTaggedObject();
            if(target != null){
                print("Current Target is");
                print(target.tag);
            }
        }
    }

    /// <summary>
    /// Compares squared distances, which keep the same order as real distances without a square
    /// root. For example, candidates at squared distances 25 and 9 end with the second, because 9
    /// &lt; 25. Returns null when the array is empty.
    /// </summary>
    public Transform GetNearestTaggedObject(){
        var closestSqrDistance= Mathf.Infinity;
        var objectsWithMyTags= gameObjectsWithMyTags;
        Transform trans= null;
        foreach (var objectWithMyTags in objectsWithMyTags){
            if(objectWithMyTags == null) continue;
            var objectPos= objectWithMyTags.transform.position;
            var sqrDistance= (objectPos - transform.position).sqrMagnitude;

            if(sqrDistance<closestSqrDistance){
                trans=objectWithMyTags.transform;
                closestSqrDistance=sqrDistance;
            }
        }
        return trans;
    }

    public void RefreshTargets(){
        gameObjectsWithMyTags=new GameObject[0];
        gameObjectsWithMyTags= FindGameObjectsWithTags(tags);
    }

    /// <summary>
    /// Destroys every object that currently carries any of the given tags.
    /// </summary>
    public void FindAllWithTags(String[] tags){
        for(var a=0;a<tags.Length;a++){
            var FoundObjcets= GameObject.FindGameObjectsWithTag(tags[a]);
            foreach (var taggedObject in FoundObjcets){
                Destroy(taggedObject);
            }
        }
    }

    /// <summary>
    /// Concatenates the per-tag results in the order of the tags list; a tag repeated in the list
    /// would add its objects twice.
    /// </summary>
    public GameObject[] FindGameObjectsWithTags( String[] tags){
        var objects= new UnityScript.Lang.Array();
        	foreach(var tag in tags){
                objects = objects.Concat( GameObject.FindGameObjectsWithTag(tag));
            }
            return objects.ToBuiltin(typeof(GameObject)) as GameObject[];
    }

    public void Main(){}
}
