/*
 * Stores an integer originalObjectsID and a parent Transform. Public fields are serialized anyway,
 * so the SerializeField attributes change nothing.
 */
using UnityScript = System;
using UnityScript.Lang;
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class TopID : MonoBehaviour {
     
    [SerializeField]
    public int originalObjectsID;

    [SerializeField]
    public Transform parent;
     
}
